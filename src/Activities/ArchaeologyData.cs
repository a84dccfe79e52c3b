/*
 * Holds one archaeology event kind's draw progress and its reward lists, kept per reward set.
 * SetRewards stores its own copy of the list it is given, and GetRewards hands back a new list
 * each time, so callers can change either list without touching what is stored. Draw cost and the
 * VIP requirement are looked up in the config center using the kind given to the constructor.
 */
namespace Activities
{
	using System;
	using System.Collections.Generic;
	using App.Smithy;
	using GameConfig;
	using GameProtocol;
	using UnityEngine;
	
	public class ArchaeologyData
	{
		protected QM_ARCHAEOLOGY_TYPE archType;
		
		private int progress;
		
		/// <summary>
		/// Each stored list belongs to this object; SetRewards refills it in place rather than
		/// swapping in the caller's list.
		/// </summary>
		protected Dictionary<QM_ARCHAEOLOGY_HOT_TYPE, List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>> rewardsByHotType = new Dictionary<QM_ARCHAEOLOGY_HOT_TYPE, List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>>();
		
		
		
		public ArchaeologyData(QM_ARCHAEOLOGY_TYPE archType)
		{
			this.archType = archType;
		}
		
		/// <summary>
		/// The result is always a new list, and it is empty when no rewards were set for hotType,
		/// so adding to or clearing it leaves the stored rewards unchanged.
		/// </summary>
		public List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> GetRewards(QM_ARCHAEOLOGY_HOT_TYPE hotType)
		{
			List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> rewards = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
			if (this.rewardsByHotType.ContainsKey(hotType))
			{
				rewards.AddRange(this.rewardsByHotType[hotType]);
			}
			return rewards;
		}
		
		public void SetRewards(QM_ARCHAEOLOGY_HOT_TYPE hotType, List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> rewards)
		{
			if (this.rewardsByHotType.ContainsKey(hotType))
			{
				this.rewardsByHotType[hotType].Clear();
				this.rewardsByHotType[hotType].AddRange(rewards);
			}
			else
			{
				List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> storedRewards = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
				storedRewards.AddRange(rewards);
				this.rewardsByHotType.Add(hotType, storedRewards);
			}
		}

		public int Progress
		{
			get
			{
				return this.progress;
			}
			set
			{
				this.progress = value;
			}
		}
		
		/// <summary>
		/// Guaranteed reward every ten draws: progress 3 gives 7 left, progress 10 gives 10,
		/// progress 27 gives 3. Progress 0 also gives 10.
		/// </summary>
		public int GetRemainingSpins()
		{
			if (this.Progress < 10)
			{
				return 10 - this.Progress;
			}
			// Progress 27 gives (27 - 10) % 10 = 7, then 10 - 7 = 3; an exact multiple of ten such
			// as 20 gives 0, so a full 10 remain.
			int cycleProgress = (this.Progress - 10) % 10;
			return 10 - cycleProgress;
		}
		
		/// <summary>
		/// Only a count of exactly 1 uses the single-draw cost; any other count uses the ten-draw
		/// cost.
		/// </summary>
		public int GetOperateCost(int count)
		{
			// The basic config is keyed by the event kind cast to int.
			QMArchaeologyBasicConfig config = QMConfigCenter.Instance.ArchBasicConfigMgr.GetConfig((int)this.archType);
			return (count != 1) ? config.iOperateTenCost : config.iOperateOnceCost;
		}
		
		/// <summary>
		/// Kinds other than NORMAL and ADVANCED fall back to the generic Archaeology module's VIP
		/// requirement.
		/// </summary>
		public int GetRequiredVip()
		{
			QMModuleType moduleType = QMModuleType.Archaeology;
			QM_ARCHAEOLOGY_TYPE archKind = this.archType;
			if (archKind != QM_ARCHAEOLOGY_TYPE.NORMAL)
			{
				if (archKind == QM_ARCHAEOLOGY_TYPE.ADVANCED)
				{
					moduleType = QMModuleType.ArchaeologyAdvanced;
				}
			}
			else
			{
				moduleType = QMModuleType.ArchaeologyNormal;
			}
			QMModuleOpenConfig unlockConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(moduleType);
			return unlockConfig.iIModuleOpenVip;
		}
	}
}
