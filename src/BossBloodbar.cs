/*
 * Boss variant of the blood bar that also drives a shared boss bar on the fight HUD. Total HP is
 * split into segments of m_amongBloodMax; the slider shows the fill of the current segment and the
 * sprites are recoloured by how many segments remain. Damage that crosses a segment boundary is
 * applied in steps: the first empties the current segment, then PauseCarryOut coroutines apply the
 * rest one segment at a time, 0.3 s apart. InitBloodBar must follow Awake, which looks up the HUD
 * bar.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using App.Smithy;
using Display;

/// <summary>
/// 描述：boss血条
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class BossBloodbar : BloodBar
{
    private UISprite m_foreground_sprite;      //血条前景
    private UIFilledSprite m_bossOldBloodSprite;    //boss血条后景
    private UISprite m_background_sprite;      //boss血条背景
    /// <summary>
    /// Separate from the base class's private slider; this one belongs to the HUD boss bar.
    /// </summary>
    private UISlider m_slider;

    private float m_amongBloodMax;            //boss血条显示的最大血量
    private float m_bloodNumber;              //boss显示了几条血
    private float m_bloodCount;               //boss总共有几条血
    private bool m_isViewBossBar;             //boss血条是否显示
    private Transform m_boss_bar_trans;       //boss血条的transform

    /// <summary>
    /// Damage still to apply per carry step, read by PauseCarryOut by its index.
    /// </summary>
    private List<float> m_tem_delta = new List<float>();

    protected override void Awake()
    {
        base.Awake();
        // The HUD must contain the boss bar and its named children when this component wakes.
        m_boss_bar_trans = FightHUD.Instance.transform.FindChild(NewbieGuideConfig.BOSS_BAR);
        m_foreground_sprite = m_boss_bar_trans.FindChild(NewbieGuideConfig.BOSS_FOREGROUND).GetComponent<UISprite>();
        m_bossOldBloodSprite = m_boss_bar_trans.FindChild(NewbieGuideConfig.BOSS_OLD_BLOOD).GetComponent<UIFilledSprite>();
        m_background_sprite = m_boss_bar_trans.FindChild(NewbieGuideConfig.BOSS_BACKGROUND).GetComponent<UISprite>();
        m_slider = m_boss_bar_trans.FindChild(NewbieGuideConfig.BOSS_SLIDER).GetComponent<UISlider>();
    }

    /// <summary>
    /// 初始化boss血条
    /// </summary>
    public void InitBloodBar(BaseSoldierBehaviour soldier, float curBlood, float amongBloodMax, float modelHeight)
    {
        
        //激活DOBoss血条
        m_boss_bar_trans.gameObject.SetActive(true);

        m_curBlood = curBlood;                      //通用血条的显示血量

        // With the factory's argument, max HP over segment size equals BossHPMultiple, e.g. 3000 /
        // 1000 gives 3; m_bloodCount keeps it as the cap on tracked HP.
        m_bloodNumber = soldier.GetMaxHP() / amongBloodMax; //boss显示了几条血
        m_bloodCount = m_bloodNumber;                       //boss总共有几条血

        m_amongBloodMax = amongBloodMax;            //boss血条显示的最大血量
        m_behaviour = soldier;                      //boss所属的behaviour

        if (m_behaviour != null)
        {
            m_myParty = m_behaviour.GetParty();
        }

        if (m_bar_trans != null)
        {
            Vector3 barPos = new Vector3(0.0f, modelHeight, -1);
            m_bar_trans.localPosition = barPos;                //计算boss血条的位置
        }

        // e.g. 2500 HP in 1000-HP segments: 3 segments, slider (2500 - 2000) / 1000 = 0.5.
        int count = (int)Math.Ceiling(m_curBlood / m_amongBloodMax);        //boss显示了几条血

        m_slider.sliderValue = m_fCurRate = m_fTargetRate =
            (m_curBlood - m_amongBloodMax * (count - 1)) / m_amongBloodMax; //boss血条初始显示

        SetSliderValue();

        m_isViewBossBar = true;
        m_tem_delta.Clear();
        // Cancels carry-over, pause and hide coroutines left from an earlier use of this
        // component.
        StopAllCoroutines();
    }

    /// <summary>
    /// 设置boss名字
    /// </summary>
    public void SetBossName(int textId)
    {
        m_boss_bar_trans.FindChild(NewbieGuideConfig.BOSS_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(textId, ColorTag.Tone7));
    }

    /// <summary>
    /// 设置boss显示条长度
    /// </summary>
    override protected void SetSliderValue()
    {
        m_bloodNumber = (m_curBlood * 1.0f) / m_amongBloodMax;
        int curBloodCounts = Mathf.CeilToInt(m_bloodNumber);
        // One segment left shows red with no backing; two show green over red; three show yellow
        // over green; any other count keeps the previous sprites.
        switch (curBloodCounts)
        {
            case 1:
                m_foreground_sprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_RED;
                m_bossOldBloodSprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_RED;
                m_background_sprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_BACK1;
                break;

            case 2:
                m_foreground_sprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_GREEN;
                m_bossOldBloodSprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_GREEN;
                m_background_sprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_RED;
                break;

            case 3:
                m_foreground_sprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_YELLOW;
                m_bossOldBloodSprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_YELLOW;
                m_background_sprite.spriteName = NewbieGuideConfig.IMAGE_BOSS_GREEN;
                break;
        }

        if (m_background_sprite.spriteName == NewbieGuideConfig.IMAGE_BOSS_BACK1)
        {
            m_background_sprite.gameObject.SetActive(false);
        }
        else
        {
            m_background_sprite.gameObject.SetActive(true);
        }

        if (m_curBlood <= 0)
        {
            m_fTargetRate = 0;
        }
        m_fTargetRate = Mathf.Max(0.0f, m_fTargetRate);
        m_fTargetRate = Mathf.Min(1.0f, m_fTargetRate);
        m_slider.sliderValue = m_fTargetRate;

        // Unlike the base version, a heal does not raise the lagging fill here.
        m_bossOldBloodSprite.fillAmount = m_fCurRate;
    }

    /// <summary>
    /// 改变boss血量
    /// </summary>
    /// <param name="delta"></param>
    /// <param name="effectType"></param>
    public override void OnChangeBlood(float delta, BloodFlyType effectType, bool isSkill)
    {
        m_delta = delta;
        mIsSkill = isSkill;
        if (delta < 0)
        {
            FlyWords(effectType);

            float last_curBlood = m_curBlood + m_delta; //用于判断血量减的程度

            //计算当前血条数
            int amongBlood = Mathf.CeilToInt(m_curBlood / m_amongBloodMax);

            //当前血条能扣的血量不够但是多打几下就死了时，做优化处理
            if (amongBlood > 1 && last_curBlood < m_amongBloodMax * (amongBlood - 1))
            {
                m_tem_delta.Clear();

                // e.g. 1000-HP segments, 2300 HP, hit of -1800: 500 is below 2000, so the first
                // step is -300 (to a full second segment), m_tem_delta becomes -1500, -500, 500,
                // and two carry steps run: at 0.3 s max(-1500, -1000) leaves 1000, at 0.6 s -500
                // leaves 500.
                m_delta = m_amongBloodMax * (amongBlood - 1) - m_curBlood;
                m_tem_delta.Add(delta - m_delta);
                for (int i = 0; i <= Mathf.FloorToInt(-m_tem_delta[0] / m_amongBloodMax); i++)
                {
                    m_tem_delta.Add(m_tem_delta[i] + m_amongBloodMax);
                    StartCoroutine(PauseCarryOut(i));
                }
            }

            m_isMoveBar = false;

            CalculateBloodRate();  //计算当前血量所占百分比

            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(StayOldBlood());
            }
        }
        else
        {
            // Heals always show their text, recompute the ratio and redraw at once, without the
            // 0.3 s pause.
            FlyWords(effectType);
            CalculateBloodRate();
            SetSliderValue();
        }
    }

    /// <summary>
    /// 延时扣除溢出到下一条的血量
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    private IEnumerator PauseCarryOut(int count)
    {
        yield return new WaitForSeconds(0.3f * (count + 1));
        // Each step starts a new segment, so the lagging fill is reset to full before easing down.
        m_fCurRate = 1.0f;
        if (count < m_tem_delta.Count)
        {
            // Each step is capped at one segment's worth of damage.
            m_delta = Mathf.Max(m_tem_delta[count], -m_amongBloodMax);
            m_isMoveBar = false;
            CalculateBloodRate();
            StartCoroutine(StayOldBlood());

        }
    }

    /// <summary>
    /// 重写boss血量计算方法
    /// </summary>
    override protected void CalculateBloodRate()
    {
        m_curBlood += m_delta;
        m_curBlood = Mathf.Max(0, m_curBlood);
        // Capped at segments times segment size; max HP is not re-read here.
        m_curBlood = Mathf.Min(m_amongBloodMax * m_bloodCount, m_curBlood);

        m_bloodNumber = m_curBlood / m_amongBloodMax;

        int count = (int)Math.Ceiling(m_bloodNumber);
        // A value on an exact boundary counts as a full lower segment, e.g. 2000 with 1000-HP
        // segments gives count 2 and rate 1.0.
        m_fTargetRate = (m_curBlood - m_amongBloodMax * (count - 1)) / m_amongBloodMax; //计算血量所占百分比
        m_fTargetRate = Mathf.Max(0.0f, m_fTargetRate);
        m_fTargetRate = Mathf.Min(1.0f, m_fTargetRate);
    }

    /// <summary>
    /// 重写boss减少血量
    /// </summary>
    protected override void Update()
    {
        // Replaces the base Update fully: no auto-hide timer and no pooling when HP runs out.
        if (m_isMoveBar)
        {
            m_fCurRate = Mathf.Lerp(m_fCurRate, m_fTargetRate, 0.3f);
            SetSliderValue();
        }

        // Once tracked HP reaches zero while the boss bar is in view, the HUD bar is hidden 0.6 s
        // later.
        if (m_isViewBossBar && m_curBlood <= float.Epsilon)
        {
            StartCoroutine(EndBossBloodBar());
        }
    }

    /// <summary>
    /// 重写释放boss血条
    /// </summary>
    public override void Destroy()
    {
        //关闭DOBoss血条
        if (m_boss_bar_trans.gameObject.activeSelf)
        {
            // Only the HUD boss bar is hidden; the component is not removed or returned to the
            // pool here.
            m_boss_bar_trans.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// boss血条延迟消失
    /// </summary>
    /// <returns></returns>
    private IEnumerator EndBossBloodBar()
    {
        yield return new WaitForSeconds(0.6f);
        //关闭DOBoss血条
        m_boss_bar_trans.gameObject.SetActive(false);
    }
}
