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
		
		protected Dictionary<QM_ARCHAEOLOGY_HOT_TYPE, List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>> rewardsByHotType = new Dictionary<QM_ARCHAEOLOGY_HOT_TYPE, List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>>();
		
		
		
		public ArchaeologyData(QM_ARCHAEOLOGY_TYPE aa)
		{
			this.archType = aa;
		}
		
		public List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> GetRewards(QM_ARCHAEOLOGY_HOT_TYPE aa)
		{
			List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> ab = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
			if (this.rewardsByHotType.ContainsKey(aa))
			{
				ab.AddRange(this.rewardsByHotType[aa]);
			}
			return ab;
		}
		
		public void SetRewards(QM_ARCHAEOLOGY_HOT_TYPE aa, List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> ab)
		{
			if (this.rewardsByHotType.ContainsKey(aa))
			{
				this.rewardsByHotType[aa].Clear();
				this.rewardsByHotType[aa].AddRange(ab);
			}
			else
			{
				List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> ac = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
				ac.AddRange(ab);
				this.rewardsByHotType.Add(aa, ac);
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
			int aa = (this.Progress - 10) % 10;
			return 10 - aa;
		}
		
		/// <summary>
		/// Only a count of exactly 1 uses the single-draw cost; any other count uses the ten-draw
		/// cost.
		/// </summary>
		public int GetOperateCost(int aa)
		{
			QMArchaeologyBasicConfig ab = QMConfigCenter.Instance.ArchBasicConfigMgr.GetConfig((int)this.archType);
			int ac = (aa != 1) ? ab.iOperateTenCost : ab.iOperateOnceCost;
			return ac;
		}
		
		/// <summary>
		/// Kinds other than NORMAL and ADVANCED fall back to the generic Archaeology module's VIP
		/// requirement.
		/// </summary>
		public int GetRequiredVip()
		{
			QMModuleType aa = QMModuleType.Archaeology;
			QM_ARCHAEOLOGY_TYPE qM_ARCHAEOLOGY_TYPE = this.archType;
			if (qM_ARCHAEOLOGY_TYPE != QM_ARCHAEOLOGY_TYPE.NORMAL)
			{
				if (qM_ARCHAEOLOGY_TYPE == QM_ARCHAEOLOGY_TYPE.ADVANCED)
				{
					aa = QMModuleType.ArchaeologyAdvanced;
				}
			}
			else
			{
				aa = QMModuleType.ArchaeologyNormal;
			}
			QMModuleOpenConfig ab = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(aa);
			return ab.iIModuleOpenVip;
		}
	}
}
