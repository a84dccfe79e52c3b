/*
 * Shows one hero skill slot: its icon, a half-second shared cooldown sweep, the skill's own
 * cooldown sweep with a countdown number, a ready glow and a click that casts the skill. The slot
 * index comes from the object's name, and Init binds the slot to a soldier or hides it when that
 * soldier has no skill at the index. FixedUpdate then polls the skill each physics step to move
 * the sliders and flip the click, cooldown and ready flags. OnSkillClick, ShowCommonDown and
 * OnSoldierDie only set state that FixedUpdate reads.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Reflection;
using Battle2;
using IntroBehaviours;
using Traps;

[Obfuscation(Exclude = true)]
public class HeroSkillIconBehaviour : MonoBehaviour
{
    private const string SKILL_SPRITE_NAME = "skill_sprite_";
    private const float COMMON_DOWN_TIME = 0.5f;

    private Transform mTran;
    private BaseSoldierBehaviour mSoldier;
    private SkillInstance mSkillAttribute;
    private GameConfig.QMSkillConfig mSkillConfig;
    private int mIndex;

    private UISlider mCommonDown;
    private GameObject mTimeObj;
    private UISlider mCoolDown;
    private GameObject mLockObj;

    /// <summary>
    /// mIsLock and mIsSkillCD start true so the icon does nothing before Init clears them.
    /// </summary>
    private bool mIsLock = true;
    private bool mIsSkillCD = true;
    private bool mIsCommonDown;
    private float mCommonDownStartTime;
    private bool mIsSkillClick;
    private float mCurrentSkillCDTime;
    private GameObject mLight;
    bool mIsDead;

    /// <summary>
    /// Stays false until the glow has been shown once, so the ready sound is skipped the first
    /// time.
    /// </summary>
    private bool mIfPlaySkillCdOverAudio;

    void Awake()
    {
        mTran = transform;
        string name = gameObject.name;
        // The index is the numeric suffix of the name, for example Ingame_Skill_Icon_Group_2 gives
        // 2; int.Parse throws if the suffix is not a number.
        mIndex = int.Parse(name.Substring("Ingame_Skill_Icon_Group_".Length));

        mCommonDown = mTran.FindChild("IngameCommonIcon_CD_Slider").GetComponent<UISlider>();
        mCoolDown = mTran.FindChild("IngameIconHighLight_CD_Slider").GetComponent<UISlider>();
        mTimeObj = mTran.FindChild("IngameCdNum_Label_Group").gameObject;
        mLockObj = mTran.FindChild("RemarginIngame_Sprite").gameObject;
        Transform mLightTransform = mTran.FindChild("IngameIconSkillRemind_Effect");
        if (mLightTransform != null)
        {
            mLight = mLightTransform.gameObject;
        }
        UIEventListener.Get(gameObject).onClick = OnSkillClick;
    }

    void OnDisable()
    {
        // Deactivation stops a running ShowCooldownEffect coroutine, so the shader it swapped is
        // restored here.
        mTran.FindChild("IngameIcon_Image_Limit_Window_Texture").GetComponent<UITexture>().shader = Shader.Find("Unlit/Texture");
    }
    public void Init(BaseSoldierBehaviour soldier)
    {
        mSoldier = soldier;
        mIsDead = false;
        mIsSkillCD = false;
        mIsSkillClick = false;
        // Null means the hero has no skill at this index, so the slot is locked and hidden.
        mSkillAttribute = mSoldier.GetSoldierAttribute().GetCurrentHeroSkill(mIndex);
        if (mSkillAttribute == null)
        {
            mIsLock = true;
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        mIsLock = false;
        mTran.FindChild("IngameIcon_Image_Limit_Window_Texture").GetComponent<UITexture>().color = Color.white;
        Init();
    }

    private void Init()
    {
        mTimeObj.SetActive(false);

        QMUITextureLoader iconSpr = mTran.FindChild("IngameIcon_Image_Limit_Window_Texture").GetComponent<QMUITextureLoader>();
        String spriteName = string.Empty;
        if (mIsLock)
        {
            mLockObj.SetActive(true);
            spriteName = CommonTools.GetStringFromByteArr(mSkillConfig.szIcon_name);
        }
        else
        {
            mLockObj.SetActive(false);
            spriteName = mSkillAttribute.GetIconName();
        }

        if (iconSpr != null)
        {
            iconSpr.StartLoad(ResourceType.TextureHd, spriteName);
        }
    }

    private void OnSkillClick(GameObject go)
    {
        // Casting needs the PVE fight running and not ended, with no pending click, shared
        // cooldown or skill cooldown.
        if (FightController.GetInstance().IsPveStarting() && !FightController.GetInstance().IsFightEnded() && !mIsSkillClick && !mIsCommonDown && !mIsSkillCD)
        {
            FightController.GetInstance().UseSoldierSkill(mSoldier, mIndex);
            Animation anim = mTran.FindChild("IconPressEffect").GetComponent<Animation>();
            anim.Stop();
            anim.Play();
            // Blocks repeat clicks until FixedUpdate sees the cooldown start and end, or sees that
            // the soldier is not using this skill.
            mIsSkillClick = true;


        }
    }

    private IEnumerator SkillIconEffect()
    {
        mTran.localScale = new Vector3(0.65f, 0.65f, 0.65f);
        yield return 0;
        TweenScale.Begin(gameObject, 0.1f, new Vector3(0.75f, 0.75f, 0.75f));
        yield return new WaitForSeconds(0.1f);
        TweenScale.Begin(gameObject, 0.1f, new Vector3(0.65f, 0.65f, 0.65f));
    }

    public void ShowCommonDown()
    {
        mIsCommonDown = true;
        // The start time comes from TimeScaleManager, the same clock FixedUpdate compares against.
        mCommonDownStartTime = TimeScaleManager.ElapsedTime();
    }

    public void OnSoldierDie()
    {
        mIsDead = true;
        mTran.FindChild("IngameIcon_Image_Limit_Window_Texture").GetComponent<UITexture>().color = new Color(0.28f, 0.28f, 0.28f, 1f);
        mTimeObj.gameObject.SetActive(false);
        mCoolDown.sliderValue = 0f;
        mCommonDown.sliderValue = 0f;
        if (mLight != null)
        {
            mLight.SetActive(false);
        }
    }

    void FixedUpdate()
    {
        if (mIsDead)
        {
            return;
        }

        if (!mIsLock)
        {
            if (mIsCommonDown)
            {
                // The slider is elapsed time over 0.5 s, for example 0.2 s gives 0.4. At 0.5 s or
                // more it resets to 0.
                mCommonDown.sliderValue = (TimeScaleManager.ElapsedTime() - mCommonDownStartTime) / COMMON_DOWN_TIME;
                if (TimeScaleManager.ElapsedTime() - mCommonDownStartTime >= COMMON_DOWN_TIME)
                {
                    mCommonDown.sliderValue = 0f;
                    mIsCommonDown = false;
                }
            }
        }

        if (!mIsLock && mSoldier != null && mSoldier.IsAlive())
        {
            float cdTime = 0;
            // Clicked but cooldown not started yet: show a full slider, and drop the click if the
            // soldier's current skill is not this one so the slot can be pressed again.
            if (mIsSkillClick && !mIsSkillCD)
            {
                mCoolDown.sliderValue = 1.0f;
                if (mSoldier.GetCurrentSkillId() != mSkillAttribute.GetSkillId())
                {
                    mIsSkillClick = false;
                }
            }
            else if (mSoldier is SelectableSoldierBehaviour && mSkillAttribute.GetStageCooldownDelta() > float.Epsilon)
            {
                // Selectable soldiers with a stage cooldown show it instead of the skill cooldown,
                // and both the ratio and the number use the stage values.
                mCoolDown.sliderValue = mSkillAttribute.GetStageCooldownDelta() / mSkillAttribute.GetStageCooldownTotal();
                cdTime = mSkillAttribute.GetStageCooldownDelta();
            }
            else
            {
                // For example, 3 s left of 12 gives 0.25 and a shown number of 3.
                mCoolDown.sliderValue = mSkillAttribute.GetCurrentCooldown() / mSkillAttribute.GetTotalCooldown();
                cdTime = mSkillAttribute.GetCurrentCooldown();
            }

            ShowCooldownNum(mTimeObj.GetComponent<UISpriteNumberGroup>(), cdTime);

            if (mSkillAttribute.GetCurrentCooldown() > float.Epsilon)
            {
                mIsSkillCD = true;

                if (mLight != null && mLight.activeSelf)
                {
                    mLight.SetActive(false);
                }
            }
            // Falling edge of the cooldown: clear the flags so the slot can be clicked again, and
            // play the ready highlight.
            if (mSkillAttribute.GetCurrentCooldown() <= float.Epsilon && mIsSkillCD)
            {
                mIsSkillCD = false;
                mIsSkillClick = false;
                StartCoroutine(ShowCooldownEffect());
            }
            mCurrentSkillCDTime = mSkillAttribute.GetCurrentCooldown();
        }
        else
        {
            if (mTimeObj.activeSelf)
            {
                mTimeObj.SetActive(false);
            }
        }

        // Turns the glow on whenever the fight is running, the skill is off cooldown and the glow
        // is off. The sound plays from the second time on.
        if (FightController.GetInstance().IsPveStarting() && !mIsSkillCD && mLight != null && !mLight.activeSelf)
        {
            mLight.SetActive(true);
            if (mIfPlaySkillCdOverAudio)
                AudioPlayer.Instance.PlayAudio(165);
            if (!mIfPlaySkillCdOverAudio)
                mIfPlaySkillCdOverAudio = true;

        }

    }

    private void ShowCooldownNum(UISpriteNumberGroup lab, float time)
    {
        // Shown only strictly between 0.5 and 9.5 s and rounded to nearest: 3.4 shows 3 and 3.6
        // shows 4, so the label runs from 9 down to 1.
        if (time < 9.5f && time > 0.5f)
        {
            lab.gameObject.SetActive(true);
            int showTime = (int)(time + 0.5f);
            lab.Text = showTime.ToString();
        }
        else
        {
            if (lab.gameObject.activeSelf)
            {
                lab.gameObject.SetActive(false);
            }
        }
    }

    private IEnumerator ShowCooldownEffect()
    {
        // Uses the transparent shader for two seconds, then switches back to the default texture
        // shader.
        mTran.FindChild("IngameIcon_Image_Limit_Window_Texture").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
        yield return new WaitForSeconds(2f);
        mTran.FindChild("IngameIcon_Image_Limit_Window_Texture").GetComponent<UITexture>().shader = Shader.Find("Unlit/Texture");
    }
}
