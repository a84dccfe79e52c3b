/*
 * Holds the tower mode's state as a lazily created singleton: current, cleared and highest layers,
 * open and finished flags, a reward id list, and timed mystery layers keyed by layer number.
 * Mop-up progress is worked out on demand from MopUpStartTime, the server timestamp and the
 * configured per-layer time. A MopUpStartTime of zero means no mop-up is running. Mystery layers
 * expire lazily, because each read path first drops entries older than the configured limit.
 */
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using Display;


namespace Traps
{
	public class ConquestTower
	{
		private static ConquestTower mInstance = null;

		private int mCurrentLayer = 1;

		private List<int> mRewardList = new List<int>();

		private int mClearedLayers;

		private int mMopUpCount;

		private int mLastMopUpTime;

		private int mMopUpStartTime;

		private int mHighestLayer;

		private bool mIsOpen;

		private bool mIsFinished;

		private Dictionary<int, MysteryLayerInfo> mMysteryLayerList = new Dictionary<int, MysteryLayerInfo>();

		public ConquestTower()
		{
		}

		/// <summary>
		/// Creates the instance on first access. After ResetInstance, the next access builds a
		/// fresh one with CurrentLayer back at 1 and empty collections.
		/// </summary>
		public static ConquestTower Instance
		{
			get
			{
				if (ConquestTower.mInstance == null)
				{
					ConquestTower.mInstance = new ConquestTower();
				}
				return ConquestTower.mInstance;
			}
		}

		public int CurrentLayer
		{
			get
			{
				return this.mCurrentLayer;
			}
			set
			{
				this.mCurrentLayer = value;
			}
		}

		public int ClearedLayers
		{
			get
			{
				return this.mClearedLayers;
			}
			set
			{
				this.mClearedLayers = value;
			}
		}

		public int MopUpCount
		{
			get
			{
				return this.mMopUpCount;
			}
			set
			{
				this.mMopUpCount = value;
			}
		}

		public int LastMopUpTime
		{
			get
			{
				return this.mLastMopUpTime;
			}
			set
			{
				this.mLastMopUpTime = value;
			}
		}

		public int MopUpStartTime
		{
			get
			{
				return this.mMopUpStartTime;
			}
			set
			{
				this.mMopUpStartTime = value;
			}
		}

		public int HighestLayer
		{
			get
			{
				return this.mHighestLayer;
			}
			set
			{
				this.mHighestLayer = value;
			}
		}

		/// <summary>
		/// Total mop-up time is one iMopUpTime per remaining layer. With HighestLayer 10,
		/// CurrentLayer 4 and iMopUpTime 30, the total is 180. If the mop-up started 60 seconds
		/// ago, restTime becomes 120 and the method returns true, because 60 is a multiple of 30.
		/// Once restTime goes negative, MopUpStartTime is zeroed, so later calls return false.
		/// </summary>
		public bool TryMopUpTick(ref int restTime)
		{
			QMConquestTowerConfig conquestTowerConfig = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();
			int num = (this.HighestLayer - this.CurrentLayer) * conquestTowerConfig.iMopUpTime;
			restTime = num - (GameUtility.GetServerTimestamp() - this.MopUpStartTime);
			if (restTime < 0)
			{
				this.MopUpStartTime = 0;
			}
			// True only when a whole multiple of iMopUpTime has elapsed, and never in the start
			// second itself.
			return this.MopUpStartTime != 0 && GameUtility.GetServerTimestamp() - this.MopUpStartTime != 0 && (GameUtility.GetServerTimestamp() - this.MopUpStartTime) % conquestTowerConfig.iMopUpTime == 0;
		}

		public int GetEstimatedLayer()
		{
			if (this.MopUpStartTime == 0)
			{
				return this.CurrentLayer;
			}
			QMConquestTowerConfig conquestTowerConfig = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();
			// Integer division counts only finished layers: 95 seconds at 30 per layer gives 3, so
			// CurrentLayer 4 yields 7.
			int num = (GameUtility.GetServerTimestamp() - this.MopUpStartTime) / conquestTowerConfig.iMopUpTime;
			return this.CurrentLayer + num;
		}

		/// <summary>
		/// A layer that is already present is replaced rather than duplicated, and an error is
		/// logged.
		/// </summary>
		public void AddMysteryLayer(MysteryLayerInfo info)
		{
			if (!this.mMysteryLayerList.ContainsKey(info.Layer))
			{
				this.mMysteryLayerList.Add(info.Layer, info);
			}
			else
			{
				UnityMiddleWare.LogError(string.Empty);
				this.mMysteryLayerList[info.Layer] = info;
			}
		}

		public void RemoveMysteryLayer(MysteryLayerInfo info)
		{
			if (this.mMysteryLayerList.ContainsKey(info.Layer))
			{
				this.mMysteryLayerList.Remove(info.Layer);
			}
		}

		public void RemoveMysteryLayerAt(int layer)
		{
			if (this.mMysteryLayerList.ContainsKey(layer))
			{
				this.mMysteryLayerList.Remove(layer);
			}
		}

		public MysteryLayerInfo GetMysteryLayer(int layer)
		{
			this.CheckInfoIsTimeOut();
			if (this.mMysteryLayerList.ContainsKey(layer))
			{
				return this.mMysteryLayerList[layer];
			}
			return null;
		}

		public List<MysteryLayerInfo> GetMysteryLayers()
		{
			this.CheckInfoIsTimeOut();
			List<MysteryLayerInfo> list = new List<MysteryLayerInfo>();
			// Callers get a new list, so adding or removing items in it leaves the stored layers
			// unchanged.
			list.AddRange(this.mMysteryLayerList.Values);
			return list;
		}

		public bool HasMysteryLayers()
		{
			this.CheckInfoIsTimeOut();
			if (this.mMysteryLayerList.Count == 0)
			{
				return false;
			}
			return true;
		}

		private void CheckInfoIsTimeOut()
		{
			// Values are copied into a separate list first, because removing from the dictionary
			// while enumerating its Values collection would throw.
			List<MysteryLayerInfo> list = new List<MysteryLayerInfo>();
			QMConquestTowerConfig conquestTowerConfig = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();
			list.AddRange(this.mMysteryLayerList.Values);
			for (int i = 0; i < list.Count; i++)
			{
				// An entry expires once its age reaches iMysteryLayerTime, so an age exactly equal
				// to the limit is also removed.
				if (GameUtility.GetServerTimestamp() - list[i].EnterTime >= conquestTowerConfig.iMysteryLayerTime)
				{
					this.mMysteryLayerList.Remove(list[i].Layer);
				}
			}
		}

		public bool IsOpen
		{
			get
			{
				return this.mIsOpen;
			}
			set
			{
				this.mIsOpen = value;
			}
		}

		public bool IsFinished
		{
			get
			{
				return this.mIsFinished;
			}
			set
			{
				this.mIsFinished = value;
			}
		}

		public void ResetInstance()
		{
			ConquestTower.mInstance = null;
		}

		/// <summary>
		/// Exposes the stored list itself. SetRewardList refills this same instance, so a reference
		/// taken here sees later updates.
		/// </summary>
		public List<int> RewardList
		{
			get
			{
				return this.mRewardList;
			}
		}

		public void SetRewardList(List<int> rewardList)
		{
			this.mRewardList.Clear();
			this.mRewardList.AddRange(rewardList);
		}
	}
}
