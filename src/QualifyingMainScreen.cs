/*
 * Drives the ranked ladder main screen. While it is enabled, it listens for three replies (ladder
 * data, team change and buy count) and requests fresh data. Only after a successful data reply
 * does it show the centre panel and fill the defence lineup, division progress, rewards,
 * opponents, fight count and refresh price. Child lookups and button wiring happen once in Awake.
 * FixedUpdate then keeps the daily settlement countdown and the refresh-button cooldown current
 * every tick. Player state is read from the self player's QualifyingData held in mQualifyingInfo,
 * division and price data come from QMConfigCenter, and buttons open other screens through
 * RootUIManager.
 */
using Battle2;
using Display;
using Traps;
using GameRequests;
using GameConfig;
using GameProtocol;
using System;
using System.Collections.Generic;
using UnityEngine;

using Object = UnityEngine.Object;

[System.Reflection.ObfuscationAttribute(Exclude= true)]
public class QualifyingMainScreen : PopRegisteredInScreenType
{
    Transform mTran;
    GameObject mCenter; //中心

    //首战力文字
    UISpriteNumberGroup mFightValue;

    //每日结算时间
    QMUILabelExtend mDailyRewardRemindTimeLabel;
    //刷新剩余时间
    QMUILabelExtend mRefreshFightBtnTime;
    /// <summary>
    /// Exactly one of these two objects is active at a time; SetFreshBtnStatus flips them on every
    /// tick.
    /// </summary>
    GameObject mFreshFightBtn;
    GameObject mFreshTimeBtn;

    //每日结算时间
    int mResultDateTime;

    //天梯数据
    QualifyingData mQualifyingInfo;
    //防守阵容
    public List<SelectedHeroInArena> mDefendFightlist = new List<SelectedHeroInArena>();

    /// <summary>
    /// Caches child transforms and the qualifying data, then hides the centre panel so nothing
    /// ladder-specific shows until QualifyingGetDataSuccess runs Init.
    /// </summary>
    private void Awake()
    {
        mTran = transform;
        mCenter = mTran.FindChild("Center").gameObject;
        mFightValue = mTran.FindChild("DefendPower").GetComponent<UISpriteNumberGroup>();
        mDailyRewardRemindTimeLabel = mTran.FindChild("ExchangeRewardPreview/Label2").GetComponent<QMUILabelExtend>();
        mRefreshFightBtnTime = mTran.FindChild("RefreshFightTime").GetComponent<QMUILabelExtend>();

        // Kept as a field; most fill methods read from this object rather than asking GameContext
        // again.
        mQualifyingInfo = GameContext.GetInstance().GetSelfPlayer().GetQualifyingData();

        mResultDateTime = GameUtility.ToServerSeconds(Convert.ToDateTime(Display.LocalizedText2.GetTextById(11645)));
        DateTime systemTime = GameUtility.ToDateTimeFromSeconds(GameUtility.GetServerTimestamp());
        // Builds 21:00:00 on the current server date; this timestamp is what FixedUpdate counts
        // down to.
        DateTime result = new DateTime(systemTime.Year, systemTime.Month, systemTime.Day, 21, 0, 0);
        mResultDateTime = GameUtility.ToServerSeconds(result);

        mCenter.SetActive(false);
        FillFixedLabel();
        SetBtnClickDelegate();
        GameObject exchageIcon = mTran.FindChild("ExchangeIcon").gameObject;
        // The exchange icon is visible only while the rank store function is open in the general
        // config.
        exchageIcon.SetActive(QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.RANK_STORE));
    }

    /// <summary>
    /// Captions that never change, set once from localized text ids.
    /// </summary>
    private void FillFixedLabel()
    {
        mTran.FindChild("DefendPowerCaption").GetComponent<QMUILabelExtend>().SetText(17867);
        mTran.FindChild("DivisionCaption").GetComponent<QMUILabelExtend>().SetText(17868);
        mTran.FindChild("Label1").GetComponent<QMUILabelExtend>().SetText(13749);
        mTran.FindChild("RankCaption").GetComponent<QMUILabelExtend>().SetText(17869);
        mTran.FindChild("Label4").GetComponent<QMUILabelExtend>().SetText(17870);
        mTran.FindChild("BuyFightBtn/Label").GetComponent<QMUILabelExtend>().SetText(17842);
    }

    /// <summary>
    /// Uses plain assignment to onClick, so each button has exactly one handler. The refresh button
    /// and its timer object are kept in fields because SetFreshBtnStatus toggles them each tick.
    /// </summary>
    private void SetBtnClickDelegate()
    {
        GameObject editFormBtn = mTran.FindChild("AdjustFormBtn").gameObject;
        UIEventListener.Get(editFormBtn).onClick = OnAdjustClick;  
        GameObject checkRankRewardBtn = mTran.FindChild("BtnCheckRankReward").gameObject;
        UIEventListener.Get(checkRankRewardBtn).onClick = OnCheckRewardClick;
        GameObject orderBtn = mTran.FindChild("OrderBtn").gameObject;
        UIEventListener.Get(orderBtn).onClick = OnOrderClick;
        GameObject recordsBtn = mTran.FindChild("RecordsBtn").gameObject;
        UIEventListener.Get(recordsBtn).onClick = OnRecordsClick;
        GameObject exchangeStoreBtn = mTran.FindChild("ExchangeStore").gameObject;
        UIEventListener.Get(exchangeStoreBtn).onClick = OnStoreClick;
        GameObject closeBtn = mTran.FindChild("Close").gameObject;
        UIEventListener.Get(closeBtn).onClick = OnCloseClick;
        mFreshFightBtn = mTran.FindChild("RefreshFightListBtn").gameObject;
        UIEventListener.Get(mFreshFightBtn).onClick = OnRreshFightClick;
        mFreshTimeBtn = mTran.FindChild("RefreshFightBtnTime").gameObject;
    }

    #region 注册委托
    /// <summary>
    /// The three handlers are registered before the request goes out, so the data reply finds its
    /// handler in place; LogicOnDisable removes the same three so a disabled screen stops reacting.
    /// </summary>
    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID._ID_SC_QUALIFYING_DATA, QualifyingGetDataSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID._ID_SC_CHANGE_QUALIFYING_TEAM_RESULT, ChangeTeamSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID._ID_SC_QF_BUY_COUNT_RESULT, BuyCountSuccess);
        
        QualifyingInfoRequest.Send();
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID._ID_SC_QUALIFYING_DATA, QualifyingGetDataSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID._ID_SC_CHANGE_QUALIFYING_TEAM_RESULT, ChangeTeamSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID._ID_SC_QF_BUY_COUNT_RESULT, BuyCountSuccess);
    }

    /// <summary>
    /// Both blocks are guarded on labels found in Awake, so a missing child only stops that block's
    /// update.
    /// </summary>
    private void FixedUpdate()
    {
        if (mDailyRewardRemindTimeLabel != null)
        {
            // Seconds left until today's 21:00 settlement; e.g. at 18:30 server time this is 9000,
            // shown as 2:30:00.
            int remindTime = mResultDateTime - GameUtility.GetServerTimestamp();
            if (remindTime > 0)
            {
                mDailyRewardRemindTimeLabel.SetText(GameUtility.FormatHoursMinutesSeconds(remindTime));
            }
            else
            {
                // Once 21:00 has passed the difference is zero or negative, so one day (86400 s)
                // is added to count toward the next settlement; e.g. at 22:00 remindTime is -3600
                // and the label shows 82800 s, i.e. 23 hours.
                mDailyRewardRemindTimeLabel.SetText(GameUtility.FormatHoursMinutesSeconds(remindTime + 86400));
            }
        }

        if (mRefreshFightBtnTime != null)
        {
            SetFreshBtnStatus();
        }
    }
     
    /// <summary>
    /// Only result 0 counts as success; any other code leaves the screen unchanged, with the centre
    /// panel still hidden on the first load.
    /// </summary>
    private void QualifyingGetDataSuccess(int result, object obj)
    {
        if (result == 0)
        {
            Init();
        }
    }
  
    /// <summary>
    /// A successful team change only redraws the defence lineup and its power, not the rest of the
    /// screen.
    /// </summary>
    private void ChangeTeamSuccess(int result, object obj)
    {
        if (result == 0)
        {
            FillFightList();
        }
    }

    /// <summary>
    /// A successful purchase only refreshes the remaining free fight count.
    /// </summary>
    private void BuyCountSuccess(int result, object obj)
    {
        if (result == 0)
        {
            SetFightCount();
        }
    }
    #endregion

    #region 天梯
    /// <summary>
    /// Runs on every successful data reply: calls EndLogic, reveals the centre panel, then refills
    /// the lineup and all ladder details.
    /// </summary>
    private void Init()
    {
        EndLogic();
        mCenter.SetActive(true);
        FillFightList();
        FillQualifyingMessage();

    }

    #region 防守阵容
    /// <summary>
    /// Walks formation slots 0 to 8 and packs occupied ones into mDefendFightlist in slot order.
    /// For example, heroes in slots 1, 4 and 7 with five items fill items 0 to 2, clear items 3 and
    /// 4, and sum the three powers.
    /// </summary>
    private void FillFightList()
    {
        int power = 0;
        int heroCount = 0;
        for (int i = 0; i <= 8; i++)
        {
            FormationSlot index = (FormationSlot)i;
            Hero soldier = GameContext.GetInstance().GetSelfPlayer().GetSoldier(FIGHT_LIST_TYPE.TYPE_QUALIFYING, index);
            // A hero is only shown and counted while free items remain, so heroes beyond the item
            // count add nothing to the displayed power.
            if (soldier != null && heroCount < mDefendFightlist.Count)
            {
                mDefendFightlist[heroCount].Init(soldier);
                power += soldier.Power();
                heroCount++;
            }
        }
        // Items past the last placed hero are reset with null so a shrunken lineup leaves no stale
        // heroes behind.
        for (int i = heroCount; i < mDefendFightlist.Count; i++)
        {
            mDefendFightlist[i].Init(null);
        }
        SetFightPower(power);
    }

    /// <summary>
    /// Writes the summed lineup power to the number group, if it was found in Awake.
    /// </summary>
    private void SetFightPower(int power)
    {
        if (mFightValue != null)
        {
            mFightValue.Text = power.ToString();
        }
    }
    #endregion

    #region UI Callback
    /// <summary>
    /// Opens the lineup editor without closing this screen and gives it SetTeamSuccess as its
    /// completion callback; if the editor object cannot be found, nothing is initialised.
    /// </summary>
    private void OnAdjustClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.QUALIFYING_SETTING_FIGHT_TEAM);
        GameObject setting_fight_team = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.QUALIFYING_SETTING_FIGHT_TEAM);
        if (setting_fight_team != null)
        {
            setting_fight_team.GetComponent<SetQualyingFightTeamScreen>().Init(FIGHT_LIST_TYPE.TYPE_QUALIFYING, SetTeamSuccess, null);
        }
    }

    /// <summary>
    /// Closes the lineup editor first, then redraws the defence lineup from the player's qualifying
    /// formation.
    /// </summary>
    private void SetTeamSuccess()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.QUALIFYING_SETTING_FIGHT_TEAM, SCREEN_TYPE.NONE);
        FillFightList();
    }
    #endregion

    /// <summary>
    /// Fills division progress (including both reward blocks), the opponents, the fight count and
    /// the refresh price, in that order.
    /// </summary>
    private void FillQualifyingMessage()
    {
        FillDivisionMessage();
        FillEnemyList();
        SetFightCount();
        SetFreshEnemyBtn();
    }
    /// <summary>
    /// Shows the player's score, division name and icon, then either the "top division" text or the
    /// progress toward the next division and its reward. It finishes with the current division's
    /// reward block.
    /// </summary>
    private void FillDivisionMessage()
    {
        Transform rankTrans = mTran.FindChild("Rank");

        //个人积分
        Transform myTrans = rankTrans.FindChild("My");
        myTrans.FindChild("Label1").GetComponent<QMUILabelExtend>().SetText(13748);
        myTrans.FindChild("Integral").GetComponent<QMUILabelExtend>().SetText(mQualifyingInfo.Integration().ToString());

        QMUILabelExtend myDivisionName = myTrans.FindChild("DivisionName").GetComponent<QMUILabelExtend>();
        myDivisionName.SetText(GetDivisionNameByConfig(mQualifyingInfo.DivisionConfig()));

        UISprite myDivisionIcon = myTrans.FindChild("divisionicon").GetComponent<UISprite>();
        myDivisionIcon.spriteName = CommonTools.GetStringFromByteArr(mQualifyingInfo.DivisionConfig().szIcon);
        myDivisionIcon.MakePixelPerfect();

        //下个赛段
        Transform otherTrans = rankTrans.FindChild("Other");
        QMQualifyingDivisionConfig conf = QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetNextDivisionConfigByIntegration(mQualifyingInfo.Integration());
        QMQualifyingDivisionConfig maxConf = QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetMaxDivisionConfig();

        otherTrans.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(17846);

        Transform notMaxTran = otherTrans.FindChild("NotMax");
        Transform maxTran = otherTrans.FindChild("Max");
        // This is a reference comparison: when the config returned for the next division is the
        // same object as the top division, the progress block is hidden and the max label is shown
        // instead.
        if (conf == maxConf)//最高段位
        {
            notMaxTran.gameObject.SetActive(false);
            maxTran.gameObject.SetActive(true);
            maxTran.GetComponent<QMUILabelExtend>().SetText(17850);
        }
        else
        {
            notMaxTran.gameObject.SetActive(true);
            maxTran.gameObject.SetActive(false);

            notMaxTran.FindChild("Label1").GetComponent<QMUILabelExtend>().SetText(17847);

            // Points still needed: e.g. a next-division threshold of 1500 with 1200 points gives
            // 300.
            int integral = conf.iScore - mQualifyingInfo.Integration();
            notMaxTran.FindChild("Integral").GetComponent<QMUILabelExtend>().SetText(integral.ToString());

            QMUILabelExtend nextDivisionName = notMaxTran.FindChild("DivisionName").GetComponent<QMUILabelExtend>();
            nextDivisionName.SetText(GetDivisionNameByConfig(conf));

            UISprite nextDivisionIcon = notMaxTran.FindChild("divisionicon").GetComponent<UISprite>();
            nextDivisionIcon.spriteName = CommonTools.GetStringFromByteArr(conf.szIcon);
            nextDivisionIcon.MakePixelPerfect();

            //可获得
            Transform awardTran = notMaxTran.FindChild("Award");
            awardTran.FindChild("Label1").GetComponent<QMUILabelExtend>().SetText(17848);

            QMUILabelExtend diamondNumLabel = awardTran.FindChild("Diamond/Number").GetComponent<QMUILabelExtend>();
            QMUILabelExtend coinNumLabel = awardTran.FindChild("Coin/Number").GetComponent<QMUILabelExtend>();
            FillDivisionRewardMessage(conf, diamondNumLabel, coinNumLabel);
        }

        // The current division's reward block is filled on both branches.
        FillCurrentDivisionRewardMessage();

    }

    /// <summary>
    /// Fills the screen-level Award block with the rewards of the player's current division,
    /// fetching the qualifying data again into a local that has the same name as the field.
    /// </summary>
    private void FillCurrentDivisionRewardMessage()
    {
        Transform Award = mTran.FindChild("Award");
        Award.FindChild("Label1").GetComponent<QMUILabelExtend>().SetText(17843);
        Award.FindChild("Label2").GetComponent<QMUILabelExtend>().SetText(17844);

        QMUILabelExtend diamondNumLabel = Award.FindChild("Diamond/Number").GetComponent<QMUILabelExtend>();
        QMUILabelExtend coinNumLabel = Award.FindChild("Coin/Number").GetComponent<QMUILabelExtend>();

        QualifyingData mQualifyingInfo = GameContext.GetInstance().GetSelfPlayer().GetQualifyingData();
        FillDivisionRewardMessage(mQualifyingInfo.DivisionConfig(), diamondNumLabel, coinNumLabel);
    }
    /// <summary>
    /// Scans the first iItemTotal reward entries and writes the count of the diamond (CASH) and
    /// qualifying-coin entries into the two labels. A label with no matching entry keeps its
    /// previous text, and if one type appears more than once, the last entry wins.
    /// </summary>
    private void FillDivisionRewardMessage(QMQualifyingDivisionConfig divisionConfig,QMUILabelExtend diamondLabel,QMUILabelExtend qualifyCoinLabel)
    {
        for (int i = 0; i < divisionConfig.iItemTotal; i++)
        {
            QMRewardItem reward = divisionConfig.astItemList[i];
            if (ConfigTypeConverter.ConvertResourceType(reward.iType) == ECONOMY_RESOURCE_TYPE.CASH)
            {
                diamondLabel.SetText(reward.iCount.ToString());
            }
            else if (ConfigTypeConverter.ConvertResourceType(reward.iType) == ECONOMY_RESOURCE_TYPE.QUALIFYING_COIN)
            {
                qualifyCoinLabel.SetText(reward.iCount.ToString());
            }
        }
    }

    /// <summary>
    /// The division name is the localized text for iDivisionNameId, tinted with the colour mapped
    /// from iColorType.
    /// </summary>
    private string GetDivisionNameByConfig(QMQualifyingDivisionConfig divisionConfig)
    {
        //段位颜色与段级名字
        return LocalizedText2.GetTextByIdColored(divisionConfig.iDivisionNameId, QMNGUITools.GetColorByQMColorType((QMColorType)divisionConfig.iColorType));
    }

    /// <summary>
    /// Fills at most three opponent heads (head1 to head3) from FightEnemies, passing each tuple's
    /// two values to the item. Heads beyond the list's length are left as they were.
    /// </summary>
    private void FillEnemyList()
    {
        Transform Enemylist = mTran.FindChild("Enemylist");
        List<TupleStruct<int, int>> enemyList = mQualifyingInfo.FightEnemies();
        for (int i = 0; i < enemyList.Count&&i<3; i++)
        {
            Transform headTran = Enemylist.FindChild("head" + (i + 1).ToString());
            QualifyingEnemyItem enemyItem = UnityMiddleWare.AddOnlyComponent<QualifyingEnemyItem>(headTran.gameObject);
            enemyItem.Init(enemyList[i].Value1, enemyList[i].Value2);
        }
    }

    /// <summary>
    /// Shows the remaining free fight count. The add button's handler is assigned rather than
    /// added, so repeated calls after each purchase do not stack handlers.
    /// </summary>
    private void SetFightCount()
    {
        Transform fightCount = mTran.FindChild("TimesWindow");
        fightCount.FindChild("Label1").GetComponent<QMUILabelExtend>().SetText(17871);
        fightCount.FindChild("Number2").GetComponent<QMUILabelExtend>().SetText(mQualifyingInfo.RemainingFreeCount().ToString());

        UIEventListener.Get(fightCount.FindChild("AddBtn").gameObject).onClick = OnAddFightCountClick;
    }
    /// <summary>
    /// Opens the shared purchase screen for the TIANTI function type; after a successful purchase,
    /// BuyCountSuccess redraws the count.
    /// </summary>
    private void OnAddFightCountClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.COMMON_PURCHASE);
        GameObject buyScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMON_PURCHASE);
        if (buyScreen != null)
        {
            buyScreen.GetComponent<FuncBuyScreen>().Init(QMFuncType.TIANTI, 0, false);
        }
    } 

    /// <summary>
    /// Fills the refresh-cost window: the Number label gets localized text 17833 and the Price
    /// label gets the configured refresh price.
    /// </summary>
    private void SetFreshEnemyBtn()
    {
        Transform fresh = mTran.FindChild("FreshEnemyList");
        Transform cost = fresh.FindChild("CostWindows");
        QMQualifyingConfig division = QMConfigCenter.Instance.QualifyingConfigManager.GetQualifyingConfig();
        cost.FindChild("Number").GetComponent<QMUILabelExtend>().SetText(17833);
        cost.FindChild("Price").GetComponent<QMUILabelExtend>().SetText(division.iRefreshPriceValue.ToString());
    }
    /// <summary>
    /// Treats the difference between the server timestamp and WinCount() as elapsed seconds, with a
    /// 5-second cooldown. At 5 or more the refresh button shows; otherwise the timer shows the
    /// rest, e.g. a difference of 2 shows 3.
    /// </summary>
    private void SetFreshBtnStatus()
    {
        //点击刷新战力的cd
        if ((GameUtility.GetServerTimestamp() - mQualifyingInfo.WinCount()) >= 5)
        {
            mFreshFightBtn.SetActive(true);
            mFreshTimeBtn.SetActive(false);
        }
        else
        {
            mFreshFightBtn.SetActive(false);
            mFreshTimeBtn.SetActive(true);
            mRefreshFightBtnTime.SetText((5 - (GameUtility.GetServerTimestamp() - mQualifyingInfo.WinCount())).ToString());
        }
    }
    /// <summary>
    /// Sends the refresh request only when the player's diamonds are at least the configured
    /// refresh price; otherwise the click does nothing visible.
    /// </summary>
    private void OnRreshFightClick(GameObject go)
    { 
        QMQualifyingConfig config = QMConfigCenter.Instance.QualifyingConfigManager.GetQualifyingConfig();
        if (GameContext.GetInstance().GetSelfPlayer().GetDiamond() >= config.iRefreshPriceValue)
        {
            RefreshQualifyingInfoSender.Send();
        }
    }

    #region
    /// <summary>
    /// Each of these handlers opens one ladder subscreen on top of this one, passing NONE as the
    /// screen to close.
    /// </summary>
    private void OnCheckRewardClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.QUALIFYING_DAILY_REWARD_SCREEN);
    }

    private void OnOrderClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.QUALIFYING_BILLBOARD);
    }

    private void OnRecordsClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.QUALIFYING_COMBAT_RECORD);
    }

    private void OnStoreClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.QUALIFYING_RANK_STORE);
    }

    /// <summary>
    /// Closes this screen, then calls the base-class OpenNeedOpenScreen.
    /// </summary>
    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.QUALIFYING_MAIN_SCREEN, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }
    #endregion
    #endregion
}
