/*
 * Records one mystery layer by layer number, entry time and a settable progress value, and derives
 * its remaining time from the configured layer duration.
 */
using System;
using UnityEngine;
using Display;


namespace Traps
{
	public class MysteryLayerInfo
	{
		private int m_Id;

		private int m_Time;

		private int m_Score;

		public MysteryLayerInfo(int _Id, int _Time)
		{
			this.Layer = _Id;
			this.EnterTime = _Time;
		}

		public int Layer
		{
			get
			{
				return this.m_Id;
			}
			private set
			{
				this.m_Id = value;
			}
		}

		public int EnterTime
		{
			get
			{
				return this.m_Time;
			}
			private set
			{
				this.m_Time = value;
			}
		}

		public int Progress
		{
			get
			{
				return this.m_Score;
			}
		}

		public void SetProgress(int value)
		{
			this.m_Score = value;
		}

		/// <summary>
		/// Remaining time can be zero or negative: a limit of 300 and an age of 320 return -20, and
		/// the entry also removes itself from the tower's list.
		/// </summary>
		public int GetRemainingTime()
		{
			int iMysteryLayerTime = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig().iMysteryLayerTime;
			int num = GameUtility.GetServerTimestamp() - this.EnterTime;
			if (iMysteryLayerTime - num <= 0)
			{
				ConquestTower.Instance.RemoveMysteryLayer(this);
			}
			return iMysteryLayerTime - num;
		}
	}
}
