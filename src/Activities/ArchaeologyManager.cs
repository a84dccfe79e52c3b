/*
 * Keeps a static cache of archaeology event data, one entry per event kind. SetArchInfo and
 * SetProgress create an entry on first use for a kind, then fill its weekly and daily reward lists
 * or its progress. GetArchData reads an entry back, and Reset empties the cache. SaveNoticeState
 * stores the server time under a per-player key and refreshes the red-point notice.
 */
namespace Activities
{
	using System;
	using System.Collections.Generic;
	using App.Smithy;
	using Battle2;
	using Display;
	using GameConfig;
	using GameProtocol;
	using UnityEngine;
	
	public class ArchaeologyManager
	{
		/// <summary>
		/// Static cache shared by all screens, one entry per event kind; entries are created on
		/// first write and removed only by Reset.
		/// </summary>
		private static Dictionary<QM_ARCHAEOLOGY_TYPE, ArchaeologyData> mArchData = new Dictionary<QM_ARCHAEOLOGY_TYPE, ArchaeologyData>();
		
		
		public static ArchaeologyData GetArchData(QM_ARCHAEOLOGY_TYPE type)
		{
			// Stays null when the kind has never been set or after Reset, so callers must check
			// the result.
			ArchaeologyData data = null;
			if (ArchaeologyManager.mArchData.ContainsKey(type))
			{
				data = ArchaeologyManager.mArchData[type];
			}
			return data;
		}
		
		public static void SetArchInfo(QM_ARCHAEOLOGY_TYPE type, SingleArchInfo info)
		{
			ArchaeologyData data = null;
			if (ArchaeologyManager.mArchData.ContainsKey(type))
			{
				data = ArchaeologyManager.mArchData[type];
			}
			else
			{
				data = new ArchaeologyData(type);
				ArchaeologyManager.mArchData.Add(type, data);
			}
			// Each reward box row becomes a (resource type, item id, count) tuple. The weekly set
			// is read from the box whose id is iWeekID.
			List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> rewards = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
			List<QMPVPRandomReward> rewardBoxes = QMConfigCenter.Instance.PVPRandomRewardManager.GetRewardBoxListByBoxId(info.iWeekID);
			for (int i = 0; i < rewardBoxes.Count; i++)
			{
				ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(rewardBoxes[i].iItemType);
				int itemId = rewardBoxes[i].iItemID;
				int itemCount = rewardBoxes[i].iItemCount;
				TupleClass<ECONOMY_RESOURCE_TYPE, int, int> reward = new TupleClass<ECONOMY_RESOURCE_TYPE, int, int>(itemType, itemId, itemCount);
				rewards.Add(reward);
			}
			data.SetRewards(QM_ARCHAEOLOGY_HOT_TYPE.WEEKLY, rewards);
			// The daily set is built the same way from the box whose id is iDailyID.
			rewardBoxes = QMConfigCenter.Instance.PVPRandomRewardManager.GetRewardBoxListByBoxId(info.iDailyID);
			rewards.Clear();
			for (int i = 0; i < rewardBoxes.Count; i++)
			{
				ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(rewardBoxes[i].iItemType);
				int itemId = rewardBoxes[i].iItemID;
				int itemCount = rewardBoxes[i].iItemCount;
				TupleClass<ECONOMY_RESOURCE_TYPE, int, int> reward = new TupleClass<ECONOMY_RESOURCE_TYPE, int, int>(itemType, itemId, itemCount);
				rewards.Add(reward);
			}
			data.SetRewards(QM_ARCHAEOLOGY_HOT_TYPE.DAILY, rewards);
		}
		
		public static void SetProgress(QM_ARCHAEOLOGY_TYPE type, int progress)
		{
			ArchaeologyData data = null;
			if (ArchaeologyManager.mArchData.ContainsKey(type))
			{
				data = ArchaeologyManager.mArchData[type];
			}
			else
			{
				data = new ArchaeologyData(type);
				ArchaeologyManager.mArchData.Add(type, data);
			}
			// Overwrites any earlier value for the kind without a range check.
			data.Progress = progress;
		}
		public static void Reset()
		{
			// Drops every kind, so GetArchData returns null until a setter runs again.
			ArchaeologyManager.mArchData.Clear();
		}

		public static void SaveNoticeState()
		{
			// The key is the player id text followed by the screen name, so each player on the
			// device keeps a separate timestamp.
			string key = GameContext.GetInstance().GetSelfPlayerData().GetPlayerId().ToString() + SCREEN_TYPE.ARCHAEOLOGY.ToString();
			PlayerPrefs.SetInt(key, GameUtility.GetServerTimestamp());
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.ARCHAEOLOGY);
		}
	}
}
