/*
 * Keeps a row of RewardItem components in step with grouped star-reward entries built from player
 * progress. BindRewardItems must run before RefreshBigLevelReward, because it stores the item
 * array and the group table that the refresh reads to re-initialise one item. The refresh and the
 * static HasPendingBigLevelReward build the same view of progress. They keep chapters whose config
 * type is 1702, and each star reward with a non-zero box takes its state from the chapter info,
 * with Center counted as pending.
 */
using System.Collections.Generic;
using Battle2;
using GameConfig;
using UnityEngine;
using Strings;

namespace App.Smithy
{
	public class RewardBarLayout
	{
		/// <summary>
		/// Rebuilt on every refresh; entry i lines up with chapter info i and with item i.
		/// </summary>
		private List<QMBigLevelConfig> m_Allbiglevel_config = new List<QMBigLevelConfig>();

		/// <summary>
		/// Row i of levelreward holds a start offset into data and an entry count; herolist,
		/// levelreward and list are indexed together, so each needs at least herolist.Count rows.
		/// </summary>
		public void BindRewardItems(List<GameObject> herolist, List<RewardBoxEntry> data, int[,] levelreward, List<QMBigLevelConfig> list){
			rewardItemList = new RewardItem[herolist.Count];
			levelRewaredIndex = levelreward;
			for(int i = 0; i < herolist.Count; i++){
				herolist[i].gameObject.name = EncodedStringCache.GetString148() + i.ToString();
				rewardItemList[i] = herolist[i].GetComponent<RewardItem>();
				if(rewardItemList[i] == null)
					rewardItemList[i] = herolist[i].AddComponent<RewardItem>();
				
				// The loop stops at the first entry whose state is not Right, so states Right,
				// Center, Right give 1, while an all-Right group leaves 0.
				int index = 0;
				for(int x = 0; x < levelreward[i,1]; x++){
					if(x < levelreward[i,1] - 1
						&& data[levelreward[i,0] + x].State == Alignment.Right
						&& data[levelreward[i,0] + x + 1].State != Alignment.Right){
						index = x + 1;
						break;
					}else if(data[levelreward[i,0] + x].State != Alignment.Right){
						index = x;
						break;
					}
				}
				// Whenever the first three entries are Right, the third entry is shown, and a
				// two-entry group with both entries Right shows its second, so the chosen index
				// never exceeds 2.
				if(levelreward[i,1] > 2){
					if(data[levelreward[i,0]].State == Alignment.Right
						&& data[levelreward[i,0] + 1].State == Alignment.Right
						&& data[levelreward[i,0] + 2].State == Alignment.Right){
						index = 2;
					}
				}else if(levelreward[i,1] > 1){
					if(data[levelreward[i,0]].State == Alignment.Right
						&& data[levelreward[i,0] + 1].State == Alignment.Right){
						index = 1;
					}
				}
				// Passes the chosen entry, its chapter config, the full entry list and group
				// table, the group number, the entry's absolute index in data and its position
				// within the group.
				rewardItemList[i].Init(data[levelreward[i,0] + index], list[i], data, levelRewaredIndex, i , levelRewaredIndex[i,0] + index, index);
			}
		}
		
		/// <summary>
		/// nextIndex is an absolute index into the rebuilt entry list and last is the position
		/// within group location, in the same order Init receives them.
		/// </summary>
		public void RefreshBigLevelReward(int location, int nextIndex, int last){
			List<RewardBoxEntry> m_Allbiglevel_itemData = new List<RewardBoxEntry>();
			
			m_Allbiglevel_config.Clear();
			List<LevelProgress.BigLevelInfo> m_Allbiglevel_Info = GameContext.Instance().GetPlayerData().GetLevelProgress().GetAllBigLevelInfos();
			for(int i = 0; i < m_Allbiglevel_Info.Count;i++)
			{
				m_Allbiglevel_config.Add(QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID((int)m_Allbiglevel_Info[i].BigLevelID));
			}
			// Non-1702 chapters are removed from both lists at the same position, and i steps back
			// so the element shifted into slot i is checked too.
			for(int i = 0; i < m_Allbiglevel_config.Count; i++)
			{
				if(m_Allbiglevel_config[i].iIType != 1702)
				{
					m_Allbiglevel_config.RemoveAt(i);
					m_Allbiglevel_Info.RemoveAt(i);
					i--;
				}
			}
			
			for(int i = 0; i < m_Allbiglevel_config.Count; i++)
			{
				int m_freeReward = 0;
				if((m_Allbiglevel_Info[i] != null)&&(m_Allbiglevel_config[i].iIType == 1702))
				{
					for(int j = 0; j < m_Allbiglevel_config[i].astStarRewardList.Length; j++)
					{
						if(m_Allbiglevel_config[i].astStarRewardList[j].iRewardBoxId != 0)
						{
							m_freeReward++;
							// Level holds the star count, and Items copies the box config's first
							// iRewardBoxItemCount items.
							RewardBoxEntry m_data = new RewardBoxEntry();
							
							m_data.Category = RewardCategory.STAR_REWARD;
							
							m_data.BoxId = m_Allbiglevel_config[i].astStarRewardList[j].iRewardBoxId;
							
							m_data.Level = m_Allbiglevel_config[i].astStarRewardList[j].iStarCount;
							
							if(m_Allbiglevel_Info[i] != null)
							{
								m_data.State = m_Allbiglevel_Info[i].GetRewardTypeByRewardIndex(j);
							}
							else
							{
								m_data.State = Alignment.Right;
							}
							QMRewardBoxConfig box_config = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(m_data.BoxId);
							for(int x = 0; x < box_config.iRewardBoxItemCount; x ++)
							{
								m_data.Items.Add(box_config.astRewardBoxItemList[x]);
							}
							
							m_Allbiglevel_itemData.Add(m_data);
						}
					}
					// Chapters with no star rewards are dropped from the configs and the info
					// list together, so the two lists stay aligned after this point.
					if(m_freeReward <= 0)
					{
						m_Allbiglevel_config.RemoveAt(i);
						m_Allbiglevel_Info.RemoveAt(i);
						i--;
					}
				}
			}
			// Moves on to the group's next entry while one exists: in a three-entry group, last 0
			// gives 3 - 0 > 1 and shows position 1, while last 2 gives 1 and keeps the current
			// entry.
			if(levelRewaredIndex[location,1] - last > 1)
			{
				rewardItemList[location].Init(m_Allbiglevel_itemData[nextIndex + 1], m_Allbiglevel_config[location], 
			                              m_Allbiglevel_itemData, levelRewaredIndex, location,nextIndex + 1, last + 1);
			}
			else
			{
				rewardItemList[location].Init(m_Allbiglevel_itemData[nextIndex], m_Allbiglevel_config[location], 
			                              m_Allbiglevel_itemData, levelRewaredIndex, location,nextIndex, last);
			}
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.BIG_LEVEL_REWARD);
		}
		
		/// <summary>
		/// Returns true at the first star reward found in the Center state, and false otherwise,
		/// including when there are no chapters.
		/// </summary>
		public static bool HasPendingBigLevelReward()
		{
			List<QMBigLevelConfig> m_Allbiglevel_config = new List<QMBigLevelConfig>();
			
			m_Allbiglevel_config.Clear();
			List<LevelProgress.BigLevelInfo> m_Allbiglevel_Info = GameContext.Instance().GetPlayerData().GetLevelProgress().GetAllBigLevelInfos();
			for(int i = 0; i < m_Allbiglevel_Info.Count;i++)
			{
				QMBigLevelConfig config = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID((int)m_Allbiglevel_Info[i].BigLevelID);
				if (config != null)
				{
					m_Allbiglevel_config.Add(config);
				}
			}
			for(int i = 0; i < m_Allbiglevel_config.Count; i++)
			{
				if(m_Allbiglevel_config[i].iIType != 1702)
				{
					m_Allbiglevel_config.RemoveAt(i);
					m_Allbiglevel_Info.RemoveAt(i);
					i--;
				}
			}
			
			for(int i = 0; i < m_Allbiglevel_config.Count; i++)
			{
				if(m_Allbiglevel_Info[i] != null)
				{
					for(int j = 0; j < m_Allbiglevel_config[i].astStarRewardList.Length; j++)
					{
						if(m_Allbiglevel_config[i].astStarRewardList[j].iRewardBoxId != 0)
						{
							if(m_Allbiglevel_Info[i].GetRewardTypeByRewardIndex(j) == Alignment.Center)
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}
		private RewardItem[] rewardItemList;
		
		/// <summary>
		/// Group table from BindRewardItems: [g,0] is the group's first entry index and [g,1] its
		/// entry count.
		/// </summary>
		private int[,] levelRewaredIndex;
	}
}
