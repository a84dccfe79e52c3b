/*
 * Buys a mall item. Send drops negative quantities, records analytics for the diamond spend and
 * the item source, then sends the store item id and quantity. GetItemName turns a store entry's
 * goods type and item id into a localized name for the analytics label. It looks the name up in
 * the prop, equipment or hero config, according to the resource type.
 */
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Activities;
using Display;

namespace Game.Requests
{
    public class MallBuyItemRequest : MessageSender
    {
        /// <summary>
        /// 购买七珍阁物品
        /// </summary>
        public static void Send(int shopItemId, int num)
        {
            // Only negative quantities are rejected; a quantity of zero still goes to the server.
            if (num < 0)
                return;

            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_MALLBUYITEM_REQUEST, ProtocolMsgID.MSGID_ZONE_MALLBUYITEM_RESPONSE);

            var itemConfig = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(shopItemId);
            // When the store config has no entry for the id, the diamond-spend record is skipped,
            // but the item-source record and the purchase still go ahead.
            if (itemConfig != null)
            {
                AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.MallBuy, LocalizedText2.GetTextById(211802) +
                    GetItemName(itemConfig.iGoodsType, itemConfig.iActualItemID));
            }

            AnalyticsManager.Instance().SetItemSource(ClaimStateKind.MallBuy, LocalizedText2.GetTextById(210270));

            Zone_MallBuyItem_Request request = new Zone_MallBuyItem_Request();
            request.iShopItemId = shopItemId;
            request.iItemNum = num;
            msg.m_stMsgBody.m_stZone_MallBuyItem_Request = request;

            SendMessage(msg, Level.High);
        }

        /// <summary>
        /// Returns an empty string when the resource type is not rune, equipment or soldier, or
        /// when the matching config has no entry for itemId. In that case the caller's label is
        /// just the localized prefix text.
        /// </summary>
        private static string GetItemName(int goodtype, int itemId)
        {
            string name = string.Empty;

            // The config's goods type is converted first, so the three branches below compare
            // economy resource types, not raw config ints.
            var resourceType = ConfigTypeConverter.ConvertResourceType(goodtype);
            if (ECONOMY_RESOURCE_TYPE.RES_MAGICAL_RUNE == resourceType) // 符文
            {
                PropConfig prop = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(itemId);
                if (prop != null)
                {
                    name = LocalizedText2.GetTextById(prop.NameId);
                }
            }
            else if (ECONOMY_RESOURCE_TYPE.RES_EQUIP == resourceType) // 装备
            {
                EquipConfig e = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemId);
                if (e != null)
                {
                    name = LocalizedText2.GetTextById(e.Name);
                }
            }
            else if (ECONOMY_RESOURCE_TYPE.RES_SOLDIER == resourceType) // 小兵
            {
                var hero = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(itemId);
                if (hero != null)
                {
                    name = LocalizedText2.GetTextById(hero.SoldierNameID);
                }
            }
        
            return name;
        }
    }
}
