/*
 * Binds one reward slot GameObject to a resource type and ID, and fills its icon, quality frame
 * and coloured name from config. Bind stores the three values, tags the slot's ItemBasicInfo, then
 * branches on the resource type. Props and equipment look up their config for name, icon and
 * quality. Other types fall back to the enum name. The getters return whatever the last Bind
 * stored; before any Bind they give the default type, a null object and -10000.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Display;
using Traps;

namespace App.Smithy
{
    // 展示英雄活动
    public class ItemSlotView
    {
        /// <summary>
        /// 初始化每一项奖励物品
        /// </summary>
        public void Bind(GameObject go, ECONOMY_RESOURCE_TYPE rewardType, int rewardID)
        {
            // Bind may be called again on the same view; each call overwrites the stored type, ID
            // and object.
            m_myGO = go;
            m_myRewardType = rewardType;
            m_rewardID = rewardID;

            // All five named children must exist under go, or reading .gameObject from a missing
            // one throws. The name text is written to the child named "CountLabel", while the
            // object toggled as countLabel is "WordIconSprite".
            GameObject QualityIco = m_myGO.transform.FindChild("QualityIconSprite").gameObject;
            GameObject IconSprite = m_myGO.transform.FindChild("IconSprite").gameObject;
            GameObject itemNameLabel = m_myGO.transform.FindChild("CountLabel").gameObject;
            GameObject scrollIcon = m_myGO.transform.FindChild("ScrollIconSprite").gameObject;
            GameObject countLabel = m_myGO.transform.FindChild("WordIconSprite").gameObject;

            // Requires an ItemBasicInfo on the slot; its click handler will report this type and
            // ID.
            go.GetComponent<ItemBasicInfo>().itemID = rewardID;
            go.GetComponent<ItemBasicInfo>().resourceType = rewardType;

            string itemName = string.Empty;
            string iconName = string.Empty;
            // Zero stands for "no quality" in the default case, used for both the frame and the
            // name colour.
            ITEM_QUALITY itemQuality = 0;

            // Each case only fills itemName and itemQuality; the quality frame and the label are
            // set once, after the switch.
            switch (rewardType)
            {
                case ECONOMY_RESOURCE_TYPE.ERT_PROP:
                    PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardID);
                    // 获取在配置中的道具名字
                    itemName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(propConfig.NameId);
                    iconName = propConfig.Icon;

                    // Example: a chip with IQ_Purple quality becomes IQ_Purple_Chip, and both the
                    // frame and the name colour use it; a non-chip prop keeps IQ_Purple.
                    if (propConfig.Type == PROP_TYPE.PROP_TYPE_Chip)
                    {
                        // Chips use their own quality variants; a chip quality missing from
                        // chipsQualityDic throws.
                        itemQuality = chipsQualityDic[propConfig.Quality];
                    }
                    else
                    {
                        itemQuality = propConfig.Quality;
                    }
                    // 是否胜利卷轴
                    if (propConfig.Type == PROP_TYPE.PROP_TYPE_WinPeakArenaCounter)
                    {
                        // Arena-counter props show only the scroll object, with its texture loaded
                        // into the "ScrollTexture" child; the normal icon and the count object are
                        // hidden.
                        scrollIcon.SetActive(true);
                        IconSprite.SetActive(false);
                        countLabel.SetActive(false);
                        scrollIcon.transform.FindChild("ScrollTexture").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, "HideTextureName");
                    }
                    else
                    {
                        scrollIcon.SetActive(false);
                        IconSprite.SetActive(true);
                        // Only chips and hero props show the count object.
                        countLabel.SetActive(propConfig.Type == PROP_TYPE.PROP_TYPE_Chip || propConfig.Type == PROP_TYPE.PROP_TYPE_Hero);
                        // Chip icons load from a different atlas than other props.
                        IconSprite.GetComponent<QMUITextureLoader>().StartLoad(propConfig.Type == PROP_TYPE.PROP_TYPE_Chip ? ResourceType.ItemIconAtlasIndex12 : ResourceType.ItemIconAtlasIndex11, iconName);
                    }
                    break;
                // Equipment always hides the scroll and count objects and loads its icon from
                // TextureAlpha rather than an item atlas.
                case ECONOMY_RESOURCE_TYPE.ERT_EQUIP:
                    scrollIcon.SetActive(false);
                    IconSprite.SetActive(true);
                    countLabel.SetActive(false);
                    // m_rewardID already equals rewardID here, so this is the same ID the prop
                    // branch uses.
                    EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_rewardID);

                    itemName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(equipmentConfig.Name);
                    iconName = equipmentConfig.Icon;
                    itemQuality = equipmentConfig.Quality;

                    IconSprite.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureAlpha, iconName);
                    break;
                // Types other than props and equipment get no icon and show the enum name as their
                // label.
                default:
                    // This branch changes no object's active state, so the scroll, icon and count
                    // objects keep whatever state an earlier Bind left on this slot.
                    iconName = string.Empty;
                    itemQuality = 0;
                    itemName = rewardType.ToString();

                    break;
            }
            QMNGUITools.SetItemQuality(QualityIco.GetComponent<UISprite>(), itemQuality);
            itemNameLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(itemName, QMNGUITools.GetFontColorByQuality(itemQuality)));
        }

        /// <summary>
        /// 获得物品自己的类型（ECONOMY_RESOURCE_TYPE.ERT_PROP,ECONOMY_RESOURCE_TYPE.ERT_EQUIP,ECONOMY_RESOURCE_TYPE.ERT_CURRENCY等）
        /// </summary>
        /// <returns></returns>
        public ECONOMY_RESOURCE_TYPE GetRewardType()
        {
            // Returns the type stored by the last Bind.
            return m_myRewardType;
        }

        public GameObject GetItemObject()
        {
            return m_myGO;
        }

        
        public int GetRewardId()
        {
            return m_rewardID;
        }

        private ECONOMY_RESOURCE_TYPE m_myRewardType;
        private GameObject m_myGO;
        /// <summary>
        /// -10000 marks a view that Bind has not yet been called on.
        /// </summary>
        private int m_rewardID = -10000;

        /// <summary>
        /// Only these five base qualities have chip variants; it is built per instance and read
        /// only by the chip branch of Bind.
        /// </summary>
        Dictionary<ITEM_QUALITY, ITEM_QUALITY> chipsQualityDic = new Dictionary<ITEM_QUALITY, ITEM_QUALITY>
        {
            {ITEM_QUALITY.IQ_Blue, ITEM_QUALITY.IQ_Blue_Chip},
            {ITEM_QUALITY.IQ_White, ITEM_QUALITY.IQ_White_Chip},
            {ITEM_QUALITY.IQ_Purple, ITEM_QUALITY.IQ_Purple_Chip},
            {ITEM_QUALITY.IQ_Orange, ITEM_QUALITY.IQ_Orange_Chip},
            {ITEM_QUALITY.IQ_Green, ITEM_QUALITY.IQ_Green_Chip}
        };
    }
}
