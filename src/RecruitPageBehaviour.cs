/*
 * Drives the tavern recruit page, which offers medal, single-diamond and ten-diamond recruits.
 * Each recruit is paid with scroll props, an activity price or the configured cost.
 * FillRecruitMethes lays out costs, free-recruit timers and button handlers, and Update refreshes
 * the medal and diamond timers about once a second. A click checks cost and soul-bag space, clears
 * mIsRecruit and sends HeroExtractRequest; the GCPokerExtract callback plays the light effect,
 * opens the success screen and later sets mIsRecruit again. Every click handler and the parent
 * screen's close button test that flag first.
 */
using UnityEngine;
using GameConfig;
using GameProtocol;
using System.Collections;
using System.Collections.Generic;
using App.Smithy;
using Activities;
using Battle2;
using Buffs;
using Display;
using Game.Requests;
using IntroBehaviours;
using Strings;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class RecruitPageBehaviour : MonoBehaviour
{
	private Transform mTran;
	/// <summary>
	/// Set in Awake only when the medal config's consume type is a prop; otherwise an error is
	/// logged and the id stays 0.
	/// </summary>
	private int mConsumePropId;                    //酒馆招募道具id

	private QMUILabelExtend mHeroMedalCount;

	private QMRecruitHeroConfig mMedalRecruit;
	private QMRecruitHeroConfig mDiamondRecruit;
	private QMRecruitHeroConfig mTenDiamondRecruit;
	private QMRecruitHeroConfig mScrollRecruit;
	private QMRecruitHeroConfig mTenScrollRecruit;

	private QMParticleBehaviour mLight;
	/// <summary>
	/// Chooses which single-recruit retry handler the success screen receives for a one-hero
	/// result: diamond and scroll clicks set it true, the medal click sets it false.
	/// </summary>
	private bool mIsUseDiamond = false;       //是否是钻石招募
	/// <summary>
	/// Acts as a lock. It is cleared when a request is sent or the confirmation panel opens, and
	/// set again by failure results, reconnect, the panel's cancel callback, OnEnable or the end of
	/// the success coroutine.
	/// </summary>
	private bool mIsRecruit = false;          //是否可以招募
	/// <summary>
	/// Cached server time, refreshed before each free-time comparison and reused as the start time
	/// for the countdown text.
	/// </summary>
	private int mCurrentTimeStamp = 0;        //获取当前时间
	private Transform mMedalGroup;
	private Transform mDiamondGroup;
	/// <summary>
	/// Seconds accumulated in Update; reset to 0 once it reaches 1, so timers redraw about once a
	/// second.
	/// </summary>
	private float mGapTime;
	/// <summary>
	/// Must carry a DrunkeyTenDiamondTipScreen component, which OnTenDiamondClick fetches from it.
	/// </summary>
	public GameObject mWarningScreen;
	private void Awake()
	{
		mTran = transform;
		mLight = mTran.FindChild("Light").GetComponent<QMParticleBehaviour>();

		//获取酒馆招募配置
		mMedalRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.ENUM_Medal);
		// Only a prop-type medal cost is supported, because the count label and bag listener both
		// track a single prop id.
		enResourceType costType = (enResourceType)mMedalRecruit.iConsume_type;
		if (costType == enResourceType.ENUM_PROP)
		{
			mConsumePropId = mMedalRecruit.iConsume_id;
		}
		else
		{
			UnityMiddleWare.LogError(EncodedStringCache.GetRecruitConsumeTypeError());
		}
		mHeroMedalCount = mTran.FindChild("HeroMedalCount").GetComponent<QMUILabelExtend>();
		// Set here and again in OnEnable; while the page is enabled, bag-change events keep the
		// label current.
		mHeroMedalCount.SetText(GameContext.GetInstance().GetMainActor().GetPropCount(mConsumePropId).ToString());

		mMedalGroup = mTran.FindChild("MedalCountGroup");
		mDiamondGroup = mTran.FindChild("TenCountGroup");

		UIEventListener.Get(mTran.Find("HandBookBtn").gameObject).onClick = ChangeToHandBookScreen;

		// FillRecruitMethes reads mMedalRecruit, mMedalGroup and mDiamondGroup, so it must run
		// after those are assigned above.
		FillRecruitMethes();

	}

	private void OnEnable()
	{
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PMI_ReconnectSuccess, ReloginSuccess);
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.CGSetFirstTag, FristTagResetSuccess);
		mCurrentTimeStamp = GameUtility.GetServerTimestamp();
		mGapTime = 0;
		// Reopening the lock on each enable means a lock left over from the last visit never
		// carries over.
		mIsRecruit = true;
		GameContext.GetInstance().GetMainActor().GetBagManager().AddBagItemChangeListener(RefreshConsumePropCount);
		mHeroMedalCount.SetText(GameContext.GetInstance().GetMainActor().GetPropCount(mConsumePropId).ToString());
		// RefreshDiamondPrompt reads mDiamondRecruit, which FillRecruitMethes assigned during
		// Awake.
		RefreshDiamondPrompt();
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.GCPokerExtract, RecruitSuccess);
	}

	private void OnDisable()
	{
		// The panel is hidden without firing its cancel callback; the lock is reset by OnEnable on
		// the next visit instead.
		mWarningScreen.SetActive(false);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.PMI_ReconnectSuccess, ReloginSuccess);
		HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.GCPokerExtract);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.CGSetFirstTag, FristTagResetSuccess);
		// The main actor or its bag manager may already be gone at teardown, so both are checked
		// before the listener is removed.
		if (GameContext.GetInstance().GetMainActor() != null && GameContext.GetInstance().GetMainActor().GetBagManager() != null)
			GameContext.GetInstance().GetMainActor().GetBagManager().RemoveBagItemChangeListener(RefreshConsumePropCount);
	}
	private void ReloginSuccess(int result, object obj)
	{
		// Result 0 means the reconnect succeeded; the panel is closed and the lock released so the
		// buttons respond again.
		if (result == 0)
		{
			//重连成功
			if (mWarningScreen.activeSelf)
			{
				mWarningScreen.SetActive(false);
			}

			mIsRecruit = true;
		}
	}
	private void FristTagResetSuccess(int result, object obj)
	{

		if (result == 0)
		{
			// Re-lays out costs and timers after the first-tag change succeeds; other results
			// leave the page as it is.
			FillRecruitMethes();
		}
	}
	private void PlayEffect()
	{
		mLight.Play();
	}

	private void RecruitSuccess(int result, object obj)
	{
		// Only result 0 shows new heroes. Codes 83890515 and -4 get their own localized notices,
		// and any other code is passed to PopNotice as it is. Every non-zero result releases the
		// lock.
		if (result == 0)
		{
			// An empty list or a payload that is not a list only releases the lock, with no effect
			// or success screen.
			List<int> heroIds = obj as List<int>;
			if (heroIds != null && heroIds.Count > 0)
			{
				List<Hero> soldierList = new List<Hero>();
				for (int i = 0; i < heroIds.Count; i++)
				{
					// Each id is wrapped in a Hero built with -1 and the main actor, and the list
					// is handed to the success screen.
					Hero viewData = new Hero(-1, heroIds[i], GameContext.GetInstance().GetMainActor());
					soldierList.Add(viewData);
				}
				PlayEffect();
				RefreshDiamondPrompt();
				// The lock stays set here; the coroutine releases it 1.5 seconds after the success
				// screen opens.
				StartCoroutine(RecruitSuccess(soldierList));
				AudioPlayer.Instance.PlayAudio(100);
			}
			else
			{
				mIsRecruit = true;
			}

			// Runs for every result-0 reply, an empty list included, so costs, scroll availability
			// and free timers reflect the new state.
			FillRecruitMethes();
		}
		else if (result == 83890515)
		{
			mIsRecruit = true;
			NoticeManager.Instance.PopNotice(EncodedStringCache.GetRecruitNoticeTitle(), LocalizedText2.GetTextById(202077),
			ColorTag.Tone9, NoticeStyle.DefaultParam);
		}
		else if (result == -4)
		{
			mIsRecruit = true;
			NoticeManager.Instance.PopNotice(EncodedStringCache.GetRecruitNoticeTitle(), LocalizedText2.GetTextById(202078),
			ColorTag.Tone9, NoticeStyle.DefaultParam);
		}
		else
		{
			NoticeManager.Instance.PopNotice(EncodedStringCache.GetRecruitNoticeTitle(), result, ColorTag.Tone9, NoticeStyle.DefaultParam);
			mIsRecruit = true;
		}
	}

	/// <summary>
	/// Waits for the light effect's Duration, stops it, then opens the success screen. A single
	/// hero gets the retry handler that matches mIsUseDiamond; several heroes get both the
	/// single-diamond and the ten-diamond retry handlers. The lock is released 1.5 seconds after
	/// the screen opens.
	/// </summary>
	private IEnumerator RecruitSuccess(List<Hero> soldierList)
	{
		yield return new WaitForSeconds(mLight.Duration);
		mLight.Stop();
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNDEFINED, SCREEN_TYPE.RECRUIT_SUCCESS);
		var heroJoinScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.RECRUIT_SUCCESS);
		if (heroJoinScreen != null)
		{
			if (soldierList.Count == 1)
			{
				if (mIsUseDiamond)
				{
					heroJoinScreen.GetComponent<HeroJoinScreen>().Init(soldierList[0], mIsUseDiamond, OnDiamondRecuritClick);
				}
				else
				{
					heroJoinScreen.GetComponent<HeroJoinScreen>().Init(soldierList[0], mIsUseDiamond, OnMedalRecuritClick);
				}
			}
			else
			{
				// The ten-pull retry uses OnTenDiamondRecuritClick, which sends its request
				// directly rather than through the confirmation panel that OnTenDiamondClick
				// opens.
				heroJoinScreen.GetComponent<HeroJoinScreen>().Init(soldierList, OnDiamondRecuritClick, OnTenDiamondRecuritClick);
			}
		}
		yield return new WaitForSeconds(1.5f);
		mIsRecruit = true;
	}

	private void RefreshConsumePropCount(enItemType type, ItemBase info)
	{
		// Only prop changes for the medal recruit prop update the count label; other items are
		// ignored.
		if (type == enItemType.prop && info.ItemId() == mConsumePropId)
		{
			mHeroMedalCount.SetText(GameContext.GetInstance().GetMainActor().GetPropCount(mConsumePropId).ToString());
		}
	}

	/// <summary>
	/// Fills the medal group, then the diamond group, then the ten-diamond group. The medal group
	/// always shows its configured cost. The other two show the scroll icon and scroll cost when
	/// the player holds that scroll and its daily use count is below DailyUseLimit; otherwise they
	/// show the currency icon with an activity price or the configured count. Button handlers are
	/// assigned, not added, so calling this again does not stack clicks.
	/// </summary>
	private void FillRecruitMethes()
	{
		LocalizedText2 StrProbInfo = new LocalizedText2(13235, ColorTag.Tone1);
		StrProbInfo += new LocalizedText2(132691);
		Transform RecruitMedalFlameTran = mMedalGroup;
		RecruitMedalFlameTran.FindChild("GetHeroMethod").GetComponent<QMUIPicLabel>().SetTex(EncodedStringCache.GetMedalRecruitMethodTex());
		SetConsumeIcon(RecruitMedalFlameTran.FindChild("ConsumeItem").GetComponent<UISprite>(), (enResourceType)mMedalRecruit.iConsume_type);
		RecruitMedalFlameTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(mMedalRecruit.iConsume_Count.ToString());
		RecruitMedalFlameTran.FindChild("RecruitInfo").GetComponent<QMUILabelExtend>().SetText(StrProbInfo);
		RefrashFreeRecuitTime(RecruitMedalFlameTran, GameContext.GetInstance().GetMainActor().GetNextFreeMedalTime());
		UIEventListener.Get(RecruitMedalFlameTran.FindChild("GetHeroBtn").gameObject).onClick = OnMedalRecuritClick;


		// Each activity is fetched once here; a null result simply skips its price branch below.
		RecruitDiscountActivity halfFlameActivityData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(SQMActivityType.HalfDiamondConsume);
		RecruitDiscountActivity quarterFlameActivityData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(SQMActivityType.QuarterDiamondConsume);
		RecruitDiscountActivity tenQuarterFlameActivityData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(SQMActivityType.TenQuarterDiamondConsume);

		Transform RecruitDiamondTran = mDiamondGroup;
		RecruitDiamondTran.FindChild("GetHeroMethod").GetComponent<QMUIPicLabel>().SetTex(EncodedStringCache.GetDiamondRecruitMethodTex());
		mDiamondRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.ENUM_Diamond);
		mScrollRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.ENUM_Scroll);
		if (GameContext.GetInstance().GetMainActor().GetPropCount(mScrollRecruit.iConsume_id) > 0
		&& GameContext.GetInstance().GetMainActor().GetDailyScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mScrollRecruit.iConsume_id).DailyUseLimit)
		{
			RecruitDiamondTran.FindChild("ConsumeItem").GetComponent<UISprite>().spriteName = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mScrollRecruit.iConsume_id).Icon;
			RecruitDiamondTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(mScrollRecruit.iConsume_Count.ToString());
		}
		else
		{
			SetConsumeIcon(RecruitDiamondTran.FindChild("ConsumeItem").GetComponent<UISprite>(), (enResourceType)mDiamondRecruit.iConsume_type);
			// For the single diamond price, the quarter activity is checked before the half one.
			// Its GetRewardAmount is shown when GetBatchId minus GetActivityType is positive.
			if (quarterFlameActivityData != null && quarterFlameActivityData.GetBatchId() - quarterFlameActivityData.GetActivityType() > 0)
			{
				RecruitDiamondTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(quarterFlameActivityData.GetRewardAmount().ToString());
			}
			else if (halfFlameActivityData != null && halfFlameActivityData.GetBatchId() - halfFlameActivityData.GetActivityType() > 0)
			{
				RecruitDiamondTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(halfFlameActivityData.GetRewardAmount().ToString());
			}
			else
			{
				RecruitDiamondTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(mDiamondRecruit.iConsume_Count.ToString());
			}

		}
		RecruitDiamondTran.FindChild("RecruitInfo").GetComponent<QMUILabelExtend>().SetText(StrProbInfo);
		// With no configured free times, all free-recruit widgets in the diamond group are hidden
		// instead of showing a countdown.
		if (mDiamondRecruit.iFreeTimes > 0)
		{
			RefrashFreeRecuitTime(RecruitDiamondTran, GameContext.GetInstance().GetMainActor().GetNextFreeDiamondTime());
		}
		else
		{
			RecruitDiamondTran.FindChild("FreeFirstRecruitMask").gameObject.SetActive(false);
			RecruitDiamondTran.FindChild("FreeFirstRecruitTime").gameObject.SetActive(false);
			RecruitDiamondTran.FindChild("FreeFirstNotcie").gameObject.SetActive(false);
			RecruitDiamondTran.FindChild("RecruitInfoBkg").gameObject.SetActive(false);
		}
		UIEventListener.Get(RecruitDiamondTran.FindChild("GetHeroBtn").gameObject).onClick = OnDiamondRecuritClick;
		// The ten-diamond group is looked up on every fill, using a name from EncodedStringCache,
		// unlike the medal and diamond groups cached in Awake.
		Transform RecruitTenDiamondTran = mTran.FindChild(EncodedStringCache.GetTenDiamondGroupName());
		RecruitTenDiamondTran.FindChild("GetHeroMethod").GetComponent<QMUIPicLabel>().SetTex(EncodedStringCache.GetTenDiamondRecruitMethodTex());
		mTenDiamondRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.ENUM_Ten_Diamond);
		mTenScrollRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.ENUM_Ten_Scroll);
		if (GameContext.GetInstance().GetMainActor().GetPropCount(mTenScrollRecruit.iConsume_id) > 0
		&& GameContext.GetInstance().GetMainActor().GetDailyTenScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTenScrollRecruit.iConsume_id).DailyUseLimit)
		{
			RecruitTenDiamondTran.FindChild("ConsumeItem").GetComponent<UISprite>().spriteName = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTenScrollRecruit.iConsume_id).Icon;
			RecruitTenDiamondTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(mTenScrollRecruit.iConsume_Count.ToString());
		}
		else
		{
			SetConsumeIcon(RecruitTenDiamondTran.FindChild("ConsumeItem").GetComponent<UISprite>(), (enResourceType)mTenDiamondRecruit.iConsume_type);
			// Ten-pull prices use GetContent, checking TenQuarterDiamondConsume before
			// HalfDiamondConsume when GetEndTime minus GetTitle is positive.
			if (tenQuarterFlameActivityData != null && tenQuarterFlameActivityData.GetEndTime() - tenQuarterFlameActivityData.GetTitle() > 0)
			{
				RecruitTenDiamondTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(tenQuarterFlameActivityData.GetContent().ToString());
			}
			else if (halfFlameActivityData != null && halfFlameActivityData.GetEndTime() - halfFlameActivityData.GetTitle() > 0)
			{
				RecruitTenDiamondTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(halfFlameActivityData.GetContent().ToString());
			}
			else
			{
				RecruitTenDiamondTran.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(mTenDiamondRecruit.iConsume_Count.ToString());
			}
		}
		// Bit 16 of the actor's limits picks the text: for example, limits 18 (binary 10010) has
		// it set, so 200315 is shown and the mask is hidden; with limits 2 the bit is clear, so
		// 200316 is shown with the mask.
		if ((GameContext.GetInstance().GetMainActor().GetLimits() & 16) == 16)
		{
			RecruitTenDiamondTran.FindChild("RecruitInfo").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(200315, ColorTag.Tone1));
			RecruitTenDiamondTran.FindChild("FreeFirstRecruitMask").gameObject.SetActive(false);
		}
		else
		{
			RecruitTenDiamondTran.FindChild("RecruitInfo").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(200316, ColorTag.Tone1));
			RecruitTenDiamondTran.FindChild("FreeFirstRecruitMask").gameObject.SetActive(true);
		}
		// The ten-diamond group has no countdown: its timer label is always hidden and Update
		// never refreshes it.
		RecruitTenDiamondTran.FindChild("FreeFirstRecruitTime").gameObject.SetActive(false);
		// This button goes through OnTenDiamondClick, which adds the confirmation panel when
		// diamonds would be spent.
		UIEventListener.Get(RecruitTenDiamondTran.FindChild("GetHeroBtn").gameObject).onClick = OnTenDiamondClick;

	}

	/// <summary>
	/// 刷新武魂免费倒计时
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="freeTime"></param>
	private void RefrashFreeRecuitTime(Transform parent, int freeTime)
	{
		// The method branches on the parent's GameObject name. For "Group_Medalflame", a free
		// recruit also needs free extracts left; any other group is free once freeTime is at or
		// before server time. For example, with freeTime 1000, a server time of 1000 shows the
		// free state and 999 shows a countdown.
		bool canUseMedal = false;

		if (parent.gameObject.name == "Group_Medalflame")
		{
			canUseMedal = CanUseFreeMetalRecruit;
		}
		else
		{
			// Only this branch refreshes mCurrentTimeStamp; the medal countdown below computes its
			// remaining time from a fresh server timestamp instead.
			mCurrentTimeStamp = GameUtility.GetServerTimestamp();
			canUseMedal = (freeTime <= mCurrentTimeStamp);
		}
		if (canUseMedal)       //免费
		{
			string allFreeTimeText = string.Empty;
			if (parent.gameObject.name == "Group_Medalflame")
			{
				// The medal free text appends the actor's free-extract count over iFreeTimes, for
				// example (2/5).
				allFreeTimeText = LocalizedText2.ApplyColor(LocalizedText2.GetTextById(270163) + "(" + GameContext.GetInstance().GetMainActor().GetArtifactFreeExtractTimes() + "/" + mMedalRecruit.iFreeTimes + ")", ColorTag.Tone9);
			}
			else
			{
				allFreeTimeText = LocalizedText2.GetTextByIdColored(270163, ColorTag.Tone9);
			}

			parent.FindChild("FreeFirstRecruitTime").GetComponent<QMUILabelExtend>().SetText(allFreeTimeText);
			parent.FindChild("FreeFirstRecruitMask").gameObject.SetActive(true);
			parent.FindChild("FreeFirstNotcie").gameObject.SetActive(true);
			parent.FindChild("RecruitInfoBkg").gameObject.SetActive(true);
		}
		else
		{
			string allText = string.Empty;
			QMUILabelExtend timeText = parent.FindChild("FreeFirstRecruitTime").GetComponent<QMUILabelExtend>();
			string tmpText = GameUtility.GetRemainingTimeText(mCurrentTimeStamp.ToString(), freeTime.ToString(), 3);


			if (parent.gameObject.name == "Group_Medalflame")
			{
				if (GameContext.GetInstance().GetMainActor().GetArtifactFreeExtractTimes() > 0)
				{
					// The remaining seconds are the converted freeTime minus the current server
					// time. For example, a difference of 3661 is formatted by
					// FormatHoursMinutesSeconds as one hour, one minute and one second.
					int remainCDTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(freeTime)) - GameUtility.GetServerTimestamp();
					allText = LocalizedText2.ApplyColor(GameUtility.FormatHoursMinutesSeconds(remainCDTime), ColorTag.Tone9) + LocalizedText2.GetTextByIdColored(270181, ColorTag.Tone1)
					+ "(" + GameContext.GetInstance().GetMainActor().GetArtifactFreeExtractTimes() + "/" + mMedalRecruit.iFreeTimes + ")";
					timeText.transform.parent.gameObject.SetActive(true);
					timeText.SetText(allText);
				}
				else
				{
					// With no free medal extracts left, the whole timer row is hidden, since the
					// label's parent is switched off.
					timeText.transform.parent.gameObject.SetActive(false);
				}
			}
			else
			{
				allText = LocalizedText2.ApplyColor(tmpText, ColorTag.Tone9) + LocalizedText2.GetTextByIdColored(270181, ColorTag.Tone1);
				timeText.transform.parent.gameObject.SetActive(true);
				timeText.SetText(allText);
			}
			parent.FindChild("FreeFirstRecruitMask").gameObject.SetActive(false);
			parent.FindChild("FreeFirstNotcie").gameObject.SetActive(false);
			parent.FindChild("RecruitInfoBkg").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 判断是否满足武魂免费次数
	/// </summary>
	private bool CanUseFreeMetalRecruit
	{
		get
		{
			// True only when free extracts remain and the next free medal time has been reached;
			// with zero extracts the time is not checked.
			bool canUseMedal = false;
			if (GameContext.GetInstance().GetMainActor().GetArtifactFreeExtractTimes() > 0)
			{
				canUseMedal = (GameUtility.GetServerTimestamp() >= GameContext.GetInstance().GetMainActor().GetNextFreeMedalTime());
			}
			return canUseMedal;
		}
	}

	/// <summary>
	/// 设置消耗列表道具图标
	/// </summary>
	private void SetConsumeIcon(UISprite sprite, enResourceType resourceType)
	{
		// Resource types other than prop, money and diamond leave the sprite unchanged.
		switch (resourceType)
		{
			case enResourceType.ENUM_PROP:
				sprite.spriteName = EncodedStringCache.GetPropConsumeIcon();

				break;
			case enResourceType.ENUM_MONEY:
				sprite.spriteName = EncodedStringCache.GetMoneyConsumeIcon();
				break;
			case enResourceType.ENUM_DIAMOND:
				sprite.spriteName = EncodedStringCache.GetDiamondConsumeIcon();
				break;
		}
	}

	/// <summary>
	/// 刷新招募文本提示
	/// </summary>
	private void RefreshDiamondPrompt()
	{
		// Counts the recruits left until the next trigger reward. For example,
		// iTrigger_Reward_Times 10 with 23 recruits gives 10 - 3 = 7; at 29 it gives 1, which
		// switches to text 200316 instead of the formatted count. iTrigger_Reward_Times must be
		// nonzero for the modulo.
		int diamondCount = GameContext.GetInstance().GetMainActor().GetDiamondRecruitCount();
		int nextDiamondReward = mDiamondRecruit.iTrigger_Reward_Times - (diamondCount % mDiamondRecruit.iTrigger_Reward_Times);
		string diamondNumText = string.Empty;
		if (nextDiamondReward != 1)
		{
			diamondNumText = LocalizedText2.GetTextByIdColoredFormat(200314, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(nextDiamondReward.ToString(), ColorTag.Tone9) });
		}
		else
		{
			diamondNumText = LocalizedText2.GetTextByIdColored(200316, ColorTag.Tone1);
		}

		int medalCount = GameContext.GetInstance().GetMainActor().GetMedalRecruitCount();
		int nextMedalReward = mMedalRecruit.iTrigger_Reward_Times - medalCount % mMedalRecruit.iTrigger_Reward_Times;
		string medalNumText = string.Empty;
		if (nextMedalReward != 1)
		{
			medalNumText = LocalizedText2.GetTextByIdColoredFormat(200314, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(nextMedalReward.ToString(), ColorTag.Tone9) });
		}
		else
		{
			medalNumText = LocalizedText2.GetTextByIdColored(200316, ColorTag.Tone1);
		}

		// These labels are found by path under this page, not through the cached group transforms.
		mTran.FindChild("Group_Diamondflame/RecruitPro").GetComponent<QMUILabelExtend>().SetText(diamondNumText);
		mTran.FindChild("Group_Medalflame/RecruitPro").GetComponent<QMUILabelExtend>().SetText(medalNumText);
	}


	/// <summary>
	/// 金卡武魂招募
	/// </summary>
	/// <param name="go"></param>
	private void OnMedalRecuritClick(GameObject go)
	{
		// When the free check holds, the cost check is skipped by short-circuit; otherwise it may
		// pop a notice or switch to the coin screen.
		if (!mIsRecruit)
			return;
		bool canUseMedal = CanUseFreeMetalRecruit;
		if (canUseMedal || IsRecuritMoneyEnough(mMedalRecruit))        //满足铜钱减少或者元宝减少
		{
			// A full soul bag opens the package-expand screen and nothing is sent. Otherwise the
			// request carries the free flag so the server knows whether to charge.
			if (IsRecuritBagsEnough(mMedalRecruit))
			{
				mIsUseDiamond = false;
				mIsRecruit = false;
				AnalyticsManager.Instance().SetItemConsume(AnalyticsAction.RecruitHero, string.Empty);
                //玩家招募武魂
                HeroExtractRequest.Send((int)QMExtractHeroType.ENUM_Medal, canUseMedal);
                
			}
		}
	}
	/// <summary>
	/// 钻石武将招募
	/// </summary>
	/// <param name="go"></param>
	private void OnDiamondRecuritClick(GameObject go)
	{
		if (!mIsRecruit)
			return;
		// Payment priority is a free recruit once the next free time has passed, then a scroll
		// held under its daily limit, then the cost check for the configured currency.
		bool canUseDiamond = false;
		mCurrentTimeStamp = GameUtility.GetServerTimestamp();
		if (mCurrentTimeStamp >= GameContext.GetInstance().GetMainActor().GetNextFreeDiamondTime())
		{
			canUseDiamond = true;
		}
		if (canUseDiamond || (GameContext.GetInstance().GetMainActor().GetPropCount(mScrollRecruit.iConsume_id) > 0
		&& GameContext.GetInstance().GetMainActor().GetDailyScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mScrollRecruit.iConsume_id).DailyUseLimit || IsRecuritMoneyEnough(mDiamondRecruit)))     //免费或者消费足够
		{
			if (IsRecuritBagsEnough(mDiamondRecruit))
			{
				// The scroll is used only when the recruit is not free; a free recruit is sent as
				// ENUM_Diamond with the free flag set to true.
				if (!canUseDiamond && GameContext.GetInstance().GetMainActor().GetPropCount(mScrollRecruit.iConsume_id) > 0
		&& GameContext.GetInstance().GetMainActor().GetDailyScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mScrollRecruit.iConsume_id).DailyUseLimit)
				{
					mIsUseDiamond = true;
					mIsRecruit = false;
					HeroExtractRequest.Send((int)QMExtractHeroType.ENUM_Scroll, false);
					
				}
				else               //钻石招募
				{
					mIsUseDiamond = true;
					mIsRecruit = false;
					AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.RecruitHero, LocalizedText2.GetTextById(202080));
					HeroExtractRequest.Send((int)QMExtractHeroType.ENUM_Diamond, canUseDiamond);

				}
			}
		}
	}
	/// <summary>
	/// 钻石十连抽招募
	/// </summary>
	/// <param name="go"></param>
	private void OnTenDiamondRecuritClick(GameObject go)
	{
		if (!mIsRecruit)
			return;
		// Uses the same scroll-first rule as the single recruit, with no free option and no
		// confirmation; mIsUseDiamond is set so a one-hero result offers the diamond retry.
		if ((GameContext.GetInstance().GetMainActor().GetPropCount(mTenScrollRecruit.iConsume_id) > 0
		&& GameContext.GetInstance().GetMainActor().GetDailyTenScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTenScrollRecruit.iConsume_id).DailyUseLimit)
		|| IsRecuritMoneyEnough(mTenDiamondRecruit))     //消耗足够

		{
			if (IsRecuritBagsEnough(mTenScrollRecruit) || IsRecuritBagsEnough(mTenDiamondRecruit))
			{
				if (GameContext.GetInstance().GetMainActor().GetPropCount(mTenScrollRecruit.iConsume_id) > 0
				&& GameContext.GetInstance().GetMainActor().GetDailyTenScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTenScrollRecruit.iConsume_id).DailyUseLimit)
				{
					mIsUseDiamond = true;
					mIsRecruit = false;
					HeroExtractRequest.Send((int)QMExtractHeroType.ENUM_Ten_Scroll, false);
				}
				else
				{
					mIsUseDiamond = true;
					mIsRecruit = false;
					HeroExtractRequest.Send((int)QMExtractHeroType.ENUM_Ten_Diamond, false);
				}
			}
		}
	}
	/// <summary>
	/// 钻石十连抽招募
	/// </summary>
	/// <param name="go"></param>
	private void OnTenDiamondClick(GameObject go)    //二次确认
	{
		// A scroll payment sends the request immediately. A diamond payment takes the lock and
		// opens the panel, whose confirm sends the request and whose cancel calls ResetIsRecruit.
		if (!mIsRecruit)
			return;
		if ((GameContext.GetInstance().GetMainActor().GetPropCount(mTenScrollRecruit.iConsume_id) > 0
		&& GameContext.GetInstance().GetMainActor().GetDailyTenScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTenScrollRecruit.iConsume_id).DailyUseLimit)
		|| IsRecuritMoneyEnough(mTenDiamondRecruit))     //消耗足够
		{
			if (IsRecuritBagsEnough(mTenScrollRecruit) || IsRecuritBagsEnough(mTenDiamondRecruit))
			{
				if (GameContext.GetInstance().GetMainActor().GetPropCount(mTenScrollRecruit.iConsume_id) > 0 && GameContext.GetInstance().GetMainActor().GetDailyTenScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTenScrollRecruit.iConsume_id).DailyUseLimit)
				{
					mIsRecruit = false;
					HeroExtractRequest.Send((int)QMExtractHeroType.ENUM_Ten_Scroll, false);
				}
				else
				{
					mIsRecruit = false;
					mWarningScreen.SetActive(true);
					mWarningScreen.GetComponent<DrunkeyTenDiamondTipScreen>().InitDelegate(ResetIsRecruit);
				}

			}
		}
	}

	/// <summary>
	/// Cancel callback for the confirmation panel; it only releases the lock, since no request was
	/// sent.
	/// </summary>
	private void ResetIsRecruit()
	{
		mIsRecruit = true;
	}

	/// <summary>
	/// 转到武将图鉴界面
	/// </summary>
	/// <param name="go"></param>
	private void ChangeToHandBookScreen(GameObject go)
	{
		// Switching to the handbook is blocked while a recruit is pending.
		if (!mIsRecruit)
			return;
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAIN_SCREEN, SCREEN_TYPE.HAND_BOOK);
        GameObject hbsScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HAND_BOOK);
        if (hbsScreen != null)
        {
            hbsScreen.GetComponent<HandBookScreen>().ChangeControNum();
        }
	}

	/// <summary>
	/// 验证某种消耗是否充足
	/// </summary>
	private bool IsRecuritMoneyEnough(QMRecruitHeroConfig rhc)
	{
		// Only prop and gold costs are checked here; any other type, diamonds included, returns
		// true. A short prop count pops a notice and a short gold count switches to the coin
		// screen, and both return false.
		enResourceType costType = (enResourceType)rhc.iConsume_type;
		int consumeCount = 0;
		switch (costType)
		{
			case enResourceType.ENUM_PROP:
				consumeCount = GameContext.GetInstance().GetMainActor().GetPropCount(rhc.iConsume_id);
				if (consumeCount < rhc.iConsume_Count)
				{
					NoticeManager.Instance.PopNotice(EncodedStringCache.GetConsumeLackNoticeTitle(), LocalizedText2.GetTextById(202081),
					ColorTag.Tone9, NoticeStyle.DefaultParam);
					return false;
				}
				break;
			case enResourceType.ENUM_MONEY:
				consumeCount = GameContext.GetInstance().GetMainActor().GetGold();
				if (consumeCount < rhc.iConsume_Count)
				{
					RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNDEFINED, SCREEN_TYPE.SILVER_COIN);
					return false;
				}
				break;
		}
		return true;
	}
	/// <summary>
	/// 验证背包空间是否充足
	/// </summary>
	private bool IsRecuritBagsEnough(QMRecruitHeroConfig rhc)
	{
		// Ten-pull types add 9 to the current soul count, and the check fails once the total
		// reaches the soul bag capacity. With capacity 100 and 91 souls, a ten-pull gives 100 >=
		// 100 and fails, while a single recruit gives 91 and passes.
		int totalSoulCount = GameContext.GetInstance().GetMainActor().GetAllSoulInfos().Count;
		int totalCapacity;
		if (rhc.iType == (int)QMExtractHeroType.ENUM_Ten_Diamond || rhc.iType == (int)QMExtractHeroType.ENUM_Ten_Scroll)
		{
			totalCapacity = totalSoulCount + 9;
		}
		else
		{
			totalCapacity = totalSoulCount;
		}
		int type = GameContext.GetInstance().GetMainActor().GetBagManager().GetBag(QMBagType.SOUL).GetCapacity();
		if (totalCapacity >= type)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNDEFINED, SCREEN_TYPE.PACKAGE_EXPAND);

			GameObject heroExpand = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PACKAGE_EXPAND);
			if (heroExpand != null)
			{
				heroExpand.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.MODULE_TYPE_RECRUIT, PromptTarget.SaveSpace);
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Releases the lock after the same 1.5-second delay that ends the success coroutine.
	/// </summary>
	private IEnumerator SetRecruitBtnClick()
	{
		yield return new WaitForSeconds(1.5f);
		mIsRecruit = true;
	}

	/// <summary>
	/// Read by DrunkeryScreenScript so the close button does nothing while a recruit is pending.
	/// </summary>
	public bool IsRecrit
	{
		get { return mIsRecruit; }
	}

	void Update()
	{
		// Frame time is accumulated until it reaches one second, then both countdowns are redrawn.
		// A group that was not found in Awake is skipped.
		mGapTime += Time.deltaTime;
		if (mGapTime >= 1)
		{
			mGapTime = 0;
			if (mMedalGroup != null)
			{
				RefrashFreeRecuitTime(mMedalGroup, GameContext.GetInstance().GetMainActor().GetNextFreeMedalTime());
			}
			if (mDiamondGroup != null)
			{
				RefrashFreeRecuitTime(mDiamondGroup, GameContext.GetInstance().GetMainActor().GetNextFreeDiamondTime());
			}
		}
	}
}
