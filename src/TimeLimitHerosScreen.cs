/*
 * Drives the limited-time hero recruit screen. It binds child UI objects once, shows the activity
 * window, costs and reward tiers, and keeps countdown labels current. On enable it registers
 * handlers for ranking and recruit responses and refreshes the display from TimeLimitHerosState;
 * on disable it removes them. The recruit buttons check the activity window, cocoon count and
 * currency in turn before sending a request. While a request is pending, a front mask blocks
 * input. A successful response plays an effect and then opens the hero-join screen, and a failed
 * one lifts the mask.
 */
using System;
using System.Reflection;
using GameConfig;
using System.Text;
using GameProtocol;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using App.Smithy;
using Battle2;
using Display;
using GameRequests;
using Strings;
using Traps;
using PlayerData = Traps.PlayerData;

/// <summary>
/// 限时英雄界面
/// </summary>
[ObfuscationAttribute(Exclude = true)]
public class TimeLimitHerosScreen : PopRegisteredInScreenType
{
	/// <summary>
	/// Guards InitSelf so lookups and click bindings happen at most once, whether Awake or Show
	/// reaches it first.
	/// </summary>
	private bool mSelfInited = false;
	private UITableManager mTableManager_order;
	private UITableManager mTableManager_rewards;
	private GameObject mItemDemo_order;
	private GameObject mItemDemo_reward;
	private QMUILabelExtend mOpenTime_label;
	private QMUILabelExtend mFreeRecruitTip_label;
	private QMUILabelExtend mRecruitTip_label;
	private QMUILabelExtend mMyOrder_label;
	private QMUILabelExtend mMyPointAmount_label;
	private QMUILabelExtend mActivityEndTime_label;
	private GameObject mRecruitOneBtn;
	private GameObject mRecruitTenBtn;
	private GameObject mCloseBtn;
	private GameObject mInfoBtn;
	private GameObject mFreeTag;
	private GameObject mFrontMask;
	/// <summary>
	/// Starts at 0 so the first Update refreshes immediately. After each refresh it is reset to
	/// -0.5.
	/// </summary>
	private float mTimeCounter = 0f;

	#region init
	private void Awake()
	{
		if (!this.mSelfInited)
		{
			InitSelf();
		}
	}

	private void InitSelf()
	{
		if (this.mSelfInited)
		{
			return;
		}
		this.mSelfInited = true;
		// Every field is found by child name under the screen's transform. The label and button
		// fields are used unchecked later, so the hierarchy must contain all these children.
		Transform leftTop = base.transform.FindChild(EncodedStringCache.LeftTop());
		Transform topTip = leftTop.FindChild(EncodedStringCache.TopTip());
		this.mOpenTime_label = topTip.FindChild(EncodedStringCache.OpenTime()).GetComponent<QMUILabelExtend>();
		this.mFreeRecruitTip_label = topTip.FindChild(EncodedStringCache.FreeRecruitTip()).GetComponent<QMUILabelExtend>();
		this.mRecruitTip_label = topTip.FindChild(EncodedStringCache.RecruitTip()).GetComponent<QMUILabelExtend>();
        this.mActivityEndTime_label = topTip.FindChild(EncodedStringCache.ActivityEndTime()).GetComponent<QMUILabelExtend>();
		Transform myMsgTip = leftTop.FindChild(EncodedStringCache.MyMsgTip());
		this.mMyOrder_label = myMsgTip.FindChild(EncodedStringCache.MyOrder()).GetComponent<QMUILabelExtend>();
		this.mMyPointAmount_label = myMsgTip.FindChild(EncodedStringCache.MyPointAmount()).GetComponent<QMUILabelExtend>();
		Transform btnTable = leftTop.FindChild(EncodedStringCache.BtnTable());
		this.mRecruitOneBtn = btnTable.FindChild(EncodedStringCache.RecruitOneBtn()).gameObject;
		this.mFreeTag = this.mRecruitOneBtn.transform.FindChild(EncodedStringCache.FreeTag()).gameObject;
		this.mRecruitTenBtn = btnTable.FindChild(EncodedStringCache.RecruitTenBtn()).gameObject;
		this.mCloseBtn = btnTable.FindChild(EncodedStringCache.CloseBtn()).gameObject;
		this.mInfoBtn = btnTable.FindChild(EncodedStringCache.InfoBtn()).gameObject;
		Transform orderList = leftTop.FindChild(EncodedStringCache.OrderList());
		this.mTableManager_order = orderList.FindChild(EncodedStringCache.List()).GetComponent<UITableManager>();
		this.mItemDemo_order = orderList.FindChild(EncodedStringCache.Item()).gameObject;
		Transform rewards = leftTop.FindChild(EncodedStringCache.Rewards());
		this.mTableManager_rewards = rewards.FindChild(EncodedStringCache.List()).GetComponent<UITableManager>();
		this.mItemDemo_reward = rewards.FindChild(EncodedStringCache.Item()).gameObject;
		this.mFrontMask = base.transform.FindChild(EncodedStringCache.Mask()).gameObject;
		// Single-click handlers are assigned rather than added, so rebinding would replace them.
		// The info button uses onPress so both press and release reach InfoBtnPress.
		UIEventListener.Get(this.mRecruitOneBtn).onClick = new UIEventListener.VoidDelegate(this.RecuritOneHeroBtnClick);
		UIEventListener.Get(this.mRecruitTenBtn).onClick = new UIEventListener.VoidDelegate(this.RecuritTenHerosBtnClick);
		UIEventListener.Get(this.mCloseBtn).onClick = new UIEventListener.VoidDelegate(this.CloseBtnClick);
		UIEventListener.Get(this.mInfoBtn).onPress = new UIEventListener.BoolDelegate(this.InfoBtnPress);
		// The start and end timestamps are formatted the same way and inserted into format text
		// 200012 in that order.
		string openTimeStr = GetOpenTimeStr(TimeLimitHerosState.GetActivityStartTime());
		string endTimeStr = GetOpenTimeStr(TimeLimitHerosState.GetActivityEndTime());
		string opentime = LocalizedText2.GetTextByIdFormat(200012, new object[]
		{
			openTimeStr,
			endTimeStr
		});
		this.mOpenTime_label.SetText(opentime);
		QMTimeLimitHerosBasicConfig config = QMConfigCenter.Instance.LimitTimeHerosBasicConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());
		// When the config is missing, the cost labels keep their prefab text.
		if (config != null)
		{
			this.mRecruitOneBtn.transform.FindChild(EncodedStringCache.World()).GetComponent<QMUILabelExtend>().SetText(config.iRecruitOneCostAmount.ToString());
			this.mRecruitTenBtn.transform.FindChild(EncodedStringCache.World()).GetComponent<QMUILabelExtend>().SetText(config.iRecruitTenCostAmount.ToString());
		}
        List<QMTimeLimitHerosRewardsConfig> list = QMConfigCenter.Instance.LimitTimeHerosRewardsConfigManager.GetRewardsConfig(TimeLimitHerosState.GetActivityId());
        // One reward row is created per config entry. The table fills each row by calling
        // CommunicateWithRewardsTableManager with the row index.
        this.mTableManager_rewards.StartUITableManager(list.Count, 0, this.mItemDemo_reward, new UITableManager.ResetGameObjectContent(this.CommunicateWithRewardsTableManager));
    }

    /// <summary>
    /// The timestamp is in seconds and is converted to a DateTime, then formatted with a cached
    /// format string.
    /// </summary>
    private string GetOpenTimeStr(int timeStamp)
    {
        DateTime time = GameUtility.ToDateTimeFromSeconds(timeStamp);
        return time.ToString(EncodedStringCache.TimeFormat());
    }
    #endregion init

    #region logic
    protected override void LogicOnEnable()
	{
		base.LogicOnEnable();
		// Handlers are registered before Show sends its request, so they are in place when
		// responses arrive.
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_GET_HERO_CAMP_PERSON_INFO, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecOrderMsg));
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_EXTRACTBEST_HERO_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecRecruitMsg));
		Show();
		base.EndLogic();
	}

	private void Show()
	{
		// LogicOnEnable can run Show before Awake has initialized the screen, so initialization is
		// checked here too.
		if (!this.mSelfInited)
		{
			InitSelf();
		}
        // Each Show asks the server for fresh ranking data and then fills the labels from whatever
        // state is currently stored.
        BestHeroRankRequest.Send();
        ShowMyOrder();
        this.mMyPointAmount_label.SetText(TimeLimitHerosState.GetMyPoints().ToString());
		mRecruitTip_label.SetText(TimeLimitHerosState.BuildRecruitTip());
    }

	private void ShowMyOrder()
	{
		// A rank of 0, or one beyond the total count, shows text 13429 instead of a number.
		// Example: rank 120 with total 100 shows the text, and rank 5 shows "5".
		if (TimeLimitHerosState.GetMyOrder() == 0 || TimeLimitHerosState.GetMyOrder() > TimeLimitHerosState.GetTotalOrderCount())
		{
            this.mMyOrder_label.SetText(13429);
		}
        else
        {
            this.mMyOrder_label.SetText(TimeLimitHerosState.GetMyOrder().ToString());
        }
	}

	protected override void LogicOnDisable()
	{
		base.LogicOnDisable();
		// The new delegates equal the registered ones because they bind the same method on the
		// same instance.
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ZONE_GET_HERO_CAMP_PERSON_INFO, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecOrderMsg));
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ZONE_EXTRACTBEST_HERO_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecRecruitMsg));
	}
    #endregion logic

    #region update
    private void Update()
    {
        // After a refresh the counter goes from -0.5 back up to 0.5, so labels refresh about once
        // per second. At 60 fps that takes about 60 frames. Landing exactly on 0 also triggers a
        // refresh.
        if (mTimeCounter >= 0.5f || mTimeCounter == 0f)
        {
            mTimeCounter = -0.5f;

            if (TimeLimitHerosState.IsFreeRecruitReady())
            {
                mFreeRecruitTip_label.SetText(270180, ColorTag.Tone1);
                mFreeTag.SetActive(true);
            }
            else
            {
                // Remaining seconds until the free recruit, shown as hours, minutes and seconds
                // ahead of the text for 270181.
                int restTime = TimeLimitHerosState.GetFreeRecruitTime() - GameUtility.GetServerTimestamp();
                string restTimeStr = LocalizedText2.ApplyColor(GameUtility.FormatHoursMinutesSeconds(restTime), ColorTag.Tone9);
                string mustBingoTip = LocalizedText2.GetTextByIdColored(270181, ColorTag.Tone1);
                this.mFreeRecruitTip_label.SetText(restTimeStr + mustBingoTip);
                mFreeTag.SetActive(false);
            }

            int restrEndTime = TimeLimitHerosState.GetActivityEndTime() - GameUtility.GetServerTimestamp();
            // Clamped so the countdown shows zero rather than a negative time after the activity
            // ends.
            if (restrEndTime < 0)
            {
                restrEndTime = 0;
            }
            string restEndTimeStr = LocalizedText2.ApplyColor(GameUtility.FormatHoursMinutesSeconds(restrEndTime), ColorTag.Tone14);
            string restTimeTip = LocalizedText2.GetTextByIdColored(270178, ColorTag.Tone14);
            this.mActivityEndTime_label.SetText(restTimeTip + restEndTimeStr);

        }
        this.mTimeCounter += Time.deltaTime;
    }
    #endregion update

    #region btn
    private void RecuritOneHeroBtnClick(GameObject go)
    {
        // Current points are saved as the last value before any check, so this happens even when
        // the click is rejected.
        TimeLimitHerosState.SetLastPoints(TimeLimitHerosState.GetMyPoints());
        if (!TimeLimitHerosState.IsActivityOpen())
        {
            NoticeManager.Instance.PopNotice(string.Empty, 270177, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }
        int cocoonCount = GameContext.GetInstance().GetPlayerData().GetResourceCount(ECONOMY_RESOURCE_TYPE.RT_HEAVENLY_COCOON);
        // At least one cocoon is required even for a free recruit. Without one, the forge tip
        // screen opens instead.
        if (cocoonCount < 1)
        {
            OpenGoToSmithyScreen();
            return;
        }
        // A ready free recruit skips the currency check. Otherwise the player must hold at least
        // the configured one-recruit cost, or the exchange screen opens.
        if (TimeLimitHerosState.IsFreeRecruitReady())
        {
            SetBtnClickStatus(false);
            ExtractBestHeroRequest.Send(1);
        }
        else
        {
            QMTimeLimitHerosBasicConfig basicConfig = QMConfigCenter.Instance.LimitTimeHerosBasicConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());
            int iRecruitOneCostAmount = basicConfig.iRecruitOneCostAmount;
            int amountByEnumType = GameContext.GetInstance().GetPlayerData().GetWorldAmount();
            if (amountByEnumType < iRecruitOneCostAmount)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.WORLD_EXCHANGE);
                return;
            }
            SetBtnClickStatus(false);
            ExtractBestHeroRequest.Send(1);
        }
    }

    /// <summary>
    /// An active mask blocks further clicks until a failure response or the end of
    /// DoRecruitSuccessLogic clears it.
    /// </summary>
    private void SetBtnClickStatus(bool canClick)
    {
        mFrontMask.SetActive(!canClick);
    }

    private void OpenGoToSmithyScreen()
    {
        // The forge tip page is opened first, so its object can then be fetched and told which
        // module and prompt to show.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.FORGE_TIP);
        GameObject gameObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FORGE_TIP);
        gameObject.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.QM_EXTRACTBEST, PromptTarget.EBT_COMMON);
    }

    /// <summary>
    /// Ten recruits need ten cocoons and the configured ten-recruit cost. There is no free path.
    /// </summary>
    private void RecuritTenHerosBtnClick(GameObject go)
    {
        TimeLimitHerosState.SetLastPoints(TimeLimitHerosState.GetMyPoints());
        if (!TimeLimitHerosState.IsActivityOpen())
        {
            NoticeManager.Instance.PopNotice(string.Empty, 270177, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }
        int cocoonCount = GameContext.GetInstance().GetPlayerData().GetResourceCount(ECONOMY_RESOURCE_TYPE.RT_HEAVENLY_COCOON);
        if (cocoonCount < 10)
        {
            OpenGoToSmithyScreen();
            return;
        }
        QMTimeLimitHerosBasicConfig basicConfig = QMConfigCenter.Instance.LimitTimeHerosBasicConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());
        int iRecruitTenCostAmount = basicConfig.iRecruitTenCostAmount;
        int amountByEnumType = GameContext.GetInstance().GetPlayerData().GetWorldAmount();
        if (amountByEnumType < iRecruitTenCostAmount)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.WORLD_EXCHANGE);
            return;
        }
        SetBtnClickStatus(false);
        ExtractBestHeroRequest.Send(10);
    }

    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MINOR_WORLD_MAP, SCREEN_TYPE.INVALID);
        OpenNeedOpenScreen();
    }

    private void InfoBtnPress(GameObject go, bool pressed)
    {
        StringBuilder builder = new StringBuilder();
        // Three text entries are joined, with a cached separator after the first two.
        builder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(270172) + EncodedStringCache.GetString279());
        builder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(270173) + EncodedStringCache.GetString279());
        builder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(270174));
        GameObject gameObject = GameObject.Find(EncodedStringCache.RootUICamera());
        if (gameObject != null)
        {
            // The tip is attached to the root UI camera and only shown when that object exists.
            // The pressed flag is passed straight through.
            TipsManager.GetInstance().ShowAt(gameObject, pressed, new LocalizedText2(builder.ToString(), ColorTag.Tone1), 22, 430, new Vector3(313f, 213f, 0f));
        }
    }
    #endregion btn

    #region rec msg
    private void OnRecOrderMsg(int result, object res)
    {
        // Only result 0 rebuilds the list. Any other result leaves the table unchanged.
        if (result == 0)
        {
            this.ShowMyOrder();
            // Rows are created from the stored ranking count, and each is filled by
            // CommunicateWithOrderTableManager.
            this.mTableManager_order.StartUITableManager(TimeLimitHerosState.GetOrderPlayers().Count, 0, this.mItemDemo_order, new UITableManager.ResetGameObjectContent(this.CommunicateWithOrderTableManager));
            // draggablepanel
            Transform transform = this.mTableManager_order.transform.parent;
            UIDraggablePanel panel = transform.GetComponent<UIDraggablePanel>();
            // An enabled panel gets a simulated press and release after the rebuild. A disabled
            // one is just enabled.
            if (panel.enabled)
            {
                panel.Press(true);
                panel.Press(false);
            }
            else
            {
                panel.enabled = true;
            }
        }
    }

    private void CommunicateWithOrderTableManager(int index, GameObject go)
    {
        // Each row call copies the stored list and takes the entry at its index. Rank is index
        // plus one, so index 0 shows "1".
        BESTHEORDBINFO orderPlayer = TimeLimitHerosState.GetOrderPlayers()[index];
        QMUILabelExtend orderLabel = go.transform.FindChild(EncodedStringCache.OrderNum()).GetComponent<QMUILabelExtend>();
        int order = index + 1;
        orderLabel.SetText(order.ToString());
        PlayerData playerData = GameContext.GetInstance().GetPlayerData();
        // For the player's own entry, the local talent and nickname are used instead of the values
        // in the ranking entry.
        int talent = orderPlayer.iRoleId == playerData.GetRoleId() ? playerData.GetTalent() : orderPlayer.iTalent;
        ColorTag color = TalentDisplay.GetTalentColorType(talent);
        string str = orderPlayer.iRoleId == playerData.GetRoleId() ? playerData.GetNick() : orderPlayer.strName;
        string playerName = new LocalizedText2(str, color).GetText();
        go.transform.FindChild(EncodedStringCache.OrderRoleName()).GetComponent<QMUILabelExtend>().SetText(playerName);
        go.transform.FindChild(EncodedStringCache.OrderPoints()).GetComponent<QMUILabelExtend>().SetText(orderPlayer.iScore.ToString());
    }

    private void CommunicateWithRewardsTableManager(int index, GameObject go)
    {
        List<QMTimeLimitHerosRewardsConfig> list = QMConfigCenter.Instance.LimitTimeHerosRewardsConfigManager.GetRewardsConfig(TimeLimitHerosState.GetActivityId());
        QMTimeLimitHerosRewardsConfig rewardsConfig = list[index];
        List<QMTimeLimitHerosRewardItemConfig> rewardItems = new List<QMTimeLimitHerosRewardItemConfig>();
        // Only the first iRewardsAmount entries of astRewardsList are used.
        for (int i = 0; i < rewardsConfig.iRewardsAmount; i++)
        {
            rewardItems.Add(rewardsConfig.astRewardsList[i]);
        }
        int iOrderMin = rewardsConfig.iOrderMin;
        int iOrderMax = rewardsConfig.iOrderMax;
        string rankText = string.Empty;
        // One rank shows a single number. A range shows min and max joined by a dash, for example
        // 4 and 10.
        if (iOrderMin == iOrderMax)
        {
            rankText = LocalizedText2.GetTextById(15395) + new LocalizedText2(iOrderMin.ToString(), ColorTag.Tone9).GetText() + LocalizedText2.GetTextById(202170);
        }
        else
        {
            rankText = LocalizedText2.GetTextById(15395) + new LocalizedText2(iOrderMin.ToString() + EncodedStringCache.Dash() + iOrderMax.ToString(), ColorTag.Tone9).GetText() + LocalizedText2.GetTextById(202170);
        }
        string rewardsText = string.Empty;
        for (int i = 0; i < rewardItems.Count; i++)
        {
            QMTimeLimitHerosRewardItemConfig eachRewardConfig = rewardItems[i];
            ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(eachRewardConfig.iResourceType);
            string coloredName = QMNGUITools.GetColoredName(itemType, eachRewardConfig.iItemID);
            // Each item gets the separator except the last. With three items, the separator
            // follows the first two.
            if (i != rewardItems.Count - 1)
            {
                rewardsText = rewardsText + coloredName + EncodedStringCache.GetString315() + eachRewardConfig.iItemAmount + EncodedStringCache.Separator();
            }
            else
            {
                rewardsText = rewardsText + coloredName + EncodedStringCache.GetString315() + eachRewardConfig.iItemAmount;
            }
        }
        go.transform.FindChild(EncodedStringCache.Target()).GetComponent<QMUILabelExtend>().SetText(rankText + rewardsText);
        UITable component = this.mTableManager_rewards.GetComponent<UITable>();
        if (component != null)
        {
            // The table is enabled just long enough to reposition for this row, then disabled
            // again.
            component.enabled = true;
            component.Reposition();
            component.enabled = false;
        }
    }

    private void OnRecRecruitMsg(int result, object res)
    {
        if (result == 0)
        {
            // Success runs the effect and result flow in a coroutine. The mask stays on until that
            // coroutine finishes.
            base.StartCoroutine(DoRecruitSuccessLogic(res));
        }
        else
        {
            SetBtnClickStatus(true);
        }
    }

    private IEnumerator DoRecruitSuccessLogic(object res)
    {
        // The effect is loaded from resources and placed under the root UI camera at zero position
        // and unit scale.
        GameObject rollEffect_go = UnityEngine.Object.Instantiate(Resources.Load(EncodedStringCache.BlueBrushFxPath())) as GameObject;
        QMParticleBehaviour rollEffect = rollEffect_go.GetComponent<QMParticleBehaviour>();
        GameObject cam_go = GameObject.Find(EncodedStringCache.RootUICamera());
        rollEffect.transform.parent = cam_go.transform;
        rollEffect.transform.localPosition = Vector3.zero;
        rollEffect.transform.localScale = Vector3.one;
        // Stopping before playing restarts the effect from the beginning.
        rollEffect.Stop();
        rollEffect.Play();
        AudioPlayer.Instance.PlayAudio(100);
        // The response is only read after the effect's duration has passed.
        yield return new WaitForSeconds(rollEffect.Duration);

        Zone_ExtractBestHero_Response response = (Zone_ExtractBestHero_Response)res;
        List<SingleDropInfo> drops = response.stDropList.stSingleDropInfo;
        List<int> soldierIDs = new List<int>();
        for (int i = 0; i < drops.Count; i++)
        {
            soldierIDs.Add(drops[i].iDropID);
        }
        // With no drops, an error is logged and no screen opens. The mask is still lifted below.
        if (drops.Count != 0)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.HERO_JOIN);
            GameObject gameObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_JOIN);
            if (gameObject != null)
            {
                List<Hero> soldiersInfos = new List<Hero>();
                for (int i = 0; i < soldierIDs.Count; i++)
                {
                    Hero soldier = new Hero(-1, soldierIDs[i], GameContext.GetInstance().GetPlayerData());
                    soldiersInfos.Add(soldier);
                }

                // 有极低的概率会回复多个英雄,完整兼容.
                if (soldiersInfos.Count == 1)
                {
					gameObject.GetComponent<HeroJoinScreen>().Init(soldiersInfos[0], true, new HeroJoinScreen.ContinueRecruitEvent(this.RecuritOneHeroBtnClick));
                }
                else
                {
                    gameObject.GetComponent<HeroJoinScreen>().Init(soldiersInfos, new HeroJoinScreen.ContinueRecruitEvent(this.RecuritOneHeroBtnClick), new HeroJoinScreen.ContinueRecruitEvent(this.RecuritTenHerosBtnClick));
                }
                // Show runs again so points, the recruit tip and the ranking request reflect the
                // new recruit.
                Show();
            }
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.ErrorList());
        }
        // Reached on every path after the wait, so input is re-enabled whether or not any drops
        // arrived.
        SetBtnClickStatus(true);

    }
    #endregion rec msg
}
