/*
 * Drives the arena main screen: it shows the player's rank, honour, remaining challenges, PvP
 * formation and fight power, and hosts buttons for the rules, ranking, store, battle records,
 * buying challenges, the reset countdown and the opponent refresh. LogicOnEnable reads player
 * data, fills the opponent list, registers server-response callbacks that redraw parts of the
 * screen, and enables clicks; LogicOnDisable blocks clicks and removes those callbacks. Update
 * redraws the reset panel and the refresh-button countdown about every 0.1 seconds. Rows in the
 * opponent list call back into ResetBtnClick through the page registered as SCREEN_COLOSSEUM_MAIN.
 */
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using App.Smithy;
using Traps;
using ProgressRequests;
using Activities;
using Battle2;
using Display;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class ArenaScreen : PopRegisteredInScreenType
{
    public GameObject m_closeBtn;
    public GameObject m_adjustBtn;
    public GameObject m_ruleIntroBtn;
    public GameObject m_orderBtn;
    public GameObject m_storeBtn;
    public GameObject m_battleRecordBtn;

    public List<SelectedHeroInArena> m_selectedHeros;
    public UISpriteNumberGroup m_fightValue;
    public QMUILabelExtend m_honour;
    public QMUILabelExtend m_challengeCount;
    public QMTextureNumbers mMyOrder;
    public GameObject mOutOrderTip_go;

    public PlayerListInArena m_playerList;

    public RuleIntroScreen m_ruleIntroScreen;
    public OrderScreen m_orderScreen;
    public ArenaStoreScreen m_storeScreen;
    public BattleRecordsScreen m_battleRecordScreen;

    public QMArenaStoreRefreshConfig configsss;


    private static ArenaScreen m_instance;

    /// <summary>
    /// Set in Awake, so it stays null until the screen object has awoken once, and it refers to the
    /// most recently awoken instance.
    /// </summary>
    public static ArenaScreen Instance
    {
        get { return m_instance; }
    }

    private FightPlayerList.PlayerInfo m_selfInfo;
    public FightPlayerList.PlayerInfo SelfInfo
    {
        get { return m_selfInfo; }
        // An Order of 0 hides the rank number and shows the out-of-ranking tip instead; any other
        // value shows the number. The order is written back to player data in both cases, so an
        // Order of 0 also stores a rank of 0.
        set
        {
            m_selfInfo = value;
            mMyOrder.gameObject.SetActive(m_selfInfo.Order != 0);
            mOutOrderTip_go.SetActive(m_selfInfo.Order == 0);

            // activeInHierarchy is false if any parent is inactive, so the number is only redrawn
            // while the whole screen is visible, even though the object itself was just activated.
            if (mMyOrder.gameObject.activeInHierarchy)
            {
                mMyOrder.Show(m_selfInfo.Order);
            }

            GameContext.GetInstance().GetPlayerData().SetAthleticRank(m_selfInfo.Order);
        }
    }

    /// <summary>
    /// Gates most button handlers; it is true only between LogicOnEnable and LogicOnDisable.
    /// AddCountBtnClick, ResetBtnClick and RefreshBtnClick do not check it.
    /// </summary>
    bool m_canClick = false;
    const int mFirstDeal = 2;

    GameObject mAddCountBtn;

    Transform mResetInfos_trans;
    QMUILabelExtend mResetTime_label;
    QMUILabelExtend mResetCost_label;
    GameObject mResetBtn;

    GameObject mRefreshBtn;

    QMUILabelExtend mRefreshBtnTip_label;
    UISprite mRefreshBtnBg_sprite;

    PlayerData self_player;

    /// <summary>
    /// Every FindChild path below must match the prefab hierarchy exactly; a renamed or moved child
    /// makes the following GetComponent or .gameObject call throw when the screen awakes.
    /// </summary>
    void Awake()
    {
        m_instance = this;

        string strText = string.Empty;
        strText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13410);
        transform.FindChild("Text_Right/Text_QueyiPaiH_WorldRankingList_Title/Text_World_Ranking_List").GetComponent<QMUILabelExtend>().SetText(strText);
        strText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13411);
        transform.FindChild("Text_Right/Text_QueyiPaiH_LocalRankingList_Title/Text_Local_Ranking_List").GetComponent<QMUILabelExtend>().SetText(strText);
        strText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13412);
        transform.FindChild("Text_Right/Text_QueyiPaiH_Left_One_Title/Text_QiangDuiSai_Title").GetComponent<QMUILabelExtend>().SetText(strText);

        mAddCountBtn = transform.FindChild("Image_Right_Chance/Button_Buy_Chance").gameObject;

        mResetInfos_trans = transform.FindChild("Image_Right_ClearTime");
        mResetTime_label = mResetInfos_trans.FindChild("Text_Value_Time").GetComponent<QMUILabelExtend>();
        mResetCost_label = mResetInfos_trans.FindChild("Text_Value_Cost").GetComponent<QMUILabelExtend>();
        mResetBtn = mResetInfos_trans.FindChild("Button_Clear_Time").gameObject;

        // The refresh button is a sibling of the reset panel, so it is looked up from the panel's
        // parent rather than from this transform.
        mRefreshBtn = mResetInfos_trans.parent.FindChild("Button_Refresh_Time").gameObject;
        mRefreshBtnTip_label = mRefreshBtn.transform.FindChild("Text").GetComponent<QMUILabelExtend>();
        mRefreshBtnBg_sprite = mRefreshBtn.transform.FindChild("Img_Bot").GetComponent<UISprite>();

        // Cached once here and used only for the reset-cost label in Update; ResetBtnClick and
        // ConfirmToReset read the cost from the config again each time.
        cost = QMConfigCenter.Instance.ArenaStoreRefreshConfigMgr.GetConfig().iResetCDCostAmount;

        // Plain assignment replaces any earlier handler, so running Awake again would not attach
        // duplicate handlers.
        UIEventListener.Get(m_closeBtn).onClick = CloseBtnClick;
        UIEventListener.Get(m_adjustBtn).onClick = AdjustBtnClick;
        UIEventListener.Get(m_ruleIntroBtn).onClick = RuleIntroBtnClick;
        UIEventListener.Get(m_orderBtn).onClick = OrderBtnClick;
        UIEventListener.Get(m_storeBtn).onClick = StoreBtnClick;
        UIEventListener.Get(m_battleRecordBtn).onClick = BattleRecordBtnClick;
        UIEventListener.Get(mAddCountBtn).onClick = AddCountBtnClick;
        UIEventListener.Get(mResetBtn).onClick = ResetBtnClick;
        UIEventListener.Get(mRefreshBtn).onClick = RefreshBtnClick;

        SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SCREEN_ATHLETICS);

        m_orderBtn.SetActive(QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_TYPE_WORLDRANK));
    }

    protected override void LogicOnEnable()
    {
        self_player = GameContext.GetInstance().GetPlayerData();
        // Only sets the callback when none exists, so repeated enables keep the first assigned
        // callback and do not overwrite one set elsewhere.
        if (null == m_playerList.DoOnShowPlayersFinish)
        {
            m_playerList.DoOnShowPlayersFinish = EndLogic;
        }
        m_playerList.ShowPlayers();

        m_honour.SetText(GameContext.GetInstance().GetPlayerData().GetHonour().ToString());
        ShowRestCount();
        StartCoroutine(ShowFormation());

        LimitStatus pvpResult = GameContext.GetInstance().GetPlayerData().PvpRecord;
        // When the record is over its limit, the best-order reward popup opens as soon as the
        // arena screen appears.
        if (pvpResult.IsOverLimit)
        {
            ShowBestOrderRewards();
        }
        configsss = QMConfigCenter.Instance.ArenaStoreRefreshConfigMgr.GetConfig();
        // Enables clicks only after the list, labels and formation coroutine have started;
        // resetting the timer to -1 makes the next Update redraw the reset panel at once.
        m_canClick = true;
        mTimeCounter = -1;
        mCostTime = 0;

        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_PVP_PLAYER_INFO, UpdateChallengeCount);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_QM_FIGHT_PRIZE, UpdateHonour);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_FIGHT_MEMBER_CHANGE, OnReceiveFightForm);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_PVP_COUNT_BUY, BuyCountSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_RESET_PVP_COUNT, UpdateChallengeCount);

        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_PVP_SET_RESET_CD_CHANGE, OnRecResetCdMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_PVP_FLUSH_SERIES_BUYGOODS, OnRecGoodsInfosMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_FIGHT_MEMBER_CHANGE, ChangeTeamSuccess);
    }

    /// <summary>
    /// After a relogin, tearing down and re-running the enable logic re-reads player data and
    /// re-registers the protocol callbacks.
    /// </summary>
    protected override void ReloginRefresh()
    {
        LogicOnDisable();
        LogicOnEnable();
    }

    /// <summary>
    /// Rest count is coloured Tone32 when it is zero or below and Tone23 otherwise, then shown
    /// against the free-challenge count from the VIP config for the player's VIP level, for example
    /// "3 / 5".
    /// </summary>
    private void ShowRestCount()
    {
        int restChallengeCount = GameContext.GetInstance().GetPlayerData().RestPvpChallengeCount();
        ColorTag mColor = ColorTag.Tone23;
        if (restChallengeCount <= 0)
        {
            mColor = ColorTag.Tone32;
        }
        string count = LocalizedText2.ApplyColor(restChallengeCount.ToString(), mColor);

        m_challengeCount.SetText(count + " / " + QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().GetPlayerData().GetVipLevel()).iFreePvpChallengeCount);
    }

    /// <summary>
    /// Waits one frame before reading the formation, then packs every filled slot from SOLDIER1 to
    /// SOLDIER9 into the hero views from index 0, so gaps are closed. With heroes only in slots 1
    /// and 4, of power 100 and 250, views 0 and 1 show them, the rest are cleared, and 350 is
    /// shown. m_selectedHeros must have at least as many entries as there are filled slots, or the
    /// indexing throws.
    /// </summary>
    private IEnumerator ShowFormation()
    {
        yield return 0;
        Hero soldier;
        FormationSlot fightSoldierIndex;

        int fightPower = 0;
        int viewCount = 0;
        for (int i = (int)FormationSlot.FLI_SOLDIER1; i <= (int)FormationSlot.FLI_SOLDIER9; i++)
        {
            fightSoldierIndex = (FormationSlot)i;
            soldier = GameContext.GetInstance().GetPlayerData().GetFightHero(FIGHT_LIST_TYPE.FLI_PVP, fightSoldierIndex);
            if (soldier != null)
            {
                m_selectedHeros[viewCount].Init(soldier);
                fightPower += soldier.Power();
                ++viewCount;
            }
        }

        // Views left over from an earlier, larger formation are cleared with null, so removed
        // heroes do not remain on screen.
        for (int i = viewCount; i < m_selectedHeros.Count; i++)
        {
            m_selectedHeros[i].Init(null);
        }

        m_fightValue.Text = fightPower.ToString();
    }

    /// <summary>
    /// Passes the record's three values to the reward screen. The record is replaced with a
    /// LimitStatus of -1 values only after the screen component has been found and initialised; if
    /// the page is missing, the record is kept for the next enable.
    /// </summary>
    void ShowBestOrderRewards()
    {
        LimitStatus pvpResult = GameContext.GetInstance().GetPlayerData().PvpRecord;
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ERROR, SCREEN_TYPE.SCREEN_ARENA_BESTORDER_REWARD);
        GameObject temp = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ARENA_BESTORDER_REWARD);
        if (temp != null)
        {
            ArenaBestOrderRewardScreen screen = temp.GetComponent<ArenaBestOrderRewardScreen>();
            if (screen != null)
            {
                screen.Init(pvpResult.BoughtCount, pvpResult.MaxCount, pvpResult.Reserved);
                GameContext.GetInstance().GetPlayerData().PvpRecord = new LimitStatus(-1, -1, -1);
            }
        }
    }

    protected override void LogicOnDisable()
    {
        // Clicks are blocked as soon as the screen is disabled, so a late tap cannot open a
        // sub-screen of a closed arena.
        base.LogicOnDisable();
        m_canClick = false;

        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.MSG_RES_PVP_PLAYER_INFO);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.MSG_RES_QM_FIGHT_PRIZE);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_FIGHT_MEMBER_CHANGE, OnReceiveFightForm);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_PVP_COUNT_BUY, BuyCountSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_RESET_PVP_COUNT, UpdateChallengeCount);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_PVP_SET_RESET_CD_CHANGE, OnRecResetCdMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_PVP_FLUSH_SERIES_BUYGOODS, OnRecGoodsInfosMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.MSG_RES_FIGHT_MEMBER_CHANGE, ChangeTeamSuccess);
    }

    float mCostTime = 0;
    int cost = 0;

    float mTimeCounter = -1;

    /// <summary>
    /// Uses mTimeCounter as a throttle, so the body runs on the first frame after enable (value -1)
    /// and then roughly every 0.1 seconds. The reset panel and the refresh button are toggled by
    /// the same test, so exactly one of them is visible.
    /// </summary>
    void Update()
    {
        if (mTimeCounter > 0.1f || mTimeCounter == -1)
        {
            mTimeCounter = 0;

            mResetInfos_trans.gameObject.SetActive(ArenaState.HasChallengesLeft());
            mRefreshBtn.SetActive(!ArenaState.HasChallengesLeft());

            if (mResetInfos_trans.gameObject.activeInHierarchy)
            {
                // Seconds left until the daily challenge limit, clamped at 0. With a limit of 1000
                // and a server time of 1030, the result is -30, so 0 is shown.
                int time = ArenaState.GetDailyChallengeLimit() - GameUtility.GetServerTimestamp();

                if (time < 0)
                {
                    time = 0;
                }

                mResetTime_label.SetText(GameUtility.FormatMinutesSeconds(time));
                mResetCost_label.SetText(cost.ToString());
            }

            if (mRefreshBtn.activeInHierarchy)
            {
                // Seconds since the last refresh stamped by RefreshBtnClick. During the 5-second
                // cooldown the label counts down rounded up: 1.2 seconds elapsed shows 4 with the
                // tip text, and the white background replaces the orange one.
                float last = GameUtility.GetNowSeconds() - ArenaState.GetRefreshTimes();

                if (last < 5)
                {
                    string tip = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15232);
                    mRefreshBtnTip_label.SetText(Mathf.CeilToInt(5 - last) + tip);
                    mRefreshBtnBg_sprite.spriteName = QMCommonUITextureConfig.TextureName_WhiteBtn;
                }
                else
                {
                    mRefreshBtnTip_label.SetText(LocalizedText2.GetTextById(134651));
                    mRefreshBtnBg_sprite.spriteName = QMCommonUITextureConfig.TextureName_OrangeBtn;
                }
            }
        }

        mTimeCounter += Time.deltaTime;
    }

    public void DoWhenReqForPlayersAroundMeSuccess()
    {
        m_playerList.ReqSuccess();
    }

    public void DoWhenReqForChallengeSuccess()
    {
        ShowRestCount();
    }

    /// <summary>
    /// Closes this screen first and then asks the athletics screen to close its own sub-screens.
    /// </summary>
    public void CloseAllScreensOfAthletics()
    {
        CloseBtnClick(m_closeBtn);
        AthleticsScreen.Instance.CloseAllScreensOfAthletics();
    }

    /// <summary>
    /// Redraws the formation only on a zero result. OnReceiveFightForm is registered for the same
    /// message and redraws whatever the result.
    /// </summary>
    private void ChangeTeamSuccess(int result, object obj)
    {
        if (result == 0)
        {
            StartCoroutine(ShowFormation());
        }
    }

    private void UpdateChallengeCount(int resultID, object res)
    {
        ShowRestCount();
    }

    private void UpdateHonour(int resultID, object res)
    {
        m_honour.SetText(GameContext.GetInstance().GetPlayerData().GetHonour().ToString());
    }

    private void OnReceiveFightForm(int result, object res)
    {
        StartCoroutine(ShowFormation());
    }

    private void BuyCountSuccess(int result, object obj)
    {
        if (result == 0)
        {
            ShowRestCount();
        }
    }

    void OnRecResetCdMsg(int result, object res)
    {
        if (result == 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 136256,
                                             ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    void OnRecGoodsInfosMsg(int result, object res)
    {
        m_honour.SetText(GameContext.GetInstance().GetPlayerData().GetHonour().ToString());
    }

    /// <summary>
    /// OpenNeedOpenScreen pairs with the SetNeedOpenScreenWhenDisable call in Awake.
    /// </summary>
    void CloseBtnClick(GameObject go)
    {
        if (m_canClick)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COLOSSEUM_MAIN, SCREEN_TYPE.SCREEN_ERROR);
            OpenNeedOpenScreen();
        }
    }

    void AdjustBtnClick(GameObject go)
    {
        if (m_canClick)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ERROR, SCREEN_TYPE.SCREEN_PVP_GAME_SET);
            GameObject temp = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_PVP_GAME_SET);
            if (temp != null)
            {
                // Only the page object is null-checked; if it lacks SetPvpFightTeamScreen, the
                // Init call throws.
                SetPvpFightTeamScreen screen = temp.GetComponent<SetPvpFightTeamScreen>();
                screen.Init(FIGHT_LIST_TYPE.FLI_PVP, null, null);
            }
        }
    }

    void RuleIntroBtnClick(GameObject go)
    {
        if (m_canClick)
        {
            m_ruleIntroScreen.gameObject.SetActive(true);
        }
    }

    void OrderBtnClick(GameObject go)
    {
        if (m_canClick)
        {
            m_orderScreen.gameObject.SetActive(true);
        }

    }

    void StoreBtnClick(GameObject go)
    {
        if (m_canClick)
        {
            m_storeScreen.gameObject.SetActive(true);
        }
    }

    void BattleRecordBtnClick(GameObject go)
    {
        if (m_canClick)
        {
            m_battleRecordScreen.gameObject.SetActive(true);
        }
    }

    void AddCountBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ERROR,
                                                  SCREEN_TYPE.SCREEN_FUNCBUY);
        GameObject theObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_FUNCBUY);
        if (theObj != null)
        {
            FuncBuyScreen screen = theObj.GetComponent<FuncBuyScreen>();
            // The same buy screen is opened from an opponent row with false as the last argument
            // instead of true.
            screen.Init(QMFuncType.QM_FUNC_PVP_COUNT, 0, true);
        }
    }

    /// <summary>
    /// Public because opponent rows call it with a null argument; the argument is never read. When
    /// challenges remain, the player's VIP level must reach the module-unlock VIP requirement
    /// before the cost confirmation opens; otherwise a notice is shown and nothing else happens.
    /// </summary>
    public void ResetBtnClick(GameObject go)
    {
        if (ArenaState.HasChallengesLeft())
        {
            QMModuleOpenConfig config = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(QMModuleType.QM_MODULE_PVP_RESETCD);

            if (config.iIModuleOpenVip > GameContext.GetInstance().GetPlayerData().GetVipLevel())
            {
                NoticeManager.Instance.PopNotice(LocalizedText2.GetTextByIdColored(TextForMatType.ArenaVip, ColorTag.Tone1), 134656,
                                 ColorTag.Tone1, NoticeStyle.DefaultParam);

                return;
            }


            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ERROR, SCREEN_TYPE.SCREEN_COMMONTIP);
            CommonTipScreen commonTipScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_COMMONTIP).GetComponent<CommonTipScreen>();

            List<string> texts = new List<string> { LocalizedText2.GetTextById(15226), LocalizedText2.GetTextById(136257) };

            var config1 = QMConfigCenter.Instance.ArenaStoreRefreshConfigMgr.GetConfig();

            int costAmount = config1.iResetCDCostAmount;
            ECONOMY_RESOURCE_TYPE resType = ConfigTypeConverter.ConvertResourceType(config1.iResetCDCostType);

            // The cost type and amount are read from the config at click time and passed to the
            // tip screen, which calls ConfirmToReset on confirmation.
            commonTipScreen.Init(string.Empty, texts, resType, costAmount, ConfirmToReset);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202028),
                                 ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Relies on self_player, which is assigned in LogicOnEnable, so it must not be called before
    /// the screen has been enabled once. The branch depends on whether the reset state has the mask
    /// 2 set.
    /// </summary>
    void ConfirmToReset()
    {
        if ((self_player.GetResetState() & 2) != 2)
        {
            var config1 = QMConfigCenter.Instance.ArenaStoreRefreshConfigMgr.GetConfig();
            ECONOMY_RESOURCE_TYPE resType = ConfigTypeConverter.ConvertResourceType(config1.iResetCDCostType);

            if (GameContext.GetInstance().GetPlayerData().HasEnoughResource(resType, 0))
            {
                BareRequestThree.Send();
            }
            else
            {
                GameContext.GetInstance().GetPlayerData().JumpToRecharge(resType);
            }
        }
        else
        {
            // Re-checks the challenge state because it may have changed while the confirmation
            // dialog was open.
            if (ArenaState.HasChallengesLeft())
            {
                var config1 = QMConfigCenter.Instance.ArenaStoreRefreshConfigMgr.GetConfig();
                int costAmount = config1.iResetCDCostAmount;
                ECONOMY_RESOURCE_TYPE resType = ConfigTypeConverter.ConvertResourceType(config1.iResetCDCostType);

                // The full configured cost must be affordable before the request goes out;
                // otherwise the player is sent to recharge in that currency.
                if (GameContext.GetInstance().GetPlayerData().HasEnoughResource(resType, costAmount))
                {
                    BareRequestThree.Send();
                }
                else
                {
                    GameContext.GetInstance().GetPlayerData().JumpToRecharge(resType);
                }
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202028),
                                    ColorTag.Tone1, NoticeStyle.DefaultParam);
            }

        }
    }

    /// <summary>
    /// Client-side 5-second throttle: with the last refresh at 100 and the time now 103, the gap is
    /// 3, so only a notice is shown. The timestamp is stored before sending, so Update's countdown
    /// starts at once whether or not the request succeeds.
    /// </summary>
    void RefreshBtnClick(GameObject go)
    {
        if (GameUtility.GetNowSeconds() - ArenaState.GetRefreshTimes() < 5)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13813,
                      ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        else
        {
            ArenaState.SetRefreshTimes(GameUtility.GetNowSeconds());

            BareRequestTwo.Send();
        }
    }

}
