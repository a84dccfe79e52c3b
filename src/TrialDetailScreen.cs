/*
 * Shows the detail popup for one trial level and starts either a battle or a mop-up for it.
 * SetMissionID drives everything: it builds m_rewardList from the level's monster drops and clear
 * rewards, sorts it, then fills the labels, boss icon and reward slots from that list. Awake
 * stores the reward panel's position and clip range, and OnCloseClick puts them back when it
 * resets the mission and hides the popup. The confirm and mop-up buttons each check player state
 * before they switch to another screen. SendFightMessage is handed to team selection as its
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using IntroBehaviours;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class TrialDetailScreen : MonoBehaviour
{
	/// <summary>
	/// Drops and rewards with this id are filtered out in both loops of SetTrialRewards, so the
	/// stone never gets a slot in the reward grid.
	/// </summary>
	private const int STONE_ITEM_ID = 91001;

	public Transform table;

	public GameObject itemDemo;

	public GameObject titleGO;

	public GameObject goldNumGO;

	public QMUILabelExtend mEquipSoulLabel;

	public GameObject confirmBtnGO;

	public GameObject mMopupbtn;

	public GameObject maskGO;

	public GameObject bossIconGO;

	/// <summary>
	/// Means no mission is selected. OnCloseClick writes the same value back when the popup closes.
	/// </summary>
	private int m_missionID = -10000;

	/// <summary>
	/// Pairs of resource type and config id, one per reward slot. The list is rebuilt and sorted by
	/// SetTrialRewards and read by index in ShowTrialRewards.
	/// </summary>
	private List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> m_rewardList = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int>>();

	/// <summary>
	/// The active slot objects, in the same order as m_rewardList. CreateFittedAmountItems refills
	/// it on each show.
	/// </summary>
	private List<GameObject> mItemGos = new List<GameObject>();

	/// <summary>
	/// The scroll panel's position and clip range as they were at Awake. They are restored on close
	/// so that the next open starts unscrolled.
	/// </summary>
	private Vector3 panelOriginPos;

	private Vector4 panelOriginClipRange;

	private void Awake()
	{
		this.panelOriginPos = this.table.parent.localPosition;
		this.panelOriginClipRange = this.table.parent.gameObject.GetComponent<UIPanel>().clipRange;
		this.mMopupbtn.transform.FindChild("desc").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13783, ColorTag.DefaultNoticeText));
		UIEventListener.Get(this.confirmBtnGO).onClick = new UIEventListener.VoidDelegate(this.ConfirmClick);
		UIEventListener.Get(this.mMopupbtn).onClick = new UIEventListener.VoidDelegate(this.MopUpBtnClick);
		UIEventListener.Get(this.maskGO).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
	}

	/// <summary>
	/// Entry point for showing a level. The rewards must be built before ShowTrialRewards runs,
	/// because it sizes and binds the slots from m_rewardList.
	/// </summary>
	public void SetMissionID(int missionID)
	{
		this.m_missionID = missionID;
		this.SetTrialRewards();
		this.ShowTrialRewards();
	}

	/// <summary>
	/// Only item and equipment drops are taken from monsters. Any clear reward type other than
	/// player exp and coin is added too. Ids of zero or below are skipped.
	/// </summary>
	private void SetTrialRewards()
	{
		this.m_rewardList.Clear();
		// Every monster in the level adds its random drops. Without the type filter, other
		// resource types would also get slots here.
		List<int> monsterIds = MonsterWaveManager.GetInstance().GetMonsterIdsInLevel(this.m_missionID);
		foreach (int monsterId in monsterIds)
		{
			MonsterConfig configByMonsterIdAndSmallLevId = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterId, this.m_missionID);
			if (configByMonsterIdAndSmallLevId != null)
			{
				List<GameConfig.QMRandomDrop> randomDrops = configByMonsterIdAndSmallLevId.RandomDrops;
				foreach (GameConfig.QMRandomDrop drop in randomDrops)
				{
					int iDrop_id = drop.iDrop_id;
					ECONOMY_RESOURCE_TYPE dropType = ConfigTypeConverter.ConvertResourceType(drop.iDrop_type);
					if (dropType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM || dropType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPMENT)
					{
						TupleClass<ECONOMY_RESOURCE_TYPE, int> item = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(dropType, iDrop_id);
						// The stone is left off this list.
						if (iDrop_id > 0 && iDrop_id != STONE_ITEM_ID && !this.m_rewardList.Contains(item))
						{
							this.m_rewardList.Add(item);
						}
					}
				}
			}
		}
		GameConfig.QMSmallLevelConfig smallLevelConfByID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(this.m_missionID);
		// Reads the first iITotalRewardNum entries of astAstRewards, so that count must not exceed
		// the array length. Coin is left out here because ShowTrialRewards shows it on its own
		// label.
		for (int i = 0; i < smallLevelConfByID.iITotalRewardNum; i++)
		{
			GameConfig.QMCrossReward crossReward = smallLevelConfByID.astAstRewards[i];
			ECONOMY_RESOURCE_TYPE rewardType = ConfigTypeConverter.ConvertResourceType(crossReward.iIRewardType);
			if (rewardType != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_PLAYER_EXP && rewardType != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_COIN)
			{
				TupleClass<ECONOMY_RESOURCE_TYPE, int> item = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(rewardType, crossReward.iId);
				if (crossReward.iId > 0 && crossReward.iId != STONE_ITEM_ID && !this.m_rewardList.Contains(item))
				{
					this.m_rewardList.Add(item);
				}
			}
		}
		// List.Sort is not stable, so rewards that CompareReward treats as equal may come out in
		// any order.
		this.m_rewardList.Sort(new Comparison<TupleClass<ECONOMY_RESOURCE_TYPE, int>>(this.CompareReward));
	}

	/// <summary>
	/// Ranks hero chips first, then equipment, then everything else. Equipment is ordered by higher
	/// quality first. Two items are ordered with items that are not immediately used first, then by
	/// higher quality. For example, an immediately used item of quality 3, an equipment of quality
	/// 2 and a chip piece sort as chip, equipment, item. Pairs with a missing config, and pairs of
	/// other types, compare as equal.
	/// </summary>
	private int CompareReward(TupleClass<ECONOMY_RESOURCE_TYPE, int> left, TupleClass<ECONOMY_RESOURCE_TYPE, int> right)
	{
		if (this.IsHeroChips(left.Value1, left.Value2) && !this.IsHeroChips(right.Value1, right.Value2))
		{
			return -1;
		}
		if (!this.IsHeroChips(left.Value1, left.Value2) && this.IsHeroChips(right.Value1, right.Value2))
		{
			return 1;
		}
		if (left.Value1 == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPMENT && right.Value1 != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPMENT)
		{
			return -1;
		}
		if (left.Value1 != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPMENT && right.Value1 == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPMENT)
		{
			return 1;
		}
		if (left.Value1 == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPMENT && right.Value1 == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPMENT)
		{
			EquipConfig leftEquip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(left.Value2);
			EquipConfig rightEquip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(right.Value2);
			if (leftEquip != null && rightEquip != null)
			{
				if (leftEquip.Quality > rightEquip.Quality)
				{
					return -1;
				}
				if (leftEquip.Quality < rightEquip.Quality)
				{
					return 1;
				}
				return 0;
			}
			else
			{
				return 0;
			}
		}
		else
		{
			if (left.Value1 == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM && right.Value1 == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM)
			{
				PropConfig leftProp = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(left.Value2);
				PropConfig rightProp = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(right.Value2);
				if (leftProp != null && rightProp != null)
				{
					if (leftProp.Type != PROP_TYPE.PROP_TYPE_IMMEDIATELY_USE && rightProp.Type == PROP_TYPE.PROP_TYPE_IMMEDIATELY_USE)
					{
						return -1;
					}
					if (leftProp.Type == PROP_TYPE.PROP_TYPE_IMMEDIATELY_USE && rightProp.Type != PROP_TYPE.PROP_TYPE_IMMEDIATELY_USE)
					{
						return 1;
					}
					if (leftProp.Quality > rightProp.Quality)
					{
						return -1;
					}
					if (leftProp.Quality < rightProp.Quality)
					{
						return 1;
					}
					return 0;
				}
				else
				{
					return 0;
				}
			}
			return 0;
		}
	}

	/// <summary>
	/// An item counts as a hero chip only when its prop config exists and has the piece type.
	/// Equipment never counts.
	/// </summary>
	private bool IsHeroChips(ECONOMY_RESOURCE_TYPE type, int id)
	{
		if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM)
		{
			PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
			if (propConfig != null && propConfig.Type == PROP_TYPE.PROP_TYPE_PIECE)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Fills the coin and equip soul amounts, the title, and the boss icon taken from the parent
	/// big level's scene icon. It then sizes the slot grid and binds each slot to its reward.
	/// </summary>
	private void ShowTrialRewards()
	{
		int coinAmount = QMConfigCenter.Instance.SmallLevelConfigManager.GetRewardNumSmallLevel(this.m_missionID, GameConfig.enResourceType.enResource_Coin);
		int equipSoulAmount = QMConfigCenter.Instance.SmallLevelConfigManager.GetRewardNumSmallLevel(this.m_missionID, GameConfig.enResourceType.EquipSoul);
		this.goldNumGO.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(coinAmount.ToString(), ColorTag.DefaultNoticeText));
		this.mEquipSoulLabel.SetText(new LocalizedText2(equipSoulAmount.ToString(), ColorTag.DefaultNoticeText));
		int iINameID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(this.m_missionID).iINameID;
		string stringByTextID = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(iINameID);
		this.titleGO.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(stringByTextID, ColorTag.Tone11));
		int iIPinstanceID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(this.m_missionID).iIPinstanceID;
		GameConfig.QMBigLevelConfig bigLevelConfByID = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(iIPinstanceID);
		string stringFromByteArr = CommonTools.GetStringFromByteArr(bigLevelConfByID.szStrSceneIcon);
		QMUITextureLoader component = this.bossIconGO.GetComponent<QMUITextureLoader>();
		if (component != null)
		{
			component.StartLoad(ResourceType.TextureDetail, stringFromByteArr, new Vector3(-0.65f, 0.65f, 1f));
		}
		else
		{
			UnityMiddleWare.LogError("no ui textureloader find ?");
		}
		this.CreateFittedAmountItems();
		// The counts should always match after CreateFittedAmountItems. If they differ, the slots
		// are left unbound and only an error is logged.
		if (this.m_rewardList.Count == this.mItemGos.Count)
		{
			for (int i = 0; i < this.mItemGos.Count; i++)
			{
				GameObject gameObject = this.mItemGos[i];
				gameObject.GetComponent<ItemBasicInfo>().onClick = new ItemBasicInfo.VoidDelegate(this.OnRewardClick);
				ItemSlotView itemSlotView = new ItemSlotView();
				itemSlotView.Bind(gameObject, this.m_rewardList[i].Value1, this.m_rewardList[i].Value2);
			}
			// The table is repositioned after binding so that the slots that were just shown or
			// hidden are laid out again.
			this.table.GetComponent<UITable>().Reposition();
		}
		else
		{
			UnityMiddleWare.LogError("获取奖励数据和实际创建ui不同步,先检查GetItemIdListInReword函数的实现");
		}
	}

	/// <summary>
	/// Reuses the table's existing children and only creates the ones that are missing. For
	/// example, with 3 children and 5 rewards it clones itemDemo twice and activates all 5. With 5
	/// children and 2 rewards it activates the first 2 and hides 3.
	/// </summary>
	private void CreateFittedAmountItems()
	{
		this.mItemGos.Clear();
		int childCount = this.table.childCount;
		int count = this.m_rewardList.Count;
		if (count > childCount)
		{
			for (int i = 0; i < count - childCount; i++)
			{
				GameObject gameObject = UnityMiddleWare.InstantiateGameObject(this.itemDemo);
				gameObject.transform.parent = this.table;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
			}
		}
		// Read again because the loop above may have added children.
		childCount = this.table.childCount;
		for (int j = 0; j < childCount; j++)
		{
			Transform child = this.table.GetChild(j);
			if (j >= count)
			{
				child.gameObject.SetActive(false);
			}
			else
			{
				child.gameObject.SetActive(true);
				this.mItemGos.Add(child.gameObject);
			}
		}
	}

	/// <summary>
	/// Mop-up needs the trial module unlocked, this level already passed, the player at or above
	/// the big level's unlock level, and PromptBagFull returning false. Each failed check shows its
	/// own notice or returns at once.
	/// </summary>
	private void MopUpBtnClick(GameObject go)
	{
		if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.MODULE_TYPE_TRIALKINGDOM, true))
		{
			GameConfig.QMSmallLevelConfig smallLevelConfByID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(this.m_missionID);
			int iICrossGroupID = smallLevelConfByID.iICrossGroupID;
			bool flag = GameContext.GetInstance().GetPlayerData().GetCrossModel().IsSmallLevelPassed2(smallLevelConfByID.iIPinstanceID, smallLevelConfByID.iICrossID);
			if (!flag)
			{
				NoticeManager.Instance.PopNotice(string.Empty, 15225, ColorTag.Tone6, NoticeStyle.DefaultParam);
				return;
			}
			GameConfig.QMBigLevelConfig bigLevelConfByID = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(smallLevelConfByID.iIPinstanceID);
			if (bigLevelConfByID.iIUnlockLevel > GameContext.GetInstance().GetPlayerData().GetLevel())
			{
				NoticeManager.Instance.PopNotice(string.Empty, 15109, ColorTag.Tone6, NoticeStyle.DefaultParam);
				return;
			}
			// PromptBagFull returning true stops the mop-up.
			if (!GameContext.GetInstance().GetPlayerData().GetBagManager().PromptBagFull())
			{
				SCREEN_TYPE target = SCREEN_TYPE.SCREEN_PVE_LEVEL_MOPUP;
				RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, target);
				GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(target);
				if (pageGameObjectByType != null)
				{
					// Passes the mission id on, since the mop-up screen does not read this popup's
					// state.
					pageGameObjectByType.GetComponent<PveLevelMopUpScreen>().Init(this.m_missionID, true);
				}
			}
		}
	}

	/// <summary>
	/// With resets left for the level's cross group and PromptBagFull returning false, it records
	/// the big level and opens team selection with SendFightMessage as its callback. With no resets
	/// left, it asks the trial entrance screen to show its buy-count dialog.
	/// </summary>
	private void ConfirmClick(GameObject go)
	{
		GameConfig.QMSmallLevelConfig smallLevelConfByID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(this.m_missionID);
		int iICrossGroupID = smallLevelConfByID.iICrossGroupID;
		if (GameContext.GetInstance().GetPlayerData().GetCrossModel().GetSmallLevelGroupInfo(iICrossGroupID).ResetCount > 0)
		{
			if (!GameContext.GetInstance().GetPlayerData().GetBagManager().PromptBagFull())
			{
				int iIPinstanceID = smallLevelConfByID.iIPinstanceID;
				GameContext.GetInstance().BigLevelId(iIPinstanceID);
				GameContext.GetInstance().StartBigLevelTeamSelect(iIPinstanceID, new SetFightListScreen.ChangeCurrentTeamOver(this.SendFightMessage), null);
			}
		}
		else
		{
			TrialScreen component = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_PVE_TRIALKINGDOM_ENTRANCE).GetComponent<TrialScreen>();
			component.ShowBuyFightCountScreen(false);
		}
	}

	/// <summary>
	/// Runs after team selection. It sets the trial entrance as the main UI screen to open and
	/// records this mission as the current level in GameContext and as the last challenged level in
	/// TrialScreen.
	/// </summary>
	private void SendFightMessage()
	{
		RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SCREEN_PVE_TRIALKINGDOM_ENTRANCE;
		GameContext.GetInstance().SetCurSelectLevelID(this.m_missionID);
		TrialScreen.LastChallengeSmallLevID = this.m_missionID;
	}

	private bool BagFilled()
	{
		BagManager bagManager = GameContext.GetInstance().GetPlayerData().GetBagManager();
		if (bagManager.IsAnyBagFull())
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Clears all per-mission state so that a later SetMissionID starts fresh, then hides the
	/// popup.
	/// </summary>
	private void OnCloseClick(GameObject go)
	{
		this.m_missionID = -10000;
		this.m_rewardList.Clear();
		this.table.parent.localPosition = this.panelOriginPos;
		this.table.parent.gameObject.GetComponent<UIPanel>().clipRange = this.panelOriginClipRange;
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens a preview for the clicked slot. Items go to the item info screen. Equipment goes to
	/// the equip or jewelry detail, depending on its config subtype. Other reward types, and
	/// equipment of neither subtype, do nothing.
	/// </summary>
	private void OnRewardClick(ECONOMY_RESOURCE_TYPE rewardType, int rewardID)
	{
		switch (rewardType)
		{
		case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM:
		{
			PropItem data = new PropItem(rewardID);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_ITEM_INFO);
			GameObject itemInfoPage = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ITEM_INFO);
			itemInfoPage.GetComponent<ItemDetailScreen>().SetPreViewPropInfo(data);
			break;
		}
		case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPMENT:
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardID);
			if (equipmentConfig is NormalEquipConfig)
			{
				NormalEquipment equipData = new NormalEquipment(rewardID);
				RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_EQUIP_INFO);
				GameObject equipInfoPage = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_INFO);
				equipInfoPage.GetComponent<EquipDetail>().InitDetail(equipData, DetailMode.EquipPreView);
			}
			else if (equipmentConfig is JewelryConfig)
			{
				JewelryItem2 jewelryData = new JewelryItem2(rewardID);
				RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_JEWELRY_INFO);
				GameObject jewelryInfoPage = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_JEWELRY_INFO);
				jewelryInfoPage.GetComponent<JewelryDetail>().InitDetail(jewelryData, DetailMode.EquipPreView);
			}
			break;
		}
		}
	}
}
