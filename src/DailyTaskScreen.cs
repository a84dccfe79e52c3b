/*
 * Runs the daily-task screen: it lists the unlocked daily tasks, shows how many are complete,
 * shows the player's task points against the total, and reacts to server messages. LogicOnEnable
 * subscribes to economy changes, task progress and two protocol callbacks, hides the task table
 * and starts StartInit, which waits one frame before showing and filling the table. LogicOnDisable
 * undoes each subscription. Task-list responses, reward responses and progress events all lead to
 * FillDailyTaskList, which resets the scroll panel and recounts progress. Reward messages also pop
 * notices built by GetFlyStr or by the week-card drop formatter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using Display;
using Activities;
using Battle2;
using App.Smithy;
using Strings;
using GameProtocol;
using UnityEngine;

[Obfuscation(Exclude=true)]
public partial class DailyTaskScreen : BaseUI
{
	private const string DAILY_TASK_ITEM_NAME = "ITEM_TASK";

	private Transform mTran;

	private Transform mPanel;

	private Transform mTable;

	private List<GameConfig.QMDailyTaskConfig> mDailyTaskList;

	private List<GameObject> mDailyItemList;

	/// <summary>
	/// Status items that FillDailyTaskProgress counts alongside the configured tasks; only entries
	/// whose TaskKind is DAY are counted.
	/// </summary>
	private List<DailyTaskItem2> mDailyTaskStatusList = new List<DailyTaskItem2>();

	private Dictionary<int, DailyTaskItem> mDailyTaskItemDic = new Dictionary<int, DailyTaskItem>();

	private GameObject mRewardPanel;

	private GameObject mMoneyCardItem;

	private GameObject mEnergyAddItem;

	private GameObject mForeverCardItem;

	private GameObject mWeekCardItem;

	/// <summary>
	/// Snapshot of the scroll panel's starting position, taken in Awake together with the clip
	/// range below. FillDailyTaskList restores both, so each refill shows the list from its start.
	/// </summary>
	private Vector3 mPanelPosition = Vector3.zero;

	private Vector4 mPanelRange = Vector4.zero;

	private void Awake()
	{
		mTran = base.transform;
		mPanel = mTran.FindChild(EncodedStringCache.GetPathPanel());
		mTable = mPanel.FindChild(EncodedStringCache.GetPathTable());
		mPanelPosition = mPanel.localPosition;
		mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
		// Both close buttons share OnCloseBtnClick.
		UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetPathCloseBtn()).gameObject).onClick = OnCloseBtnClick;
		UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetPathBottomCloseBtn()).gameObject).onClick = OnCloseBtnClick;
		mRewardPanel = mTran.FindChild(EncodedStringCache.GetPathRewardPanel()).gameObject;
		mMoneyCardItem = mTran.FindChild(EncodedStringCache.GetPathMoneyCardItem()).gameObject;
		mEnergyAddItem = mTran.FindChild(EncodedStringCache.GetPathEnergyAddItem()).gameObject;
		mForeverCardItem = mTran.FindChild(EncodedStringCache.GetPathForeverCardItem()).gameObject;
		mWeekCardItem = mTran.FindChild(EncodedStringCache.GetPathWeekCardItem()).gameObject;
	}

	protected override void LogicOnEnable()
	{
		EconomyNotifier.GetInstance().Subscribe(TaskRewardRefresh);
		DailyTaskManager.Instance().AddProgressListener(RefreshDailyProgressTask);
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_LIST_VIT_TASK, RefreshDailyTask);
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_GET_REWARD_RESPONSE, OnRecGetRewardsMsg);
		// The table is hidden here and only shown again by StartInit, which refills it first thing
		// after showing it.
		mTable.gameObject.SetActive(false);
		mRewardPanel.SetActive(false);
		StartCoroutine(StartInit());
	}

	protected override void ReloginRefresh()
	{
		FillDailyTaskList();
	}

	/// <summary>
	/// Delays the fill to the end of the first frame after enabling. The table is activated before
	/// FillDailyTaskList so its children are active while they are filled, and EndLogic runs last.
	/// </summary>
	private IEnumerator StartInit()
	{
		yield return new WaitForEndOfFrame();
		mTable.gameObject.SetActive(true);
		FillDailyTaskList();
		EndLogic();
	}

	protected override void LogicOnDisable()
	{
		EconomyNotifier.GetInstance().Unsubscribe(TaskRewardRefresh);
		// Uses ClearProgressListener instead of removing only the delegate added in LogicOnEnable.
		DailyTaskManager.Instance().ClearProgressListener();
		// TriggerHandler clears the task-list listeners, so the callback does not run while the
		// screen is hidden.
		HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.ZONE_LIST_VIT_TASK);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ZONE_GET_REWARD_RESPONSE, OnRecGetRewardsMsg);
	}

	private void CreatTaskRewardList()
	{
		Transform transform = mTran.FindChild(EncodedStringCache.GetPathTaskRewardList());
		List<GameConfig.QMDailyTaskRewardConfig> allDailyTaskRewards = QMConfigCenter.Instance.DaliyTaskRewardConfigManager.GetAllDailyTaskRewards();
		List<GameObject> list = GameUtility.GetOrCreateChildObjects(transform, allDailyTaskRewards.Count);
		for (int i = 0; i < list.Count; i++)
		{
			// Spreads the reward markers evenly along x, with the last one at 550. For example,
			// with 4 rewards they sit at 137.5, 275, 412.5 and 550.
			list[i].transform.localPosition = new Vector3(550f / list.Count * (i + 1), 0f, 0f);
			DailyTaskRewardItem dailyTaskRewardItem = list[i].GetComponent<DailyTaskRewardItem>();
			// Reuses a DailyTaskRewardItem already on the object and adds one only when it is
			// missing, so repeated calls don't stack components.
			if (dailyTaskRewardItem == null)
			{
				dailyTaskRewardItem = list[i].AddComponent<DailyTaskRewardItem>();
			}
			dailyTaskRewardItem.Init(allDailyTaskRewards[i], mRewardPanel);
		}
	}

	private void TaskRewardRefresh(ECONOMY_RESOURCE_TYPE type, int value, int oldValue)
	{
	}

	private void FillTaskRewardProgress()
	{
		Transform transform = mTran.FindChild(EncodedStringCache.GetPathProgressBack());
		LocalizedText2 newString = new LocalizedText2(13748, ColorTag.Tone1);
		// The label is text 13748, then the current points in Tone23, then GetString46 followed by
		// TOTAL_INTEGRAL.
		newString += new LocalizedText2(EncodedStringCache.GetProgressValuePrefix() + DailyTaskManager.Instance().TaskIntegral(), ColorTag.Tone23);
		newString += new LocalizedText2(EncodedStringCache.GetString46() + QMConfigCenter.Instance.DaliyTaskConfigManager.TOTAL_INTEGRAL, ColorTag.Tone1);
		transform.FindChild(EncodedStringCache.GetPathProgressLabel()).GetComponent<QMUILabelExtend>().SetText(newString);
		UISlider component = transform.FindChild(EncodedStringCache.GetPathProgressSlider()).GetComponent<UISlider>();
		// Multiplying by 1f forces float division, so 30 of 120 points gives 0.25 instead of the
		// integer 0.
		component.sliderValue = DailyTaskManager.Instance().TaskIntegral() * 1f / QMConfigCenter.Instance.DaliyTaskConfigManager.TOTAL_INTEGRAL;
	}

	private void FillDailyTaskList()
	{
		// Only tasks unlocked at the player's current level are listed.
		mDailyTaskList = GetUnlockAllDailyTask(GameContext.GetInstance().GetPlayerData().GetLevel());
		mPanel.localPosition = mPanelPosition;
		mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
		SpringPanel component = mPanel.GetComponent<SpringPanel>();
		if (component != null)
		{
			// DestroyImmediate removes any SpringPanel at once, so a spring motion left over from
			// earlier scrolling can't carry the panel away from the position just restored.
			UnityEngine.Object.DestroyImmediate(component);
		}
		// Sorting and the progress count both run after the panel reset and work on the freshly
		// built mDailyTaskList.
		SortDailyItemList();
		FillDailyTaskProgress();
	}

	/// <summary>
	/// Picks a pair of flags based on where the server's second of day falls among the new-day time
	/// and the energy windows of types 0, 1 and 3. Before the new-day time both flags are true, and
	/// in any gap between windows both are false. Inside the morning or noon window, the first flag
	/// is true only if that window's go-times count is 0. Inside the evening window, the flags are
	/// "evening count is 0" and "evening count is not 0". After the evening window the result is
	/// (false, true).
	/// </summary>
	private TupleStruct<bool, bool> GetEnergyAddStatus()
	{
		TupleStruct<bool, bool> result = new TupleStruct<bool, bool>(false, false);
		GameConfig.QMGetEnergyConfig morningConfig = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_0);
		GameConfig.QMGetEnergyConfig noonConfig = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_1);
		GameConfig.QMGetEnergyConfig eveningConfig = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_3);
		int currentSecond = GameUtility.GetServerSecondOfDay();
		int newDaySecond = GameUtility.ParseTriggerTimeSeconds(EncodedStringCache.GetEnergyNewDayTime());
		if (currentSecond < newDaySecond)
		{
			result = new TupleStruct<bool, bool>(true, true);
		}
		else if (currentSecond >= newDaySecond && currentSecond < morningConfig.iStartTime)
		{
			result = new TupleStruct<bool, bool>(false, false);
		}
		else if (currentSecond >= morningConfig.iStartTime && currentSecond <= morningConfig.iEndTime)
		{
			result = new TupleStruct<bool, bool>(GameContext.GetInstance().GetPlayerData().GetDailyEnergyMorningGoTimes() == 0, false);
		}
		else if (currentSecond > morningConfig.iEndTime && currentSecond < noonConfig.iStartTime)
		{
			result = new TupleStruct<bool, bool>(false, false);
		}
		else if (currentSecond >= noonConfig.iStartTime && currentSecond <= noonConfig.iEndTime)
		{
			result = new TupleStruct<bool, bool>(GameContext.GetInstance().GetPlayerData().GetDailyEnergyNoonGoTimes() == 0, false);
		}
		else if (currentSecond > noonConfig.iEndTime && currentSecond < eveningConfig.iStartTime)
		{
			result = new TupleStruct<bool, bool>(false, false);
		}
		else if (currentSecond >= eveningConfig.iStartTime && currentSecond <= eveningConfig.iEndTime)
		{
			result = new TupleStruct<bool, bool>(GameContext.GetInstance().GetPlayerData().GetDailyEnergyEveningGoTimes() == 0, GameContext.GetInstance().GetPlayerData().GetDailyEnergyEveningGoTimes() != 0);
		}
		else
		{
			result = new TupleStruct<bool, bool>(false, true);
		}
		return result;
	}

	/// <summary>
	/// Keeps the config order. A task is kept when its iOpenLevel is at most the level; for
	/// example, level 20 keeps tasks opening at 20 but not at 21. Tasks tied to MASTER_SCREEN are
	/// added only while FightMasterState.IsOutsideSchedule() returns true.
	/// </summary>
	private List<GameConfig.QMDailyTaskConfig> GetUnlockAllDailyTask(int level)
	{
		List<GameConfig.QMDailyTaskConfig> list = new List<GameConfig.QMDailyTaskConfig>();
		List<GameConfig.QMDailyTaskConfig> allDailyTask = QMConfigCenter.Instance.DaliyTaskConfigManager.GetAllDailyTask();
		foreach (GameConfig.QMDailyTaskConfig item in allDailyTask)
		{
			if (item.iOpenLevel <= level)
			{
				if (item.iNeedOpenScreen == (int)GameConfig.QMScreenType.MASTER_SCREEN)
				{
					if (FightMasterState.IsOutsideSchedule())
					{
						list.Add(item);
					}
				}
				else
				{
					list.Add(item);
				}
			}
		}
		return list;
	}

	private void FillDailyTaskProgress()
	{
		Transform transform = mTran.FindChild(EncodedStringCache.GetPathDailyLabel());
		transform.FindChild(EncodedStringCache.GetPathTitle()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202186, ColorTag.Tone9));
		int num = 0;
		// Counts the configured tasks that the manager reports as completed. A task with no entry
		// in the manager counts as not completed.
		for (int i = 0; i < mDailyTaskList.Count; i++)
		{
			DailyTaskInfo taskByID = DailyTaskManager.Instance().GetDailyTask(mDailyTaskList[i].iTaskId);
			if (taskByID != null && taskByID.IsCompleted())
			{
				num++;
			}
		}
		int dayTaskCount = 0;
		for (int j = 0; j < mDailyTaskStatusList.Count; j++)
		{
			if (mDailyTaskStatusList[j].TaskKind == TaskStatusType.DAY)
			{
				if (mDailyTaskStatusList[j].IsCompleted)
				{
					num++;
				}
				dayTaskCount++;
			}
		}
		// Shows done over total, and both sides include the DAY status items. For example, 3 of 5
		// configured tasks done plus 1 of 2 DAY items done gives 4, then GetString46, then 7.
		LocalizedText2 content = new LocalizedText2(num + EncodedStringCache.GetString46(), ColorTag.Tone1);
		content += new LocalizedText2("" + (mDailyTaskList.Count + dayTaskCount), ColorTag.Tone1);
		transform.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(content);
		transform.FindChild(EncodedStringCache.GetPathLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(135580, ColorTag.Tone23));
	}

	/// <summary>
	/// Puts higher y first: the object with the larger localPosition.y compares as smaller.
	/// </summary>
	private int CompareGameobjectPos(GameObject left, GameObject right)
	{
		if (left.transform.localPosition.y > right.transform.localPosition.y)
		{
			return -1;
		}
		if (left.transform.localPosition.y < right.transform.localPosition.y)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Orders tasks in three groups: completed but unclaimed first, then all others (missing or
	/// unfinished), then completed and claimed. Within a group, the lower iTaskId comes first. For
	/// example, claimed task 1, unfinished task 2 and unclaimed task 3 sort as 3, 2, 1.
	/// </summary>
	private int CompareTaskConfig(GameConfig.QMDailyTaskConfig left, GameConfig.QMDailyTaskConfig right)
	{
		DailyTaskInfo leftTask = DailyTaskManager.Instance().GetDailyTask(left.iTaskId);
		DailyTaskInfo rightTask = DailyTaskManager.Instance().GetDailyTask(right.iTaskId);
		if (leftTask != null && leftTask.IsCompleted() && !leftTask.IsRewardTaken() && (rightTask == null || !rightTask.IsCompleted() || rightTask.IsRewardTaken()))
		{
			return -1;
		}
		if ((leftTask == null || !leftTask.IsCompleted() || leftTask.IsRewardTaken()) && rightTask != null && rightTask.IsCompleted() && !rightTask.IsRewardTaken())
		{
			return 1;
		}
		if (leftTask != null && leftTask.IsCompleted() && leftTask.IsRewardTaken() && (rightTask == null || !rightTask.IsCompleted() || !rightTask.IsRewardTaken()))
		{
			return 1;
		}
		if ((leftTask == null || !leftTask.IsCompleted() || !leftTask.IsRewardTaken()) && rightTask != null && rightTask.IsCompleted() && rightTask.IsRewardTaken())
		{
			return -1;
		}
		if (left.iTaskId < right.iTaskId)
		{
			return -1;
		}
		if (left.iTaskId > right.iTaskId)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Unfinished items come before completed ones, and any two completed items compare as equal.
	/// Among unfinished items, available ones come first. When both are unavailable ONCE items
	/// lead, but when both are available ONCE items go last.
	/// </summary>
	private int CompareTaskStatus(DailyTaskItem2 left, DailyTaskItem2 right)
	{
		if (!left.IsCompleted && right.IsCompleted)
		{
			return -1;
		}
		if (left.IsCompleted && !right.IsCompleted)
		{
			return 1;
		}
		if (left.IsCompleted && right.IsCompleted)
		{
			return 0;
		}
		if (left.IsAvailable && !right.IsAvailable)
		{
			return -1;
		}
		if (!left.IsAvailable && right.IsAvailable)
		{
			return 1;
		}
		if (!left.IsAvailable && !right.IsAvailable)
		{
			if (left.TaskKind != TaskStatusType.ONCE && right.TaskKind == TaskStatusType.ONCE)
			{
				return 1;
			}
			if (left.TaskKind == TaskStatusType.ONCE && right.TaskKind != TaskStatusType.ONCE)
			{
				return -1;
			}
			return 0;
		}
		if (left.TaskKind != TaskStatusType.ONCE && right.TaskKind == TaskStatusType.ONCE)
		{
			return -1;
		}
		if (left.TaskKind == TaskStatusType.ONCE && right.TaskKind != TaskStatusType.ONCE)
		{
			return 1;
		}
		return 0;
	}

	private void RefreshDailyTask(int result, object obj)
	{
		// Only a zero result refreshes. In that case obj must be a boxed int task id, because the
		// cast throws on any other type.
		if (result == 0)
		{
			int taskId = (int)obj;
			// The reward notice coroutine starts before the list is refilled.
			StartCoroutine(FlyWord(taskId));
			FillDailyTaskList();
			FillTaskRewardProgress();
		}
	}

	private void OnRecGetRewardsMsg(int result, object res)
	{
		if (result == 0)
		{
			Zone_GetReward_Response zone_GetReward_Response = (Zone_GetReward_Response)res;
			GameConfig.QMRewardModule iRewardType = (GameConfig.QMRewardModule)zone_GetReward_Response.iRewardType;
			// Only week-card rewards that carry a drop list get a notice. Other successful reward
			// types still fall through to the refresh below.
			if (iRewardType == GameConfig.QMRewardModule.REWARD_MODULE_WEEK_CARD_REWARD && zone_GetReward_Response.stDropList != null)
			{
				List<LocalizedText2> list = new List<LocalizedText2>();
				List<SingleDropInfo> stSingleDropInfo = zone_GetReward_Response.stDropList.stSingleDropInfo;
				for (int i = 0; i < stSingleDropInfo.Count; i++)
				{
					SingleDropInfo singleDropInfo = stSingleDropInfo[i];
					ECONOMY_RESOURCE_TYPE eCONOMY_RESOURCE_TYPE = ConfigTypeConverter.ConvertResourceType(singleDropInfo.iDropType);
					string coloredName = QMNGUITools.GetColoredName(eCONOMY_RESOURCE_TYPE, singleDropInfo.iDropID);
					// These are the same four Replace passes, in the same order, that GetFlyStr
					// applies to its title.
					coloredName = coloredName.Replace(EncodedStringCache.GetBracketStart(), EncodedStringCache.GetArrayBracketStart());
					coloredName = coloredName.Replace(EncodedStringCache.GetString223(), EncodedStringCache.GetBigBracketStart());
					coloredName = coloredName.Replace(EncodedStringCache.GetArrayBracketStart(), EncodedStringCache.GetBracketStart());
					coloredName = coloredName.Replace(EncodedStringCache.GetArrayBracketEnd(), EncodedStringCache.GetBigBracketEnd());
					string tmp = new LocalizedText2(EncodedStringCache.GetColon() + singleDropInfo.iDropAmt, ColorTag.Tone14).GetText();
					string s = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15361);
					s = new LocalizedText2(s, ColorTag.Tone14).GetText();
					// Each line is text 15361 in Tone14, then the coloured name, then GetColon and
					// the amount in Tone14.
					string content = s + coloredName + tmp;
					// For MONEY, MONEY_BIND and VIPEND, the GetYuanLeft and GetYuanRight markers
					// are stripped and the name is wrapped in GetString226 on both sides instead.
					if (eCONOMY_RESOURCE_TYPE == ECONOMY_RESOURCE_TYPE.MONEY || eCONOMY_RESOURCE_TYPE == ECONOMY_RESOURCE_TYPE.MONEY_BIND || eCONOMY_RESOURCE_TYPE == ECONOMY_RESOURCE_TYPE.VIPEND)
					{
						coloredName = coloredName.Replace(EncodedStringCache.GetYuanLeft(), string.Empty);
						coloredName = coloredName.Replace(EncodedStringCache.GetYuanRight(), string.Empty);
						content = s + EncodedStringCache.GetString226() + coloredName + EncodedStringCache.GetString226() + tmp;
					}
					LocalizedText2 item = new LocalizedText2(content);
					list.Add(item);
				}
				// All drops go out in a single notice, one line per drop.
				NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), list, Vector3.zero, NoticeStyle.Layer2);
			}
		}
		else
		{
			// A failed response also skips the list and progress refresh.
			return;
		}
		FillDailyTaskList();
		FillTaskRewardProgress();
	}

	private IEnumerator FlyWord(int taskId)
	{
		// TryShowNextScreen runs first, before the notice lines are built.
		PageManager.GetInstance().TryShowNextScreen();
		GameConfig.QMDailyTaskConfig taskConfig = QMConfigCenter.Instance.DaliyTaskConfigManager.GetDailyTaskConfig(taskId);
		List<LocalizedText2> qmStrs = new List<LocalizedText2>();
		// The team exp line is always shown. A money line follows only when the reward type maps
		// to MONEY_BIND or MONEY, using text 15294 or 15293; any other type adds no money line.
		qmStrs.Add(GetFlyStr(LocalizedText2.GetTextById(15359), taskConfig.iTaskTeamExp));
		ECONOMY_RESOURCE_TYPE moneyType = ConfigTypeConverter.ConvertResourceType(taskConfig.iRewardMoneyType);
		if (moneyType == ECONOMY_RESOURCE_TYPE.MONEY_BIND)
		{
			qmStrs.Add(GetFlyStr(LocalizedText2.GetTextById(15294), taskConfig.iRewardMoneyValue));
		}
		else if (moneyType == ECONOMY_RESOURCE_TYPE.MONEY)
		{
			qmStrs.Add(GetFlyStr(LocalizedText2.GetTextById(15293), taskConfig.iRewardMoneyValue));
		}
		NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), qmStrs, Vector3.zero, NoticeStyle.Layer2);
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Builds the same line format as the week-card notice: text 15361 in Tone14, then the title
	/// coloured Tone1 and passed through the four Replace steps, then GetColon and the count in
	/// Tone14. For example, count 50 ends the line with GetColon followed by 50.
	/// </summary>
	private LocalizedText2 GetFlyStr(string title, int count)
	{
		string text = new LocalizedText2(title, ColorTag.Tone1).GetText();
		text = text.Replace(EncodedStringCache.GetBracketStart(), EncodedStringCache.GetArrayBracketStart());
		text = text.Replace(EncodedStringCache.GetString223(), EncodedStringCache.GetBigBracketStart());
		text = text.Replace(EncodedStringCache.GetArrayBracketStart(), EncodedStringCache.GetBracketStart());
		text = text.Replace(EncodedStringCache.GetArrayBracketEnd(), EncodedStringCache.GetBigBracketEnd());
		string countText = new LocalizedText2(EncodedStringCache.GetColon() + count, ColorTag.Tone14).GetText();
		string prefix = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15361);
		prefix = new LocalizedText2(prefix, ColorTag.Tone14).GetText();
		string content = prefix + text + countText;
		return new LocalizedText2(content);
	}

	private void RefreshDailyProgressTask(DailyTaskInfo dt)
	{
		// A null task info triggers no refresh.
		if (dt != null)
		{
			FillDailyTaskList();
		}
	}

	private void OnCloseBtnClick(GameObject go)
	{
		// Switches from DAILYTASK to OTHERTHIRDSCRENN through RootUIManager.
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.DAILYTASK, SCREEN_TYPE.OTHERTHIRDSCRENN);
	}
}
