/*
 * Runs the time-limited treasure draw screen: paid and free draws, a preview of up to four
 * rewards, a score ranking, the player's own rank and score, and a live countdown to the end of
 * the activity. Awake looks up the running activity and its configs, closes the screen if either
 * is missing, caches UI nodes and then calls Init to fill buttons, labels and lists. LogicOnEnable
 * registers three protocol handlers and requests the ranking, and LogicOnDisable removes the same
 * handlers. Draw clicks check gold, the time window and bag room before sending a request. Server
 * replies then refresh the counts, ranks and button states, while FixedUpdate spins the light and
 * ticks the countdown.
 */
using UnityEngine;using System;using System.Collections;using System.Collections.Generic;using System.Text;using System.Linq;using GameConfig;using GameProtocol;using Activities;using IntroBehaviours;using Display;using GameRequests;using Strings;using Traps;using Battle2;using App.Smithy;using Object = UnityEngine.Object;
using PlayerData = Traps.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class TimeLimitTreasureScreen : BaseUI
{
	private Transform mTran;
	/// <summary>
	/// Activity state read by almost every fill method; it is only set when the running activity is
	/// a TimeLimitTreasureActivity.
	/// </summary>
	private TimeLimitTreasureActivity mTreasureData;
	private QMTimeLimitTreasureConfig mTreasureConfig;
	private Transform mRewardLight;
	/// <summary>
	/// Current rotation of the reward light in degrees, kept in (0, 360] by FixedUpdate.
	/// </summary>
	private float mAngle;
	private GameObject mOneBtnObj;
	private GameObject mFreeBtnObj;
	private QMUILabelExtend mActivityEndTimeLabel;
	private QMUILabelExtend mFreeCountLabel;
	/// <summary>
	/// Countdown prefix text, prepended to the formatted remaining time on every refresh.
	/// </summary>
	private LocalizedText2 mEndTimeStr;
	private LocalizedText2 mPromptPressStr;
	private UITableManager mRankTableManager;
	private UIDraggablePanel mRankDragPanel;
	private UITableManager mRewardTableManager;
	private GameObject mRankItemDemo;
	private GameObject mRewardItemDemo;
	private QMUILabelExtend mSelfRanklabel;
	private QMUILabelExtend mSelfScoreLabel;
	private List<QMTimeLimitTreasureScoreRewardConfig> mScoreRewardContentList;
	/// <summary>
	/// Seconds accumulated since the countdown label was last redrawn.
	/// </summary>
	private float mTimeDis;

	private void Awake ()
	{
		mTran = transform;
		// 获取当前运作中的活动
		ActivityEntry activity = ActivityManager.GetInstance ().GetCurrentActivity (SQMActivityType.NEWTIMELIMITTREASURE);
		// A missing activity, or one of another type, closes the screen and returns before any UI
		// node is cached, so the cached fields stay null.
		if (activity != null && activity is TimeLimitTreasureActivity)
		{
			mTreasureData = activity as TimeLimitTreasureActivity;
			// The cast picks ActivityEntry's GetActivityId. The same-named member called without
			// the cast in FillRankList returns a list, so the two are different members.
			mTreasureConfig = QMConfigCenter.Instance.TimeLimitTreasureConfigManager.GetTimeLimitTreasureConfig (((ActivityEntry)mTreasureData).GetActivityId ());
			mScoreRewardContentList = QMConfigCenter.Instance.TimeLimitTreasureScoreRewardConfigManager.GetTimeLimitTreasureRewardConfig (((ActivityEntry)mTreasureData).GetActivityId ());
			// Only a missing main config closes the screen; a null score-reward list is tolerated
			// and skipped later in FillScoreRewardContent.
			if (mTreasureConfig == null)
			{
				// 活动配置不存在，跳转到入口界面
				OnCloseClick (null);
				return;
			}
		}
		else
		{
			// 活动已经完结,跳转到入口界面
			OnCloseClick (null);
			return;
		}
		mEndTimeStr = new LocalizedText2 (270209);
		// The press tooltip is four localized texts joined by the same cached separator string,
		// all in Tone1.
		mPromptPressStr = new LocalizedText2 (270202, ColorTag.Tone1);
		mPromptPressStr += new LocalizedText2 (EncodedStringCache.GetString279 (), ColorTag.Tone1);
		mPromptPressStr += new LocalizedText2 (270203, ColorTag.Tone1);
		mPromptPressStr += new LocalizedText2 (EncodedStringCache.GetString279 (), ColorTag.Tone1);
		mPromptPressStr += new LocalizedText2 (270204, ColorTag.Tone1);
		mPromptPressStr += new LocalizedText2 (EncodedStringCache.GetString279 (), ColorTag.Tone1);
		mPromptPressStr += new LocalizedText2 (2702041, ColorTag.Tone1);
		mRewardLight = mTran.FindChild ("Reward/Light");
		Transform rankList = mTran.FindChild ("RankList");
		mTran.FindChild ("RankInfo/RankTitleLabel").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (270192));
		mRankItemDemo = mTran.FindChild ("RankInfo/RankItemDemo").gameObject;
		mRankDragPanel = rankList.GetComponent<UIDraggablePanel>();
		mRankTableManager = rankList.FindChild ("RankTable").GetComponent<UITableManager>();
		Transform selfInfo = mTran.FindChild ("SelfRankInfo");
		selfInfo.FindChild ("RankTitleLabel").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (13412, ColorTag.Tone12));
		mSelfRanklabel = selfInfo.FindChild ("SelfRankValue").GetComponent<QMUILabelExtend>();
		selfInfo.FindChild ("ScoreTitleLabel").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (270167, ColorTag.Tone12));
		mSelfScoreLabel = selfInfo.FindChild ("SelfScoreValue").GetComponent<QMUILabelExtend>();
		mRewardItemDemo = mTran.FindChild ("Reward/RewardDemo").gameObject;
		mRewardTableManager = mTran.FindChild ("Prizes").GetComponent<UITableManager>();
		// Init runs last because FillBtnInfo, FillTips and the other fill methods read
		// mTreasureConfig and the transforms found above.
		Init ();
	}

	protected override void LogicOnEnable ()
	{
		// The three handlers are added on every enable and removed on every disable, so each reply
		// reaches this screen once per enable cycle. The ranking request is resent on each enable,
		// and its reply arrives in RefreshScoreList.
		EndLogic ();
		HandlerRegistry.GetInstance ().AddProtocolCallback (ProtocolMsgID.ID_QMSG_RP_NEWTIMELIMIT_TREASURE_SCORELIST, RefreshScoreList);
		HandlerRegistry.GetInstance ().AddProtocolCallback (ProtocolMsgID.ID_QMSG_RP_NEWTIMELIMIT_TREASURE_EXTRACT_TREASURE, ExtractionSuccess);
		HandlerRegistry.GetInstance ().AddProtocolCallback (ProtocolMsgID.ID_QMSG_RP_NEWTIMELIMIT_TREASURE_OTHER_INFO, RefreshFreeLabel);
		ActScoreRankRequest.Send (((ActivityEntry)mTreasureData).GetBatchId (), ((ActivityEntry)mTreasureData).GetActivityId ());
	}

	protected override void LogicOnDisable ()
	{
		HandlerRegistry.GetInstance ().RemoveProtocolCallback (ProtocolMsgID.ID_QMSG_RP_NEWTIMELIMIT_TREASURE_SCORELIST, RefreshScoreList);
		HandlerRegistry.GetInstance ().RemoveProtocolCallback (ProtocolMsgID.ID_QMSG_RP_NEWTIMELIMIT_TREASURE_EXTRACT_TREASURE, ExtractionSuccess);
		HandlerRegistry.GetInstance ().RemoveProtocolCallback (ProtocolMsgID.ID_QMSG_RP_NEWTIMELIMIT_TREASURE_OTHER_INFO, RefreshFreeLabel);
	}

	private void Init ()
	{
		//设置按钮信息
		FillBtnInfo ();
		//隐藏免费按钮与非免费按钮
		SetBtnStatus ();
		//设置文字提示
		FillTips ();
		//设置奖励展示
		FillViewRewardShow ();
		//设置积分奖励内容
		FillScoreRewardContent ();
	}

	//设置按钮信息
	private void FillBtnInfo ()
	{
		// 关闭按钮
		Transform closeBtn = mTran.FindChild ("CloseBtn");
		UIEventListener.Get (closeBtn.gameObject).onClick = OnCloseClick;
		Transform promptBtn = mTran.FindChild ("PromptBtn");
		UIEventListener.Get (promptBtn.gameObject).onPress = OnPromptPress;
		//非免费函牌单抽，多抽按钮
		Transform oneBtn = mTran.FindChild ("OneBtn");
		mOneBtnObj = oneBtn.gameObject;
		oneBtn.FindChild ("Label").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (270193));
		oneBtn.FindChild ("ButtonCost").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (mTreasureConfig.iSingPrice.ToString ()));
		UIEventListener.Get (oneBtn.gameObject).onClick = OnOneClick;
		Transform tenBtn = mTran.FindChild ("TenBtn");
		tenBtn.FindChild ("Label").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (270194));
		tenBtn.FindChild ("ButtonCost").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (mTreasureConfig.iTenPrice.ToString ()));
		UIEventListener.Get (tenBtn.gameObject).onClick = OnTenClick;
		//免费按钮
		Transform freeBtn = mTran.FindChild ("FreeBtn");
		freeBtn.FindChild ("Label").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (270195));
		mFreeBtnObj = freeBtn.gameObject;
		UIEventListener.Get (mFreeBtnObj).onClick = OnFreeClick;
		Transform scoreRewardBtn = mTran.FindChild ("ScoreRewardBtn");
		UIEventListener.Get (scoreRewardBtn.gameObject).onClick = OnScoreRewardClick;
	}

	//设置按钮状态
	private void SetBtnStatus ()
	{
		// A value above zero shows the free button in place of the single paid one; the ten-draw
		// button is never toggled here. Example: 2 shows FreeBtn and hides OneBtn, 0 does the
		// reverse.
		if (mTreasureData.GetBatchId () > 0)
		{
			mFreeBtnObj.SetActive (true);
			mOneBtnObj.SetActive (false);
		}
		else
		{
			mFreeBtnObj.SetActive (false);
			mOneBtnObj.SetActive (true);
		}
	}

	private void FillTips ()
	{
		Transform topList = mTran.FindChild ("TimeInfo");
		// 活动时间
		string start = GetOpenTimeStr (((ActivityEntry)mTreasureData).GetStartTime ());
		string end = GetOpenTimeStr (((ActivityEntry)mTreasureData).GetEndTime ());
		string timeStr = LocalizedText2.GetTextById (27004) + start + "至" + end;
		topList.FindChild ("TimeLimitLabel").GetComponent<QMUILabelExtend>().SetText (LocalizedText2.ApplyColor (timeStr, ColorTag.Tone24));
		// 每日免费数量
		mFreeCountLabel = topList.FindChild ("NormalCount/CountValue").GetComponent<QMUILabelExtend>();
		FillFreeCountLabel ();
		//祈愿礼包显示
		topList.FindChild ("RewardCondition/ContentLabel").GetComponent<QMUILabelExtend>().SetText (((ActivityEntry)mTreasureData).GetContent ());
		//活动结束时间
		mActivityEndTimeLabel = topList.FindChild ("ActivityEndTime/LabelValue").GetComponent<QMUILabelExtend>();
		FillActivityEndTimeLabel ();
	}

	private void FillFreeCountLabel ()
	{
		if (mFreeCountLabel != null)
		{
			LocalizedText2 labelContent = new LocalizedText2 (15131);
			// The current value is colored Tone23 when above zero and Tone33 at zero, then "/" and
			// the configured free count follow. Example: 1 with iFreeCount 3 reads as the 15131
			// text followed by "1/3".
			labelContent += new LocalizedText2 (mTreasureData.GetBatchId ().ToString (), mTreasureData.GetBatchId () > 0 ? ColorTag.Tone23 : ColorTag.Tone33);
			labelContent += new LocalizedText2 ("/" + mTreasureConfig.iFreeCount.ToString ());
			mFreeCountLabel.SetText (labelContent);
		}
	}

	private void FillActivityEndTimeLabel ()
	{
		if (mActivityEndTimeLabel != null)
		{
			// 计算时间差值
			int serverTime = GameUtility.GetServerTimestamp ();
			// The value from GetActivityType serves as the end timestamp, the same bound
			// IsInExtractionTime uses. Example: end 1000 and server time 940 give 60 seconds. Once
			// the end has passed, the result is clamped to 0.
			int delteTime = mTreasureData.GetActivityType () - serverTime;
			if (delteTime < 0) delteTime = 0;
			// 转化成时间字符串
			string timeText = GameUtility.FormatHoursMinutesSeconds (delteTime);
			LocalizedText2 finalContent = mEndTimeStr + new LocalizedText2 (timeText, ColorTag.Tone14);
			mActivityEndTimeLabel.SetText (finalContent);
		}
	}

	// 将时间戳转化成时间字符串
	private string GetOpenTimeStr (int timeStamp)
	{
		// Converts a seconds timestamp to a date and formats it to minute precision for the
		// start–end range in FillTips.
		return GameUtility.ToDateTimeFromSeconds (timeStamp).ToString ("yyyy/MM/dd HH:mm");
	}

	// 设置奖励展示
	private void FillViewRewardShow ()
	{
		Transform items = mTran.FindChild ("Reward/ItemList");
		// There are four fixed slots, Item1 to Item4. Slots whose index is at or beyond iViewCount
		// are hidden. Example: iViewCount 2 shows Item1 and Item2. Entries past the fourth are
		// never shown.
		for (int i = 0; i < 4; ++i)
		{
			Transform item = items.FindChild ("Item" + (i + 1));
			if (i < mTreasureConfig.iViewCount)
			{
				item.gameObject.SetActive (true);
				QMViewResouceItem viewItem = mTreasureConfig.astViewList [i];
				ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType (viewItem.iResourceType);
				item.FindChild ("QuaAndIconItem").GetComponent<QuaAndIconAttach> ().Init (resourceType, viewItem.iItemID, QuaAndIconAttach.CheckType.PREVIEW);
				ShowLight (item, resourceType, viewItem.iItemID);
			}
			else
			{
				item.gameObject.SetActive (false);
			}
		}
	}

	private void ShowLight (Transform item, ECONOMY_RESOURCE_TYPE rewardType, int reward_id)
	{
		Transform lightObj = item.FindChild ("SuitLight");
		if (lightObj != null)
		{
			// The suit light is turned off first, so it only ends up on when the checks below pass
			// for this item.
			lightObj.gameObject.SetActive (false);
		}
		EquipConfig equipConfig = null;
		switch (rewardType)
		{
		case ECONOMY_RESOURCE_TYPE.EQU:
			equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig (reward_id);
			break;
		case ECONOMY_RESOURCE_TYPE.ITEM:
			PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig (reward_id);
			// An ITEM of type EQUIP_2_ITEM is resolved to the equipment named by its UseParam.
			// Other item types leave equipConfig null, so no light is shown for them.
			if (propConfig != null && propConfig.Type == PROP_TYPE.EQUIP_2_ITEM)
			{
				equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig (propConfig.UseParam);
			}
			break;
		}
		// The light is shown only for a NormalEquipConfig with a non-zero SuitId, and only if the
		// slot has a SuitLight child.
		if (equipConfig is NormalEquipConfig && lightObj != null && ((NormalEquipConfig)equipConfig).SuitId != 0)
		{
			// 有套装
			lightObj.gameObject.SetActive (true);
		}
	}

	// 光特效旋转
	private void FixedUpdate ()
	{
		if (mRewardLight.gameObject.activeInHierarchy)
		{
			// Turns 60 degrees per second, one full turn about every 6 seconds. Past 360 the angle
			// snaps to 0, dropping the small overshoot.
			mAngle += Time.deltaTime * 60;
			if (mAngle > 360)
			{
				mAngle = 0;
			}
			mRewardLight.eulerAngles = new Vector3 (0, 0, mAngle);
		}
		// 活动倒计时计算
		mTimeDis += Time.deltaTime;
		// The timer resets to 0 rather than subtracting 1, so any leftover fraction is dropped and
		// the label redraws about once per second.
		if (mTimeDis >= 1.0f)
		{
			mTimeDis = 0;
			FillActivityEndTimeLabel ();
		}
	}

	private void RefreshScoreList (int result, object obj)
	{
		// Non-zero results are ignored, leaving the previous ranking on screen.
		if (result == 0)
		{
			// 填充积分榜
			FillRankList ();
		}
	}

	private void ExtractionSuccess (int result, object obj)
	{
		if (result == 0)
		{
			FillFreeCountLabel ();
			// A payload of any other type becomes null here and is still passed on to the item-get
			// screen.
			List<SingleDropInfo> resultList = obj as List<SingleDropInfo>;
			// The item-get screen is opened first and then looked up; it is initialised only if
			// its page object exists.
			RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.NONE, SCREEN_TYPE.ITEM_GET);
			GameObject itemGetScreen = RootUIManager.Instance.GetPageGameObjectByType (SCREEN_TYPE.ITEM_GET);
			if (itemGetScreen != null)
			{
				itemGetScreen.GetComponent<ItemGetScreen> ().SetIsCombineDrop (false);
				itemGetScreen.GetComponent<ItemGetScreen> ().ChangeTitleAndInit (resultList, LocalizedText2.GetTextById (15361), LocalizedText2.GetTextById (202014), null);
			}
		}
	}

	private void RefreshFreeLabel (int result, object obj)
	{
		if (result == 0)
		{
			FillFreeCountLabel ();
			// Self rank and button state are refreshed together with the count, since all three
			// read values from mTreasureData.
			FillSelfRank ();
			SetBtnStatus ();
		}
	}

	// 填充积分排行榜
	private void FillRankList ()
	{
		FillSelfRank ();
		// The row count comes from the ranking list held by mTreasureData, and FillRankItemContent
		// fills each row by index.
		mRankTableManager.StartUITableManager (mTreasureData.GetActivityId ().Count, 0, mRankItemDemo, FillRankItemContent);
		if (mRankDragPanel.enabled)
		{
			// An already enabled panel gets a simulated press and release; a disabled one is
			// enabled instead.
			mRankDragPanel.Press (true);
			mRankDragPanel.Press (false);
		}
		else
		{
			mRankDragPanel.enabled = true;
		}
	}

	//填充积分排行Iteme内容
	private void FillRankItemContent (int index, GameObject go)
	{
		ACTSCORERANKINFO actInfo = mTreasureData.GetActivityId () [index];
		//名次
		QMUILabelExtend rankLabel = go.transform.FindChild ("RankLabel").GetComponent<QMUILabelExtend>();
		// Indices are zero-based, so row 0 shows rank 1. The increment only changes the local copy
		// after the entry has been read.
		rankLabel.SetText ((++index).ToString ());
		PlayerData player = GameContext.GetInstance ().GetPlayerData ();
		string str;
		// 名字
		if (actInfo.iRoleId == (long)player.GetRoleId ())
		{
			ColorTag fontEnum = TalentDisplay.GetTalentColorType (player.GetTalent ());
			str = LocalizedText2.ApplyColor (player.GetRoleName (), fontEnum);
		}
		else
		{
			str = LocalizedText2.ApplyColor (actInfo.strName, TalentDisplay.GetTalentColorType (actInfo.iTalent));
		}
		Transform nameField = go.transform.FindChild ("RoleName");
		nameField.GetComponent<QMUILabelExtend>().SetText (str);
		// 积分
		go.transform.FindChild ("Score").GetComponent<QMUILabelExtend>().SetText (actInfo.iScore.ToString ());
	}

	//填充自己的排名
	private void FillSelfRank ()
	{
		// A rank of 0, or one above the value GetContent returns here, shows text 13429. Example:
		// rank 25 against 20 shows that text, while rank 5 shows "5".
		if (mTreasureData.GetTitle () == 0 || mTreasureData.GetTitle () > mTreasureData.GetContent ())
		{
			//未入榜
			mSelfRanklabel.SetText (13429);
		}
		else
		{
			mSelfRanklabel.SetText (mTreasureData.GetTitle ().ToString ());
		}
		mSelfScoreLabel.SetText (mTreasureData.GetStartTime ().ToString ());
	}

	// 填充积分奖励
	private void FillScoreRewardContent ()
	{
		// With no score-reward config the reward table is left unfilled.
		if (mScoreRewardContentList != null)
		{
			//设置摇奖相关信息
			mRewardTableManager.StartUITableManager (mScoreRewardContentList.Count, 0, mRewardItemDemo, FillRewardItemContent);
		}
	}

	private void FillRewardItemContent (int index, GameObject go)
	{
		// 创建奖励节点
		QMTimeLimitTreasureScoreRewardConfig scoreConfig = mScoreRewardContentList [index];
		go.transform.FindChild ("ContentLabel").GetComponent<QMUILabelExtend>().SetText (new LocalizedText2 (scoreConfig.iText1Id));
	}

	// 退出该界面
	private void OnCloseClick (GameObject go)
	{
		// Also called from Awake with a null argument when the activity or its config is missing.
		RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.TIME_LIMIT_TREASURE, SCREEN_TYPE.NONE);
	}

	// 买一次
	private void OnOneClick (GameObject go)
	{
		// 判断元宝是否足够
		if (GameContext.GetInstance ().GetPlayerData ().GetGold () < mTreasureConfig.iSingPrice)
		{
			//元宝不足，跳转到商城
			RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.NONE, SCREEN_TYPE.MONEY_SHOP);
			return;
		}
		//判断活动时间是否合法,仓库空间是否足够
		if (IsInExtractionTime () && IsExtractionBagsEnough (1))
		{
			//买一次
			ActExtractRewardRequest.Send (((ActivityEntry)mTreasureData).GetBatchId (), ((ActivityEntry)mTreasureData).GetActivityId (), 1, false);
		}
	}

	// 买十次
	private void OnTenClick (GameObject go)
	{
		// 判断元宝是否足够
		if (GameContext.GetInstance ().GetPlayerData ().GetGold () < mTreasureConfig.iTenPrice)
		{
			//元宝不足，跳转到商城
			RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.NONE, SCREEN_TYPE.MONEY_SHOP);
			return;
		}
		//判断活动时间是否合法,仓库空间是否足够
		if (IsInExtractionTime () && IsExtractionBagsEnough (10))
		{
			//买十次
			ActExtractRewardRequest.Send (((ActivityEntry)mTreasureData).GetBatchId (), ((ActivityEntry)mTreasureData).GetActivityId (), 10, false);
		}
	}

	// 免费领取
	private void OnFreeClick (GameObject go)
	{
		// Free draws skip the gold check and only need the time window and room for one result.
		if (IsInExtractionTime () && IsExtractionBagsEnough (1))
		{
			// 免费领取
			ActExtractRewardRequest.Send (((ActivityEntry)mTreasureData).GetBatchId (), ((ActivityEntry)mTreasureData).GetActivityId (), 1, true);
		}
	}

	private bool IsInExtractionTime ()
	{
		int serverTime = GameUtility.GetServerTimestamp ();
		// The window runs from ActivityEntry's start time to the GetActivityType value, inclusive
		// at both ends; outside it, notice 270196 is shown.
		if (serverTime < ((ActivityEntry)mTreasureData).GetStartTime () || serverTime > mTreasureData.GetActivityType ())
		{
			NoticeManager.Instance.PopNotice (string.Empty, 270196, ColorTag.Tone9, NoticeStyle.DefaultParam);
			return false;
		}
		return true;
	}

	// 跳转到积分奖励界面
	private void OnScoreRewardClick (GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.NONE, SCREEN_TYPE.TIME_LIMIT_TREASURE_SCORE_REWARD);
		GameObject scoreRewardScreen = RootUIManager.Instance.GetPageGameObjectByType (SCREEN_TYPE.TIME_LIMIT_TREASURE_SCORE_REWARD);
		if (scoreRewardScreen != null)
		{
			scoreRewardScreen.GetComponent<ScoreRewardScreen> ().Init (mTreasureData);
		}
	}

	private bool IsExtractionBagsEnough (int extractionCount)
	{
		BagContainer itemBagCapacityData = GameContext.GetInstance ().GetPlayerData ().GetBagManager ().GetBag (QMBagType.ITEM_BAG);
		BagContainer equipBagCapacityData = GameContext.GetInstance ().GetPlayerData ().GetBagManager ().GetBag (QMBagType.EQUIP_BAG);
		// Each bag is checked separately against the full draw count. Example: an item bag at 95
		// of 100 with a count of 10 gives 105, which fails and opens the stash prompt for
		// expansion.
		if (itemBagCapacityData.Items ().Count + extractionCount > itemBagCapacityData.Capacity () || equipBagCapacityData.Items ().Count + extractionCount > equipBagCapacityData.Capacity ())
		{
			//背包空间不足
			RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.NONE, SCREEN_TYPE.STASH);
			//背包空间不足的时候弹出
			GameObject tips = RootUIManager.Instance.GetPageGameObjectByType (SCREEN_TYPE.STASH);
			if (tips != null)
			{
				tips.GetComponent<PromptTowardFunctionScreen> ().Init (QMModuleType.COMMON_BAG, PromptTarget.STASH_EXPAND);
			}
			return false;
		}
		return true;
	}

	private void OnPromptPress (GameObject go, bool isPress)
	{
		// Passes the press state through, so the tooltip follows press and release; 22 and 450 are
		// handed to TipsManager unchanged.
		TipsManager.GetInstance ().Show (go, isPress, mPromptPressStr, 22, 450);
	}
}
