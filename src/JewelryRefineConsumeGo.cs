/*
 * Opens a detail screen for the resource this object was given when it is clicked. Init stores the
 * resource type and id, and OnClick reads them to pick a branch. An item opens the item detail
 * screen as a preview, but only if its type is not ITEM and its use type is not PUT_ON. Equipment
 * opens the jewelry detail screen only if its config is a JewelryConfig. Every other case does
 * nothing.
 */
using System;
using System.Reflection;

using GameConfig;
using UnityEngine;
using App.Smithy;
using Buffs;
using IntroBehaviours;
using PROP_USE_TYPE = GameConfig.QMFuncType;

[System.Reflection.Obfuscation(Exclude = true)]
public class JewelryRefineConsumeGo : MonoBehaviour 
{
        ECONOMY_RESOURCE_TYPE mResourceType;
        int mId;

        /// <summary>
        /// Must run before any click, because OnClick reads only these two fields.
        /// </summary>
        public void Init(ECONOMY_RESOURCE_TYPE rType, int id)
        {
            mResourceType = rType;
            mId = id;
        }

        void OnClick()
        {
            if (mResourceType == ECONOMY_RESOURCE_TYPE.ERT_ITEM)
            {
                PropConfig propConf = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mId);
                // Both tests must pass, so an item that is ITEM-typed, or that has the PUT_ON use
                // type, opens nothing.
                if (propConf.Type != PROP_TYPE.ITEM && propConf.UseType != PROP_USE_TYPE.PUT_ON)
                {
                    PropItem dfb = new PropItem(mId);
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ITEM_DETAIL_SCREEN);
                    GameObject target = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAIL_SCREEN);
                    target.GetComponent<ItemDetailScreen>().SetPreViewPropInfo(dfb);
                }
            }
            else if (mResourceType == ECONOMY_RESOURCE_TYPE.ERT_EQUIP)
            {
                EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mId);
                // The is test also fails for a null config, so an unknown equipment id opens
                // nothing.
                if(equipConfig is JewelryConfig)
                {
                    JewelryItem2 dfj = new JewelryItem2(mId);
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.JEWELRY_DETAIL_SCREEN);
                    GameObject target = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.JEWELRY_DETAIL_SCREEN);
                    target.GetComponent<JewelryDetail>().InitDetail(dfj, DetailMode.BACKGROUND_NORMAL);
                    // Records the jewelry upgrade screen as the screen the detail was opened from.
                    target.GetComponent<JewelryDetail>().SetFromScreen(SCREEN_TYPE.JEWELRY_UPGRADE_SCREEN);
                }
            }
        }
}
