/*
 * Drives one slot of the smithy selection grid. Init fills the slot from a SmithyItemData: it
 * shows the icon, shows a suit marker when the matching NormalEquipConfig has a nonzero SuitId,
 * and shows an amount badge when more than one unit is chosen. The add button opens the item
 * select screen on a tab chosen from what the slot currently holds. The delete button removes the
 * stored data from SmithyItemsManager's selection and asks the decompose or relive screen to
 * redraw its add buttons. ResetUIElements returns the slot to its empty look, and Init must have
 * run before a delete click because DeleteClick passes the stored data.
 */
using System.Collections.Generic;
using System.Reflection;
using Battle2;
using GameProtocol;
using IntroBehaviours;
using ProgressRequests;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class AddElementButton : MonoBehaviour
{
	public GameObject m_addBtn;

	public GameObject m_deleteBtn;

	public QuaAndIconAttach m_quaAndIconAttach;

	/// <summary>
	/// Amount badge named "Sprite(line)", looked up again on every Init; its child "Text" shows
	/// SmithyNum.
	/// </summary>
	private Transform mItemAmount;

	/// <summary>
	/// Item shown in this slot, set by Init and read by both click handlers.
	/// </summary>
	private SmithyItemsManager.SmithyItemData mSmithyItemData;

	private void Awake()
	{
		UIEventListener.Get(m_addBtn).onClick = AddBtnClick;
		UIEventListener.Get(m_deleteBtn).onClick = DeleteClick;
	}

	public void Init(SmithyItemsManager.SmithyItemData sData)
	{
		mSmithyItemData = sData;
		m_quaAndIconAttach.transform.parent.gameObject.SetActive(true);
		// The suit marker is hidden first so that a reused slot does not keep the marker of its
		// previous item; the branches below only ever turn it back on.
		Transform transform = base.transform.FindChild("Mark_SuitEquipment");
		if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		if (mSmithyItemData.ResourceType != ECONOMY_RESOURCE_TYPE.ERT_PROPS)
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mSmithyItemData.Id);
			if (equipmentConfig is NormalEquipConfig && transform != null && (equipmentConfig as NormalEquipConfig).SuitId != 0)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else
		{
			// For props the equipment config is looked up with the value the bag item in SlotId
			// returns from ObtainedTime, not with mSmithyItemData.Id.
			PropItem propItem = GameContext.GetInstance().GetBag().GetItemBySlot(mSmithyItemData.SlotId) as PropItem;
			NormalEquipConfig normalEquipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propItem.ObtainedTime()) as NormalEquipConfig;
			if (normalEquipConfig is NormalEquipConfig && transform != null && normalEquipConfig.SuitId != 0)
			{
				transform.gameObject.SetActive(true);
			}
		}
		m_quaAndIconAttach.Init(mSmithyItemData.ResourceType, mSmithyItemData.Id, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
		mItemAmount = base.transform.FindChild("Sprite(line)");
		// Example: SmithyNum 3 shows the badge with "3", while 1 or 0 hides it.
		if (mSmithyItemData.SmithyNum > 1)
		{
			mItemAmount.gameObject.SetActive(true);
			mItemAmount.FindChild("Text").GetComponent<QMUILabelExtend>().SetText(mSmithyItemData.SmithyNum.ToString());
		}
		else
		{
			mItemAmount.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Hiding the icon's parent is how AddBtnClick later recognises an empty slot, because it tests
	/// activeInHierarchy before reading mSmithyItemData.
	/// </summary>
	public void ResetUIElements()
	{
		m_addBtn.SetActive(true);
		m_quaAndIconAttach.transform.parent.gameObject.SetActive(false);
	}

	private void AddBtnClick(GameObject go)
	{
		// HERO stays the tab for an empty slot, for resource types not handled below, and for a
		// prop that is neither an equipment shard nor a hero shard.
		SelectSmithyItemScreen.TagType tagType = SelectSmithyItemScreen.TagType.HERO;
		if (m_quaAndIconAttach.gameObject.activeInHierarchy && mSmithyItemData.ResourceType == ECONOMY_RESOURCE_TYPE.ERT_HERO_EQUIPMENT)
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mSmithyItemData.Id);
			if (equipmentConfig is JewelryConfig)
			{
				tagType = SelectSmithyItemScreen.TagType.ACC;
			}
			else
			{
				tagType = SelectSmithyItemScreen.TagType.EQUIP;
			}
		}
		else if (m_quaAndIconAttach.gameObject.activeInHierarchy && mSmithyItemData.ResourceType == ECONOMY_RESOURCE_TYPE.ERT_PROPS)
		{
			PropItem propItem = GameContext.GetInstance().GetBag().GetItemBySlot(mSmithyItemData.SlotId) as PropItem;
			if (propItem.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIP_SHARD)
			{
				tagType = SelectSmithyItemScreen.TagType.EQUIP_CHIP;
			}
			else if (propItem.HasSlot() == PROP_TYPE.PROP_TYPE_HERO_SHARD)
			{
				tagType = SelectSmithyItemScreen.TagType.HERO_CHIP;
			}
		}
		// The select screen is switched in first, then its component is fetched. It is told to
		// reopen the smithy screen when it is disabled, and it opens the chosen tab for the
		// current operation.
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SMITHY_SCREEN, SCREEN_TYPE.ITEM_SELECT_SCREEN);
		SelectSmithyItemScreen component = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_SELECT_SCREEN).GetComponent<SelectSmithyItemScreen>();
		component.SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SMITHY_SCREEN);
		component.EnterThisTag(tagType, SmithyScreen.CurrentOperationType);
	}

	private void DeleteClick(GameObject go)
	{
		// For operation types other than decompose and relive, the data is only removed and
		// nothing is redrawn.
		SmithyItemsManager.DeleteFromSelectedData(mSmithyItemData);
		SmithyScreen.OperationType currentOperationType = SmithyScreen.CurrentOperationType;
		if (currentOperationType == SmithyScreen.OperationType.DECOMPOSE)
		{
			DecomposeScreen.Instance.ShowAddButtons();
		}
		else if (currentOperationType == SmithyScreen.OperationType.RELIVE)
		{
			ReliveScreen.Instance.ShowAddButtons();
			// In relive mode the diamond amount is recomputed after removal, so it reflects the
			// remaining selection.
			ReliveScreen.Instance.SetDiamondAmount();
		}
	}

	/// <summary>
	/// Sends a preview request with 1 as the second argument. Relive reads only datas[0], so the
	/// list must be non-empty, and a relive entry that is neither a hero nor hero equipment sends
	/// nothing.
	/// </summary>
	private void SendPreViewMsg(SmithyScreen.OperationType my_type, List<SmithyItemsManager.SmithyItemData> datas)
	{
		if (my_type == SmithyScreen.OperationType.RELIVE)
		{
			if (datas[0].ResourceType == ECONOMY_RESOURCE_TYPE.ERT_HERO)
			{
				ReviveHeroRequest.Send(datas[0], 1);
			}
			else if (datas[0].ResourceType == ECONOMY_RESOURCE_TYPE.ERT_HERO_EQUIPMENT)
			{
				EquipRebornRequest.Send(datas[0], 1);
			}
		}
		else if (my_type == SmithyScreen.OperationType.DECOMPOSE)
		{
			SmithyDecomposeRequest.DecomposeSmithyItems(datas, 1);
		}
	}
}
