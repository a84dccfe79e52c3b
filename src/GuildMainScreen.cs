/*
 * Shows the player's own guild: the banner name, flag, guild and personal details, the notice, a
 * day-grouped event log, and buttons that lead to the member, store, level-up and management
 * screens. Awake caches child transforms, sets fixed button captions, registers the screen with
 * GuildManager and sends a request. LogicOnEnable subscribes to three protocol messages and either
 * requests fresh self-guild data or draws at once from cached data. The public Respone* methods
 * redraw parts of the screen after results arrive. Log day groups are recycled by moving them
 * between tableObj and poolObj, and LogicOnDisable parks them and drops the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Strings;
using Display;
using Activities;
using GameConfig;
using Battle2;
using GameProtocol;
using App.Smithy;
using Traps;

/// <summary>
/// @brief 公会主界面
/// <summary>
[Obfuscation(Exclude = true)]
public class GuildMainScreen : BaseUI
{
    /// <summary>
    /// Seconds of real time during which cached self-guild data is reused; e.g. last fetch at 100s
    /// and enable at 105s gives 5 &lt; 10, so the screen draws from the cache if the player is in a
    /// guild.
    /// </summary>
    private const float TIME_GAP = 10f;
    /// <summary>
    /// Cap on events taken from the head of the guild event list; with 45 events only the first 30
    /// are grouped and shown.
    /// </summary>
    private const int MAX_EVENT_COUNT = 30;

    private Transform mTran;
    private Transform mCenter;
    /// <summary>
    /// Parent of the active log day groups, laid out by its UITable.
    /// </summary>
    private Transform tableObj;
    /// <summary>
    /// Holds inactive day groups waiting for reuse by GetDemoChild.
    /// </summary>
    private Transform poolObj;
    /// <summary>
    /// Template cloned when the pool has no spare day group.
    /// </summary>
    private Transform mDemoObj;
    /// <summary>
    /// Template cloned once per event line inside a day group.
    /// </summary>
    private Transform mItemDemoObj;

    private QMUITextureLoader mFlagTextureLoader;
    private GameObject mMemberBtn;
    private GameObject mStoreBtn;
    private GameObject mLevelBtn;
    private GameObject mManagerBtn;

    private QMUILabelExtend mTopBannerLabel;

    void Awake ()
    {
        mTran = transform;
        mCenter = mTran.FindChild(UIConstString.CENTER);
        mTopBannerLabel = mCenter.FindChild(UIConstString.mTopBannerLabel).GetComponent<QMUILabelExtend>();
        tableObj = mCenter.FindChild(UIConstString.tableObj);
        mFlagTextureLoader = mCenter.FindChild(UIConstString.mFlagTextureLoader).GetComponent<QMUITextureLoader>();
        poolObj = mCenter.FindChild(UIConstString.poolObj);
        mDemoObj = mCenter.FindChild(UIConstString.mDemoObj);
        mItemDemoObj = mCenter.FindChild(UIConstString.mItemDemoObj);
        mMemberBtn = mCenter.FindChild(UIConstString.mMemberBtn).gameObject;
        mStoreBtn = mCenter.FindChild(UIConstString.mStoreBtn).gameObject;
        mLevelBtn = mCenter.FindChild(UIConstString.mLevelBtn).gameObject;
        mManagerBtn = mCenter.FindChild(UIConstString.mManagerBtn).gameObject;

        mMemberBtn.transform.Find(UIConstString.LABEL).GetComponent<QMUILabelExtend>().SetText(17338);
        mStoreBtn.transform.Find(UIConstString.LABEL).GetComponent<QMUILabelExtend>().SetText(17339);
        mLevelBtn.transform.Find(UIConstString.LABEL).GetComponent<QMUILabelExtend>().SetText(17340);
        mManagerBtn.transform.Find(UIConstString.LABEL).GetComponent<QMUILabelExtend>().SetText(17341);

        UIEventListener.Get(mCenter.FindChild(UIConstString.mTipBtn).gameObject).onPress = OnTipPress;

        GuildManager.GetInstance().RegisterScreen(this);

        GuildManager.GetInstance().SendGuildRequestU();
    }

    #region ScreenManager Logic

    /// <summary>
    /// mCenter stays hidden until ShowGuildInfo reactivates it, so old content is not shown while a
    /// request is pending. A request is sent when the cache is older than TIME_GAP or the player is
    /// not in a guild; otherwise the screen draws immediately.
    /// </summary>
    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_GUILD_NEWGUILDEVT_NOTIFY, RefreshGuildInfo);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, RefreshGuildCoin);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_GUILD_FETCHSELF_RESPONSE, RefreshGuildCoin);

        if (mCenter != null)
        {
            mCenter.gameObject.SetActive(false);
        }

        // 需要检查，避免重复请求数据
        if (TimeScale.RealtimeSinceStartup() - GuildManager.GetInstance().GetLastGetSelfGuildInfoTime() > TIME_GAP
            || !GuildManager.GetInstance().IsInGuild())
        {
            GuildManager.GetInstance().SendGuildRequestK();
        }
        else
        {
            ShowGuildInfo();
        }
    }

    /// <summary>
    /// A new-event notification does not patch the log in place; it asks for the whole self-guild
    /// data again, and the result code and payload are ignored.
    /// </summary>
    private void RefreshGuildInfo(int result, object obj)
    {
        GuildManager.GetInstance().SendGuildRequestK();
    }

    /// <summary>
    /// Subscribed to both resource-change and fetch-self messages; it rewrites only the
    /// contribution value label, the same label InitMyDetail fills, from the account's current
    /// guild coin.
    /// </summary>
    private void RefreshGuildCoin(int result, object obj)
    {
        Transform myContributobj = mCenter.FindChild(UIConstString.mContributInfo);
        myContributobj.FindChild(UIConstString.mContributValue).GetComponent<QMUILabelExtend>()
                            .SetText(GameContext.GetInstance().GetCurAccountInfo().GetGuildCoin().ToString());
    }

    /// <summary>
    /// Fills every section from GuildManager's cached data, with EndLogic called only after all
    /// sections are drawn.
    /// </summary>
    private void ShowGuildInfo()
    {
        if (mCenter != null)
        {
            mCenter.gameObject.SetActive(true);
        }
        mTopBannerLabel.SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfGuildName()));
        InitFlag();
        InitGuildDetail();
        InitMyDetail();
        InitNotice();
        InitDaily();
        InitBtn();
        EndLogic();
    }

    /// <summary>
    /// If no flag config matches the guild's flag id, an error with that id is logged and the
    /// previous texture is left as it was.
    /// </summary>
    void InitFlag()
    {
        GameConfig.QMGuildFlagConfig config = QMConfigCenter.Instance.GuildFlagConfigManager.GetFlagConfigByID(GuildManager.GetInstance().GetSelfGuildFlagId());
        if (config != null)
        {
            if (mFlagTextureLoader != null)
            {
                mFlagTextureLoader.StartLoad(ResourceType.TextureMask, CommonTools.GetStringFromByteArr(config.szFlagPicName));
            }
        }
        else
        {
            UnityMiddleWare.LogError(LanguageTextManager.GetString("GuildMainScreen_1")+GuildManager.GetInstance().GetSelfGuildFlagId());
        }
    }

    /// <summary>
    /// Each row pairs a caption (text id plus the MH suffix) with a value. The value labels get the
    /// president's name coloured by talent, the member count over the configured maximum (12 and 30
    /// give "12", XIE, "30"), the guild id and the guild active value.
    /// </summary>
    void InitGuildDetail()
    {
        Transform guildDetailObj = mCenter.FindChild(UIConstString.mGuildDetailInfo);

        guildDetailObj.FindChild(UIConstString.mLabelLevel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17325) + new LocalizedText2(UIConstString.MH));
        ColorTag xs = TalentDisplay.GetTalentColorType(GuildManager.GetInstance().GetSelfGuildPresidentTalent());
        guildDetailObj.FindChild(UIConstString.mGuildLevel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfGuildPresidentName(), xs));
        guildDetailObj.FindChild(UIConstString.mLabelMemberNum).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17326) + new LocalizedText2(UIConstString.MH));
        guildDetailObj.FindChild(UIConstString.mGuildMemberNum).GetComponent<QMUILabelExtend>()
                                        .SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfGuildMemberCount() + UIConstString.XIE + QMConfigCenter.Instance.GuildConfigManager.GetGuildMaxMembersCount));

        guildDetailObj.FindChild(UIConstString.mLabelCapacity).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17327) + new LocalizedText2(UIConstString.MH));
        guildDetailObj.FindChild(UIConstString.mGuildCapacity).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfGuildId().ToString()));

        guildDetailObj.FindChild(UIConstString.mLabelOpenTime).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17328) + new LocalizedText2(UIConstString.MH));
        guildDetailObj.FindChild(UIConstString.mGuildOpenTime).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfGuildActiveValue().ToString()));
    }

    /// <summary>
    /// The contribution value comes from the account's guild coin, not from GuildManager, so
    /// RefreshGuildCoin can update it alone.
    /// </summary>
    void InitMyDetail()
    {
        Transform myDetailObj = mCenter.FindChild(UIConstString.mContributInfo);

        myDetailObj.FindChild(UIConstString.mLabelMyJob).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17329) + new LocalizedText2(UIConstString.MH));
        LocalizedText2 myjob = GuildManager.GetInstance().GetPositionDisplayName(GuildManager.GetInstance().GetSelfPosition());
        myDetailObj.FindChild(UIConstString.mGuildJob).GetComponent<QMUILabelExtend>().SetText(myjob);

        myDetailObj.FindChild(UIConstString.mLabelMyContribut).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17330) + new LocalizedText2(UIConstString.MH));
        myDetailObj.FindChild(UIConstString.mContributValue).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GameContext.GetInstance().GetCurAccountInfo().GetGuildCoin().ToString()));

        myDetailObj.FindChild(UIConstString.mLabelMyShowState).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17331) + new LocalizedText2(UIConstString.MH));
        myDetailObj.FindChild(UIConstString.mMyShowState).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfActiveValue().ToString()));
    }

    void InitNotice()
    {
        mCenter.FindChild(UIConstString.mNoticeTitle).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17332));
        mCenter.FindChild(UIConstString.mNoticeContent).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfGuildNotice()));
    }

    /// <summary>
    /// Handlers are assigned, not added, so calling this on every redraw replaces them instead of
    /// stacking duplicates.
    /// </summary>
    void InitBtn()
    {
        UIEventListener.Get(mMemberBtn).onClick = OnMembersBtnClick;
        UIEventListener.Get(mStoreBtn).onClick = OnStoreBtnClick;
        UIEventListener.Get(mLevelBtn).onClick = OnLevelBtnClick;
        UIEventListener.Get(mManagerBtn).onClick = OnManagerBtnClick;
        UIEventListener.Get(mCenter.FindChild(UIConstString.mCloseBtn).gameObject).onClick = OnCloseClick;
    }

    void OnMembersBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE, SCREEN_TYPE.SCREEN_UI_GUILD_MEMBERS);
    }

    void OnStoreBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE, SCREEN_TYPE.SCREEN_UI_GUILD_STORE);
    }

    void OnLevelBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE, SCREEN_TYPE.SCREEN_UI_GUILD_LEVEL_UP);
    }

    /// <summary>
    /// Builds four localized lines joined by NEW_LINE and hands the press state through, so
    /// TipsManager receives both the press and the release.
    /// </summary>
    void OnTipPress(GameObject go, bool ispress)
    {
        string tipcontent = new LocalizedText2(173425).GetText() + UIConstString.NEW_LINE
                            + new LocalizedText2(173426).GetText() + UIConstString.NEW_LINE
                            + new LocalizedText2(173427).GetText() + UIConstString.NEW_LINE
                            + new LocalizedText2(173428).GetText();
        TipsManager.GetInstance().Show(go, ispress, new LocalizedText2(tipcontent), 22, 650);
    }

    /// <summary>
    /// The management screen opens if the player's position may perform at least one of the FLAG,
    /// NOTICE or DESP actions; otherwise a notice with text 17335 pops up.
    /// </summary>
    void OnManagerBtnClick(GameObject go)
    {
        if (GuildManager.GetInstance().CanPerformGuildAction(GuildAction.FLAG, GuildManager.GetInstance().GetSelfPosition(), 0) ||
            GuildManager.GetInstance().CanPerformGuildAction(GuildAction.NOTICE, GuildManager.GetInstance().GetSelfPosition(), 0) ||
            GuildManager.GetInstance().CanPerformGuildAction(GuildAction.DESP, GuildManager.GetInstance().GetSelfPosition(), 0))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE, SCREEN_TYPE.SCREEN_UI_GUILD_MANAGER);
        }
        else
        {
            NoticeManager.Instance.PopNotice(UITips.TYPE_ING, new LocalizedText2(17335), NoticeStyle.DefaultParam);
        }
    }

    #endregion

    #region 公会日志

    /// <summary>
    /// Groups up to MAX_EVENT_COUNT events by calendar day and draws one day group per date, each
    /// listing its events.
    /// </summary>
    void InitDaily()
    {
        mTran.FindChild(UIConstString.mDailyTitle).GetComponent<QMUILabelExtend>().SetText(17342);
        List<GUILD_EVENT> EventList = GuildManager.GetInstance().GetAllGuildEvents();

        Dictionary<DateTime, List<GUILD_EVENT>> eventDic = new Dictionary<DateTime, List<GUILD_EVENT>>();
        int count = EventList.Count < MAX_EVENT_COUNT ? EventList.Count : MAX_EVENT_COUNT;
        for (int i = 0; i < count; i++)
        {
            int curTime = EventList[i].m_iEvtTime;
            // The integer event time goes through its string form to
            // GameUtility.ParseTicksToDateTime.
            DateTime date = GameUtility.ParseTicksToDateTime(curTime.ToString());
            // Dropping the time of day makes all events on the same date share one key.
            DateTime datekey = new DateTime(date.Year, date.Month, date.Day);
            if (eventDic.ContainsKey(datekey))
            {
                eventDic[datekey].Add(EventList[i]);
            }
            else
            {
                eventDic[datekey] = new List<GUILD_EVENT>() { EventList[i] };
            }
        }

        // Groups are named from this count downward; with three dates they get suffixes 3, 2, 1,
        // and the last one drawn has 1.
        int childCount = eventDic.Count;

        // Every current group goes back to the pool first, so GetDemoChild below reuses them
        // before cloning new ones.
        ReleaseAllDemo();
        foreach (var item in eventDic)
        {
            DateTime tempDate = item.Key;
            // Month, text 17336, day, text 17337, e.g. month 5 and day 12 give "5", text 17336,
            // "12", text 17337.
            string strShow = tempDate.Month + new LocalizedText2(17336).GetText() + tempDate.Day + new LocalizedText2(17337).GetText();
            Transform child = GetDemoChild();
            // If no group object could be obtained, the date is skipped, but childCount is still
            // decremented below.
            if (child != null && item.Value.Count > 0)
            {
                child.gameObject.SetActive(true);
                child.name = UIConstString.DAILY_DEMO_NAME + childCount;
                child.parent = tableObj;
                child.localScale = Vector3.one;
                child.localPosition = Vector3.zero;
                child.FindChild(UIConstString.mChildTitle).GetComponent<QMUILabelExtend>()
                                        .SetText(new LocalizedText2(strShow));
                UITable childTable = child.GetComponentInChildren<UITable>();
                // A reused group still holds the previous event lines, so they are removed before
                // the new ones are added.
                ClearAllChild(childTable.transform);
                // Events are added from the last one in the day's list back to the first.
                for (int i = item.Value.Count - 1; i >= 0; i--)
                {
                    GameObject go = UnityMiddleWare.InstantiateGameObject(mItemDemoObj.gameObject);
                    go.SetActive(true);
                    go.transform.parent = childTable.transform;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    go.GetComponentInChildren<QMUILabelExtend>().SetText(
                                GuildManager.GetInstance().BuildGuildEventText(item.Value[i]));
                }
                // Only the last group drawn gets the callback that repositions the outer table;
                // the others clear any callback left from a previous use.
                if (childCount == 1)
                {
                    childTable.onReposition = ChildTableRepositionOver;
                }
                else
                {
                    childTable.onReposition = null;
                }
                childTable.Reposition();
            }
            childCount--;
        }
    }

    /// <summary>
    /// Lays out the outer table once the last group's inner table has been repositioned.
    /// </summary>
    void ChildTableRepositionOver()
    {
        tableObj.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// Children are copied to a list first because reparenting each one to poolObj shrinks
    /// tableObj.childCount and shifts indices. Parked groups are deactivated; with no tableObj
    /// nothing happens.
    /// </summary>
    void ReleaseAllDemo()
    {
        if (tableObj != null)
        {
            List<Transform> tempList = new List<Transform>();
            for (int i = 0; i < tableObj.childCount; i++)
            {
                tempList.Add(tableObj.GetChild(i));
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                tempList[i].parent = poolObj;
                tempList[i].gameObject.SetActive(false);
            }
        }
    }

    void ClearAllChild(Transform parent)
    {
        if (parent != null && parent.childCount > 0)
        {
            // 不直接遍历children的原因是次数会变化
            List<Transform> tempList = new List<Transform>();
            for (int i = 0; i < parent.childCount; i++)
            {
                tempList.Add(parent.GetChild(i));
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                // DestroyImmediate removes the children at once; Destroy would wait until the end
                // of the frame, and the old lines would still be there when Reposition runs in the
                // same call.
                DestroyImmediate(tempList[i].gameObject);
            }
        }
    }

    /// <summary>
    /// Returns the pool's first child; because InitDaily reparents it to tableObj, the next call
    /// gets the next one. When the pool is empty, a fresh clone of mDemoObj is returned; null comes
    /// back when poolObj is missing or the clone fails.
    /// </summary>
    Transform GetDemoChild()
    {
        if (poolObj!=null)
        {
            if (poolObj.childCount>0)
            {
                return poolObj.GetChild(0);
            }
            else
            {
                GameObject gameobject=UnityMiddleWare.InstantiateGameObject(mDemoObj.gameObject);
                if (gameobject!=null)
                {
                    return gameobject.transform;
                }
                return null;
            }
        }
        return null;
    }
    #endregion

    #region notice result

    /// <summary>
    /// Draws the screen when the player is in a guild; otherwise it switches to the guild choose
    /// screen.
    /// </summary>
    public void ResponeGetSelfInfo()
    {
        if (GuildManager.GetInstance().IsInGuild())
        {
            ShowGuildInfo();
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_GUILD_NO_JOIN, SCREEN_TYPE.SCREEN_UI_GUILD_CHOOSE);
        }
    }

    /// <summary>
    /// The log is redrawn along with the notice.
    /// </summary>
    public void ResponeNoticeChange()
    {
        InitNotice();
        InitDaily();
    }

    public void ResponeChangeFlags()
    {
        InitFlag();
    }

    public void ResponeNewEvent()
    {
        InitDaily();
    }

    #endregion

    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_GUILD_NO_JOIN, SCREEN_TYPE.SCREEN_NONE);
    }

    /// <summary>
    /// Parks the log groups and removes the same three callbacks, with the same handlers, that
    /// LogicOnEnable added.
    /// </summary>
    protected override void LogicOnDisable ()
    {
        ReleaseAllDemo();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_GUILD_NEWGUILDEVT_NOTIFY, RefreshGuildInfo);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, RefreshGuildCoin);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_GUILD_FETCHSELF_RESPONSE, RefreshGuildCoin);
    }
}
