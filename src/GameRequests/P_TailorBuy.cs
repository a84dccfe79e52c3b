/*
 * Sends the tailor level-up request and the guild shop requests for buying, refreshing and
 * loading. Each builds a new request from its arguments, casts the shop type enum to int where one
 * is used, and sends it at Level.High with a paired response id.
 */
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class TailorLevelUpRequest : MessageSender
    {
        public static void Send(int level)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_TAILOR_LEVELUP_REQUEST, ProtocolMsgID.MSGID_ZONE_TAILOR_LEVELUP_RESPONSE);
            Zone_Tailor_LevelUp_Request request = new Zone_Tailor_LevelUp_Request();
            // The target level is copied into ilevel as given, with no local range check.
            request.ilevel = level;
            msg.m_stMsgBody.m_stZone_Tailor_LevelUp_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class GuildShopBuyRequest : MessageSender
    {
        public static void Send(QMRandShopType shopType, int goodId)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPBUY_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_SHOPBUY_RESPONSE);
            Zone_Guild_ShopBuy_Request request = new Zone_Guild_ShopBuy_Request();
            // The shop type is sent as its enum's underlying int, so its numbering has to match
            // the server's.
            request.iShopType = (int)shopType;
            // The good id is sent unchanged alongside the shop type.
            request.iGoodId = goodId;
            msg.m_stMsgBody.m_stZone_Guild_ShopBuy_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    /// <summary>
    /// Pairs with reply 2066, the same reply id that GuildShopLoadRequest uses.
    /// </summary>
    public class GuildShopRefreshRequest : MessageSender
    {
        public static void Send(QMRandShopType shopType)
        {
            // Refresh and load share reply 2066, so a reply handler cannot tell them apart by id.
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPREFRESH_REQUEST, ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE);
            Zone_Guild_ShopRefresh_Request request = new Zone_Guild_ShopRefresh_Request();
            // Only the shop type is sent, so the refresh is scoped to that one shop.
            request.iShopType = (int)shopType;
            msg.m_stMsgBody.m_stZone_Guild_ShopRefresh_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class GuildShopLoadRequest : MessageSender
    {
        public static void Send(QMRandShopType shopType)
        {
            // Load has its own request id, but it expects the same response id that refresh uses.
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPLOAD_REQUEST, ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE);
            Zone_Guild_ShopLoad_Request request = new Zone_Guild_ShopLoad_Request();
            // As with refresh, the shop type is the only field in the body.
            request.iShopType = (int)shopType;
            msg.m_stMsgBody.m_stZone_Guild_ShopLoad_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
