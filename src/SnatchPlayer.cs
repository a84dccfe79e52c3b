/*
 * Drives one row of the snatch opponent list. Init takes a FightInfo and draws its level, head
 * icon, nickname, guild name and odds text. The confirm button checks remaining attempts against
 * the per-fight cost, then stores the opponent in SnatchState and opens the PVP team screen, whose
 * callback sends the snatch request. When attempts run short, it opens the buy popup instead.
 * Clicking the row opens the opponent's detail popup, loading the details first if they are not
 * cached.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using GameProtocol;
using App.Smithy;
using Battle2;
using Traps;
using Display;
using ProgressRequests;
using Strings;

[Obfuscation(Exclude = true)]
public class SnatchPlayer : PlayerInfoItemBasic
{
    public SelectSnatchPlayerScreen mPlayerSelectScreen;
    /// <summary>
    /// Set only by Init and null until then; OnEnable and OnClick check for null before reading it.
    /// </summary>
    private FightInfo mPlayerInfo;
    private QMUILabelExtend mRate;
    private GameObject mConfirmBtn;

    /// <summary>
    /// The lookups fill fields inherited from PlayerInfoItemBasic, which its ShowPlayerLevel,
    /// ShowNick, ShowHeadIcon and ShowSocietyName helpers then write into.
    /// </summary>
    void Awake()
    {
        mRate = transform.FindChild(EncodedStringCache.GetString4454()).GetComponent<QMUILabelExtend>();
        mLev_label = transform.FindChild(EncodedStringCache.GetString1719()).GetComponent<QMUILabelExtend>();
        mNick_label = transform.FindChild(EncodedStringCache.GetString794()).GetComponent<QMUILabelExtend>();
        mHeadIcon_texLoader = transform.FindChild(EncodedStringCache.GetString1075()).GetComponent<QMUITextureLoader>();
        mHeadIconBg_handler = transform.FindChild(EncodedStringCache.GetString1074()).GetComponent<HeadIconBgHandler>();
        mConfirmBtn = transform.FindChild(EncodedStringCache.GetString996()).gameObject;
        mSocietyName_label = transform.FindChild(EncodedStringCache.GetString808()).GetComponent<QMUILabelExtend>();
        mConfirmBtn.transform.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(137201);
    }

    /// <summary>
    /// A row re-enabled after Init redraws only its head icon and icon background, while the other
    /// labels keep the text set by the last Show.
    /// </summary>
    void OnEnable()
    {
        if (mConfirmBtn != null)
        {
            // The handler is added on enable and removed on disable, so reused rows never hold it
            // twice.
            UIEventListener.Get(mConfirmBtn).onClick += ConfirmBtnClick;
        }
        if (mPlayerInfo != null)
        {
            ShowHeadIconInfo();
        }
    }

    void OnDisable()
    {
        if (mConfirmBtn != null)
        {
            UIEventListener.Get(mConfirmBtn).onClick -= ConfirmBtnClick;
        }
    }

    /// <summary>
    /// Each call replaces the opponent and redraws the whole row, so a reused row can be handed a
    /// new FightInfo at any time.
    /// </summary>
    public void Init(FightInfo playerInfo)
    {
        mPlayerInfo = playerInfo;
        Show();
    }

    private void Show()
    {
        ShowPlayerLevel(string.Empty, mPlayerInfo.iRoleLv);
        ShowHeadIconInfo();
        var vipIconInfo = TalentDisplay.GetTalentColorType(mPlayerInfo.iTalian);
        ShowNick(mPlayerInfo.strName, vipIconInfo);
        var societyName = mPlayerInfo.strGuildName;
        // An empty or null guild name is passed on as it is, without the two surrounding cached
        // strings.
        if (!string.IsNullOrEmpty(societyName))
        {
            societyName = EncodedStringCache.GetString714() + societyName + EncodedStringCache.GetString715();
        }
        ShowSocietyName(societyName);
        var chipInfo = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(SnatchState.ExtraSnatchCount());
        // When the fragment has no prop config, or no snatch config matches its type and target,
        // mRate is left with whatever text it already held.
        if (chipInfo != null)
        {
            // Odds text depends on the fragment's snatch type and on whether the opponent is a
            // friend.
            var target = BuddyManager.Instance.IsBuddy(mPlayerInfo.iRoleID)
                                ? QMSnatchTargetType.Friend
                                : QMSnatchTargetType.Member;
            var config = QMConfigCenter.Instance.SnatchConfigMgr.GetConfig(chipInfo.SnatchType, target);
            if (config != null)
            {
                mRate.SetText(new LocalizedText2(config.iRateTextId, ColorTag.Tone0));
            }
        }
    }

    private void ShowHeadIconInfo()
    {
        ShowHeadIcon(mPlayerInfo.iPicid);
        ShowHeadIconBg(mPlayerInfo.iVipLv);
    }

    private void ConfirmBtnClick(GameObject go)
    {
        // For example, with iFightConsume at 2, a player with 1 attempt left gets the buy popup,
        // while one with 2 goes on to the team screen.
        var remainCount = GameContext.Instance().MainPlayer().RestSnatchCount();
        // The challenge goes ahead only when remaining attempts are at least the per-fight cost;
        // otherwise the buy popup opens.
        if (remainCount >= QMConfigCenter.Instance.SnatchCountConfigMgr.GetConfig().iFightConsume)// 1.2 剩余次数与当前所需次数相比
        {
            // When iRoleID is 0, iRoleLv is used as the ID; the same rule applies in OnClick and
            // PlayersDetailInfoLoadOver.
            var currentChallengingPlayerId = mPlayerInfo.iRoleID == 0 ? mPlayerInfo.iRoleLv : mPlayerInfo.iRoleID;
            SnatchState.SearchKeyword(mPlayerInfo.strName);
            // Target ID and name go into SnatchState first, because SendFightMessage runs later as
            // the team-list callback and reads the ID from there.
            SnatchState.ListScrollIndex(currentChallengingPlayerId);
            // SendFightMessage is handed over as the callback, so the request is sent only if the
            // team screen invokes it.
            GameContext.Instance().OpenPvpTeamScreen(FIGHT_LIST_TYPE.PVP_SNATCH, SendFightMessage, null);
        }
        else
        {
            OpenQuickBuy();
        }
    }

    private void SendFightMessage()
    {
        // Pairs the fragment ID from ExtraSnatchCount with the opponent ID that ConfirmBtnClick
        // stored in ListScrollIndex, so whichever row was confirmed last is the one challenged.
        WrestTreasureRequest.Send(SnatchState.ExtraSnatchCount(), SnatchState.ListScrollIndex());
    }

    private void OpenQuickBuy()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POP_BUY_FUNC);
        var funcBuyScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POP_BUY_FUNC);
        if (funcBuyScreen != null)
        {
            funcBuyScreen.GetComponent<FuncBuyScreen>().Init(QMFuncType.SNATCH_CHALLENGE_COUNT, 0, false);
        }
    }

    /// <summary>
    /// Uses the cached details when present; otherwise it loads them, and PlayersDetailInfoLoadOver
    /// opens the popup once loading finishes.
    /// </summary>
    private void OnClick()
    {
        if (mPlayerInfo != null)
        {
            // For example, iRoleID 0 with iRoleLv 57 gives ID 57, while any nonzero iRoleID is
            // used directly.
            var mInfoId = mPlayerInfo.iRoleID == 0 ? mPlayerInfo.iRoleLv : mPlayerInfo.iRoleID;
            // Clicking your own row does nothing.
            if (mInfoId == GameContext.Instance().MainPlayer().GetPlayerId())
            {
                return;
            }
            if (!PlayerDetailInfoCache.Instance().Has(mInfoId))
            {
                PlayerDetailInfoCache.Instance().Load(mInfoId, PlayersDetailInfoLoadOver, RobotType.SNATCH);
            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POP_OTHER_HERO_DETAIL);
                var otherHeroScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POP_OTHER_HERO_DETAIL);
                otherHeroScreen.GetComponent<OtherHeroDetailScreen>().Init(mInfoId);
            }
        }
    }

    /// <summary>
    /// Recomputes the ID from mPlayerInfo with the same rule as OnClick, then opens the same detail
    /// popup as the cached path.
    /// </summary>
    private void PlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        var mInfoId = mPlayerInfo.iRoleID == 0 ? mPlayerInfo.iRoleLv : mPlayerInfo.iRoleID;
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POP_OTHER_HERO_DETAIL);
        var otherHeroScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POP_OTHER_HERO_DETAIL);
        otherHeroScreen.GetComponent<OtherHeroDetailScreen>().Init(mInfoId);
    }
}
