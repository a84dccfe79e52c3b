/*
 * Keeps one shared table of daily tasks keyed by task id, plus a list of claimed integral reward
 * values, and tells registered delegates when either changes. Server-driven updates go through
 * UpdateTask, which creates or refreshes a DailyTaskInfo, notifies progress listeners and
 * refreshes the daily-task red point. ResetDaily zeroes everything for a new day. HasClaimableTask
 * compares the stored tasks with the configs unlocked at the player's level to decide whether
 * anything is still outstanding.
 */
namespace Battle2
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using RedPointManager = global::App.Smithy.RedPointManager;
	using System.Linq;
	public class DailyTaskManager
	{
		private UpDataDailyTaskProgress mUpdateDailyTask;
		private UpdateDailyTaskReward mUpdateDailyTaskReward;
		private int mTaskIntegral;
		/// <summary>
		/// Maps task id to task, with one entry per id, since UpdateTask updates an existing entry
		/// instead of adding a second one.
		/// </summary>
		private Dictionary<int, DailyTaskInfo> mDailyTaskList = new Dictionary<int, DailyTaskInfo>();
		/// <summary>
		/// AddRewardPull does not check for duplicates, and IsRewardPulled only tests whether a
		/// value is in the list.
		/// </summary>
		private List<int> mRewardPullList = new List<int>();
		private DailyTaskManager()
		{
		}
		private static DailyTaskManager instance = null;
		public static DailyTaskManager Instance()
		{
			if (instance == null)
			{
				instance = new DailyTaskManager();
			}
			return instance;
		}
		public int TaskIntegral()
		{
			return mTaskIntegral;
		}
		public void TaskIntegral(int value)
		{
			mTaskIntegral = value;
		}
		/// <summary>
		/// Updates the task if it exists or adds it if not, then passes it to progress listeners. A
		/// new task gets its completion worked out in the DailyTaskInfo constructor.
		/// </summary>
		public void UpdateTask(int taskId, int progress, bool rewardTaken)
		{
			DailyTaskInfo task = null;
			if (mDailyTaskList.ContainsKey(taskId))
			{
				task = mDailyTaskList[taskId];
				task.Progress(progress);
				task.IsRewardTaken(rewardTaken);
			}
			else
			{
				task = new DailyTaskInfo(taskId, progress, rewardTaken);
				mDailyTaskList.Add(taskId, task);
			}
			if (mUpdateDailyTask != null)
			{
				mUpdateDailyTask(task);
			}
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.DAILY_TASK);
		}
		/// <summary>
		/// Sets the player's DAILY_TASK_INTEGRAL resource to 0 and resets each stored task. It then
		/// notifies progress listeners with null instead of a task, so listeners must accept a null
		/// task.
		/// </summary>
		public void ResetDaily()
		{
			GameContext.GetInstance().GetSelfPlayerData().SetResource(ECONOMY_RESOURCE_TYPE.DAILY_TASK_INTEGRAL, 0);
			foreach (DailyTaskInfo task in mDailyTaskList.Values)
			{
				task.Progress(0);
				task.IsRewardTaken(false);
			}
			mRewardPullList.Clear();
			if (mUpdateDailyTask != null)
			{
				mUpdateDailyTask(null);
			}
		}
		public DailyTaskInfo GetDailyTask(int taskId)
		{
			if (mDailyTaskList.ContainsKey(taskId))
			{
				return mDailyTaskList[taskId];
			}
			return null;
		}
		public int GetCompletedCount()
		{
			int count = 0;
			foreach (DailyTaskInfo task in mDailyTaskList.Values)
			{
				if (task.IsCompleted())
				{
					count++;
				}
			}
			return count;
		}
		public void AddRewardPull(int rewardIntegral)
		{
			mRewardPullList.Add(rewardIntegral);
			if (mUpdateDailyTaskReward != null)
			{
				mUpdateDailyTaskReward(rewardIntegral);
			}
		}
		public bool IsRewardPulled(int rewardIntegral)
		{
			return mRewardPullList.Contains(rewardIntegral);
		}
		public void AddProgressListener(UpDataDailyTaskProgress listener)
		{
			mUpdateDailyTask += listener;
		}
		public void RemoveProgressListener(UpDataDailyTaskProgress listener)
		{
			mUpdateDailyTask -= listener;
		}
		public void ClearProgressListener()
		{
			mUpdateDailyTask = null;
		}
		public void AddRewardListener(UpdateDailyTaskReward listener)
		{
			mUpdateDailyTaskReward += listener;
		}
		public void ClearRewardListener()
		{
			mUpdateDailyTaskReward = null;
		}
		/// <summary>
		/// Returns true when no tasks are stored yet, or when fewer are stored than there are
		/// unlocked configs. Otherwise it returns true only if some unlocked, stored task is not
		/// completed, or is completed but unclaimed. Unlocked configs with no stored task are
		/// skipped in the loop.
		/// </summary>
		public bool HasClaimableTask()
		{
			bool result = false;
			int taskCount = mDailyTaskList.Count;
			if (taskCount == 0)
			{
				return true;
			}
			List<GameConfig.QMDailyTaskConfig> configs = GetUnlockAllDailyTask(GameContext.GetInstance().GetSelfPlayerData().GetLevel());
			if (taskCount < configs.Count)
			{
				return true;
			}
			for (int i = 0; i < configs.Count; i++)
			{
				GameConfig.QMDailyTaskConfig config = configs[i];
				if (GameContext.GetInstance().GetSelfPlayerData().GetLevel() >= config.iOpenLevel && mDailyTaskList.ContainsKey(config.iTaskId))
				{
					DailyTaskInfo task = mDailyTaskList[config.iTaskId];
					if (!task.IsCompleted() || !task.IsRewardTaken())
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Collects the configs whose iOpenLevel is at or below level. A config whose
		/// iNeedOpenScreen equals 4443 is added only while FightMasterState.IsOutsideSchedule()
		/// returns true.
		/// </summary>
		private List<GameConfig.QMDailyTaskConfig> GetUnlockAllDailyTask(int level)
		{
			List<GameConfig.QMDailyTaskConfig> unlocked = new List<GameConfig.QMDailyTaskConfig>();
			List<GameConfig.QMDailyTaskConfig> allTasks = new List<GameConfig.QMDailyTaskConfig>();
			allTasks = QMConfigCenter.Instance.DaliyTaskConfigManager.GetAllDailyTask();
			foreach (GameConfig.QMDailyTaskConfig config in allTasks)
			{
				if (config.iOpenLevel <= level)
				{
					if (config.iNeedOpenScreen == 4443)
					{
						if (global::Activities.FightMasterState.IsOutsideSchedule())
						{
							unlocked.Add(config);
						}
					}
					else
					{
						unlocked.Add(config);
					}
				}
			}
			return unlocked;
		}
		public delegate void UpDataDailyTaskProgress(DailyTaskInfo dt);
		public delegate void UpdateDailyTaskReward(int rewardIntegral);
	}
}
