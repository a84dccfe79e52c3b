/*
 * Base component for a floating HP bar above a unit: it keeps its own copy of current HP, changed
 * by deltas, and draws two layers, a slider that jumps to the new ratio and an old-blood fill that
 * lags and then eases toward it. OnChangeBlood spawns pooled floating text, recomputes the ratio,
 * shows the bar for three seconds and, after a 0.3 s pause, lets Update ease the lagging layer.
 * Buff texts are queued and released 0.2 s apart. Init must run once, through Awake or
 * InitBloodBar, before anything touches the cached transforms.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using App.Smithy;
using Battle2;

/// <summary>
/// 描述：血条的基类
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public abstract class BloodBar : MonoBehaviour
{
    /// <summary>
    /// buff飘字参数封装
    /// </summary>
    public struct BuffEffectParam
    {
        public Transform Tran;
        /// <summary>
        /// 飘字的文字
        /// </summary>
        public string ShowText;
        /// <summary>
        /// 字体颜色
        /// </summary>
        public string FontColor;
        /// <summary>
        /// 特效颜色
        /// </summary>
        public Color EffectColor;

        public BuffEffectParam(Transform parentTran,string showText,string fontColor,Color effectColor)
        {
            this.Tran = parentTran;
            this.ShowText = showText;
            this.FontColor = fontColor;
            this.EffectColor = effectColor;
        }
    }
        
    /// <summary>
    /// Defaults to the player's side until InitBloodBar reads the real party; passed on to the
    /// floating texts.
    /// </summary>
    protected PARTY_TYPE m_myParty = PARTY_TYPE.MY;  //角色所属阵营

    protected Transform m_trans;                    //血条transform
    protected UISprite m_curBloodSprite;            //血条红色值(改变的血量) 
    private UIFilledSprite m_oldBloodSprite;        //血条前景橙色值（未改变前的血量）
    private UISlider m_slider;

    /// <summary>
    /// Ratio drawn by the lagging OldBlood fill; on heals SetSliderValue raises it at once, on
    /// damage it falls through the easing in Update.
    /// </summary>
    protected float m_fCurRate = 1f;//前景血量初始化为最大
    protected float m_fTargetRate = 1f;//后景血量初始化为最大

    protected Transform m_bar_trans;                //血条条游戏对象
    protected Transform m_elite_sign_trans;           //精英标识
    protected Transform m_race_trans;               //种族标识

    private bool m_isCurSelectedHero = false;         //是否是当前选中角色
    /// <summary>
    /// Seconds left before the bar auto-hides; each show resets it to 3 and Update counts it down.
    /// </summary>
    private float m_fShowTime = 0.0f;

    /// <summary>
    /// Set by StayOldBlood 0.3 s after a change; while true, Update eases m_fCurRate toward
    /// m_fTargetRate.
    /// </summary>
    protected bool m_isMoveBar = false;               //是否开始移动血条
    private float m_maxBlood;                        //最大血量
    protected float m_curBlood;                      //当前血量
    private float m_fModelHeight;
    protected float m_delta;                         //血量改变的值
    protected bool mIsSkill = false;

    protected BaseSoldierBehaviour m_behaviour;//绑定角色脚本
    //-------------------增加血条效果-----------------
    private List<BuffEffectParam> mBuffEffectParamList = new List<BuffEffectParam>();
    /// <summary>
    /// Handle of the running buff-text coroutine in CoroutineDriver, kept so it can be ended; empty
    /// until one has started.
    /// </summary>
    private string mFiyBuffCoroutineId = string.Empty;
    //---------------------------------------
    protected bool mIsAwake = false;//是否初始化过

    /// <summary>
    /// 初始化
    /// </summary>
    protected virtual void Awake()
    {
        // InitBloodBar runs the same guarded block, so whichever of the two comes first caches the
        // transforms and Init runs only once.
        if (!mIsAwake)
        {
            m_trans = transform;
            Init();
            mIsAwake = true;
        }
    }

    /// <summary>
    /// 初始化参数
    /// </summary>
    private void Init()
    {
        // Expects a child named BloodBar holding NewBlood, OldBlood, ElImage and Race; a missing
        // one leads to a null reference here. The bar, elite sign and race mark all start hidden.
        m_bar_trans = m_trans.FindChild("BloodBar");
        m_curBloodSprite = m_bar_trans.FindChild("NewBlood").GetComponent<UISprite>();
        m_oldBloodSprite = m_bar_trans.FindChild("OldBlood").GetComponent<UIFilledSprite>();
        m_slider = m_bar_trans.GetComponent<UISlider>();
        m_elite_sign_trans = m_bar_trans.FindChild("ElImage");
        m_race_trans = m_bar_trans.FindChild("Race");
        m_elite_sign_trans.gameObject.SetActive(false);

        m_bar_trans.gameObject.SetActive(false);
        m_race_trans.gameObject.SetActive(false);
    }


    /// <summary>
    /// 初始化血条
    /// </summary>
    /// <param name="behaviour">绑定角色</param>
    /// <param name="modelLocalHeight">模型高度</param>
    public virtual void InitBloodBar(BaseSoldierBehaviour behaviour, float modelLocalHeight)
    {
        if (!mIsAwake)
        {
            m_trans = transform;
            Init();
            mIsAwake = true;
        }

        m_behaviour = behaviour;
        if (m_behaviour != null)
        {
            // HP is read from the unit only here; after this, m_curBlood follows the deltas passed
            // to OnChangeBlood.
            m_maxBlood = m_behaviour.GetMaxHP();
            m_curBlood = m_behaviour.GetCurrentHP();
            m_fModelHeight = modelLocalHeight;
            m_myParty = m_behaviour.GetParty();

            if (m_bar_trans != null)
            {
                m_bar_trans.gameObject.SetActive(true);

                // Places the bar at the model's height above the root, with z set to -1.
                Vector3 barPos = new Vector3(0.0f, m_fModelHeight, -1);
                m_bar_trans.localPosition = barPos;  
            }

            // Both layers start at the same ratio so nothing animates at first, e.g. 300 of 1200
            // HP gives 0.25.
            m_fCurRate = m_fTargetRate = m_curBlood/m_maxBlood;
            SetSliderValue();
        }
    }

    /// <summary>
    /// 设置是否为当前选中的角色
    /// </summary>
    public bool SetSelected
    {
        set
        {
            // A selected unit's bar is shown and, while selected, is not hidden by
            // ShowBloodBar(false).
            m_isCurSelectedHero = value;
            ShowBloodBar(value);
        }
    }

    /// <summary>
    /// 改变血量
    /// </summary>
    /// <param name="delta">改变血量的值</param>
    /// <param name="effectType">改变类型（是反弹，抵抗还是直接受伤）</param>
    public virtual void OnChangeBlood(float delta, BloodFlyType effectType, bool isSkill)
    {
        m_delta = delta;
        mIsSkill = isSkill;
        // No floating text for a REFLECTED or SECKILL event while HP is at or above max, and none
        // ever for STEALHP.
        if (!((effectType == BloodFlyType.REFLECTED || effectType == BloodFlyType.SECKILL) && m_curBlood >= m_maxBlood))
        {
            if (effectType != BloodFlyType.STEALHP)
            {
                FlyWords(effectType);
            }
        }

       
        #region 血量测算
        // A change that would take HP to zero or below disposes the bar at once, e.g. 50 HP and a
        // delta of -80, so no ratio or animation is computed.
        if (m_curBlood + delta <= 0)
        {
            Disable();
            return;
        }
        #endregion

        CalculateBloodRate();

        StopCoroutine(StayOldBlood());
        ShowBloodBar(true);

        // Restarts the 3 s visibility window and freezes the lagging layer until the new
        // StayOldBlood run sets m_isMoveBar again.
        m_fShowTime = 3f;
        m_isMoveBar = false;

        if ((m_bar_trans != null) && (!m_bar_trans.gameObject.activeSelf))
        {
            m_bar_trans.gameObject.SetActive(true);
        }

        // Unity cannot start a coroutine on an inactive object, so the pause is skipped unless the
        // bar object is active in the hierarchy.
        if (m_bar_trans.gameObject.activeInHierarchy)
        {
            StartCoroutine(StayOldBlood());
        }
    }

    /// <summary>
    /// 计算血条百分比
    /// </summary>
    protected virtual void CalculateBloodRate()
    {
        // Max HP is re-read from the unit on each change so a changed maximum is picked up;
        // current HP is not re-read.
        if (m_behaviour != null)
        {
            m_maxBlood = m_behaviour.GetMaxHP();
        }
        
        m_curBlood += m_delta;

        // Clamped to 0..max, e.g. 800 HP, max 1000, delta -300 gives 500 and a target of 0.5; a
        // heal of +500 gives 1000, not 1300.
        m_curBlood = Mathf.Max(0, m_curBlood);
        m_curBlood = Mathf.Min(m_maxBlood, m_curBlood);

        m_fTargetRate = m_curBlood / m_maxBlood;
        m_fTargetRate = Mathf.Max(0.0f, m_fTargetRate);
        m_fTargetRate = Mathf.Min(1.0f, m_fTargetRate);
    }

    /// <summary>
    /// 血条逐渐移动的过程
    /// </summary>
    protected IEnumerator StayOldBlood()
    {
        // Shows the new ratio on the slider right away while the old fill keeps the previous ratio
        // for 0.3 s, after which Update begins easing it.
        SetSliderValue();

        yield return new WaitForSeconds(0.3f);
        m_isMoveBar = true;
    }

    /// <summary>
    /// 设置显示条长度
    /// </summary>
    protected virtual void SetSliderValue()
    {
        m_slider.sliderValue = m_fTargetRate;
        // A heal moves the lagging layer up at once; damage leaves it behind, e.g. current 0.8 and
        // target 0.5 shows the slider at 0.5 with the old fill at 0.8, revealing the lost chunk.
        if (m_fTargetRate > m_fCurRate)
        {
            m_fCurRate = m_fTargetRate;
        }
        m_oldBloodSprite.fillAmount = m_fCurRate;
    }

    /// <summary>
    /// 显示血条
    /// </summary>
    /// <param name="isShow">是否显示</param>
    protected virtual void ShowBloodBar(bool isShow)
    {
        if (m_bar_trans != null)
        {
            // Showing always restarts the 3 s timer; hiding is skipped during auto battle, when
            // the bar is already inactive, or for the selected unit.
            if (isShow)
            {
                m_bar_trans.gameObject.SetActive(isShow);
                m_fShowTime = 3f;
            }
            else if (!GameContext.GetInstance().InAutoBattle() && m_bar_trans.gameObject.activeSelf && !m_isCurSelectedHero)
            {
                m_bar_trans.gameObject.SetActive(isShow);
            }
        }
    }

    /// <summary>
    /// 字体飘动
    /// </summary>
    /// <param name="effectType">飘动类型是，是反弹，抵抗还是直接受伤</param>
    protected void FlyWords(BloodFlyType effectType)
    {
        AutoClonedObject clonedObject = ResourcePool.GetAutoClonedResource(CommonConfig.FLY_WORD);
        if (clonedObject != null)
        {
            GameObject flyWord = clonedObject.AcquireObject();
            if (flyWord != null)
            {
                Transform wordTrans = flyWord.transform;
                // The text is parented to the bar to take its position, then moved under the bar
                // root's grandparent at the same world point, so it is no longer a child of the
                // bar; m_trans must have a grandparent.
                wordTrans.parent = m_bar_trans;
                wordTrans.localPosition = Vector3.zero;
                Vector3 world = UnityMiddleWare.LocalToWorldPoint(wordTrans, Vector3.zero);                 //通过计算相对于手机屏幕的位置来实现坐标对齐
                Vector3 local = UnityMiddleWare.WorldToLocalPoint(m_trans.parent.parent, world);
                wordTrans.parent = m_trans.parent.parent;
                wordTrans.localPosition = local;
                wordTrans.localScale = Vector3.one;
                flyWord.SetActive(true);
                EffectWords flyWordScript = flyWord.GetComponent<EffectWords>();
				// The delta is truncated toward zero for display, e.g. -12.7 shows as -12.
				flyWordScript.ActiveFlyWord(effectType, m_myParty, (int)m_delta,m_bar_trans,mIsSkill);
            }
            else
            {
                UnityMiddleWare.LogError(CommonConfig.PREFAB_CLONE_FAIL);
            }
        }
    }

    /// <summary>
    /// 基础血条的飘出buff效果
    /// </summary>
    /// <param name="parentTran"></param>
    /// <param name="showText"></param>
    /// <param name="fontColor"></param>
    /// <param name="effectColor"></param>
    public void FlyBuffEffect(Transform parentTran, string showText, string fontColor, Color effectColor)
    {
        // A null parent is ignored. The coroutine is started only when the queue goes from empty
        // to one entry; while it runs the head entry stays queued, so later calls just append.
        if(parentTran !=null)
        {
            mBuffEffectParamList.Add(new BuffEffectParam(parentTran,showText,fontColor,effectColor));
            if(mBuffEffectParamList.Count ==1)
            {
                if(!string.IsNullOrEmpty(mFiyBuffCoroutineId))
                {
                    // Ends any earlier run still registered before starting a new one, so a single
                    // drain loop owns the queue.
                    CoroutineDriver.Instance.EndCoroutine(mFiyBuffCoroutineId);
                }
                mFiyBuffCoroutineId = CoroutineDriver.Instance.BeginCoroutine(FlyBuffEffect());
            }
        }
    }

    /// <summary>
    /// 分开出飘出每个buff的时间
    /// </summary>
    /// <returns></returns>
    private IEnumerator FlyBuffEffect()
    {
        while(mBuffEffectParamList.Count >0)
        {
            // The entry is removed only after its 0.2 s wait, keeping the count above zero so no
            // second loop starts; three calls in one frame show texts at 0, 0.2 and 0.4 s.
            BuffEffectParam buffEffectParam = mBuffEffectParamList[0];
            AutoClonedObject aotoClonedObject = ResourcePool.GetAutoClonedResource(CommonConfig.FLY_WORD);
            if(aotoClonedObject != null)
            {
                GameObject flyWord = aotoClonedObject.AcquireObject();
                if(flyWord !=null)
                {
                    Transform word_trans = flyWord.transform;
                    word_trans.parent = buffEffectParam.Tran;
                    word_trans.localScale = Vector3.one;
                    word_trans.localPosition = Vector3.zero;
                    Vector3 pos = UnityMiddleWare.LocalToWorldPoint(word_trans.parent, Vector3.zero);                 //通过计算相对于手机屏幕的位置来实现坐标对齐
                    pos = UnityMiddleWare.WorldToLocalPoint(buffEffectParam.Tran.parent, pos);
                    word_trans.parent = buffEffectParam.Tran.parent;
                    word_trans.localPosition = pos;
                    word_trans.localScale = Vector3.one;
                    flyWord.SetActive(true);
                    EffectWords flyWordScript = flyWord.GetComponent<EffectWords>();
                    flyWordScript.ActiveFlyWord(buffEffectParam.ShowText, BloodFlyType.PROMPT_EFFECT,buffEffectParam.FontColor,buffEffectParam.EffectColor);
                }
                else
                {
                    UnityMiddleWare.LogError(CommonConfig.PREFAB_CLONE_FAIL);
                }
            }
            else
            {
                UnityMiddleWare.LogError(CommonConfig.PREFAB_CLONE_FAIL);
            }
            yield return new WaitForSeconds(0.2f);
            mBuffEffectParamList.RemoveAt(0);
        }
    }

    /// <summary>
    /// 释放大招特效（飘出技能的字）
    /// </summary>
    /// <param name="showText"></param>
    public void FlySkillEffect(string showText,string fontColor,Color effectColor)
    {
        // Anchored at the bar root m_trans rather than at the BloodBar child used for damage
        // numbers.
        FlyWords(showText, BloodFlyType.SKILL_EFFECT,fontColor,effectColor);
    }


    /// <summary>
    /// 飘字
    /// </summary>
    /// <param name="showText"></param>
    /// <param name="effctType"></param>
    private void FlyWords(string showText,BloodFlyType effctType,string fontColor,Color effectColor)
    {
         AutoClonedObject clonedObject = ResourcePool.GetAutoClonedResource(CommonConfig.FLY_WORD);
         if(clonedObject != null)
         {
             GameObject flyWord = clonedObject.AcquireObject();
             if(flyWord != null)
             {
                 Transform wordTrans = flyWord.transform;
                 // Same reparenting as the damage text: placed at the root's origin, then moved
                 // under the root's grandparent keeping its world position.
                 wordTrans.parent = m_trans;
                 wordTrans.localScale = Vector3.one;
                 wordTrans.localPosition = Vector3.zero;
                 Vector3 world = UnityMiddleWare.LocalToWorldPoint(wordTrans.parent, Vector3.zero);                 //通过计算相对于手机屏幕的位置来实现坐标对齐
                 world = UnityMiddleWare.WorldToLocalPoint(m_trans.parent.parent, world);
                 wordTrans.parent = m_trans.parent.parent;
                 wordTrans.localPosition = world;
                 wordTrans.localScale = Vector3.one;
                 flyWord.SetActive(true);
                 EffectWords flyWordScript = flyWord.GetComponent<EffectWords>();
                 flyWordScript.ActiveFlyWord(showText,effctType,fontColor,effectColor);
             }
             else
             {
                 UnityMiddleWare.LogError(CommonConfig.PREFAB_CLONE_FAIL);
             }
         }
         else
         {
             UnityMiddleWare.LogError(CommonConfig.PREFAB_CLONE_FAIL); 
         }
    }

    /// <summary>
    /// 是否开始减少血量
    /// </summary>
    protected virtual void Update ()
    {
        if (m_isMoveBar)
        {
            // Closes 30% of the gap each frame, so the easing speed depends on frame rate, e.g.
            // 0.8 toward 0.5 goes 0.71, then 0.647.
            m_fCurRate = Mathf.Lerp(m_fCurRate, m_fTargetRate, 0.3f);
            SetSliderValue();
        }

        // When the 3 s window runs out the bar asks to hide, subject to the checks in
        // ShowBloodBar.
        if (m_fShowTime > 0.0f)
        {
            m_fShowTime -= Time.deltaTime;
            if (m_fShowTime <= 0.0f)
            {
                ShowBloodBar(false);
                m_fShowTime = 0.0f;
            }
        }
        if(m_curBlood <= float.Epsilon)
        {
            Disable();
        }
    }

    /// <summary>
    /// 释放血条
    /// </summary>
    public virtual void Destroy()
    {
        Disable();
    }

    /// <summary>
    /// 隐藏血条
    /// </summary>
    private void Disable()
    {
        // Destroy(this) removes only this component, at the end of the frame; the GameObject is
        // deactivated and returned to the pool under BLOOD_BAR, and any buff-text loop is ended.
        if (gameObject != null)
        {
            Destroy(this);
            gameObject.SetActive(false);
            ResourcePool.ReleaseResource(CommonConfig.BLOOD_BAR, gameObject);
            if(!string.IsNullOrEmpty(mFiyBuffCoroutineId))
            {
                CoroutineDriver.Instance.EndCoroutine(mFiyBuffCoroutineId);
            }
        }
    }

    /// <summary>
    /// 不可见时停止
    /// </summary>
    private void OnDisable()
    {
        StopCoroutine(StayOldBlood());        
    }

}
