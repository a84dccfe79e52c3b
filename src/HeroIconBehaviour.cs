/*
 * Drives one hero portrait in the battle HUD: health bar, quality-coloured frame, low-health glow,
 * grey tint on death, and the skill icons and drag line attached to it. Init binds the portrait to
 * a soldier and leaves it hidden. After that the battle calls OnChangeBlood, OnHeroDie, Revive,
 * OnHeroSelect and the hide or click-blocking methods, and the soldier-based ones check the
 * soldier before acting. Skill icons come from the public mAllSkillIcon list and are
 * re-initialised with the hero on Init and Revive. The drag line exists only when the soldier is a
 * HeroBehaviour.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using Battle2;
using IntroBehaviours;
using Traps;

[Obfuscation(Exclude = true)]
public class HeroIconBehaviour : MonoBehaviour
{
    /// <summary>
    /// Fraction of max HP at or below which the head light glows.
    /// </summary>
    private const float BLOOD_WARNING = 0.25f;

    private Transform mTran;
    private BaseSoldierBehaviour m_hero;
    private UISprite mBloodBar;
    private float m_maxBlood;
    /// <summary>
    /// Last HP seen; OnChangeBlood compares the new value against it to detect damage.
    /// </summary>
    protected float m_curBlood;
    private GameObject m_icon;

    private bool m_isHeroDie;

    public List<HeroSkillIconBehaviour> mAllSkillIcon;
    private HeroIconDragLineBehaviour mHeroDragLine;
    private GameObject mHeadLight;

    void Awake()
    {
        mTran = transform;
        mBloodBar = mTran.FindChild("IngameBloodBar_Red_Sprite").GetComponent<UISprite>();
        m_icon = mTran.FindChild("IngameSaint_icon_Texture").gameObject;
        // Clicking the portrait selects the hero; Init also puts the drag line component on this
        // same child.
        UIEventListener.Get(mTran.FindChild("RemarginIconCreate_Sprite").gameObject).onClick = OnIconClick;
        mHeadLight = mTran.FindChild("IngameHP_HeadLight_Effect").gameObject;
    }

    public void Init(BaseSoldierBehaviour hero)
    {
        m_hero = hero;
        m_maxBlood = m_hero.GetMaxHP();
        m_curBlood = m_hero.GetCurrentHP();
        // Bar fill is current HP over max HP, for example 300 of 1200 gives 0.25.
        SetSliderValue(m_curBlood / m_maxBlood);
        HeroConfig heroConfig = m_hero.GetSoldierAttribute().GetCurrentHeroConfig() as HeroConfig;
        String iconName = null;
        if (heroConfig != null)
        {
            iconName = heroConfig.IconName;
        }
        // Loads the configured icon and falls back to the named error texture; iconName stays null
        // when no hero config is found.
        m_icon.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, "icon_error_2");

        // The icon Back 
        UISprite iconBack = mTran.FindChild("IngameIcon_Bottom_Sprite").GetComponent<UISprite>();
        // The quality back is only set when a hero config is available.
        if (heroConfig != null)
        {
            GameConfig.QMHeroUnlockConfig unlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(heroConfig.SoldierID);
            HERO_QUALITY_TYPE heroQualityType = ConfigTypeConverter.ConvertHeroQuality(unlockConfig.iHero_quality);
            if (heroQualityType == HERO_QUALITY_TYPE.HERO_2_STAR)
            {
                iconBack.spriteName = "IngameIcon_Bottom_White_Sprite";
            }
            else if (heroQualityType == HERO_QUALITY_TYPE.HERO_1_STAR)
            {
                iconBack.spriteName = "IngameIcon_Bottom_Green_Sprite";
            }
            else if (heroQualityType == HERO_QUALITY_TYPE.HERO_3_STAR)
            {
                iconBack.spriteName = "IngameIcon_Bottom_Blue_Sprite";
            }
            else if (heroQualityType == HERO_QUALITY_TYPE.HERO_4_STAR)
            {
                iconBack.spriteName = "IngameIcon_Bottom_Purple_Sprite";
            }
            else
            {
                iconBack.spriteName = "IngameIcon_Bottom_Gold_Sprite";
            }
        }

        // The icon outline
        int skillNums = m_hero.GetSoldierAttribute().GetCurrentHeroSkillConfig().Count;
        // A single skill gets the narrower 172-wide frame; any other count gets 243.
        if (skillNums == 1)
        {
            iconBack.transform.localScale = new Vector3(172f, 96f, 0f);
        }
        else
        {
            iconBack.transform.localScale = new Vector3(243f, 96f, 0f);
        }

        if (m_hero is HeroBehaviour)
        {
            mHeroDragLine = UnityMiddleWare.AddOnlyComponent<HeroIconDragLineBehaviour>(mTran.FindChild("RemarginIconCreate_Sprite").gameObject);
            mHeroDragLine.Init(m_hero as HeroBehaviour);
        }
        else
        {
            mHeroDragLine = null;
            // A drag line component left on this reused child by an earlier Init is removed so
            // drags do not act on a stale hero.
            HeroIconDragLineBehaviour lineBehaviour = mTran.FindChild("RemarginIconCreate_Sprite").GetComponent<HeroIconDragLineBehaviour>();
            if (lineBehaviour != null)
            {
                GameObject.DestroyImmediate(lineBehaviour);
            }
        }
        InitSkillGroup();
        mHeadLight.SetActive(false);
        // Init leaves the portrait and its head light hidden; showing it is up to the caller.
        gameObject.SetActive(false);
    }

    private void InitSkillGroup()
    {
        for (int i = 0; i < mAllSkillIcon.Count; i++)
        {
            mAllSkillIcon[i].Init(m_hero);
        }
    }

    public void Revive()
    {
        m_isHeroDie = false;
        // Undoes the grey tint from OnHeroDie and rereads max HP, which may differ after revival.
        m_icon.GetComponent<UITexture>().color = Color.white;
        m_maxBlood = m_hero.GetMaxHP();
        m_curBlood = m_hero.GetCurrentHP();
        SetSliderValue(m_curBlood / m_maxBlood);
        InitSkillGroup();
        if (mHeroDragLine != null)
        {
            mHeroDragLine.Revive();
        }
    }

    public void ShowSkillIconShowCommonCD()
    {
        for (int i = 0; i < mAllSkillIcon.Count; i++)
        {
            mAllSkillIcon[i].ShowCommonDown();
        }
    }

    private void SetSliderValue(float va)
    {
        if (mBloodBar != null)
        {
            mBloodBar.fillAmount = va;
        }
    }

    public bool IsHeroDead()
    {
        return m_isHeroDie;
    }

    public void OnGameOver()
    {
        if (mHeroDragLine != null)
        {
            mHeroDragLine.OnGameOver();
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Has the same effect as OnGameOver.
    /// </summary>
    public void HideHeroIcon()
    {
        if (mHeroDragLine != null)
        {
            mHeroDragLine.OnGameOver();
        }
        gameObject.SetActive(false);
    }

    public void OnHeroDie(BaseSoldierBehaviour dead_soldier)
    {
        if (BaseSoldierBehaviour.IsSameSoldier(dead_soldier, m_hero))
        {
            if (mHeroDragLine != null)
            {
                mHeroDragLine.OnHeroDie(dead_soldier);
            }
            m_isHeroDie = true;
            // Any running damage tween is disabled first so it cannot fade the grey tint back to
            // white.
            TweenColor tweenColor = m_icon.GetComponent<TweenColor>();
            if (tweenColor != null)
            {
                tweenColor.enabled = false;
            }
            m_icon.GetComponent<UITexture>().color = new Color(0.28f, 0.28f, 0.28f, 1f);
            SetSliderValue(0.0f);

            for (int i = 0; i < mAllSkillIcon.Count; i++)
            {
                mAllSkillIcon[i].OnSoldierDie();
            }

            mHeadLight.SetActive(false);
        }
    }

    public void OnChangeBlood(BaseSoldierBehaviour soldier)
    {
        // Matches by reference, unlike OnHeroDie, which uses IsSameSoldier.
        if (soldier == m_hero)
        {
            if (m_isHeroDie)
            {
                return;
            }
            // HP dropped: flash a reddish tint that tweens back to white over one second. Healing
            // skips the flash.
            if (m_curBlood > m_hero.GetCurrentHP())
            {
                m_icon.GetComponent<UITexture>().color = new Color(1f, 0.6f, 0.55f, 1f);
                TweenColor.Begin(m_icon, 1f, Color.white);
            }

            m_curBlood = m_hero.GetCurrentHP();
            SetSliderValue(m_curBlood / m_maxBlood);
            // Worked: with max 400, HP 100 gives 0.25 and turns the light on, while HP 101 gives
            // about 0.2525 and turns it off. Each check toggles only when the state changes.
            if (m_curBlood / m_maxBlood <= BLOOD_WARNING && !mHeadLight.activeSelf)
            {
                mHeadLight.SetActive(true);
            }
            if (m_curBlood / m_maxBlood > BLOOD_WARNING && mHeadLight.activeSelf)
            {
                mHeadLight.SetActive(false);
            }
        }
    }

    private void OnIconClick(GameObject go)
    {
        // Dead heroes cannot be selected from the portrait.
        if (m_hero != null && m_hero.IsAlive())
        {
            FightController.GetInstance().SetSelectedSoldier(m_hero);
        }
    }

    public void OnHeroSelect(BaseSoldierBehaviour soldier)
    {
        // Non-HeroBehaviour portraits have no drag line, so mHeroDragLine may be null.
        if (mHeroDragLine != null)
        {
            mHeroDragLine.OnHeroSelect(soldier);
        }
    }

    //当应用脱离游戏界面时，停治所有的遥感点击功能 （联运需求2014.09.15） 
    public void StopDrag()
    {
        if (mHeroDragLine != null)
        {
            mHeroDragLine.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    //当应用脱离游戏界面时，停治所有的遗感点击功能 （联运需求2014.09.15）
    public void StopAllSkillClick()
    {
        // Clicks are blocked by disabling each skill icon's collider; OpenAllSkillClick reverses
        // this.
        for (int i = 0; i < mAllSkillIcon.Count; i++)
        {
            mAllSkillIcon[i].gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    //当应用回到游戏界面时，恢复所有的遥感点击功能 （联运需求2014.09.15）
    public void OpenAllSkillClick()
    {
        for (int i = 0; i < mAllSkillIcon.Count; i++)
        {
            mAllSkillIcon[i].gameObject.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
