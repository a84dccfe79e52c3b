/*
 * Sends a trinket exchange request whose only field is the exchange ID. The message is built from
 * the matching request and response IDs and is sent at high priority.
 */
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class ExchangeTrinketRequest : MessageSender
    {
        public static void Send(int exchangeId)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_EXCHANGETRINKET_REQUEST, ProtocolMsgID.MSGID_ZONE_EXCHANGETRINKET_RESPONSE);
            Zone_ExchangeTrinket_Request request = new Zone_ExchangeTrinket_Request();
            request.iExchangeId = exchangeId;
            msg.m_stMsgBody.m_stZone_ExchangeTrinket_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
