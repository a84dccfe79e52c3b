/*
 * Drives one friend slot, which can be locked, empty or holding a hero. Init picks the state by
 * comparing the slot's unlock config with the number of open friend slots, then checks whether the
 * soldier id resolves to a hero. The private Init then shows only the panel for that state.
 * OnClick uses the same state: an unlocked slot opens the hero selection screen for this slot
 * index, and a locked slot pops a notice with its unlock value.
 */
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using GameConfig;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ScreenFriendsItem : MonoBehaviour
{
    /// <summary>
    /// Computed once per Init call and read by both the drawing code and OnClick.
    /// </summary>
    public enum FriendItemType
    {
        LOCK,
        HAVE_HERO,
        NO_HERO
    }

    //transform
    private Transform mTran;
    private Transform mHave;
    private Transform mNoHave;
    
    //data
    private int mIndex;
    private FriendItemType mType;
    private Hero mSoldier;
    private QMHeroFriendsUnlockConfig mHeroFriendsUnlockConfig;
    /// <summary>
    /// -1 marks an empty slot, both when it is passed in and after an id fails to resolve.
    /// </summary>
    private int mUseSoldierId = -1;

    //ref
    private ScreenFriendsMessage mParent;

	#region Unity function-------------------------------------------

    private void Awake()
    {
        mTran = transform;
    }

    #endregion

	#region Init-----------------------------------------------------

    public void Init(int index, int useSoldierId, ScreenFriendsMessage parent)
    {
        mIndex = index;
        mUseSoldierId = useSoldierId;
        mParent = parent;
        
        // Config ids are one-based: slot index 0 reads config 1.
        mHeroFriendsUnlockConfig = QMConfigCenter.Instance.HeroFriendsUnlockConfigManager.GetHeroFriendsUnlockConfig(mIndex + 1);
        // The slot is locked when its unlock value is above the open count. For example, an unlock
        // value of 30 against an open count of 25 gives LOCK, while 25 against 25 does not.
        if (mHeroFriendsUnlockConfig.iUnlockValue > GameContext.GetInstance().GetHeroManager().GetHeroFriendsMaxOpenNumber())
        {
            mType = FriendItemType.LOCK;
        }
        else if (mUseSoldierId == -1)
        {
            mType = FriendItemType.NO_HERO;
        }
        else
        {
            mSoldier = GameContext.GetInstance().GetHeroManager().GetHero(mUseSoldierId);
            if (mSoldier != null)
            {
                mType = FriendItemType.HAVE_HERO;
            }
            else
            {
                // An id that no longer maps to a hero is reset to -1, so the slot is drawn and
                // handled as empty.
                mUseSoldierId = -1;
                mType = FriendItemType.NO_HERO;
            }
        }
        
        Init();
    }

    private void Init()
    {
        if (mTran == null)
        {
            mTran = transform;
        }
        
        mHave = mTran.FindChild(DataStrings.HeroItem.HaveHero);
        mNoHave = mTran.FindChild(DataStrings.HeroItem.NoHero);
        // Both panels are hidden first so a reused cell never keeps the panel from its previous
        // state. Each case then turns on exactly one.
        mHave.gameObject.SetActive(false);
        mNoHave.gameObject.SetActive(false);

        switch (mType)
        {
            case FriendItemType.LOCK:
                mNoHave.gameObject.SetActive(true);

                // Locked and empty states share the no-hero panel and differ only in which sign is
                // shown.
                mNoHave.FindChild(DataStrings.HeroItem.LockedSign).gameObject.SetActive(true);
                mNoHave.FindChild(DataStrings.HeroItem.AddSprite).gameObject.SetActive(false);
                // Shows the unlock value followed by text 13271. OnClick repeats the same wording
                // in its notice.
                LocalizedText2 lockCell = new LocalizedText2(mHeroFriendsUnlockConfig.iUnlockValue.ToString(), ColorTag.Tone33);
                lockCell += new LocalizedText2(13271, ColorTag.Tone33);
                mNoHave.FindChild(DataStrings.HeroItem.LockedTextTween).GetComponent<QMUILabelExtend>().SetText(lockCell);
                break;

            case FriendItemType.NO_HERO:
                mNoHave.gameObject.SetActive(true);

                mNoHave.FindChild(DataStrings.HeroItem.LockedSign).gameObject.SetActive(false);
                mNoHave.FindChild(DataStrings.HeroItem.AddSprite).gameObject.SetActive(true);
                break;

            case FriendItemType.HAVE_HERO:
                mHave.gameObject.SetActive(true);

                UISprite spriteQuality = mHave.FindChild(DataStrings.HeroItem.QualityBack).GetComponent<UISprite>();
                // mSoldier is non-null here, because Init only selects HAVE_HERO after a
                // successful lookup.
                int iQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
                QMNGUITools.SetHeroBackByQuality(spriteQuality, ConfigTypeConverter.ConvertHeroQuality(iQuality));
                string iconName = mSoldier.Config().IconName;
                mHave.FindChild(DataStrings.HeroItem.HaveHeroBody).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, DataStrings.Resources.PREFAB_NAME_MISSING_TEXTURE);
                mHave.FindChild(DataStrings.HeroItem.RaceSign).GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(mSoldier.Config().Race);
                LocalizedText2 lvCell = new LocalizedText2(DataStrings.HeroMessage.LvLowcaseString + mSoldier.TrainLevel().ToString(), ColorTag.DefaultNoticeText);
                // At degree stage 0, null goes in place of a degree label, the same as in the team
                // slot cell.
                LocalizedText2 degreeCell = (mSoldier.DegreeStage() == 0) ? null : new LocalizedText2(DataStrings.HeroMessage.DegreeString + mSoldier.DegreeStage().ToString(), ColorTag.Tone9);
                mHave.FindChild(DataStrings.HeroItem.LvTween).GetComponent<LevelOrDegreeAni>().SetLevelOrDegree(lvCell, degreeCell);
                mHave.FindChild(DataStrings.HeroItem.DegreeSign).GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
                break;
        }
    }

    #endregion

    #region EventHanlder---------------------------------------------
        
    /// <summary>
    /// Runs when this cell is clicked. Empty and filled slots both go to the selection screen, so a
    /// hero can be placed or replaced.
    /// </summary>
    private void OnClick()
    {
        if (mType != FriendItemType.LOCK)
        {
            // The screen is switched first so its GameObject exists to be fetched. It is then
            // given this slot's index so the choice lands in the right slot.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.HERO_FIGHT_SELECT_SCREEN);
            GameObject screenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_FIGHT_SELECT_SCREEN);
            if (screenObj != null)
            {
                screenObj.GetComponent<HeroFightSelectScreen>().Init(mIndex);
            }
        }
        else
        {
            // The notice uses Tone9 for the same unlock text that the locked label draws in
            // Tone33.
            NoticeManager.Instance.PopNotice(DataStrings.NoticeStrings.HeroActive, mHeroFriendsUnlockConfig.iUnlockValue.ToString() + new LocalizedText2(13271).GetText(), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    #endregion
}
