/*
 * Shows a scrolling list of reward boxes for one of three categories: level rewards, active
 * rewards counted in login days, and weekly sign-in rewards. Init builds m_rewardBoxList from
 * config and player data and sets the title and tips. FillReward then restores the panel and
 * starts the table manager, which calls OnScollChange to bind each row to its entry. MoveToIndex
 * scrolls to the first unfinished entry and re-enables the close button that Init disabled. A
 * successful claim reply reaches RewardGetSuccess, which marks the matching entry as claimed and
 * updates its row, found by name.
 */
using System.Collections;
using System.Collections.Generic;
using GameConfig;
using Strings;
using UnityEngine;
using GameProtocol;
using System;
using Display;
using Battle2;
using App.Smithy;
using Traps;
using PlayerData = Traps.PlayerData;

[System.Reflection.Obfuscation(Exclude=true)]
public class RewardScreen : BaseUI
{
	private const string REWARD = "reward";
	
	private Transform m_rewardTable;
	
	private Transform m_title;
	
	private Transform m_tips;
	
	private RewardCategory m_reward_type = RewardCategory.NONE;
	
	private List<RewardBoxEntry> m_rewardBoxList = new List<RewardBoxEntry>();
	
	private int m_big_level_id;
	
	private QMBigLevelConfig m_big_level_config;
	
	private List<GameObject> m_rewardObjList;
	
	private PlayerData m_self_player;
	
	private Transform m_control_panel;
	
	private Transform m_transform;
	
	private Vector3 mPanelPosition = Vector3.zero;
	
	private Vector4 mPanelRange = Vector4.zero;
	
	private List<string> mResourceNameList  = new List<string>();
	
	/// <summary>
	/// Caches the child transforms and the panel's starting position and clip range, which
	/// FillReward restores every time the list is filled.
	/// </summary>
	private void Awake()
	{
		m_transform = base.transform;
		m_title = m_transform.FindChild(EncodedStringCache.GetTitleName());
		m_tips = m_transform.FindChild(EncodedStringCache.GetTipsName());
		m_rewardTable = m_transform.FindChild(EncodedStringCache.GetRewardTableName());
		m_control_panel = m_transform.FindChild(EncodedStringCache.GetControlPanelName());
		m_self_player = GameContext.Instance().GetPlayerData();
		mPanelPosition = m_control_panel.localPosition;
		mPanelRange = m_control_panel.GetComponent<UIPanel>().clipRange;
	}
	
	/// <summary>
	/// The resource list is cleared on every enable, so OnDestroy only releases what was recorded
	/// since the last open.
	/// </summary>
	protected override void LogicOnEnable()
	{
		mResourceNameList.Clear();
		EndLogic();
	}
	
	protected override void LogicOnDisable()
	{
		HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.GetMissionReward);
	}
	
	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		// The profile icon's resource name is removed from the list before the list is passed to
		// KeepOnlyResources.
		int iconID = GameContext.Instance().GetPlayerData().ProfileIconOrDefault();
		string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(iconID);
		
		for(int i = 0; i < mResourceNameList.Count; i ++)
		{
			if(mResourceNameList[i] == iconName)
			{
				mResourceNameList.RemoveAt(i);
				i--;
			}
		}
		ResourceManager.Instance().KeepOnlyResources(mResourceNameList);
	}
	/// <summary>
	/// Registers the claim reply handler and disables the close button's collider, which stays off
	/// until MoveToIndex finishes scrolling.
	/// </summary>
	public void Init(RewardCategory rType)
	{
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.GetMissionReward, new ProtocolHandlerBase.ProtocolDelegate(RewardGetSuccess));
		m_transform.FindChild(EncodedStringCache.GetCloseButtonName()).GetComponent<BoxCollider>().enabled = false;
		m_reward_type = rType;
		GetRewardBoxList(m_reward_type);
		switch(rType)
		{
		case RewardCategory.LEVEL_REAWRD:
			m_title.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15365, ColorTag.Tone1));
			m_tips.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15174, ColorTag.Tone11));
			break;
			
		case RewardCategory.ACTIVE_REWARD:
			m_title.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13241, ColorTag.Tone1));
			m_tips.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13243, ColorTag.Tone1));	
			break;
			
		case RewardCategory.SIGN_IN_REWARD:
			m_title.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(21017, ColorTag.Tone1));
			m_tips.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(21018, ColorTag.Tone1));
			break;
		}
		FillReward();
	}
	
	
	/// <summary>
	/// Table manager callback: index is a position in m_rewardBoxList and go is the row object to
	/// bind; out-of-range indexes are ignored. The row's name, a fixed prefix plus the index, is
	/// what RewardGetSuccess and MoveToIndex search for.
	/// </summary>
	private void OnScollChange(int index ,GameObject go)
	{
		if(index < 0 || index >= m_rewardBoxList.Count)
			return;
		go.gameObject.name = EncodedStringCache.GetString148()+index.ToString();
		LevelAndStartReawardItem item = go.GetComponent<LevelAndStartReawardItem>();
		if(item == null)
		{
			item = go.AddComponent<LevelAndStartReawardItem>();
		}
		item.Init(m_rewardBoxList[index], this);
	}
	
	/// <summary>
	/// obj holds the claimed level. Only the first entry with that Level is marked Left (claimed),
	/// and its row is told the reward was taken. A non-zero result changes nothing.
	/// </summary>
	private void RewardGetSuccess(int result,object obj)
	{
		if(result == 0)
		{
			for(int i = 0; i < m_rewardBoxList.Count; i ++)
			{
				if(m_rewardBoxList[i].Level == System.Convert.ToInt32(obj))
				{
					m_rewardBoxList[i].State = Alignment.Left;
					m_rewardTable.FindChild(EncodedStringCache.GetString148()+i.ToString()).GetComponent<LevelAndStartReawardItem>().HasgetReward();
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// The states mean the same thing across categories: Left means the box is in the player's
	/// claimed list, Center means it can be claimed now, and Right means it is not reached yet. For
	/// sign-in, Justify marks an earlier unclaimed day. Any category other than the three listed
	/// leaves m_rewardBoxList untouched.
	/// </summary>
	private void GetRewardBoxList(RewardCategory rType)
	{
		switch(rType)
		{
		case RewardCategory.LEVEL_REAWRD:
			m_rewardBoxList.Clear();
			List<QMLevelRewardConfig> l_confList = QMConfigCenter.Instance.LevelRewardConfigManager.GetAllLevelRewards();	
			for(int i = 0; i < l_confList.Count; i ++)
			{
				RewardBoxEntry box = new RewardBoxEntry();
				box.BoxId = l_confList[i].iBoxId;
				box.Level = l_confList[i].iLevel;
				box.Category = RewardCategory.LEVEL_REAWRD;
				
				// Example: with player level 20, unclaimed boxes at levels 10 and 20 are Center,
				// and a box at level 30 is Right.
				if(GameContext.Instance().GetPlayerData().GetRewardInfo().LevelRewardList.Contains(box.Level))
				{
					box.State = Alignment.Left;
				}
				else if(GameContext.Instance().GetPlayerData().GetLevel() >= box.Level)
				{
					box.State = Alignment.Center;
				}
				else 
				{
					box.State = Alignment.Right;
				}
				QMRewardBoxConfig box_config = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(box.BoxId);
				for(int j = 0; j < box_config.iRewardBoxItemCount; j ++)
				{
					box.Items.Add(box_config.astRewardBoxItemList[j]);
				}
				m_rewardBoxList.Add(box);
			}
			
			break;
			
		case RewardCategory.ACTIVE_REWARD:
			m_rewardBoxList.Clear();
			List<QMOpenServiceRewardConfig> s_confList = QMConfigCenter.Instance.OpenServiceRewardConfigManager.GetAllOpenServiceRewards();
			for(int i = 0; i < s_confList.Count; i ++)
			{
				RewardBoxEntry box = new RewardBoxEntry();
				box.BoxId = s_confList[i].iBoxId;
				box.Level = s_confList[i].iDayCount;
				box.Category = RewardCategory.ACTIVE_REWARD;
				
				if(GameContext.Instance().GetPlayerData().GetRewardInfo().StartRewardList.Contains(box.Level))
				{
					box.State = Alignment.Left;
				}
				else if(box.Level <= m_self_player.GetLoginDays())
				{
					box.State = Alignment.Center;
				}
				else
				{
					box.State = Alignment.Right;
				}
				QMRewardBoxConfig box_config = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(box.BoxId);
				for(int j = 0; j < box_config.iRewardBoxItemCount; j ++)
				{
					box.Items.Add(box_config.astRewardBoxItemList[j]);
				}
				m_rewardBoxList.Add(box);
			}
			break;
		case RewardCategory.SIGN_IN_REWARD:
			QMModuleResetTimeConfig triggerConfig = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(QMTrigFuncType.WEEK_SIGN_IN);
			QMScheduleConfig scheduleConfig1 = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(triggerConfig.iIFunctionID);
			// endSeconds comes from the first trigger time of the weekly sign-in schedule.
			int endSeconds = GameUtility.ParseTriggerTimeSeconds(CommonTools.GetStringFromByteArr(scheduleConfig1.astTriggerTimeList[0].szTrigTime));
		
			m_rewardBoxList.Clear();
			List<QMWeekSignInRewardsConfig> w_confList = QMConfigCenter.Instance.WeekSignInRewardsConfigManager.GetAllConfigs();
			for(int i = 0; i < w_confList.Count; i ++)
			{
				RewardBoxEntry box = new RewardBoxEntry();
				box.BoxId = w_confList[i].iBoxId;
				box.Level = w_confList[i].iWeekIndex;
				box.Category = RewardCategory.SIGN_IN_REWARD;
				
				if(GameContext.Instance().GetPlayerData().GetRewardInfo().WeekSignInRewardList.Contains(box.Level))
				{
					box.State = Alignment.Left;
				}
				else
				{
					// Shifting server time back by endSeconds makes the day index change at the
					// trigger time rather than at midnight: with 18000 seconds, 03:00 on one day
					// still counts as the previous day.
					int l_currNo = GameUtility.GetIsoDayOfWeek(GameUtility.GetServerTime().AddSeconds(-endSeconds));
					if(box.Level == l_currNo)
					{
						box.State = Alignment.Center;
					}
					else if(box.Level > l_currNo)
					{
						box.State = Alignment.Right;
					}
					else
					{
						box.State = Alignment.Justify;
					}
				}
				QMRewardBoxConfig box_config = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(box.BoxId);
				for(int j = 0; j < box_config.iRewardBoxItemCount; j ++)
				{
					box.Items.Add(box_config.astRewardBoxItemList[j]);
				}
				m_rewardBoxList.Add(box);
			}
			break;
		}
	}
	
	private void FillReward()
	{
		// Removing any SpringPanel and resetting the drag panel before restoring the cached
		// position and clip range keeps an earlier scroll from carrying into the new list.
		SpringPanel panel = m_control_panel.GetComponent<SpringPanel>();
		if(panel != null)
			DestroyImmediate(panel);
		if(m_control_panel.GetComponent<UIDragablePanelExtend>().panel != null)
			m_control_panel.GetComponent<UIDragablePanelExtend>().ResetPosition();
		m_control_panel.localPosition = mPanelPosition;
		m_control_panel.GetComponent<UIPanel>().clipRange = mPanelRange;
		// The table sits at x 1200 while rows are built, and MoveToIndex moves it to x -331 after
		// the jump.
		m_rewardTable.localPosition = new Vector3(1200, 219, 0);
		// Starts the table with one row per entry, the start index from getIndex, the first child
		// as the template and OnScollChange as the row binder.
		m_rewardTable.GetComponent<UITableManager>().StartUITableManager(m_rewardBoxList.Count,
		                                                                 getIndex(),
		                                                                 m_rewardTable.GetChild(0).gameObject,
		                                                                 OnScollChange);

		StartCoroutine(MoveToIndex());
	}
	
	/// <summary>
	/// Returns the first entry that is Center or Right, so the list opens at the first unclaimed
	/// box: states Left, Left, Center, Right give 2. Sign-in, an all-claimed list and an empty list
	/// all give 0.
	/// </summary>
	private int getIndex()
	{
		int index = 0;
		switch(m_reward_type)
		{
		case RewardCategory.LEVEL_REAWRD:
			for(int i = 0; i < m_rewardBoxList.Count; i ++)
			{
				if(m_rewardBoxList[i].State == Alignment.Center  || m_rewardBoxList[i].State == Alignment.Right)
				{
					index = i;
					break;
				}
			}
			break;
		case RewardCategory.ACTIVE_REWARD:
			for(int i = 0; i < m_rewardBoxList.Count; i ++)
			{
				if(m_rewardBoxList[i].State == Alignment.Center  || m_rewardBoxList[i].State == Alignment.Right)
				{
					index = i;
					break;
				}
			}
			break;
		}
		return index;
	}
	private IEnumerator MoveToIndex()
	{
		// After a 0.1 second wait, the data index from getIndex is turned into a child position by
		// matching the row name; if no row matches, the data index is used as it is.
		yield return new WaitForSeconds(0.1f);
		int index = 0;
		index = getIndex();
		for(int i = 0; i < m_rewardTable.childCount; i ++)
		{
			if(m_rewardTable.GetChild(i).name.Equals(EncodedStringCache.GetString148()+index.ToString()))
			{
				index = i;
				break;
			}
		}
		// The jump target depends on where that child sits: with 6 children, position 2 gives 4.5,
		// position 4 gives 6 and position 5 gives 6, while any position past the last child is
		// passed unchanged.
		if(index + 1 == m_rewardTable.childCount - 1)
		{
			m_control_panel.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(m_rewardTable.childCount, 2.5f,index + 2);
		}
		else if(index + 1 < m_rewardTable.childCount - 1)
		{
			m_control_panel.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(m_rewardTable.childCount, 2.5f,index + 2.5f);
		}
		else if(index + 1 == m_rewardTable.childCount)
		{
			m_control_panel.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(m_rewardTable.childCount, 2.5f,index + 1);
		}
		else
		{
			m_control_panel.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(m_rewardTable.childCount, 2.5f,index);
		}
		m_rewardTable.localPosition = new Vector3(-331, 219, 0);
		m_transform.FindChild(EncodedStringCache.GetCloseButtonName()).GetComponent<BoxCollider>().enabled = true;
	}
}
