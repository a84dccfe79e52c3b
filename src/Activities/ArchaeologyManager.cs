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
		
		
		/// <summary>
		/// Returns null when no info or progress has arrived yet for this kind.
		/// </summary>
		public static ArchaeologyData GetArchData(QM_ARCHAEOLOGY_TYPE aa)
		{
			ArchaeologyData ab = null;
			if (ArchaeologyManager.mArchData.ContainsKey(aa))
			{
				ab = ArchaeologyManager.mArchData[aa];
			}
			return ab;
		}
		
		public static void SetArchInfo(QM_ARCHAEOLOGY_TYPE aa, SingleArchInfo ab)
		{
			ArchaeologyData ac = null;
			if (ArchaeologyManager.mArchData.ContainsKey(aa))
			{
				ac = ArchaeologyManager.mArchData[aa];
			}
			else
			{
				ac = new ArchaeologyData(aa);
				ArchaeologyManager.mArchData.Add(aa, ac);
			}
			// One list serves both reward sets: SetRewards copies its contents, so clearing it
			// before the daily pass leaves the weekly rewards intact.
			List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> ad = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
			// Weekly and daily reward lists come from the random reward box config, looked up by
			// the box ids sent for this event.
			List<QMPVPRandomReward> ae = QMConfigCenter.Instance.PVPRandomRewardManager.GetRewardBoxListByBoxId(ab.iWeekID);
			for (int af = 0; af < ae.Count; af++)
			{
				ECONOMY_RESOURCE_TYPE ag = ConfigTypeConverter.ConvertResourceType(ae[af].iItemType);
				int ah = ae[af].iItemID;
				int ai = ae[af].iItemCount;
				TupleClass<ECONOMY_RESOURCE_TYPE, int, int> aj = new TupleClass<ECONOMY_RESOURCE_TYPE, int, int>(ag, ah, ai);
				ad.Add(aj);
			}
			// Each call replaces, not appends to, the stored list for that reward set.
			ac.SetRewards(QM_ARCHAEOLOGY_HOT_TYPE.WEEKLY, ad);
			ae = QMConfigCenter.Instance.PVPRandomRewardManager.GetRewardBoxListByBoxId(ab.iDailyID);
			ad.Clear();
			for (int ak = 0; ak < ae.Count; ak++)
			{
				ECONOMY_RESOURCE_TYPE al = ConfigTypeConverter.ConvertResourceType(ae[ak].iItemType);
				int am = ae[ak].iItemID;
				int an = ae[ak].iItemCount;
				TupleClass<ECONOMY_RESOURCE_TYPE, int, int> ao = new TupleClass<ECONOMY_RESOURCE_TYPE, int, int>(al, am, an);
				ad.Add(ao);
			}
			ac.SetRewards(QM_ARCHAEOLOGY_HOT_TYPE.DAILY, ad);
		}
		
		public static void SetProgress(QM_ARCHAEOLOGY_TYPE aa, int ab)
		{
			ArchaeologyData ac = null;
			if (ArchaeologyManager.mArchData.ContainsKey(aa))
			{
				ac = ArchaeologyManager.mArchData[aa];
			}
			else
			{
				ac = new ArchaeologyData(aa);
				ArchaeologyManager.mArchData.Add(aa, ac);
			}
			ac.Progress = ab;
		}
		public static void Reset()
		{
			ArchaeologyManager.mArchData.Clear();
		}

		public static void SaveNoticeState()
		{
			// Key is the player-id text joined to the screen name, so each player on a device
			// keeps a separate last-viewed time.
			string aa = GameContext.q().v().d().ToString() + SCREEN_TYPE.ARCHAEOLOGY.ToString();
			// The last-viewed time must be saved before the refresh so the red dot is recalculated
			// against it.
			PlayerPrefs.SetInt(aa, GameUtility.GetServerTimestamp());
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.ARCHAEOLOGY);
		}
	}
}
