/*
 * Lets the player pick an opponent to snatch from. It shows the target item name, the remaining
 * snatch count, a recovery countdown, the current team with its total power and a VIP hint. Its
 * buttons lead to team adjusting, records, opponent refresh, buying extra attempts and closing.
 * Widget lookup runs once in InitSelf, reached from Awake or Show, whichever comes first.
 * LogicOnEnable registers server callbacks that redraw the team and the count, and LogicOnDisable
 * removes them. Update polls SnatchState ten times a second for the recovery timer and for the
 * refresh cooldown, whose start time RefreshPlayersBtnClick stores in SnatchState.CurSnatchIndex.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Reflection;
using GameConfig;
using GameProtocol;
using App.Smithy;
using Battle2;
using Traps;
using Display;
using Strings;

[Obfuscation(Exclude = true)]
public class SelectSnatchPlayerScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Views for the deployed heroes, filled in slot order by ShowFormation. The list must have at
    /// least as many entries as the team has occupied slots, or the indexing throws.
    /// </summary>
    public List<SelectedHeroInArena> m_selectedHeros;
    /// <summary>
    /// Seconds since the last Update refresh. The value -1 forces a refresh on the next frame, and
    /// LogicOnEnable resets it to -1 so a reopened screen redraws at once.
    /// </summary>
    private float mTimeCounter = -1;

    private QMUILabelExtend mRestRecoverTime_label;
    private QMUILabelExtend mRestSnatchCount;
    private QMUILabelExtend mTargetChipName;
    private QMUILabelExtend mSnatchTimeTip;
    private QMUILabelExtend mSnatchConsumeTip_label;
    private UISpriteNumberGroup mFightValue;
    private QMUILabelExtend mRefreshBtnTip_label;
    private UISprite mRefreshBtnBg_sprite;
    private Transform mVipShow;

    private GameObject mCloseBtn;
    private GameObject mAdjustBtn;
    private GameObject mSnatchRecordsBtn;
    private GameObject mRefreshPlayersBtn;
    private GameObject mAddCountBtn;

    /// <summary>
    /// Guards InitSelf so the lookups and click bindings run only once, even though both Awake and
    /// Show call it.
    /// </summary>
    private bool mSelfInited = false;

    private SnatchPlayersManager mSnatchPlayersManager;
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            var tr = transform.FindChild(EncodedStringCache.GetString5198());
            mRestRecoverTime_label = tr.FindChild(EncodedStringCache.GetString5471()).GetComponent<QMUILabelExtend>();
            mRestSnatchCount = tr.FindChild(EncodedStringCache.GetString5458()).GetComponent<QMUILabelExtend>();
            mTargetChipName = tr.FindChild(EncodedStringCache.GetString5472()).GetComponent<QMUILabelExtend>();
            mSnatchTimeTip = tr.FindChild(EncodedStringCache.GetString5473()).GetComponent<QMUILabelExtend>();
            mFightValue = tr.FindChild(EncodedStringCache.GetString1817()).GetComponent<UISpriteNumberGroup>();
            mSnatchConsumeTip_label = tr.FindChild(EncodedStringCache.GetString5474()).GetComponent<QMUILabelExtend>();

            Transform Btns = tr.FindChild(EncodedStringCache.GetString4440());
            mCloseBtn = Btns.FindChild(EncodedStringCache.GetString3363()).gameObject;
            mAdjustBtn = Btns.FindChild(EncodedStringCache.GetString5187()).gameObject;
            mSnatchRecordsBtn = Btns.FindChild(EncodedStringCache.GetString5475()).gameObject;
            mRefreshPlayersBtn = Btns.FindChild(EncodedStringCache.GetString3386()).gameObject;
            mAddCountBtn = tr.FindChild(EncodedStringCache.GetString5476()).gameObject;

            mSnatchPlayersManager = transform.FindChild(EncodedStringCache.GetString5477())
                .GetComponent<SnatchPlayersManager>();

            mRefreshBtnBg_sprite = mRefreshPlayersBtn.transform.FindChild(EncodedStringCache.GetString723()).GetComponent<UISprite>();

            mRefreshBtnTip_label = mRefreshPlayersBtn.transform.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>();

            mVipShow = tr.FindChild(EncodedStringCache.GetString5478());

            UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
            UIEventListener.Get(mAdjustBtn).onClick = AdjustBtnClick;
            UIEventListener.Get(mSnatchRecordsBtn).onClick = SnatchRecordsBtnClick;
            UIEventListener.Get(mRefreshPlayersBtn).onClick = RefreshPlayersBtnClick;
            UIEventListener.Get(mAddCountBtn).onClick = AddCountBtnClick;

            // The consume tip is joined from a config text, a fixed separator, the iFightConsume
            // value from the snatch count config and a fixed suffix.
            mSnatchConsumeTip_label.SetText(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137202) +
                                            EncodedStringCache.GetString5195() +
                                            QMConfigCenter.Instance.SnatchCountConfigMgr.GetConfig().iFightConsume +
                                            EncodedStringCache.GetString230());
            tr.FindChild(EncodedStringCache.GetString5479()).GetComponent<QMUILabelExtend>().SetText(137204);
            tr.FindChild(EncodedStringCache.GetString5480()).GetComponent<QMUILabelExtend>().SetText(137203);
            tr.FindChild(EncodedStringCache.GetString5481()).GetComponent<QMUILabelExtend>().SetText(137206);

            // Records POP_READY_TO_SNATCH through SetNeedOpenScreenWhenDisable;
            // ReadyToSnatchScreen sets the same value when it opens this screen.
            SetNeedOpenScreenWhenDisable(SCREEN_TYPE.POP_READY_TO_SNATCH);
        }
    }

    protected override void LogicOnEnable()
    {
        // SRES_FIGHT_FORMATION gets two handlers. OnReceiveFightForm redraws the team on any
        // result and ChangeTeamSuccess redraws it only on result 0, so a successful change redraws
        // it twice.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SRES_CHALLENGE_WHO, new ProtocolHandlerBase.ProtocolDelegate(OnRecChallengePlayerMsg));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SRES_FIGHT_FORMATION, new ProtocolHandlerBase.ProtocolDelegate(OnReceiveFightForm));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SNOTIFY_FIGHT_COUNT, new ProtocolHandlerBase.ProtocolDelegate(OnRecFightCountNotifyMsg));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SRES_FIGHT_FORMATION, new ProtocolHandlerBase.ProtocolDelegate(ChangeTeamSuccess));
        mTimeCounter = -1;
        Show();
        ControlVipShow();
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        // Each removal passes a new delegate for the same method and message ID as the matching
        // registration in LogicOnEnable.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SRES_CHALLENGE_WHO, new ProtocolHandlerBase.ProtocolDelegate(OnRecChallengePlayerMsg));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SRES_FIGHT_FORMATION, new ProtocolHandlerBase.ProtocolDelegate(OnReceiveFightForm));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SNOTIFY_FIGHT_COUNT, new ProtocolHandlerBase.ProtocolDelegate(OnRecFightCountNotifyMsg));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SRES_FIGHT_FORMATION, new ProtocolHandlerBase.ProtocolDelegate(ChangeTeamSuccess));
    }

    void Update()
    {
        // The -1 sentinel makes the first frame refresh without waiting 0.1 s. After each refresh
        // the counter restarts at 0, and deltaTime is added below on every frame.
        if (mTimeCounter >= 0.1f || mTimeCounter == -1)//每秒刷新10次
        {
            mTimeCounter = 0;
            mRestRecoverTime_label.SetText(GameUtility.FormatHoursMinutesSeconds(SnatchState.RecoverRemainTime()));//恢复时间
            // RefreshPlayersBtnClick stores GetNowSeconds in CurSnatchIndex, so this is the time
            // that has passed since the last opponent refresh.
            var timeDifference = GameUtility.GetNowSeconds() - SnatchState.CurSnatchIndex();
            // Within the 5-second cooldown the button shows the seconds left, rounded up, along
            // with the other sprite; e.g. a difference of 2 shows 3 before the text. From 5 on it
            // shows the normal label.
            if (timeDifference < 5)
            {
                var refreshTipStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15232);
                mRefreshBtnTip_label.SetText(Mathf.CeilToInt(5 - timeDifference) + refreshTipStr);
                mRefreshBtnBg_sprite.spriteName = EncodedStringCache.GetString725();
            }
            else
            {
                mRefreshBtnTip_label.SetText(LocalizedText2.GetTextById(134651));
                mRefreshBtnBg_sprite.spriteName = EncodedStringCache.GetString1873();
            }
        }
        mTimeCounter += Time.deltaTime;
    }

    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        // As in ReadyToSnatchScreen, ExtraSnatchCount is used as the prop ID whose coloured name
        // is shown.
        var nameStr = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.PROP, SnatchState.ExtraSnatchCount());
        mTargetChipName.SetText(nameStr);//目标碎片名称

        mSnatchPlayersManager.Show();//可抢夺对象信息

        ShowRestCount();//剩余抢夺次数
        mSnatchTimeTip.SetText(EncodedStringCache.GetString5482());//抢夺耗时

        // The team is drawn in a coroutine, which the formation reply handlers start again later.
        StartCoroutine(ShowFormation());
    }

    private void ControlVipShow()
    {
        //vip show
        var vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetFuncBuyMaxVip(QMFuncType.SNATCH_CHALLENGE_COUNT);
        // vipConfig comes from GetFuncBuyMaxVip for snatch attempts. The hint is shown, with that
        // level formatted into the text, only when its VIP level is above the player's, and it is
        // hidden when there is no config.
        if (vipConfig != null && vipConfig.iVip_level > GameContext.Instance().MainPlayer().VipLevel())
        {
            mVipShow.gameObject.SetActive(true);
            var str = new LocalizedText2(152356, ColorTag.Tone0, new object[] { vipConfig.iVip_level });
            mVipShow.FindChild(EncodedStringCache.GetString815()).GetComponent<QMUILabelExtend>().SetText(str);
        }
        else
        {
            mVipShow.gameObject.SetActive(false);
        }

        //add btn
        var addTimes = QMConfigCenter.Instance.VIPConfigManager.GetByFuncTypeVip(QMFuncType.SNATCH_CHALLENGE_COUNT, GameContext.Instance().MainPlayer().VipLevel());
        // The add button is hidden when the player's VIP level allows no extra attempts and shown
        // otherwise.
        if (addTimes == 0)
        {
            mAddCountBtn.gameObject.SetActive(false);
        }
        else
        {
            mAddCountBtn.gameObject.SetActive(true);
        }
    }

    private void ShowRestCount()
    {
        mRestSnatchCount.SetText(SnatchState.BuildSnatchCountText());//剩余抢夺次数
    }

    private IEnumerator ShowFormation()
    {
        // Yields once before reading the team, so the redraw happens on a later frame than the
        // call that started the coroutine.
        yield return new WaitForSeconds(0);
        var fightPower = 0;
        var viewCount = 0;
        // Walks the slots from LeftUp to RightDown, packs the occupied ones into consecutive views
        // and sums their Power; e.g. heroes only in the first and third slots fill views 0 and 1,
        // and the total is those two powers added.
        for (var i = (int)FormationSlot.LeftUp; i <= (int)FormationSlot.RightDown; ++i)
        {
            var fightSoldierIndex = (FormationSlot)i;
            var soldier = GameContext.Instance().MainPlayer().GetFightHero(FIGHT_LIST_TYPE.NORMAL, fightSoldierIndex);
            if (soldier != null)
            {
                m_selectedHeros[viewCount].Init(soldier);
                fightPower += soldier.Power();//战斗力
                viewCount++;
            }
        }
        // Views past the last hero are reset with null, so heroes from an earlier, larger team are
        // not left on screen.
        for (var i = viewCount; i < m_selectedHeros.Count; ++i)
        {
            m_selectedHeros[i].Init(null);
        }
        mFightValue.Text = fightPower.ToString();//出战英雄
    }

    private void AdjustBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POP_COMMON_FIGHT_TEAM);
        var commonAdjustFormScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POP_COMMON_FIGHT_TEAM);
        if (commonAdjustFormScreen != null)
        {
            commonAdjustFormScreen.GetComponent<SetPvpFightTeamScreen>().Init(FIGHT_LIST_TYPE.NORMAL, null, null);
        }
    }

    private void SnatchRecordsBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PLAYER_EVENT);
    }

    private void RefreshPlayersBtnClick(GameObject go)
    {
        // Same 5-second cooldown as Update: inside it a notice pops up and nothing is sent.
        // Otherwise the current time is stored first, which restarts the countdown Update shows,
        // and then the manager asks the server for new opponents.
        if (GameUtility.GetNowSeconds() - SnatchState.CurSnatchIndex() < 5)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13813, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        else
        {
            SnatchState.CurSnatchIndex(GameUtility.GetNowSeconds());
            mSnatchPlayersManager.RefreshPlayers();
        }
    }

    void CloseBtnClick(GameObject go)
    {
        // Closes this pop-up, then calls OpenNeedOpenScreen for the screen recorded through
        // SetNeedOpenScreenWhenDisable.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.POP_SELECT_SNATCH_PLAYER, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }

    private void AddCountBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POP_BUY_FUNC);
        var funcBuyScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POP_BUY_FUNC);
        // The buy screen is set up for snatch attempts only when its page object is found.
        if (funcBuyScreen != null)
        {
            funcBuyScreen.GetComponent<FuncBuyScreen>().Init(QMFuncType.SNATCH_CHALLENGE_COUNT, 0, true);
        }
    }
    #region OnRecMsg
    private void OnRecChallengePlayerMsg(int result, object res)
    {
        // A non-zero result is shown as a notice, passed in the same place where
        // RefreshPlayersBtnClick passes its notice ID; a result of 0 shows nothing.
        if (result != 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
    }

    private void OnReceiveFightForm(int result, object res)
    {
        StartCoroutine(ShowFormation());
    }

    private void OnRecFightCountNotifyMsg(int result, object res)
    {
        // Redraws only the remaining-count label when the server sends a new fight count.
        ShowRestCount();
    }

    private void ChangeTeamSuccess(int result, object obj)
    {
        if (result == 0)
        {
            StartCoroutine(ShowFormation());
        }
    }
    #endregion
}
