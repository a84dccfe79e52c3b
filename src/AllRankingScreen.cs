/*
 * Drives a ranking screen with seven tabs: power, copy, level, arena, fight, guild and qualifying
 * boards. Each tab button is wired in Awake to OnTagClick, which reads a number from the button's
 * name and passes it to RefreshClickBtn. The first visit to a tab in each enable cycle sends that
 * tab's server requests; later visits redraw from the cached list. Server replies come back
 * through callbacks registered in LogicOnEnable. Those callbacks replace the cached lists and call
 * ChangePanel, which rebuilds the scrolling table, and ChangeTitle, which fills the player's
 * own-rank header. LogicOnDisable clears the lists, resets the first-visit flags and removes the
 * callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameConfig;
using App.Smithy;
using Traps;
using ProgressRequests;
using Activities;
using Battle2;
using Strings;
using Display;
using ZoneRequests;
using PlayerData = Traps.PlayerData;

/// <summary>
/// A BaseUI screen whose state lives in mCurrentType plus one cached list and one first-visit flag
/// per tab. The flags are reset on every disable, so each opening fetches fresh data.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class AllRankingScreen : BaseUI
{

    /// <summary>
    /// Tab identifiers; RefreshClickBtn maps button numbers 1 to 7 onto these as 1 POWERS, 2 COPYS,
    /// 3 RANKS, 4 ATHELETICS, 5 FIGHTS, 6 SOCIETY and 7 QUALIFYING.
    /// </summary>
    private enum CURRENT_TYPE
    {
        POWERS,
        ATHELETICS,
        COPYS,
        RANKS,
        FIGHTS,
        SOCIETY,
        QUALIFYING,
    }

    /// <summary>
    /// Tab whose list, header and highlight are shown. WaitTime and OnFillRankingContent read it
    /// when they run, not when they were scheduled.
    /// </summary>
    private CURRENT_TYPE mCurrentType { get; set; }

    /// <summary>
    /// Tab that was current before the last switch. A locked tab restores mCurrentType from it, so
    /// the display stays on the previous tab.
    /// </summary>
    private CURRENT_TYPE mPreType { get; set; }

    private const string ITEMNAME = "tag";

    private const string RANKITEM = "Item";

    private Transform mCloseBtn = null;

    private Transform mCenter = null;

    private Transform mPowerBtn = null;

    private Transform mRankBtn = null;

    private Transform mAthleticBtn = null;

    private Transform mCopyBtn = null;

    private Transform mSelectedBtn = null;

    private Transform mFightBtn = null;

    private Transform mGuildBtn = null;

    private Transform mQualifyBtn = null;

    private Transform mCurrentRanking = null;

    private Transform mAtheleticProgess = null;

    private Transform mCopyProgess = null;

    private Transform mPowerProgess = null;

    private Transform mRankProgess = null;

    private Transform mFightProgess = null;

    private Transform mGuildProgess = null;

    private Transform mQualifyProgress = null;

    private List<RankEntry> mRankList;

    private List<RankEntry> mRankCopyList;

    private List<RankEntry> mRankPowerList;

    private List<RankEntry> mRankLevelList;

    private List<RankEntry> mRankQualifyList;

    private List<FightInfo> mFightList;

    private List<GuildData> mGuildRankList;

    private List<ArenaData.ArenaOrder> mAtheleticList;

    /// <summary>
    /// Panel position and clip range captured once in Awake. WaitTime restores them before every
    /// table rebuild, so a new list starts scrolled to the top.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    /// <summary>
    /// The IsFirst flags mean the tab's data has not yet been requested since the last enable.
    /// Clearing one also lets ServerRankListNotice copy that board into its list.
    /// </summary>
    private bool IsFirstPower = true;

    private bool IsFirstCopy = true;

    private bool IsFirstLevel = true;

    /// <summary>
    /// Set in LogicOnEnable so the initial simulated POWERS click gets past the same-tab early
    /// return in RefreshClickBtn; any later POWERS click while on POWERS is ignored.
    /// </summary>
    private bool IsFirstOpen = true;

    private bool IsFirstFightMaster = true;

    private bool IsFirstAtheletics = true;

    private bool IsFirstGuild = true;

    private bool IsFirstQualify = true;

    private UITable mTable;

    private UIPanel mPanel;

    private Transform mItem;

    private Transform m_list_rank_table;

    private PlayerData mySelfPlayer = null;

    /// <summary>
    /// Resolves every child transform once through path lookups and caches the player and the
    /// panel's baseline geometry. All seven tab buttons share one click handler, which tells them
    /// apart by their object names.
    /// </summary>
    void Awake()
    {
        mCenter = transform.Find(EncodedStringCache.CenterPathAllRows());
        mCloseBtn = mCenter.Find(EncodedStringCache.ClosePath());
        mPowerBtn = mCenter.FindChild(EncodedStringCache.PowerLevelPath());
        mRankBtn = mCenter.FindChild(EncodedStringCache.RankLevelPath());
        mAthleticBtn = mCenter.FindChild(EncodedStringCache.AthleticsLevelPath());
        mCopyBtn = mCenter.FindChild(EncodedStringCache.CopyLevelPath());
        mFightBtn = mCenter.FindChild(EncodedStringCache.FightMasterPath());
        mGuildBtn = mCenter.FindChild(EncodedStringCache.SocietyLevelPath());
        mQualifyBtn = mCenter.FindChild(EncodedStringCache.QualifyLevelPath());
        // The qualifying button's label gets text 17850, the same id SetTagLabelTrueOrFalse puts
        // on the highlight for QUALIFYING. The button itself starts hidden.
        mQualifyBtn.transform.FindChild(EncodedStringCache.UnlockLabelPath()).GetComponent<QMUILabelExtend>().SetText(17850);
        mQualifyBtn.gameObject.SetActive(false);
        mItem = mCenter.Find(EncodedStringCache.ItemPath());
        mSelectedBtn = mCenter.Find(EncodedStringCache.SelectedPath());
        mCurrentRanking = mCenter.Find(EncodedStringCache.RankItemPath());
        mAtheleticProgess = mCurrentRanking.Find(EncodedStringCache.AthleticsProgressPath());
        mCopyProgess = mCurrentRanking.Find(EncodedStringCache.CopyProgressPath());
        mPowerProgess = mCurrentRanking.Find(EncodedStringCache.PowerProgressPath());
        mRankProgess = mCurrentRanking.Find(EncodedStringCache.RankProgressPath());
        mFightProgess = mCurrentRanking.Find(EncodedStringCache.FightProgressPath());
        mGuildProgess = mCurrentRanking.Find(EncodedStringCache.GuildProgressPath());
        mQualifyProgress = mCurrentRanking.Find(EncodedStringCache.QualifyProgressPath());
        mTable = mCenter.FindChild(EncodedStringCache.ListRankTablePath()).GetComponent<UITable>();
        mPanel = mCenter.Find(EncodedStringCache.PanelPath()).GetComponent<UIPanel>();
        // Same transform as the one holding mTable. WaitTime takes its first child as the row
        // template for the table manager.
        m_list_rank_table = mCenter.FindChild(EncodedStringCache.ListRankTablePath());

        mySelfPlayer = GameContext.Instance().Player();

        // Captured before any scrolling happens, so these are the resting values that WaitTime
        // resets to.
        mPanelPosition = mPanel.transform.localPosition;
        mPanelRange = mPanel.clipRange;

        // OnTagClick receives the clicked GameObject and derives the tab from its name, so each
        // tab button's name must end in its number.
        UIEventListener.Get(mPowerBtn.gameObject).onClick = OnTagClick;
        UIEventListener.Get(mRankBtn.gameObject).onClick = OnTagClick;
        UIEventListener.Get(mAthleticBtn.gameObject).onClick = OnTagClick;
        UIEventListener.Get(mCopyBtn.gameObject).onClick = OnTagClick;
        UIEventListener.Get(mFightBtn.gameObject).onClick = OnTagClick;
        UIEventListener.Get(mGuildBtn.gameObject).onClick = OnTagClick;
        UIEventListener.Get(mQualifyBtn.gameObject).onClick = OnTagClick;
        UIEventListener.Get(mCloseBtn.gameObject).onClick = CloseScreenToMainUIScreen;
    }

    /// <summary>
    /// Runs on every show. It resets to POWERS and allocates empty lists before registering
    /// callbacks, so a reply handled right away finds lists that are not null. It then simulates a
    /// POWERS click to trigger the first requests.
    /// </summary>
    protected override void LogicOnEnable()
    {
        mCurrentType = CURRENT_TYPE.POWERS;
        mPreType = mCurrentType;
        IsFirstOpen = true;

        mFightList = new List<FightInfo>();
        mRankPowerList = new List<RankEntry>();
        mRankCopyList = new List<RankEntry>();
        mRankLevelList = new List<RankEntry>();
        mRankQualifyList = new List<RankEntry>();
        mAtheleticList = new List<ArenaData.ArenaOrder>();
        mGuildRankList = new List<GuildData>();
        // Each AddProtocolCallback here is paired with a RemoveProtocolCallback in LogicOnDisable.
        // Registering without the matching removal would leave handlers running while the screen
        // is hidden.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SC_MSG_MEMBERSELF_NTF, ServerSelfNotice);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SC_MSG_RANK_LIST, ServerRankListNotice);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SC_MSG_ARENA_ORDER, ServerAtheleticNotice);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SC_FIGHT_FIGHTORDER_SELF_NTF, OnRecSelfFightOrderMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SC_FIGHT_FIGHTORDER, OnRecFightOrderMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SC_FIGHT_GUILDFIGHT_ORDER, OnRecGuildFightOrderMsg);

        // Because mCurrentType is already POWERS, this click only proceeds through the IsFirstOpen
        // branch; it then sends the power requests and draws the highlight.
        OnTagClick(mPowerBtn.gameObject);
        EndLogic();
    }

    /// <summary>
    /// Clears the lists and flags so the next enable refetches everything. Unregisters the same six
    /// handlers added in LogicOnEnable.
    /// </summary>
    protected override void LogicOnDisable()
    {
        mAtheleticList.Clear();
        mRankLevelList.Clear();
        mRankPowerList.Clear();
        mRankCopyList.Clear();
        mFightList.Clear();
        mGuildRankList.Clear();
        mRankQualifyList.Clear();

        // Resetting these is what makes RefreshClickBtn send requests again on the next opening
        // instead of redrawing stale cached data.
        IsFirstPower = true;
        IsFirstCopy = true;
        IsFirstLevel = true;
        IsFirstFightMaster = true;
        IsFirstAtheletics = true;
        IsFirstGuild = true;
        IsFirstQualify = true;

        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SC_MSG_MEMBERSELF_NTF, ServerSelfNotice);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SC_MSG_RANK_LIST, ServerRankListNotice);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SC_MSG_ARENA_ORDER, ServerAtheleticNotice);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SC_FIGHT_FIGHTORDER_SELF_NTF, OnRecSelfFightOrderMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SC_FIGHT_FIGHTORDER, OnRecFightOrderMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SC_FIGHT_GUILDFIGHT_ORDER, OnRecGuildFightOrderMsg);

        PlayerSimpleInfoCache.Instance().ClearLoadItems();
    }

    protected override void EndLogic()
    {
        base.EndLogic();
    }

    /// <summary>
    /// Strips the cached prefix from the button name and parses the rest as the tab number. For
    /// example, the prefix followed by "5" gives 5, the fight tab. Names whose remainder isn't an
    /// integer are ignored.
    /// </summary>
    void OnTagClick(GameObject go)
    {
        string str = go.name;
        str = str.Substring(EncodedStringCache.ItemNamePrefix().Length);
        int outValue = 0;
        if (int.TryParse(str, out outValue))
        {
            RefreshClickBtn(outValue);
        }
    }

    /// <summary>
    /// Works in two passes: the first chain switches mCurrentType, returning early when the tab is
    /// already current. The second chain either sends the first-visit requests or redraws from
    /// cache. An index outside 1 to 7 leaves the tab unchanged and falls into the second pass for
    /// the current tab.
    /// </summary>
    void RefreshClickBtn(int index)
    {
        // mPreType is updated only after the same-tab check passes, so repeated clicks on the
        // current tab never overwrite the remembered previous tab.
        if (index == 1)
        {
            if (mCurrentType == CURRENT_TYPE.POWERS)
            {
                if (IsFirstOpen)
                {
                    IsFirstOpen = false;
                }
                else
                {
                    return;
                }
            }

            mPreType = mCurrentType;
            mCurrentType = CURRENT_TYPE.POWERS;
        }
        else if (index == 4)
        {
            if (mCurrentType == CURRENT_TYPE.ATHELETICS)
            {
                return;
            }

            mPreType = mCurrentType;
            mCurrentType = CURRENT_TYPE.ATHELETICS;
        }
        else if (index == 2)
        {
            if (mCurrentType == CURRENT_TYPE.COPYS)
            {
                return;
            }

            mPreType = mCurrentType;
            mCurrentType = CURRENT_TYPE.COPYS;
        }
        else if (index == 3)
        {
            if (mCurrentType == CURRENT_TYPE.RANKS)
            {
                return;
            }

            mPreType = mCurrentType;
            mCurrentType = CURRENT_TYPE.RANKS;
        }
        else if (index == 5)
        {
            if (mCurrentType == CURRENT_TYPE.FIGHTS)
            {
                return;
            }

            mPreType = mCurrentType;
            mCurrentType = CURRENT_TYPE.FIGHTS;
        }
        else if (index == 6)
        {
            if (mCurrentType == CURRENT_TYPE.SOCIETY)
            {
                return;
            }
            mPreType = mCurrentType;
            mCurrentType = CURRENT_TYPE.SOCIETY;
        }
        else if (index == 7)
        {
            if (mCurrentType == CURRENT_TYPE.QUALIFYING)
            {
                return;
            }
            mPreType = mCurrentType;
            mCurrentType = CURRENT_TYPE.QUALIFYING;
        }

        // On a first visit only the highlight is drawn here. The table and header are filled when
        // the server replies arrive and their callbacks call ChangePanel and ChangeTitle.
        if (mCurrentType == CURRENT_TYPE.POWERS)
        {
            if (IsFirstPower)
            {
                // The self-rank and list requests carry the same board code: 2 here, 3 for copy, 1
                // for level and 5 for qualifying. The list request also passes 1 and 50 in each
                // case.
                SelfRankRequest.Send(2);
                RankListRequest.Send(2, 1, 50);
                IsFirstPower = false;
                SetTagLabelTrueOrFalse();
            }
            else
            {
                SetTagLabelTrueOrFalse();
                ChangePanel();
                ChangeTitle();
            }
        }
        else if (mCurrentType == CURRENT_TYPE.COPYS)
        {
            if (IsFirstCopy)
            {
                SelfRankRequest.Send(3);
                RankListRequest.Send(3, 1, 50);
                IsFirstCopy = false;
                SetTagLabelTrueOrFalse();
            }
            else
            {
                SetTagLabelTrueOrFalse();
                ChangePanel();
                ChangeTitle();
            }
        }
        else if (mCurrentType == CURRENT_TYPE.RANKS)
        {
            if (IsFirstLevel)
            {
                SelfRankRequest.Send(1);
                RankListRequest.Send(1, 1, 50);
                IsFirstLevel = false;
                SetTagLabelTrueOrFalse();
            }
            else
            {
                SetTagLabelTrueOrFalse();
                ChangePanel();
                ChangeTitle();
            }
        }
        else if (mCurrentType == CURRENT_TYPE.ATHELETICS)
        {
            if (IsFirstAtheletics)
            {
                // Arena, fight and guild tabs are level-gated by module unlock config. The check
                // sits inside the first-visit branch because IsFirstAtheletics stays true when the
                // gate fails, so every later click rechecks the level.
                GameConfig.QMModuleOpenConfig unlockConf = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(QMModuleType.E_LEVEL_UNLOCK_LADDER_RANKING);
                if (mySelfPlayer.MemberLevel() < unlockConf.iIModuleOpenLevel)
                {
                    // Restores the previous tab before returning without calling
                    // SetTagLabelTrueOrFalse, so the highlight and header stay on the tab the
                    // player was already viewing.
                    mCurrentType = mPreType;
                    NoticeManager.Instance.PopNotice(EncodedStringCache.CommonNoticeTitle(), unlockConf.iILockTipTextID, ColorTag.Tone6, NoticeStyle.DefaultParam);
                    return;
                }
                BareRequestOne.Send();
                IsFirstAtheletics = false;
                SetTagLabelTrueOrFalse();
            }
            else
            {
                SetTagLabelTrueOrFalse();
                ChangePanel();
                ChangeTitle();
            }
        }
        else if (mCurrentType == CURRENT_TYPE.FIGHTS)
        {
            if (IsFirstFightMaster)
            {
                GameConfig.QMModuleOpenConfig unlockConf = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(QMModuleType.E_LEVEL_UNLOCK_BATTLE_RANKING);
                if (mySelfPlayer.MemberLevel() < unlockConf.iIModuleOpenLevel)
                {
                    mCurrentType = mPreType;
                    NoticeManager.Instance.PopNotice(EncodedStringCache.CommonNoticeTitle(), unlockConf.iILockTipTextID, ColorTag.Tone6, NoticeStyle.DefaultParam);
                    return;
                }
                // The fight tab needs two replies. OnRecSelfFightOrderMsg fills the header and
                // OnRecFightOrderMsg fills mFightList and the table.
                FreshMasterFightListRequest.Send(FIGHT_MASTER_REFRESH_TYPE.REFRESH_SELF);
                MasterTenListRequest.Send();

                IsFirstFightMaster = false;
                SetTagLabelTrueOrFalse();
            }
            else
            {
                SetTagLabelTrueOrFalse();
                ChangePanel();
                ChangeTitle();
            }
        }
        else if (mCurrentType == CURRENT_TYPE.SOCIETY)
        {
            if (IsFirstGuild)
            {
                GameConfig.QMModuleOpenConfig unlockConf = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(QMModuleType.E_LEVEL_UNLOCK_FACTION_RANKING);
                if (mySelfPlayer.MemberLevel() < unlockConf.iIModuleOpenLevel)
                {
                    mCurrentType = mPreType;
                    NoticeManager.Instance.PopNotice(EncodedStringCache.CommonNoticeTitle(), unlockConf.iILockTipTextID, ColorTag.Tone6, NoticeStyle.DefaultParam);

                    return;
                }
                GuildFightValueRankRequest.Send();
                IsFirstGuild = false;
                SetTagLabelTrueOrFalse();
            }
            else
            {
                SetTagLabelTrueOrFalse();
                ChangePanel();
                ChangeTitle();
            }
        }
        else if (mCurrentType == CURRENT_TYPE.QUALIFYING)
        {
            if (IsFirstQualify)
            {
                SelfRankRequest.Send(5);
                RankListRequest.Send(5, 1, 50);
                IsFirstQualify = false;
                SetTagLabelTrueOrFalse();
            }
            else
            {
                SetTagLabelTrueOrFalse();
                ChangePanel();
                ChangeTitle();
            }
        }
    }

    /// <summary>
    /// Resets every tab to its unselected look, then marks only the current tab. It hides that
    /// tab's button label, moves the shared highlight onto it, copies the tab's text id onto the
    /// highlight and shows the tab's progress block.
    /// </summary>
    void SetTagLabelTrueOrFalse()
    {
        // Hiding all seven progress blocks first ensures exactly one is visible after the branch
        // below runs.
        mCopyProgess.gameObject.SetActive(false);
        mPowerProgess.gameObject.SetActive(false);
        mRankProgess.gameObject.SetActive(false);
        mAtheleticProgess.gameObject.SetActive(false);
        mFightProgess.gameObject.SetActive(false);
        mGuildProgess.gameObject.SetActive(false);
        mQualifyProgress.gameObject.SetActive(false);

        mPowerBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(true);
        mAthleticBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(true);
        mCopyBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(true);
        mRankBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(true);
        mFightBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(true);
        mGuildBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(true);
        mQualifyBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(true);

        if (mCurrentType == CURRENT_TYPE.POWERS)
        {
            mPowerBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(false);
            // Highlight positions share x = -319.1 and step down in y per tab: power 109.7, copy
            // 37.5, level -36.5, arena -110.5, fight -184.5, guild -260 and qualifying -336. A new
            // tab needs its own position here.
            mSelectedBtn.localPosition = new Vector3(-319.1f, 109.7f, 0f);
            mSelectedBtn.Find(EncodedStringCache.UnlockLabelPath()).GetComponent<QMUILabelExtend>().SetText(143292);
            mPowerProgess.gameObject.SetActive(true);
        }
        else if (mCurrentType == CURRENT_TYPE.ATHELETICS)
        {
            mAthleticBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(false);
            mSelectedBtn.localPosition = new Vector3(-319.1f, -110.5f, 0f);
            mSelectedBtn.Find(EncodedStringCache.UnlockLabelPath()).GetComponent<QMUILabelExtend>().SetText(143293);
            mAtheleticProgess.gameObject.SetActive(true);
        }
        else if (mCurrentType == CURRENT_TYPE.COPYS)
        {
            mCopyBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(false);
            mSelectedBtn.localPosition = new Vector3(-319.1f, 37.5f, 0f);
            mSelectedBtn.Find(EncodedStringCache.UnlockLabelPath()).GetComponent<QMUILabelExtend>().SetText(143294);
            mCopyProgess.gameObject.SetActive(true);
        }
        else if (mCurrentType == CURRENT_TYPE.RANKS)
        {
            mRankBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(false);
            mSelectedBtn.localPosition = new Vector3(-319.1f, -36.5f, 0f);
            mSelectedBtn.Find(EncodedStringCache.UnlockLabelPath()).GetComponent<QMUILabelExtend>().SetText(143295);
            mRankProgess.gameObject.SetActive(true);
        }
        else if (mCurrentType == CURRENT_TYPE.FIGHTS)
        {
            mFightBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(false);
            mSelectedBtn.localPosition = new Vector3(-319.1f, -184.5f, 0f);
            mSelectedBtn.Find(EncodedStringCache.UnlockLabelPath()).GetComponent<QMUILabelExtend>().SetText(143291);
            mFightProgess.gameObject.SetActive(true);
        }
        else if (mCurrentType == CURRENT_TYPE.SOCIETY)
        {
            mGuildBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(false);
            mSelectedBtn.localPosition = new Vector3(-319.1f, -260f, 0f);
            mSelectedBtn.Find(EncodedStringCache.UnlockLabelPath()).GetComponent<QMUILabelExtend>().SetText(143297);
            mGuildProgess.gameObject.SetActive(true);
        }
        else if (mCurrentType == CURRENT_TYPE.QUALIFYING)
        {
            mQualifyBtn.Find(EncodedStringCache.UnlockLabelPath()).gameObject.SetActive(false);
            mSelectedBtn.localPosition = new Vector3(-319.1f, -336f, 0f);
            mSelectedBtn.Find(EncodedStringCache.UnlockLabelPath()).GetComponent<QMUILabelExtend>().SetText(17850);
            mQualifyProgress.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Removes any SpringPanel left on the panel before scheduling the rebuild. A running spring
    /// would otherwise keep moving the panel after WaitTime resets its position.
    /// </summary>
    void ChangePanel()
    {
        SpringPanel mSpringPanel = mPanel.GetComponent<SpringPanel>();
        if (mSpringPanel != null)
        {
            DestroyImmediate(mSpringPanel);
        }
        // Each call starts its own coroutine. Several replies arriving together schedule several
        // rebuilds, and each one uses whatever tab is current when it fires.
        StartCoroutine(WaitTime());
    }

    /// <summary>
    /// After a 0.15 second delay it restores the panel's saved position and clip range, then
    /// restarts the table manager. The row count is the current tab's list size, and rows are built
    /// from the first child of the table.
    /// </summary>
    IEnumerator WaitTime()
    {
        yield return new WaitForSeconds(0.15f);

		mPanel.transform.localPosition = mPanelPosition;
		mPanel.clipRange = mPanelRange;
        // The first child of the table serves as the template row. The table therefore needs at
        // least one child when this runs.
        Transform demo = m_list_rank_table.GetChild(0);
        if (mCurrentType == CURRENT_TYPE.POWERS)
        {
            mTable.GetComponent<QMUITableManager>().StartManager(mRankPowerList.Count, 0, demo.gameObject, OnFillRankingContent);
        }
        else if (mCurrentType == CURRENT_TYPE.COPYS)
        {
            mTable.GetComponent<QMUITableManager>().StartManager(mRankCopyList.Count, 0, demo.gameObject, OnFillRankingContent);
        }
        else if (mCurrentType == CURRENT_TYPE.FIGHTS)
        {
            mTable.GetComponent<QMUITableManager>().StartManager(mFightList.Count, 0, demo.gameObject, OnFillRankingContent);
        }
        else if (mCurrentType == CURRENT_TYPE.RANKS)
        {
            mTable.GetComponent<QMUITableManager>().StartManager(mRankLevelList.Count, 0, demo.gameObject, OnFillRankingContent);
        }
        else if (mCurrentType == CURRENT_TYPE.ATHELETICS)
        {
            mTable.GetComponent<QMUITableManager>().StartManager(mAtheleticList.Count, 0, demo.gameObject, OnFillRankingContent);
        }
        else if (mCurrentType == CURRENT_TYPE.SOCIETY)
        {
            mTable.GetComponent<QMUITableManager>().StartManager(mGuildRankList.Count, 0, demo.gameObject, OnFillRankingContent);
        }
        else if (mCurrentType == CURRENT_TYPE.QUALIFYING)
        {
            mTable.GetComponent<QMUITableManager>().StartManager(mRankQualifyList.Count, 0, demo.gameObject, OnFillRankingContent);
        }
    }

    /// <summary>
    /// Fills the header for the current tab from player data and from state cached by the reply
    /// handlers. A zero rank or challenge total shows placeholder text 13429 instead of a number.
    /// The rank caption uses 143296 for the guild tab and 13412 for every other tab.
    /// </summary>
    void ChangeTitle()
    {
        Transform t_DrawNum = mCurrentRanking.FindChild(EncodedStringCache.DrawNumPath());
        Transform t_UndefineText = mCurrentRanking.FindChild(EncodedStringCache.UndefinedText1Path());
        Transform t_RankText = mCurrentRanking.FindChild(EncodedStringCache.RankingTextPath());
        t_UndefineText.gameObject.SetActive(false);

        // Clears digits left from an earlier Show when the number display already has children, so
        // switching tabs doesn't stack two numbers.
        if (t_DrawNum.Find(EncodedStringCache.AvatarIconRootPath()).childCount != 0)
        {
            mCurrentRanking.FindChild(EncodedStringCache.DrawNumPath()).GetComponent<QMTextureNumbers>().DisableNums();
        }
        // The power tab has no zero-rank case; it always shows MemberPowerRank, even when that is
        // 0.
        if (mCurrentType == CURRENT_TYPE.POWERS)
        {
            mPowerProgess.gameObject.SetActive(true);

            mPowerProgess.Find(EncodedStringCache.PowersPath()).GetComponent<UISpriteNumberGroup>().Text = mySelfPlayer.FightPower().ToString();
            t_DrawNum.GetComponent<QMTextureNumbers>().Show(mySelfPlayer.MemberPowerRank());
        }
        else if (mCurrentType == CURRENT_TYPE.ATHELETICS)
        {
            mAtheleticProgess.gameObject.SetActive(true);
            mAtheleticProgess.Find(EncodedStringCache.ProgressTextPath()).GetComponent<QMUILabelExtend>().SetText(GameContext.Instance().Player().AthleticsPoint().ToString());
            if (mySelfPlayer.MemberArenaRank() == 0)
            {
                t_UndefineText.gameObject.SetActive(true);
                t_UndefineText.GetComponent<QMUILabelExtend>().SetText(13429);
            }
            else
            {
                t_DrawNum.GetComponent<QMTextureNumbers>().Show(mySelfPlayer.MemberArenaRank());
            }
        }
        else if (mCurrentType == CURRENT_TYPE.COPYS)
        {
            mCopyProgess.gameObject.SetActive(true);
            LocalizedText2 str = new LocalizedText2(mySelfPlayer.BigLevelId().ToString(), ColorTag.Tone1);
            mCopyProgess.Find(EncodedStringCache.CopyTextPath()).GetComponent<QMUILabelExtend>().SetText(str);
            if (mySelfPlayer.MemberFightRoundRank() == 0)
            {
                t_UndefineText.gameObject.SetActive(true);
                t_UndefineText.GetComponent<QMUILabelExtend>().SetText(13429);
            }
            else
            {
                t_DrawNum.GetComponent<QMTextureNumbers>().Show(mySelfPlayer.MemberFightRoundRank());
            }
        }
        else if (mCurrentType == CURRENT_TYPE.RANKS)
        {
            mRankProgess.gameObject.SetActive(true);
            mRankProgess.Find(EncodedStringCache.ProgressTextPath()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.LevelPrefix() + mySelfPlayer.MemberLevel().ToString());
            if (mySelfPlayer.MemberLevelRank() == 0)
            {
                t_UndefineText.gameObject.SetActive(true);
                t_UndefineText.GetComponent<QMUILabelExtend>().SetText(13429);
            }
            else
            {
                t_DrawNum.GetComponent<QMTextureNumbers>().Show(mySelfPlayer.MemberLevelRank());
            }
        }
        else if (mCurrentType == CURRENT_TYPE.FIGHTS)
        {
            mFightProgess.gameObject.SetActive(true);
            // Here GetChallengeTotal is both the shown rank number and the unranked test. The
            // credit text is set in both branches.
            if (FightMasterState.GetChallengeTotal() == 0)
            {
                t_UndefineText.gameObject.SetActive(true);
                t_UndefineText.GetComponent<QMUILabelExtend>().SetText(13429);
                mFightProgess.Find(EncodedStringCache.ProgressTextPath()).GetComponent<QMUILabelExtend>().SetText(FightMasterState.GetCreditCurrent().ToString());
            }
            else
            {
                mFightProgess.Find(EncodedStringCache.ProgressTextPath()).GetComponent<QMUILabelExtend>().SetText(FightMasterState.GetCreditCurrent().ToString());
                t_DrawNum.GetComponent<QMTextureNumbers>().Show(FightMasterState.GetChallengeTotal());
            }
        }
        else if (mCurrentType == CURRENT_TYPE.SOCIETY)
        {
            // Outside a guild the header shows text 17411 and the guild progress block is hidden.
            // Inside one it shows GuildCount in the main number and GuildLimit in the progress
            // block's number.
            if (!GuildManager.GetInstance().IsInGuild())
            {
                t_UndefineText.gameObject.SetActive(true);
                t_UndefineText.GetComponent<QMUILabelExtend>().SetText(17411);
                mGuildProgess.gameObject.SetActive(false);
            }
            else
            {
                t_DrawNum.GetComponent<QMTextureNumbers>().Show(GuildDataManager.Instance().GuildCount);
                mGuildProgess.gameObject.SetActive(true);
                Transform SocietyRankDrawNum = mGuildProgess.FindChild(EncodedStringCache.SocietyRankNumPath());

                if (SocietyRankDrawNum.Find(EncodedStringCache.AvatarIconRootPath()).GetChildCount() != 0)
                {
                    SocietyRankDrawNum.GetComponent<QMTextureNumbers>().DisableNums();
                }
                SocietyRankDrawNum.GetComponent<QMTextureNumbers>().Show(GuildDataManager.Instance().GuildLimit);
            }
        }
        else if (mCurrentType == CURRENT_TYPE.QUALIFYING)
        {
            // The qualifying rank is shown unconditionally. The division lookup is keyed by the
            // player's Integration value, and that one config supplies the icon, the name id and
            // the color.
            t_DrawNum.GetComponent<QMTextureNumbers>().Show(GameContext.Instance().Player().QualifyingData().Rank());
            int index = GameContext.Instance().Player().QualifyingData().Integration();

            mQualifyProgress.FindChild(EncodedStringCache.DivisionNamePath()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(17838));
            // The icon sprite name comes from the config's byte array converted to a string, and
            // MakePixelPerfect resizes the sprite to the new icon.
            mQualifyProgress.FindChild(EncodedStringCache.InfoPath()).GetComponent<UISprite>().spriteName = CommonTools.GetStringFromByteArr(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(index).szIcon);
            mQualifyProgress.FindChild(EncodedStringCache.InfoPath()).GetComponent<UISprite>().MakePixelPerfect();
            // Overwrites the plain text 17838 set a few lines above with the division name,
            // colored by the config's color type; the label's outline color is set from the same
            // type.
            mQualifyProgress.FindChild(EncodedStringCache.DivisionNamePath()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(index).iDivisionNameId, QMNGUITools.GetColorByQMColorType((GameConfig.QMColorType)(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(index).iColorType))));
            mQualifyProgress.FindChild(EncodedStringCache.DivisionNamePath()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEffectColorByQMColorType((GameConfig.QMColorType)(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(index).iColorType));
            mQualifyProgress.gameObject.SetActive(true);
        }

        // This runs after the tab branches, so every tab, including the guild tab's not-in-guild
        // case, ends with its caption set.
        if (mCurrentType == CURRENT_TYPE.SOCIETY)
        {
            t_RankText.GetComponent<QMUILabelExtend>().SetText(143296);
        }
        else
        {
            t_RankText.GetComponent<QMUILabelExtend>().SetText(13412);
        }
    }

    /// <summary>
    /// A single message serves every RankEntry board, so each requested tab's list is refreshed from
    /// its own board when a reply arrives, whichever tab is current. The WorldRank board feeds
    /// POWERS, PowerRank feeds COPYS and ArenaRank feeds QUALIFYING.
    /// </summary>
    void ServerRankListNotice(int result, object obj)
    {
        if (!IsFirstPower)
        {
            mRankPowerList = RankBoards.WorldRank.GetEntries();
        }
        if (!IsFirstCopy)
        {
            mRankCopyList = RankBoards.PowerRank.GetEntries();
        }
        if (!IsFirstLevel)
        {
            mRankLevelList = RankBoards.LevelRank.GetEntries();
        }
        if (!IsFirstQualify)
        {
            mRankQualifyList = RankBoards.ArenaRank.GetEntries();
        }
        // Redraws only the current tab, even when lists for other tabs were refreshed above.
        ChangePanel();
    }

    /// <summary>
    /// A reply to a self-rank or self-data request, received whichever tab is current. Only the
    /// header is refreshed, because the rank values come from player data that ChangeTitle reads.
    /// </summary>
    void ServerSelfNotice(int result, object obj)
    {
        ChangeTitle();
    }

    /// <summary>
    /// The arena reply replaces mAtheleticList with the list from ArenaData. It then redraws both
    /// the table and the header; since ChangePanel waits 0.15 seconds, the header is updated first.
    /// </summary>
    void ServerAtheleticNotice(int result, object obj)
    {
        mAtheleticList = ArenaData.GetArenaOrders();
        ChangePanel();
        ChangeTitle();
    }

    /// <summary>
    /// Hands control back from this screen to the other screens through the root manager. The
    /// disable path then unregisters the callbacks.
    /// </summary>
    void CloseScreenToMainUIScreen(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ALLRANKINGSCREEN, SCREEN_TYPE.SCREEN_OTHERS);
    }

    /// <summary>
    /// Row callback for the table manager, called with a zero-based row index. It names the row,
    /// attaches a RankingItem if the row lacks one, and fills it from the current tab's list.
    /// Indexes past the list end leave the row as it was.
    /// </summary>
    private void OnFillRankingContent(int index, GameObject go)
    {
        // Rows are renamed by index, so a reused template object gets the name of the row it now
        // shows.
        go.name = EncodedStringCache.ItemPath() + index;
        RankingItem script = go.GetComponent<RankingItem>();
        if (script == null)
        {
            script = go.AddComponent<RankingItem>();
        }
        if (mCurrentType == CURRENT_TYPE.POWERS)
        {
            if (index < mRankPowerList.Count)
            {
                RankEntry obj = mRankPowerList[index];
                // The displayed rank is the row index plus one, so row 0 shows rank 1. Arena rows
                // get no rank argument; InitsAtheletic is given only the order entry.
                script.InitsPower(obj, index + 1);
            }
        }
        else if (mCurrentType == CURRENT_TYPE.COPYS)
        {
            if (index < mRankCopyList.Count)
            {
                RankEntry obj = mRankCopyList[index];
                script.InitsCopy(obj, index + 1);
            }
        }
        else if (mCurrentType == CURRENT_TYPE.RANKS)
        {
            if (index < mRankLevelList.Count)
            {
                RankEntry obj = mRankLevelList[index];
                script.InitsLevel(obj, index + 1);
            }
        }
        else if (mCurrentType == CURRENT_TYPE.ATHELETICS)
        {
            if (index < mAtheleticList.Count)
            {
                ArenaData.ArenaOrder obj = mAtheleticList[index];
                script.InitsAtheletic(obj);
            }
        }
        else if (mCurrentType == CURRENT_TYPE.FIGHTS)
        {
            if (index < mFightList.Count)
            {
                FightInfo obj = mFightList[index];
                script.InitFight(obj, index + 1);
            }
        }
        else if (mCurrentType == CURRENT_TYPE.SOCIETY)
        {
            if (index < mGuildRankList.Count)
            {
                GuildData obj = mGuildRankList[index];
                script.InitSociety(obj, index + 1);
            }
        }
        else if (mCurrentType == CURRENT_TYPE.QUALIFYING)
        {
            if (index < mRankQualifyList.Count)
            {
                RankEntry obj = mRankQualifyList[index];
                script.InitQualify(obj, index + 1);
            }
        }
    }

    /// <summary>
    /// Nonzero results are ignored, leaving the previous list and table in place. On success the
    /// list is replaced by FightMasterState's order players and the table is rebuilt.
    /// </summary>
    void OnRecFightOrderMsg(int result, object res)
    {
        if (result == 0)
        {
            mFightList.Clear();
            mFightList = FightMasterState.GetOrderPlayers();
            ChangePanel();
        }
    }

    /// <summary>
    /// On success the guild list is replaced from GuildDataManager, and both the table and the
    /// header are redrawn. Nonzero results change nothing.
    /// </summary>
    void OnRecGuildFightOrderMsg(int result, object res)
    {
        if (result == 0)
        {
            mGuildRankList.Clear();
            mGuildRankList = GuildDataManager.Instance().GetGuildList();
            ChangePanel();
            ChangeTitle();
        }
    }

    /// <summary>
    /// Redraws the header for whichever tab is current, whatever the result code.
    /// </summary>
    void OnRecSelfFightOrderMsg(int result, object res)
    {
        ChangeTitle();
    }

}
