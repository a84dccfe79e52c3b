/*
 * Sends the two mystery-shop requests: buying the item in a slot, and refreshing the shop. Each
 * passes its arguments unchanged into the request body, pairs the message with its response id and
 * sends it at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace Game.Requests
{
    /// <summary>
    /// 商店协议
    /// </summary>
    public class MysteryShopBuyRequest : MessageSender
    {
        /// <summary>
        /// 购买商品
        /// </summary>
        public static void Send(int iSlotId, int iType)
        {
            // The slot and type are placed in the body as given; no range check is made before
            // sending.
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_MYSSHOP_BUYITEM_REQUEST, ProtocolMsgID.MSGID_ZONE_MYSSHOP_BUYITEM_RESPONSE);

            Zone_MysShopBuyItem_Request request = new Zone_MysShopBuyItem_Request();
            request.iSlotId = iSlotId;
            request.iType = iType;
            msg.m_stMsgBody.m_stZone_MysShopBuyItem_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class MysteryShopRefreshRequest : MessageSender
    {
        /// <summary>
        /// 刷新商店
        /// </summary>
        public static void Send(int iType)
        {
            // The refresh carries only the type; unlike the buy request, it has no slot field.
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_MYSSHOP_UPDATE_REQUEST, ProtocolMsgID.MSGID_ZONE_MYSSHOP_UPDATE_RESPONSE);

            Zone_MysShopUpdate_Request request = new Zone_MysShopUpdate_Request();
            request.iType = iType;
            msg.m_stMsgBody.m_stZone_MysShopUpdate_Request = request;

            SendMessage(msg, Level.High);
        }

    }
}
