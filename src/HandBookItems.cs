/*
 * Opens the detail screen for a handbook entry when it is clicked, choosing hero, equipment or
 * jewelry from two labels on the entry itself. The id label gives the config ID, and the type
 * label is compared with the localized hero system name; anything else is looked up as equipment,
 * where right-wrist and foot-ring slots count as jewelry. The click builds the matching item
 * object, stores it with its kind, then switches to and initializes the matching detail screen.
 */
using GameConfig;
using LitJson;
using UnityEngine;
using System.Reflection;
using Traps;
using Buffs;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class HandBookItems : MonoBehaviour
{
	private enum CURRENT_TYPE
	{
		HEROS,
		EQUIPS,
		JEWELRYS
	}
	private NormalEquipment mEquip;

	private Hero soldier;

	private JewelryItem2 mJewelry;

	/// <summary>
	/// Holds HEROS, the first enum value, until a click sets it.
	/// </summary>
	private CURRENT_TYPE mCurrent_type
	{
		get;
		set;
	}

	private void OnClick()
	{
		string text = base.transform.Find("id").GetComponent<QMUILabelExtend>().GetText();
		int num = 0;
		// If the id label doesn't parse as an integer, the kind and item from the last successful
		// click stay in place and are opened again.
		if (int.TryParse(text, out num))
		{
			string typeText = base.transform.Find("type").GetComponent<QMUILabelExtend>().GetText();
			// Compares against the localized hero name, so the label must hold exactly that text.
			if (typeText.Equals(QMLanguageTools.GetGameSystemName(SystemName.HERO)))
			{
				this.mCurrent_type = CURRENT_TYPE.HEROS;
				this.soldier = new Hero(num);
			}
			else
			{
				EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(num);
				// Only these two slots count as jewelry; every other slot opens the equipment
				// screen.
				if (equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.HERO_EQUIP_TYPE_RIGHT_WRIST || equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.HERO_EQUIP_TYPE_FOOT_RING)
				{
					this.mCurrent_type = CURRENT_TYPE.JEWELRYS;
					this.mJewelry = new JewelryItem2(num);
				}
				else
				{
					this.mCurrent_type = CURRENT_TYPE.EQUIPS;
					this.mEquip = new NormalEquipment(num);
				}
			}
		}
		if (this.mCurrent_type == CURRENT_TYPE.EQUIPS)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_EQUIP_INFORMATION);
			GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_EQUIP_INFORMATION);
			pageGameObjectByType.GetComponent<EquipDetail>().InitDetail(this.mEquip, DetailMode.EP_NONE);
		}
		else if (this.mCurrent_type == CURRENT_TYPE.HEROS)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_HERO_DETAIL);
			GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_HERO_DETAIL);
			if (pageGameObjectByType != null)
			{
				pageGameObjectByType.GetComponent<HeroDetailUI>().Init(this.soldier, false);
			}
		}
		else if (this.mCurrent_type == CURRENT_TYPE.JEWELRYS)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_JEWELRY_DETAIL);
			GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_JEWELRY_DETAIL);
			if (pageGameObjectByType != null)
			{
				pageGameObjectByType.GetComponent<JewelryDetail>().InitDetail(this.mJewelry, DetailMode.EP_NONE);
			}
		}
	}
}
