/*
 * Builds per-attribute totals for the talents owned at one talent index and tracks how many stars
 * remain to spend on the next upgrade. The constructor fills both attribute dictionaries and then
 * the star count. The index setter rebuilds only the attributes, so AvailableStars keeps its old
 * value until RefreshStars runs.
 */
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using Battle2;
using App.Smithy;


namespace Traps
{
	public class TeamTalentData
	{
		private int mTalentIndex;

		private Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> m_percent_attribute_list = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, float>();

		private Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> m_int_attribute_list = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();

		private int mAvailableStars;

		public TeamTalentData(int _Index)
		{
			this.mTalentIndex = _Index;
			this.InitAttribute();
			this.RefreshStars();
		}

		/// <summary>
		/// Sums every owned talent's contributions per attribute type: two configs giving 0.05 and
		/// 0.1 to one attribute leave 0.15 there. Both dictionaries are cleared first, so a rebuild
		/// does not add on top of old totals.
		/// </summary>
		private void InitAttribute()
		{
			this.m_percent_attribute_list.Clear();
			this.m_int_attribute_list.Clear();
			List<TeamTalentConfig> havedTalentListByTalentIndex = QMConfigCenter.Instance.TeamTalentConfigManager.GetHavedTalentListByTalentIndex(this.mTalentIndex);
			for (int i = 0; i < havedTalentListByTalentIndex.Count; i++)
			{
				TeamTalentConfig teamTalentConfig = havedTalentListByTalentIndex[i];
				Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> initPercentAttributeList = teamTalentConfig.GetInitPercentAttributeList();
				foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> percentPair in initPercentAttributeList)
				{
					if (this.m_percent_attribute_list.ContainsKey(percentPair.Key))
					{
						this.m_percent_attribute_list[percentPair.Key] += percentPair.Value;
					}
					else
					{
						this.m_percent_attribute_list.Add(percentPair.Key, percentPair.Value);
					}
				}
				Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> initIntAttributeList = teamTalentConfig.GetInitIntAttributeList();
				foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> intPair in initIntAttributeList)
				{
					if (this.m_int_attribute_list.ContainsKey(intPair.Key))
					{
						this.m_int_attribute_list[intPair.Key] += intPair.Value;
					}
					else
					{
						this.m_int_attribute_list.Add(intPair.Key, intPair.Value);
					}
				}
			}
		}

		public int TalentIndex
		{
			get
			{
				return this.mTalentIndex;
			}
			set
			{
				this.mTalentIndex = value;
				this.InitAttribute();
			}
		}

		/// <summary>
		/// Returns the stored dictionary itself, so caller edits change the totals until the next
		/// rebuild clears them.
		/// </summary>
		public Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> PercentAttributes()
		{
			return this.m_percent_attribute_list;
		}

		public Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> IntAttributes()
		{
			return this.m_int_attribute_list;
		}

		public int AvailableStars
		{
			get
			{
				return this.mAvailableStars;
			}
			private set
			{
				this.mAvailableStars = value;
			}
		}

		/// <summary>
		/// Available stars are total PVE stars minus those consumed by the current talent, with
		/// zero consumed when no current talent exists. For example, 120 earned and 80 consumed
		/// leave 40. The talent red-point notice is refreshed afterwards.
		/// </summary>
		public void RefreshStars()
		{
			int g = GameContext.GetInstance().GetSelfPlayerData().GetPveInfo().GetTotalStarCount();
			TeamTalentConfig currentTalentByIndex = QMConfigCenter.Instance.TeamTalentConfigManager.GetCurrentTalentByIndex(this.TalentIndex);
			int num = 0;
			if (currentTalentByIndex != null)
			{
				num = currentTalentByIndex.ConsumeTotalStarCount;
			}
			this.AvailableStars = g - num;
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.TALENT);
		}

		/// <summary>
		/// Needs a next talent and enough stars for that talent's own cost: with 40 available, a
		/// cost of 35 allows the upgrade.
		/// </summary>
		public bool CanUpgrade
		{
			get
			{
				bool result = false;
				TeamTalentConfig nextTalentByIndex = QMConfigCenter.Instance.TeamTalentConfigManager.GetNextTalentByIndex(this.TalentIndex);
				if (nextTalentByIndex != null && this.AvailableStars >= nextTalentByIndex.ConsumeStarCount)
				{
					result = true;
				}
				return result;
			}
		}
	}
}
