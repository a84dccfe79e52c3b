/*
 * Groups four reward id lists. The first three are held by reference to the caller's lists, while
 * the weekly sign-in list is copied into its own instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Display;


namespace Traps
{
	public class RewardSet
	{
		private List<int> m_levelRewardList = new List<int>();

		private List<int> m_startRewardList = new List<int>();

		private List<int> mVipRewardList = new List<int>();

		private List<int> mWeekSignInRewardList = new List<int>();

		public RewardSet()
		{
		}

		public RewardSet(List<int> levelReward, List<int> startTimesReward, List<int> vipRewardList)
		{
			this.m_levelRewardList = levelReward;
			this.m_startRewardList = startTimesReward;
			this.mVipRewardList = vipRewardList;
		}

		/// <summary>
		/// Chains to the three-list constructor, then copies weekSignReward's items, so later
		/// changes to that argument do not reach this set.
		/// </summary>
		public RewardSet(List<int> levelReward, List<int> startTimesReward, List<int> vipRewardList, List<int> weekSignReward) : this(levelReward, startTimesReward, vipRewardList)
		{
			this.mWeekSignInRewardList.Clear();
			this.mWeekSignInRewardList.AddRange(weekSignReward);
		}

		public void SetRewardLists(List<int> levelReward, List<int> startTimesReward, List<int> vipRewardList)
		{
			this.m_levelRewardList = levelReward;
			this.m_startRewardList = startTimesReward;
			this.mVipRewardList = vipRewardList;
		}

		/// <summary>
		/// Returns false as soon as the current year, month or day field is greater than the stored
		/// one, checked in that order. With equal year and month, day 5 now against day 3 stored
		/// gives false. Any case where no field is greater returns true.
		/// </summary>
		private bool IsNotPassOneDay(int lastTime)
		{
			DateTime dateTime = GameUtility.ParseTicksToDateTime(GameUtility.GetServerTimestamp().ToString());
			DateTime t = GameUtility.ParseTicksToDateTime(lastTime.ToString());
			if (dateTime.Year > t.Year)
			{
				return false;
			}
			if (dateTime.Month > t.Month)
			{
				return false;
			}
			if (dateTime.Day > t.Day)
			{
				return false;
			}
			return true;
		}

		public List<int> LevelRewardList
		{
			get
			{
				return this.m_levelRewardList;
			}
		}

		public List<int> StartRewardList
		{
			get
			{
				return this.m_startRewardList;
			}
		}

		public List<int> VipRewardList
		{
			get
			{
				return this.mVipRewardList;
			}
		}

		public List<int> WeekSignInRewardList
		{
			get
			{
				return this.mWeekSignInRewardList;
			}
		}
	}
}
