/*
 * Drives the master fight screen. It finds its UI children once, then on each enable it registers
 * server response callbacks and draws from FightMasterState either the challenge list (when
 * IsOutsideSchedule is true) or the top-three result list. When the relevant list is still empty,
 * it requests one and draws when the response arrives. Update ticks once per second to redraw the
 * refresh cooldown and the countdown seeded on enable. Button handlers switch to other screens
 * through RootUIManager, and the front mask blocks clicks until a challenge response reports
 * failure.
 */
using UnityEngine;

using System.Collections.Generic;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using Traps;
using ZoneRequests;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class FightMasterScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Hero slots filled by ShowFormation in order. It must hold at least as many entries as there
    /// are occupied formation slots.
    /// </summary>
    public List<SelectedHeroInArena> mSelectedHeros;

    /// <summary>
    /// Seconds that must pass after a manual refresh before the list may be refreshed again. It is
    /// measured against FightMasterState.GetWinStreak.
    /// </summary>
    private const float REFRESH_GAP = 10f;

    /// <summary>
    /// One item per listed player. Items beyond the size of the current list are hidden.
    /// </summary>
    public List<FightMasterPlayerItem> mPlayers;

    private Transform mInfos_canFight_trans;
    private Transform mInfos_calculate_trans;

    private QMUILabelExtend mPrestige_label;
    private QMUILabelExtend mCredit_label;
    private QMUILabelExtend mRestChallengeCount_label;
    private QMUILabelExtend mRefreshTime_label;

    private UISpriteNumberGroup mFightValue;
    private GameObject mOutOrderTip_go;
    private QMTextureNumbers mOrder_number;

    private GameObject mCloseBtn;
    private GameObject mAdjustBtn;
    private GameObject mRecordsBtn;
    private GameObject mRefreshBtn;
    private GameObject mCheckRewardsBtn;
    private GameObject mOrderBtn;
    private GameObject mStoreBtn;

    private QMUILabelExtend mFightTimeCountDown_label;
    private GameObject mFrontMask;

    private Transform mVipShow;
    private Transform mRestFightCountBtns;

    private bool mSelfInited = false;
    /// <summary>
    /// Set true only by RefreshBtnClick. This lets OnRecRefreshPlayersMsg restart the cooldown for
    /// manual refreshes but not for the automatic requests sent by Show.
    /// </summary>
    private bool mNeedRefreshTimeCountDown = false;
    /// <summary>
    /// Countdown in whole seconds, seeded on enable and lowered once per Update tick. It never goes
    /// below 0.
    /// </summary>
    private int mRestTimeFromCalculating;

    /// <summary>
    /// Seconds since the last Update tick. The value -1 forces an immediate tick, so the labels are
    /// filled on the first frame after enable.
    /// </summary>
    private float mTimeCounter = -1f;

    private GameObject mAddCountBtn;

    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// Guarded by mSelfInited, so both Awake and Show can call it and only the first call runs.
    /// </summary>
    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            Transform trans = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_UI_T);

            mPrestige_label = trans.FindChild(StringKeysTowerDefense.CHILD_NAME_TEXT_LABEL2).GetComponent<QMUILabelExtend>();
            mCredit_label = trans.FindChild(StringKeysTowerDefense.CHILD_NAME_LEAD_GROUP).GetComponent<QMUILabelExtend>();
            mFightValue = trans.FindChild(StringKeysTowerDefense.CHILD_NAME_GPU_L).GetComponent<UISpriteNumberGroup>();
            mOrder_number = trans.FindChild(StringKeysTowerDefense.CHILD_NAME_SCORE_TEXT2).GetComponent<QMTextureNumbers>();
            mOutOrderTip_go = trans.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_L).gameObject;

            Transform btns = trans.FindChild(StringKeysTowerDefense.CHILD_NAME_BUTTON_LIST);
            mCloseBtn = btns.FindChild(StringKeysTowerDefense.CHILD_NAME_BUTTON_BACK).gameObject;
            mAdjustBtn = btns.FindChild(StringKeysTowerDefense.CHILD_NAME_BUTTON_POW).gameObject;
            mRecordsBtn = btns.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_2).gameObject;
            mCheckRewardsBtn = btns.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_L2).gameObject;
            mOrderBtn = btns.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_TOTAL).gameObject;
            mStoreBtn = btns.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_L3).gameObject;

            mInfos_canFight_trans = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_DZ_H);
            mRefreshBtn = mInfos_canFight_trans.FindChild(StringKeysTowerDefense.CHILD_NAME_GAIN_GODDNESS).gameObject;
            mRestChallengeCount_label = mInfos_canFight_trans.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_L4).GetComponent<QMUILabelExtend>();
            mRefreshTime_label = mInfos_canFight_trans.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_BG2).GetComponent<QMUILabelExtend>();
            mAddCountBtn = mInfos_canFight_trans.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_L5).gameObject;

            mFightTimeCountDown_label = mInfos_canFight_trans.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_L3).GetComponent<QMUILabelExtend>();

            mInfos_calculate_trans = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_PEA_TOTAL);

            mFrontMask = transform.FindChild(StringKeysTowerDefense.ARRAY_KEY_ControlMask).gameObject;

            mVipShow = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_L2);
            mRestFightCountBtns = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_POW_PEA_TOTAL2);

            UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
            UIEventListener.Get(mAdjustBtn).onClick = AdjustBtnClick;
            UIEventListener.Get(mRecordsBtn).onClick = RecordsBtnClick;
            UIEventListener.Get(mCheckRewardsBtn).onClick = CheckRewardsBtnClick;
            UIEventListener.Get(mOrderBtn).onClick = OrderBtnClick;
            UIEventListener.Get(mStoreBtn).onClick = StoreBtnClick;

            UIEventListener.Get(mRefreshBtn).onClick = RefreshBtnClick;

            UIEventListener.Get(mAddCountBtn).onClick = AddCountBtnClick;
            mRecordsBtn.transform.FindChild(StringKeysTowerDefense.CHILD_NAME_DARK_Y_LABEL).GetComponent<QMUILabelExtend>().SetText(138180);

            mInfos_calculate_trans.FindChild(StringKeysTowerDefense.CHILD_NAME_CENTER_TIP).GetComponent<QMUILabelExtend>().SetText(13820);
            // Pairs with the OpenNeedOpenScreen call in CloseBtnClick.
            SetNeedOpenScreenWhenDisable(SCREEN_TYPE.LADDER);

            mOrderBtn.SetActive(QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.University));
        }
    }

    /// <summary>
    /// Callbacks are registered before Show, because Show may send a list request whose response
    /// must reach OnRecRefreshPlayersMsg.
    /// </summary>
    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_FRESHMASTERFIGHTLIST_RESPONSE, OnRecRefreshPlayersMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_SYNCHROTEAMCONFIG_RESPONSE, OnRecTeamConfigMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_USEITEM_RESPONSE, OnRecUseItemMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_ADDMASTERFIGHTLIMIT_RESPONSE, OnRecAddFightCountMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_BUYPRESTIGEGOODS_RESPONSE, OnRecBuyGoodsMsg);

        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_MASTERFIGHT_RESPONSE, OnRecChallengePlayerMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_SYNCHROTEAMCONFIG_RESPONSE, ChangeTeamSuccess);

        // Read once per enable. After this, Update only decrements the local copy.
        mRestTimeFromCalculating = FightMasterState.GetSecondsUntilNextStart();
        mTimeCounter = -1f;

        Show();
        ControlVipShow();

        // Hides the front mask so the buttons take clicks again after a challenge left it active.
        MakeBtnsCanClickOrNot(true);

        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_FRESHMASTERFIGHTLIST_RESPONSE, OnRecRefreshPlayersMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_SYNCHROTEAMCONFIG_RESPONSE, OnRecTeamConfigMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_USEITEM_RESPONSE, OnRecUseItemMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_ADDMASTERFIGHTLIMIT_RESPONSE, OnRecAddFightCountMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_BUYPRESTIGEGOODS_RESPONSE, OnRecBuyGoodsMsg);

        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_MASTERFIGHT_RESPONSE, OnRecChallengePlayerMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_SYNCHROTEAMCONFIG_RESPONSE, ChangeTeamSuccess);
        if (mRefreshTime_label != null)
        {
            // While the screen is disabled, the cooldown label reads zero until the next Update
            // tick rewrites it.
            mRefreshTime_label.SetText(GameUtility.FormatMinutesSeconds(Mathf.CeilToInt(0)));
        }
    }

    public void MakeBtnsCanClickOrNot(bool canClick)
    {
        mFrontMask.SetActive(!canClick);
    }

    /// <summary>
    /// Shows the VIP tip only when some VIP level above the player's can buy more fights. The
    /// rest-count buttons are nudged up to y -325 when the tip is visible and sit at y -336.5 when
    /// it is hidden.
    /// </summary>
    private void ControlVipShow()
    {
        QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetFuncBuyMaxVip(QMFuncType.LadderFightConut);
        if (vipConfig != null && vipConfig.iVip_level > GameContext.GetInstance().GetMainPlayerData().GetVipLevel())
        {
            mVipShow.gameObject.SetActive(true);
            mRestFightCountBtns.localPosition = new Vector3(650, -325, -20);
            LocalizedText2 tip = new LocalizedText2(152355, ColorTag.Tone22, new object[] { vipConfig.iVip_level });
            mVipShow.FindChild(StringKeysTowerDefense.CHILD_NAME_NOW_VALUE).GetComponent<QMUILabelExtend>().SetText(tip);
        }
        else
        {
            mVipShow.gameObject.SetActive(false);
            mRestFightCountBtns.localPosition = new Vector3(650, -336.5f, -20);
        }
        int vipRestCount = QMConfigCenter.Instance.VIPConfigManager.GetByFuncTypeVip(QMFuncType.LadderFightConut, GameContext.GetInstance().GetMainPlayerData().GetVipLevel());
        // With no purchasable fights at the current VIP level, the add button is hidden. Nothing
        // in this class shows it again.
        if (vipRestCount == 0)
        {
            mAddCountBtn.gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        // Runs the body about once a second. The counter is reset to 0 rather than reduced by 1,
        // so leftover fractions are dropped.
        if (mTimeCounter >= 1f || mTimeCounter == -1f)
        {
            mTimeCounter = 0f;
            // Example: 3.4 seconds after the stored time, restTime is 10 - 3.4 = 6.6, which shows
            // as 7. At any elapsed time below 11, CeilToInt of a value above -1 yields at least 0,
            // so the label never goes negative.
            if (GameUtility.GetNowSeconds() - FightMasterState.GetWinStreak() < REFRESH_GAP + 1f)
            {
                float restTime = REFRESH_GAP - (GameUtility.GetNowSeconds() - FightMasterState.GetWinStreak());

                mRefreshTime_label.SetText(GameUtility.FormatMinutesSeconds(Mathf.CeilToInt(restTime)));
            }
            else
            {
                mRefreshTime_label.SetText(GameUtility.FormatMinutesSeconds(0));
            }
            // This is decremented once per tick, not by elapsed real time, so it tracks a
            // one-second tick rate.
            mRestTimeFromCalculating--;
            if (mRestTimeFromCalculating < 0)
            {
                mRestTimeFromCalculating = 0;
            }
            mFightTimeCountDown_label.SetText(LocalizedText2.GetTextById(200014) + StringKeysTowerDefense.STRING_FORMAT_SINGLE_QUOTES + GameUtility.FormatDuration(mRestTimeFromCalculating) + StringKeysTowerDefense.STRING_FORMAT_2_SINGLE_QUOTES);
        }

        mTimeCounter += Time.deltaTime;
    }

    /// <summary>
    /// Chooses which list to show. Cached data is drawn at once. Otherwise a request is sent with
    /// mNeedRefreshTimeCountDown cleared, so the automatic request does not start the manual
    /// cooldown.
    /// </summary>
    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        if (FightMasterState.IsOutsideSchedule())
        {
            if (FightMasterState.GetChallengePlayers().Count != 0)
            {
                ShowFightMasterInfos(true);
            }
            else
            {
                mNeedRefreshTimeCountDown = false;
                FreshMasterFightListRequest.Send(FIGHT_MASTER_REFRESH_TYPE.NORMAL);
            }
        }
        else if (FightMasterState.GetTopThreePlayers().Count != 0)
        {
            ShowFightMasterInfos(false);
        }
        else
        {
            mNeedRefreshTimeCountDown = false;
            FreshMasterFightListRequest.Send(FIGHT_MASTER_REFRESH_TYPE.INIT_BEFORE_RESULT);
        }

        // NeedRefresh serves as a one-shot flag. Only the first Show after it is cleared can pop
        // the score notice, and only when the score total is positive.
        if (!FightMasterState.NeedRefresh)
        {
            FightMasterState.NeedRefresh = true;

            if (FightMasterState.GetScoreTotal() > 0)
            {
                string tip = new LocalizedText2(13811, ColorTag.Tone1, new object[] { FightMasterState.GetScoreTotal().ToString() }).GetText();
                NoticeManager.Instance.PopNotice("", tip, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }
    }

    /// <summary>
    /// ifCanFight true shows the challenge panel and the challenge list. False shows the result
    /// panel and the top-three list.
    /// </summary>
    private void ShowFightMasterInfos(bool ifCanFight)
    {
        mInfos_canFight_trans.gameObject.SetActive(ifCanFight);
        mInfos_calculate_trans.gameObject.SetActive(!ifCanFight);

        mCredit_label.SetText(FightMasterState.GetCreditCurrent().ToString());
        mPrestige_label.SetText(FightMasterState.GetPrestige().ToString());

        ShowRestFightCount();


        // The order number and the out-of-order tip are mutually exclusive on whether
        // GetChallengeTotal is zero. Each is filled only if it ends up active in the hierarchy.
        mOrder_number.gameObject.SetActive(FightMasterState.GetChallengeTotal() != 0);
        mOutOrderTip_go.SetActive(FightMasterState.GetChallengeTotal() == 0);
        if (mOrder_number.gameObject.activeInHierarchy)
        {
            mOrder_number.Show(FightMasterState.GetChallengeTotal());
        }
        if (mOutOrderTip_go.activeInHierarchy)
        {
            mOutOrderTip_go.GetComponent<QMUILabelExtend>().SetText(13429);
        }

        ShowFormation();

        List<FightInfo> infos = ifCanFight ? FightMasterState.GetChallengePlayers() : FightMasterState.GetTopThreePlayers();

        // Example: with 3 infos and 5 items, items 0 to 2 are shown and initialised, and items 3
        // and 4 are hidden. The activeInHierarchy check also skips Init when the whole screen is
        // inactive.
        for (int i = 0; i < mPlayers.Count; i++)
        {
            mPlayers[i].gameObject.SetActive(i < infos.Count);
            if (mPlayers[i].gameObject.activeInHierarchy)
            {
                mPlayers[i].Init(infos[i], ifCanFight);
            }
        }
    }

    private void ShowRestFightCount()
    {
        // Zero or negative counts are tinted Tone32 and positive counts Tone23. The label reads
        // the remaining count, then the separator, then the configured free fight count.
        int restCount = FightMasterState.GetRestChallengeCount();
        ColorTag stringKeys = ColorTag.Tone23;
        if (restCount <= 0)
        {
            stringKeys = ColorTag.Tone32;
        }
        string tip = new LocalizedText2(restCount.ToString(), stringKeys).GetText();
        mRestChallengeCount_label.SetText(tip + StringKeysArena.TEXT_RESTNUM_3 + QMConfigCenter.Instance.FightMasterConfigMgr.GetConfig().iFreeFightCount.ToString());
    }

    /// <summary>
    /// Walks the enum range from SITE_TANK_2 to SITE_2_3 inclusive and packs the occupied slots
    /// into the front of mSelectedHeros. It also sums their Power, for example 1200 + 800 = 2000
    /// for two heroes. The remaining slots are then cleared with null.
    /// </summary>
    private void ShowFormation()
    {
        int totle = 0;
        int heroIndex = 0;
        for (int i = (int)FormationSlot.SITE_TANK_2; i <= (int)FormationSlot.SITE_2_3; i++)
        {
            FormationSlot tempSite = (FormationSlot)i;
            Hero heroInfo = GameContext.GetInstance().GetMainPlayerData().GetFightHero(FIGHT_LIST_TYPE.FIGHT_MASTER, tempSite);
            if (heroInfo != null)
            {
                mSelectedHeros[heroIndex].Init(heroInfo);
                totle += heroInfo.Power();
                heroIndex++;
            }
        }
        for (int j = heroIndex; j < mSelectedHeros.Count; j++)
        {
            mSelectedHeros[j].Init(null);
        }
        mFightValue.Text = totle.ToString();
    }

    /// <summary>
    /// Init runs only if the team adjust page object exists after the switch. The FIGHT_MASTER list
    /// type makes that page edit this screen's formation.
    /// </summary>
    private void AdjustBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ARENA_TEAM_ADJUST);
        GameObject arenaTeamAdjustObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ARENA_TEAM_ADJUST);
        if (arenaTeamAdjustObj != null)
        {
            arenaTeamAdjustObj.GetComponent<SetPvpFightTeamScreen>().Init(FIGHT_LIST_TYPE.FIGHT_MASTER, null, null);
        }
    }

    private void RecordsBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.RECORDS);
    }

    private void CheckRewardsBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.REWARD_PREVIEW);
    }

    private void OrderBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FIGHT_MASTER_ORDER);
    }

    private void StoreBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.STORE);
    }

    /// <summary>
    /// Refreshing needs IsOutsideSchedule to be true and more than REFRESH_GAP seconds since the
    /// stored time. Otherwise a notice pops instead of a request.
    /// </summary>
    private void RefreshBtnClick(GameObject go)
    {
        if (FightMasterState.IsOutsideSchedule())
        {
            if (GameUtility.GetNowSeconds() - FightMasterState.GetWinStreak() > REFRESH_GAP)
            {
                mNeedRefreshTimeCountDown = true;
                FreshMasterFightListRequest.Send(FIGHT_MASTER_REFRESH_TYPE.NORMAL);
            }
            else
            {
                NoticeManager.Instance.PopNotice("", 13813, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice("", 13819, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.FIGHT_MASTER, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }

    private void AddCountBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FUNC_BUY);
        GameObject funvBuyObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNC_BUY);
        if (funvBuyObj != null)
        {
            funvBuyObj.GetComponent<FuncBuyScreen>().Init(QMFuncType.LadderFightConut, 0, true);
        }
    }

    /// <summary>
    /// An iType of 0 selects the challenge list. Any other value selects the top-three list. On
    /// failure nothing is redrawn.
    /// </summary>
    private void OnRecRefreshPlayersMsg(int result, object res)
    {
        if (result == 0)
        {
            //msgId: 1665
            Zone_FreshMasterFightList_Response msg = (Zone_FreshMasterFightList_Response)res;
            bool ifCanFight = msg.iType == 0 ? true : false;
            ShowFightMasterInfos(ifCanFight);
            if (mNeedRefreshTimeCountDown)
            {
                // Stamping the current time here restarts the cooldown that Update and
                // RefreshBtnClick measure.
                FightMasterState.SetWinStreak(GameUtility.GetNowSeconds());
            }
        }
    }

    private void OnRecTeamConfigMsg(int result, object res)
    {
        ShowFormation();
    }

    private void OnRecUseItemMsg(int result, object res)
    {
        if (result == 0)
        {
            ShowRestFightCount();
        }
    }

    private void OnRecAddFightCountMsg(int result, object res)
    {
        if (result == 0)
        {
            ShowRestFightCount();
        }
    }

    /// <summary>
    /// Redraws the prestige label whatever the result code is.
    /// </summary>
    private void OnRecBuyGoodsMsg(int result, object res)
    {
        mPrestige_label.SetText(FightMasterState.GetPrestige().ToString());
    }

    /// <summary>
    /// On success the front mask is left as it was. Only a failed challenge re-enables the buttons.
    /// </summary>
    private void OnRecChallengePlayerMsg(int result, object res)
    {
        if (result != 0)
        {
            MakeBtnsCanClickOrNot(true);
        }
    }

    private void ChangeTeamSuccess(int result, object obj)
    {
        if (result == 0)
        {
            ShowFormation();
        }
    }
}
