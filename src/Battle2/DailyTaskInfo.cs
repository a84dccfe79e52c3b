/*
 * Holds one daily task's id, progress and reward-claimed flag, and works out the completed flag
 * from progress against the task's config each time progress is set.
 */
namespace Battle2
{
	using System;
	using UnityEngine;
	public class DailyTaskInfo
	{
		private GameConfig.QMDailyTaskConfig mConfig;
		private int mProgress;
		private int mTaskId;
		private bool mIsCompleted;
		private bool mIsRewardTaken;
		/// <summary>
		/// The config lookup has to come before Progress is set, because Progress reads mConfig to
		/// decide whether the task is complete.
		/// </summary>
		public DailyTaskInfo(int intDailyTaskId, int intProgress, bool blStatus)
		{
			this.TaskId(intDailyTaskId);
			mConfig = QMConfigCenter.Instance.DaliyTaskConfigManager.GetDailyTaskConfig(this.TaskId());
			this.Progress(intProgress);
			this.IsRewardTaken(blStatus);
		}
		public int TaskId()
		{
			return this.mTaskId;
		}
		private void TaskId(int value)
		{
			this.mTaskId = value;
		}
		public int Progress()
		{
			return mProgress;
		}
		public void Progress(int progress)
		{
			mProgress = progress;
			if (mConfig != null)
			{
				// Completion needs progress of at least iTaskProgress: with a target of 5,
				// progress 5 completes and 4 does not. A task with no config never counts as
				// completed.
				if (mProgress >= mConfig.iTaskProgress)
				{
					this.IsCompleted(true);
				}
				else
				{
					this.IsCompleted(false);
				}
			}
			else
			{
				this.IsCompleted(false);
			}
		}
		public bool IsCompleted()
		{
			return this.mIsCompleted;
		}
		private void IsCompleted(bool value)
		{
			this.mIsCompleted = value;
		}
		public bool IsRewardTaken()
		{
			return this.mIsRewardTaken;
		}
		public void IsRewardTaken(bool value)
		{
			this.mIsRewardTaken = value;
		}
	}
}
