/*
 * Lazily created singleton that tracks buddy ids, sent buddy applications, friend combat records
 * and per-player records, plus two daily counters. Creating it reads a reset time from config and
 * registers a daily timer. The timer's callback clears the per-player records and both counters.
 * Buddies, applications and combat records survive until ResetState. Combat records drive a
 * red-point notice flag, which adding a record sets and taking the records clears.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using App.Smithy;
using GameConfig;
using Strings;
using UnityEngine;

namespace Battle2
{
	public class BuddyManager
	{
		private int hours;
		private int minutes;
		private int seconds;

		private static BuddyManager m_instance = null;

		public static BuddyManager Instance
		{
			get
			{
				if(m_instance == null)
				{
					m_instance = new BuddyManager();
				}
				return m_instance;
			}
		}

		/// <summary>
		/// Runs on the first Instance access, so the config must already be loaded by then.
		/// </summary>
		private BuddyManager ()
		{
			QMModuleResetTimeConfig QMModuleResetTimeConfig = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(QMTrigFuncType.QMTrigFuncType_CommonScene_FriendRefresh);
			QMScheduleConfig QMScheduleConfig = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(QMModuleResetTimeConfig.iIFunctionID);

			string strTime = CommonTools.GetStringFromByteArr(QMScheduleConfig.astTriggerTimeList[0].szTrigTime);

			// Parses fixed positions of an HH:MM:SS string, so "05:30:00" gives 5, 30 and 0. A
			// shorter string makes Substring throw.
			hours = int.Parse(strTime.Substring(0, 2));
			minutes = int.Parse(strTime.Substring(3, 2));
			seconds = int.Parse(strTime.Substring(6, 2));

			TimingController.Instance.RegisterDateTimerController(hours, minutes, seconds, EncodedStringCache.GetString1106(), OnPlayerBuddyInfoRefresh);
		}

		private List<int> mPlayerBuddyList = new List<int>();

		private List<BuddyFightRecord> mBuddlyFightRecordList = new List<BuddyFightRecord>();

		private Dictionary<int, PlayerRecord> mBuddlyRecordList = new Dictionary<int, PlayerRecord>();

		private List<int> mHaveSendApplyBuddyList = new List<int>();

		/// <summary>
		/// Clears every collection and both counters, unlike the timed refresh below.
		/// </summary>
		public void ResetState()
		{
			mPlayerBuddyList.Clear();
			mHaveSendApplyBuddyList.Clear();
			mBuddlyFightRecordList.Clear();
			mBuddlyRecordList.Clear();
			this.GetTimes = 0;
			SendTimes = 0;
		}

		private void OnPlayerBuddyInfoRefresh()
		{
			mBuddlyRecordList.Clear();
 			this.GetTimes = 0;
			SendTimes = 0;
		}

		private int mBuddyElf;

		public int GetTimes
		{
			get { return mBuddyElf; }
			set { mBuddyElf = value; }
		}

		private int mBuddyShareElf;

		public int SendTimes
		{
			get { return mBuddyShareElf; }
			set { mBuddyShareElf = value; }
		}

		/// <summary>
		/// Duplicates are ignored, so the list holds each id once.
		/// </summary>
		public void AddBuddy(int iPlayerId)
		{
			if(!mPlayerBuddyList.Contains(iPlayerId))
			{
				mPlayerBuddyList.Add(iPlayerId);
			}
		}

		public void RemoveBuddy(int playerId)
		{
			mPlayerBuddyList.Remove(playerId);
		}

		public List<int> GetBuddies()
		{
			List<int> playerBuddyList = new List<int>();
			playerBuddyList.AddRange(mPlayerBuddyList);
			return playerBuddyList;
		}

		public int BuddyCount()
		{
			return mPlayerBuddyList.Count;
		}

		/// <summary>
		/// Enables an existing record, or adds a new one that is enabled with Count 0.
		/// </summary>
		public void SetRecordFlag(int iPlayerId)
		{
			if(mBuddlyRecordList.ContainsKey(iPlayerId))
			{
				mBuddlyRecordList[iPlayerId].Enabled(true);
			}
			else
			{
				mBuddlyRecordList.Add(iPlayerId, new PlayerRecord(iPlayerId, true));
			}
		}

		/// <summary>
		/// Updates only Count on an existing record and leaves its flag alone; a new record starts
		/// disabled.
		/// </summary>
		public void SetRecordValue(int iPlayerId, int logOutTime)
		{
			if(mBuddlyRecordList.ContainsKey(iPlayerId))
			{
				mBuddlyRecordList[iPlayerId].Count = logOutTime;
			}
			else
			{
				mBuddlyRecordList.Add(iPlayerId, new PlayerRecord(iPlayerId, logOutTime));
			}
		}

		/// <summary>
		/// Returns null for a player with no record.
		/// </summary>
		public PlayerRecord GetRecord(int iPlayerId)
		{
			if(mBuddlyRecordList.ContainsKey(iPlayerId))
			{
				return mBuddlyRecordList[iPlayerId];
			}
			return null;
		}

		public bool IsBuddy(int playerId)
		{
			return mPlayerBuddyList.Contains(playerId);
		}

		public void AddApplySent(int playerId)
		{
			if(!mHaveSendApplyBuddyList.Contains(playerId))
			{
				mHaveSendApplyBuddyList.Add(playerId);
			}
		}

		public bool HasSentApply(int playerId)
		{
			return mHaveSendApplyBuddyList.Contains(playerId);
		}

		public void ClearSentApplies()
		{
			mHaveSendApplyBuddyList.Clear();
		}

		public void ClearFightRecords()
		{
			mBuddlyFightRecordList.Clear();
		}

		public void AddFightRecord(FRIEND_COMBAT_RECORD stRecordData)
		{
			// A null record, or one with a role id of 0 or less, is dropped without touching the
			// notice flag.
			if(stRecordData != null && stRecordData.iRoleId > 0)
			{
				BuddyFightRecord record = new BuddyFightRecord(stRecordData);
				mBuddlyFightRecordList.Add(record);
				m_bIfHaveRed = true;
				RedPointManager.RefreshNotice(RedPointManager.NoticeType.BUDDY_FIGHT_RECORD);
			}
		}

		/// <summary>
		/// Clears the flag but not the list. The same records come back on the next call until
		/// ClearFightRecords or ResetState runs. The caller gets the stored list itself, not a
		/// copy.
		/// </summary>
		public List<BuddyFightRecord> TakeFightRecords()
		{
			m_bIfHaveRed = false;
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.BUDDY_FIGHT_RECORD);
			return mBuddlyFightRecordList;
		}

		private bool m_bIfHaveRed;

		public bool HasNewRecord
		{
			get { return m_bIfHaveRed; }
		}
	}
}
