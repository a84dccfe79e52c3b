/*
 * Drives one team slot on the team screen. The public Init stores the slot index and the owning
 * ScreenTeamMessage, fetches the hero bound to that slot, and decides whether the slot is locked
 * by comparing the player's level with the slot's module unlock level. The protected Init then
 * shows one of three things: the lock panel with the required level, the unlocked panel with the
 * hero's details, or an empty background. Refresh re-reads the hero, while the lock flag keeps its
 * last value. On click, the slot either focuses itself in the parent or opens hero selection, and
 * IsCanDragThis lets the parent's swipe skip the slot.
 */
using Strings;
using UnityEngine;
using System.Reflection;
using Display;
using Battle2;
using Traps;

[Obfuscation(Exclude = true)]
public class ScreenTeamItem : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake and read by the protected Init, so the display code needs Awake to have run
    /// first.
    /// </summary>
    protected Transform mTran;
    protected FIGHT_EQUIP_INDEX mFightIndex;
    protected Hero mSoldier;
    protected ScreenTeamMessage mParent;
    /// <summary>
    /// Written only by the public Init; Refresh keeps the old value, so a level gained while the
    /// screen is shown does not unlock the slot until Init runs again.
    /// </summary>
    protected bool mIsLock;
    void Awake()
    {
        mTran = transform;
    }

    public void Init(FIGHT_EQUIP_INDEX fightIndex, ScreenTeamMessage parent)
    {
        mFightIndex = fightIndex;
        mParent = parent;
        // A null hero means the slot is empty; the display and click code both branch on this.
        mSoldier = GameContext.GetInstance().GetUser().GetSoldier(fightIndex);

        var conf = QMConfigCenter.Instance.ModuleUnlockConfigMgr
            .GetModuleUnlockConf(GameUtility.GetFightEquipModule(mFightIndex));
        // A slot without an unlock config is never locked. With a config, it stays locked while
        // the level is strictly below iIModuleOpenLevel: level 19 against 20 locks, level 20
        // unlocks.
        if (conf != null
            && (GameContext.GetInstance().GetUser().GetLevel() < conf.iIModuleOpenLevel))
        {
            mIsLock = true;
        }
        else
        {
            mIsLock = false;
        }
        // Hands over to the overridable display step, which reads mIsLock and mSoldier as just
        // set.
        Init();
    }

    public void Refresh()
    {
        // Reloads the hero for the same slot, for example after the team changed, then redraws
        // with the unchanged lock flag.
        mSoldier = GameContext.GetInstance().GetUser().GetSoldier(mFightIndex);
        Init();
    }

    protected virtual void Init()
    {
        // Both panels are looked up on each call, and one is turned on while the other is turned
        // off, so repeated redraws never leave both visible.
        Transform noLockObj = mTran.FindChild(EncodedStringCache.GetNoLockName());
        Transform lockObj = mTran.FindChild(EncodedStringCache.GetLockName());
        if (mIsLock)
        {
            lockObj.gameObject.SetActive(true);
            noLockObj.gameObject.SetActive(false);

            // The config is fetched again here; mIsLock being true means it was non-null when the
            // public Init ran.
            GameConfig.QMModuleOpenConfig opConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr
                .GetModuleUnlockConf(GameUtility.GetFightEquipModule(mFightIndex));

            QMUILabelExtend UnLockMessage = lockObj.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>();
            // The unlock level is the single format argument of the localized label text.
            UnLockMessage.SetText(new LocalizedText2(13271, ColorTag.Tone33, new object[] { opConfig.iIModuleOpenLevel }));
        }
        else
        {
            lockObj.gameObject.SetActive(false);
            noLockObj.gameObject.SetActive(true);
            Transform hasSoldier = noLockObj.FindChild(EncodedStringCache.GetHasSoldierName());
            Transform noSoldier = noLockObj.FindChild(EncodedStringCache.GetNoSoldierName());

            UISprite back = noLockObj.FindChild(EncodedStringCache.GetBackName()).GetComponent<UISprite>();
            if (mSoldier != null)
            {
                hasSoldier.gameObject.SetActive(true);
                noSoldier.gameObject.SetActive(false);

                // The frame background follows the hero's quality, read from the unlock config for
                // its ConfigId and converted to the display quality type.
                int quality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;

                QMNGUITools.SetHeroBackByQuality(back, ConfigTypeConverter.ConvertHeroQuality(quality));

                string iconName = mSoldier.Config().IconName;
                // The second name passed to StartLoad is the default icon used as the fallback for
                // the hero's texture.
                hasSoldier.FindChild(EncodedStringCache.GetIconName())
                    .GetComponent<QMUITextureLoader>()
                    .StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.GetDefaultIconName());

                hasSoldier.FindChild(EncodedStringCache.GetLevelName()).GetComponent<UISpriteNumberGroup>().Text = mSoldier.TrainLevel().ToString();

                Transform evoTran = hasSoldier.FindChild(EncodedStringCache.GetEvolveName());
                // Stage 0 hides the evolve tag. Any other stage shows the prefix followed by the
                // number, so stage 2 gives the prefix plus "2".
                if (mSoldier.DegreeStage() == 0)
                {
                    evoTran.gameObject.SetActive(false);
                }
                else
                {
                    evoTran.gameObject.SetActive(true);
                    evoTran.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>()
                        .SetText(new LocalizedText2(EncodedStringCache.GetEvolvePrefix() + mSoldier.DegreeStage().ToString(), ColorTag.Tone23));
                }

                hasSoldier.FindChild(EncodedStringCache.GetStarName()).GetComponent<QMShowStarLevel>().ShowStarsByAmount(mSoldier.Star());
                hasSoldier.FindChild(EncodedStringCache.GetDegreeName()).GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
            }
            else
            {
                hasSoldier.gameObject.SetActive(false);
                noSoldier.gameObject.SetActive(true);
                // An empty slot gets the empty background sprite in place of a quality frame.
                back.spriteName = EncodedStringCache.GetEmptyBackSprite();
            }
        }
    }

    /// <summary>
    /// Does nothing for a locked slot. A filled slot asks the parent to move focus here; an empty
    /// slot switches to the hero select screen and initializes it for this slot.
    /// </summary>
    protected virtual void OnClick()
    {
        if (!mIsLock)
        {
            if (mSoldier != null)
            {
                mParent.OnFightItemClick(mFightIndex);
            }
            else
            {
                // The page object is fetched after the switch; if none is found, the screen
                // switches without being initialized.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.HERO_FIGHT_SELECT);
                GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_FIGHT_SELECT);

                if (go != null)
                {
                    HeroFightSelectScreen targetScreen = go.GetComponent<HeroFightSelectScreen>();
                    targetScreen.Init(mFightIndex, false);
                }
            }
        }
    }

    /// <summary>
    /// True only for an unlocked slot holding a hero; the parent's drag handler passes over every
    /// other slot.
    /// </summary>
    public bool IsCanDragThis()
    {
        if (!mIsLock && mSoldier != null)
        {
            return true;
        }
        return false;
    }
}
