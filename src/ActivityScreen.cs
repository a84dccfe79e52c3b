/*
 * Builds the activity window's tab list and switches its sub-screens. Awake collects (tab type,
 * server activity entry) pairs in mActivitiesOrders. Server activities open now, plus the growth,
 * open-service, level and VIP tabs while something is unclaimed, plus check-in always. It then
 * sorts them and creates one child per pair under the tab table. When the table lays out,
 * OnTagBtnsRepositon matches children to pairs in top-to-bottom order, binds an ActivityTagBtn to
 * each, selects the first and sets mIsInitOver. Tab clicks route through TagBtnClick, which loads
 * one sub-screen prefab per resource path, activates only it and initialises it for the clicked
 * type. OpenTargetScreen waits for mIsInitOver before selecting a tab.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using GameConfig;
using Activities;
using IntroBehaviours;
using App.Smithy;
using Battle2;
using Traps;
using Display;
using RewardSet = Traps.RewardSet;
using PlayerData = Traps.PlayerData;
using static Strings.EncodedStringCache;

[System.Reflection.Obfuscation(Exclude = true)]
public partial class ActivityScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Keyed by resource path, and each instance's GameObject name is set to that same path so the
    /// activation loop can match it; types sharing a path share one instance.
    /// </summary>
    Dictionary<string, GameObject> mActTypesAndSubScreens = new Dictionary<string, GameObject>();
    /// <summary>
    /// Every type that can become a tab must have an entry here, because TagBtnClick indexes this
    /// dictionary directly and a missing key throws.
    /// </summary>
    Dictionary<DailyActivityType, string> mSubScreensResources = new Dictionary<DailyActivityType, string>();
    Transform mTran;
    GameObject mCloseBtn;
    Transform mTagBtnTable;
    UIDragablePanelExtend mBtnPanel;
    /// <summary>
    /// Value2 is null for tabs not tied to a server activity entry (growth, check-in, level,
    /// open-service, VIP).
    /// </summary>
    List<TupleStruct<DailyActivityType, ActivityEntry>> mActivitiesOrders = new List<TupleStruct<DailyActivityType, ActivityEntry>>();
    List<ActivityTagBtn> mActivityTagBtnList = new List<ActivityTagBtn>();
    /// <summary>
    /// Polled by OpenTargetScreenCoroutine so a requested tab is only selected after the tab
    /// buttons are bound.
    /// </summary>
    bool mIsInitOver;
    List<GameObject> mTagBtns;

    /// <summary>
    /// Order matters: the pairs are collected and sorted before GameUtility.GetOrCreateChildObjects
    /// is asked for exactly that many children, so child index and pair index line up in
    /// OnTagBtnsRepositon.
    /// </summary>
    void Awake()
    {
        mIsInitOver = false;
        mTran = this.transform;
        Transform tran = mTran.FindChild(PARTICULAR_NAME);
        mCloseBtn = tran.FindChild(ACTIVITY_CLOSE_BTN).gameObject;
        UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
        mBtnPanel = tran.FindChild(ACTIVITY_BTN_PANEL).GetComponent<UIDragablePanelExtend>();
        mTagBtnTable = tran.FindChild(ACTIVITY_BTN_TABLE);
        mActivitiesOrders.Clear();
        BuildRelationShips();
        HandleTagBtnsStatus();
        mActivitiesOrders.Sort(CompareDailyBtnList);
        mTagBtns = GameUtility.GetOrCreateChildObjects(mTagBtnTable, mActivitiesOrders.Count);
        mTagBtnTable.GetComponent<UITable>().onReposition = OnTagBtnsRepositon;
        // Binding is left to the onReposition callback because it matches children by their
        // laid-out positions.
        mTagBtnTable.GetComponent<UITable>().Reposition();
    }

    void OnTagBtnsRepositon()
    {
        // The table is turned off after its layout, so the child positions used for matching stay
        // fixed.
        mTagBtnTable.GetComponent<UITable>().enabled = false;
        if (mTagBtns != null)
        {
            // Top-most child first, so the first child on screen gets the first pair in sorted
            // order.
            mTagBtns.Sort(CompareGameobjectPos);
            mActivityTagBtnList.Clear();
            for (int cnt = 0; cnt < mTagBtns.Count; ++cnt)
            {
                GameObject go = mTagBtns[cnt];
                ActivityTagBtn atb = go.GetComponent<ActivityTagBtn>();
                if (atb == null)
                {
                    atb = go.AddComponent<ActivityTagBtn>();
                }
                atb.Init(mActivitiesOrders[cnt].Value1, this, mActivitiesOrders[cnt].Value2);
                mActivityTagBtnList.Add(atb);
            }
            SelectDefaultTagBtn();
            mIsInitOver = true;
        }
        // EndLogic runs whether or not any tabs were bound.
        EndLogic();
    }

    /// <summary>
    /// Sorts by descending local y, which means higher on screen comes first.
    /// </summary>
    int CompareGameobjectPos(GameObject left, GameObject right)
    {
        if (left.transform.localPosition.y > right.transform.localPosition.y)
        {
            return -1;
        }
        else if (left.transform.localPosition.y < right.transform.localPosition.y)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Orders pairs by ascending tab type. Within one type, a pair with an entry comes before one
    /// without. Two entries are ordered by later start time first, unless either is
    /// em_oper_time_recuit_daily, in which case ascending activity id is used. For example, two
    /// RECHARGE_REWARD entries starting at 100 and 200 put the 200 one first.
    /// </summary>
    int CompareDailyBtnList(TupleStruct<DailyActivityType, ActivityEntry> left, TupleStruct<DailyActivityType, ActivityEntry> right)
    {
        if (left.Value1 < right.Value1)
        {
            return -1;
        }
        else if (left.Value1 > right.Value1)
        {
            return 1;
        }

        // Reached only when both tab types are equal.
        if (left.Value2 != null && right.Value2 == null)
        {
            return -1;
        }
        else if (left.Value2 == null && right.Value2 != null)
        {
            return 1;
        }
        else if (left.Value2 != null && right.Value2 != null)
        {
            if (left.Value2.GetActivityType() != SQMActivityType.em_oper_time_recuit_daily
                && right.Value2.GetActivityType() != SQMActivityType.em_oper_time_recuit_daily)
            {
                if (left.Value2.GetStartTime() > right.Value2.GetStartTime())
                    return -1;
                else if (left.Value2.GetStartTime() < right.Value2.GetStartTime())
                    return 1;
                else
                    return 0;
            }
            else
            {
                if (left.Value2.GetActivityId() > right.Value2.GetActivityId())
                    return 1;
                else if (left.Value2.GetActivityId() < right.Value2.GetActivityId())
                    return -1;
                else
                    return 0;
            }
        }
        return 0;
    }

    /// <summary>
    /// Called once from Awake; Add throws on a repeated key, so each type appears once even where
    /// several types map to the same prefab path.
    /// </summary>
    void BuildRelationShips()
    {
        mSubScreensResources.Add(DailyActivityType.ACTIVITY_DOUBLE, PARTICULAR_ONLY_ACTIVITY_IS_RECRUIT);
        mSubScreensResources.Add(DailyActivityType.ROLE_LEVEL_REWARD, PARTICULAR_TIME_SUB);
        mSubScreensResources.Add(DailyActivityType.OPEN_SERVICE_REWARD, PARTICULAR_TIME_SUB);
        mSubScreensResources.Add(DailyActivityType.GROW_ACTIVITY, PARTICULAR_GROW_SUB);

        mSubScreensResources.Add(DailyActivityType.RECHARGE_SCORE, PARTICULAR_CHECK_IN);
        mSubScreensResources.Add(DailyActivityType.RECHARGE_REWARD, PARTICULAR_CHECK_IN);
        mSubScreensResources.Add(DailyActivityType.RECHARGE_EVERYDAY, PARTICULAR_CHECK_IN);
        mSubScreensResources.Add(DailyActivityType.RECHARGE_DAILY, PARTICULAR_CHECK_IN);
        mSubScreensResources.Add(DailyActivityType.ACTIVITY_TIME_SALE, PARTICULAR_BUY);
        mSubScreensResources.Add(DailyActivityType.NEW_RECRUIT, PARTICULAR_RECUIT);
        mSubScreensResources.Add(DailyActivityType.RECRUIT_DISCOUNT_A, PARTICULAR_RECUIT);
        mSubScreensResources.Add(DailyActivityType.RECRUIT_DISCOUNT_B, PARTICULAR_RECUIT);
        mSubScreensResources.Add(DailyActivityType.RECHARGE_LASTDAY, PARTICULAR_CHECK_IN);
        mSubScreensResources.Add(DailyActivityType.RECHARGE_CRITICAL, PARTICULAR_CHECK_IN);
        mSubScreensResources.Add(DailyActivityType.VIP_REWARD, PARTICULAR_VIP);
        mSubScreensResources.Add(DailyActivityType.ACTIVITY_ALL_PEOPLE, PARTICULAR_CHECK_IN);
        mSubScreensResources.Add(DailyActivityType.ACTIVITY_TIME_CONVERT, PARTICULAR_CONVERT);
        mSubScreensResources.Add(DailyActivityType.CHECK_IN, PARTICULAR_TIME_SUB);
        mSubScreensResources.Add(DailyActivityType.CONNECT_LOGIN_REWARD, PARTICULAR_CHECK_IN);
        mSubScreensResources.Add(DailyActivityType.DOUBLE_BATTLE, PARTICULAR_DOUBLE);
    }

    void HandleTagBtnsStatus()
    {
        // Server activity tabs are added first, but the final order comes only from the sort in
        // Awake.
        HandleTagBtnsAboutTime();
        // The growth tab is shown unless every plan part's required level is already in the
        // claimed list; with zero parts, the loop never clears this flag and the tab is left out.
        bool can_grow_plan_reward_all = true;
        QMGrowPlanConfig my_grow_plan = QMConfigCenter.Instance.GrowActivityConfigManager.GetGrowPlanConfig();
        PlayerData cur_ps = GameContext.GetPlayerMgr().GetMyPlayerInfo();
        for (int i = 0; i < my_grow_plan.iIPartNum; ++i)
        {
            List<int> haveGetGrowRewardList = cur_ps.GetHaveGetGrowRewardList();
            if (!haveGetGrowRewardList.Contains(my_grow_plan.astAstPlanPartCfg[i].iINeedLevel))
            {
                can_grow_plan_reward_all = false;
                break;
            }
        }
        if (!can_grow_plan_reward_all)
        {
            mActivitiesOrders.Add(new TupleStruct<DailyActivityType, ActivityEntry>(DailyActivityType.GROW_ACTIVITY, null));
        }
        HasShowLevNew();
        // Check-in is added unconditionally, so the list always has at least one tab.
        mActivitiesOrders.Add(new TupleStruct<DailyActivityType, ActivityEntry>(DailyActivityType.CHECK_IN, null));
    }

    /// <summary>
    /// Adds a tab for each server activity that is open now and has a sub screen.
    /// </summary>
    void HandleTagBtnsAboutTime()
    {
        // Maps each server activity type to its tab type; a type with several current entries
        // yields one tab per entry, all of the same tab type.
        Dictionary<SQMActivityType, DailyActivityType> tabs = new Dictionary<SQMActivityType, DailyActivityType>
        {
            { SQMActivityType.SQM_RECHARGE_REWARD, DailyActivityType.RECHARGE_REWARD },
            { SQMActivityType.SQM_DISCOUNT_PURCHASE, DailyActivityType.ACTIVITY_TIME_CONVERT },
            { SQMActivityType.SQM_DISCOUNT_PURCHASE_2, DailyActivityType.ACTIVITY_TIME_SALE },
            { SQMActivityType.SQM_DOUBLE_WORLD_TIME, DailyActivityType.DOUBLE_BATTLE },
            { SQMActivityType.SQM_CONTINUE_LOGIN_7GET, DailyActivityType.CONNECT_LOGIN_REWARD },
            { SQMActivityType.SQM_RECRUIT_LOTTERY, DailyActivityType.RECRUIT_DISCOUNT_A },
            { SQMActivityType.SQM_TEN_RECRUIT_LOTTERY, DailyActivityType.RECRUIT_DISCOUNT_B },
            { SQMActivityType.SQM_ONE_AND_TEN_RECRUIT_LOTTERY, DailyActivityType.NEW_RECRUIT },
        };
        foreach (KeyValuePair<SQMActivityType, DailyActivityType> tab in tabs)
        {
            foreach (ActivityEntry entry in ActivityManager.GetInstance().GetCurrentActivities(tab.Key))
            {
                mActivitiesOrders.Add(new TupleStruct<DailyActivityType, ActivityEntry>(tab.Value, entry));
            }
        }
    }

    /// <summary>
    /// True only when no recruit-type tab (NEW_RECRUIT, RECRUIT_DISCOUNT_A or RECRUIT_DISCOUNT_B)
    /// is in the list.
    /// </summary>
    bool CheckOneTypeRecuitDiscout()
    {
        for (int cnt = 0; cnt < mActivitiesOrders.Count; ++cnt)
        {
            if (mActivitiesOrders[cnt].Value1 == DailyActivityType.NEW_RECRUIT
                || mActivitiesOrders[cnt].Value1 == DailyActivityType.RECRUIT_DISCOUNT_A
                || mActivitiesOrders[cnt].Value1 == DailyActivityType.RECRUIT_DISCOUNT_B)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Each of the three tabs is added when at least one configured item is missing from the
    /// player's matching claimed list in the reward set; an empty config list leaves that tab out.
    /// </summary>
    void HasShowLevNew()
    {
        RewardSet flag_info = GameContext.GetPlayerMgr().GetMyPlayerInfo().GetRewardSet();
        List<int> show_levels = new List<int>();
        List<GameConfig.QMLevelRewardConfig> level_configs = new List<GameConfig.QMLevelRewardConfig>();
        show_levels = flag_info.LevelRewardList;
        level_configs = QMConfigCenter.Instance.LevelRewardConfigManager.GetAllLevelRewards();
        bool can_get_level_reward = false;
        for (int lev_cnt = 0; lev_cnt < level_configs.Count; ++lev_cnt)
        {
            if (!show_levels.Contains(level_configs[lev_cnt].iLevel))
            {
                can_get_level_reward = true;
                break;
            }
        }

        bool can_get_open_service_reward = false;
        List<QMOpenServiceRewardConfig> service_configs = QMConfigCenter.Instance.OpenServiceRewardConfigManager.GetOpenServiceRewardList();
        for (int day_cnt = 0; day_cnt < service_configs.Count; ++day_cnt)
        {
            if (flag_info.StartRewardList.Contains(service_configs[day_cnt].iDayCount) == false)
            {
                can_get_open_service_reward = true;
                break;
            }
        }

        if (can_get_open_service_reward)
        {
            mActivitiesOrders.Add(new TupleStruct<DailyActivityType, ActivityEntry>(DailyActivityType.OPEN_SERVICE_REWARD, null));
        }

        if (can_get_level_reward)
        {
            mActivitiesOrders.Add(new TupleStruct<DailyActivityType, ActivityEntry>(DailyActivityType.ROLE_LEVEL_REWARD, null));
        }

        bool can_get_vip_reward = false;
        List<QMVipRewardConfig> vip_configs = QMConfigCenter.Instance.VipRewardConfigManager.GetAllVipRewards();
        for (int vip_cnt = 0; vip_cnt < vip_configs.Count; ++vip_cnt)
        {
            if (flag_info.VipRewardList.Contains(vip_configs[vip_cnt].iVipLevel) == false)
            {
                can_get_vip_reward = true;
                break;
            }
        }

        if (can_get_vip_reward)
        {
            mActivitiesOrders.Add(new TupleStruct<DailyActivityType, ActivityEntry>(DailyActivityType.VIP_REWARD, null));
        }
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        // On closing, the main screen's activity icon is refreshed if that screen is open, since
        // the tabs that remain may have changed.
        if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.MAIN_SCREEN))
        {
            GameObject MainACtivityScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MAIN_SCREEN);
            if (MainACtivityScreen != null)
            {
                MainACtivityScreen.GetComponent<MainUIScreen>().ControlActivityIconShow();
            }
        }
    }
    
    /// <summary>
    /// The tab buttons only receive the clicked object when TagBtnClick accepts the switch; a
    /// rejected click leaves them as they were.
    /// </summary>
    public void OnTagBtnClick(DailyActivityType type, ActivityEntry activityData, GameObject go)
    {
        if (TagBtnClick(type, activityData))
        {
            for (int cnt = 0; cnt < mActivityTagBtnList.Count; ++cnt)
            {
                mActivityTagBtnList[cnt].OnTagBtnClick(go);
            }
        }
    }

    /// <summary>
    /// Runs after the top-to-bottom sort, so the top tab is the default.
    /// </summary>
    void SelectDefaultTagBtn()
    {
        if (mActivityTagBtnList.Count > 0)
        {
            mActivityTagBtnList[0].OnClick();
        }
    }

    /// <summary>
    /// Returns false only when check-in's module is locked, or when a daily reward type has no
    /// entry or its entry has ended; otherwise the sub-screen is switched and true is returned.
    /// </summary>
    bool TagBtnClick(DailyActivityType dat, ActivityEntry activityData)
    {
        DailyActivityType type = dat;
        if (type == DailyActivityType.RECHARGE_REWARD)// 连续充值
        {
            // Stores this activity's end time under a per-player key before the recharge-reward
            // red point is refreshed. activityData must be non-null for this type.
            string prefKey = GameContext.GetPlayerMgr().GetMyPlayerInfo().GetUin().ToString() + LOGIN_REWARD_TIMES;
            PlayerPrefs.SetInt(prefKey, activityData.GetEndTime());
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_RECHARGE_REWARD);
        }
        else if (type == DailyActivityType.DOUBLE_BATTLE)
        {
            if (activityData as DoubleBattleActivity != null)
            {
                DoubleBattleActivity dad = activityData as DoubleBattleActivity;
                dad.GetActivityType();
            }
        }
        if (type == DailyActivityType.CHECK_IN)
        {
            // Check-in is gated by the em_QQYellow module unlock check before any sub-screen is
            // created.
            if (!RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.em_QQYellow, true))
            {
                return false;
            }
        }
        if (ActivityManager.GetInstance().IsDailyRewardType(type))
        {
            // An entry ending at 1000 seen at server time 1001 counts as ended: the notice is
            // shown and no sub-screen changes.
            if (activityData == null || GameUtility.GetServerTimestamp() > activityData.GetEndTime())
            {
                NoticeManager.Instance.PopNotice(COST_END, 27017, ColorTag.Tone9, NoticeStyle.DefaultParam);
                return false;
            }
        }
        // 初始化相关的副标签视图
        if (!mActTypesAndSubScreens.ContainsKey(mSubScreensResources[type]))
        {
            // The prefab is loaded from Resources and instantiated once per path, then reused;
            // naming it after the path is what the activation loop below relies on.
            GameObject go = Instantiate(Resources.Load(mSubScreensResources[type])) as GameObject;
            go.name = mSubScreensResources[type];
            Transform parent = transform.FindChild(PARTICULAR_NAME_A);
            go.transform.parent = parent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            mActTypesAndSubScreens.Add(mSubScreensResources[type], go);
        }
        // 激活对应的窗口
        foreach (GameObject gointer in mActTypesAndSubScreens.Values)
        {
            // Exactly the instance for this type's path stays active; all others are hidden.
            gointer.SetActive(mSubScreensResources[type] == gointer.name);
        }
        // 初始化对应窗口的数据
        GameObject child_go = mActTypesAndSubScreens[mSubScreensResources[type]];
        // Daily reward types share one init by type. For the convert, sale and double-battle tabs,
        // an entry of the wrong class leaves the screen shown but not reinitialised, and true is
        // still returned. Types with no branch here are only activated.
        if (ActivityManager.GetInstance().IsDailyRewardType(type))
        {
            child_go.GetComponent<TimeLimitActivityScreenBasic>().Init(type);
            return true;
        }
        else
        {
            if (type == DailyActivityType.ACTIVITY_TIME_CONVERT)
            {
                ExchangeActivity convert_data = activityData as ExchangeActivity;
                if (convert_data != null)
                {
                    child_go.GetComponent<ActivityTimeLimitConvertScreen>().Init(convert_data);
                }
                return true;
            }
            else if (type == DailyActivityType.ACTIVITY_TIME_SALE)
            {
                ExchangeActivity buy_data = activityData as ExchangeActivity;
                if (buy_data != null)
                {
                    child_go.GetComponent<ActivityTimeLimitBuyScreen>().Init(buy_data);
                }
                return true;
            }
            else if (type == DailyActivityType.DOUBLE_BATTLE)
            {
                if (activityData as DoubleBattleActivity != null)
                {
                    child_go.GetComponent<DoubleActivityPanel>().SetData(activityData as DoubleBattleActivity);
                }
                return true;
            }
            else if (type == DailyActivityType.ROLE_LEVEL_REWARD)
            {
                child_go.GetComponent<RewardScreen>().Init(RewardCategory.ROLE_LEVEL_REWARD);
                return true;
            }
            else if (type == DailyActivityType.OPEN_SERVICE_REWARD)
            {
                child_go.GetComponent<RewardScreen>().Init(RewardCategory.OPEN_SERVICE_REWARD);
                return true;
            }
            else if (type == DailyActivityType.CHECK_IN)
            {
                child_go.GetComponent<RewardScreen>().Init(RewardCategory.USER_MONTH_GOLD_MEM);
                return true;
            }

        }
        return true;
    }

    void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ACTIVITY_MAIN_SCREEN, SCREEN_TYPE.NULL);
        OpenNeedOpenScreen();
    }

    #region 绑定快捷标签和显示指定活动小窗口

    public void OpenTargetScreen(DailyActivityType dat)
    {
        // Stopping earlier coroutines drops any pending request, so only the latest target is
        // opened.
        StopAllCoroutines();
        StartCoroutine(OpenTargetScreenCoroutine(dat));
    }

    IEnumerator OpenTargetScreenCoroutine(DailyActivityType dat)
    {
        // Waits one frame at a time until OnTagBtnsRepositon has bound the tabs.
        while (!mIsInitOver)
        {
            yield return new WaitForEndOfFrame();
        }
        // After this sort the list is in tab-type order, and the index found below is a position
        // in that order.
        mActivityTagBtnList.Sort(CompareTagBtns);
        for (int cnt = 0; cnt < mActivityTagBtnList.Count; ++cnt)
        {
            if (mActivityTagBtnList[cnt].ActivityType == dat)
            {
                mActivityTagBtnList[cnt].OnClick();
                JumpTagBtnIndex(cnt);
                break;
            }
        }
    }
    /// <summary>
    /// Orders by ascending type. Equal types compare as 0.
    /// </summary>
    int CompareTagBtns(ActivityTagBtn type1, ActivityTagBtn type2)
    {
        if (type1.ActivityType > type2.ActivityType)
        {
            return 1;
        }
        else if (type1.ActivityType < type2.ActivityType)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Scrolls the tab panel toward the given index. Within four of the end, the offset is 4.5
    /// minus the distance to the end; otherwise it is 2.0. For example, with 10 tabs, index 8 gives
    /// 4.5 - 2 = 2.5, and index 3 gives 2.0.
    /// </summary>
    void JumpTagBtnIndex(int targetNameIndex)
    {
        int index = targetNameIndex;
        int _totalnum = mActivityTagBtnList.Count;

        if (_totalnum - index <= 4)
        {
            mBtnPanel.JumpToTargetIndex(_totalnum, 4.5f - (_totalnum - index), index);
        }
        else
        {
            mBtnPanel.JumpToTargetIndex(_totalnum, 2.0f, index);
        }

    }
    #endregion
}
