/*
 * Sends the anabasis requests: reset, start with a cross ID, finish with the fight result and both
 * hero lists, claim an award, buy from the anabasis store, and refresh that store. Each message
 * comes from SendRequest with its request and response IDs and is sent at high priority.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class ResetAnabasisRequest : MessageSender
    {
        public static void Send()
        {
            // The reset, award and store-refresh requests carry no body; the message built from
            // the two IDs is sent as it is.
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_RESETANABASIS_REQUEST, ProtocolMsgID.MSGID_ZONE_RESETANABASIS_RESPONSE);
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class StartAnabasisRequest : MessageSender
    {
        public static void Send(int crossId)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_STARTANABASIS_REQUEST, ProtocolMsgID.MSGID_ZONE_STARTANABASIS_RESPONSE);
            Zone_StartAnabasis_Request request = new Zone_StartAnabasis_Request();
            request.iCrossid = crossId;
            msg.m_stMsgBody.m_stZone_StartAnabasis_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class FinAnabasisRequest : MessageSender
    {
        public static void Send(int fightResult, int crossId, List<AnabasisInfo> myHeroes, List<AnabasisInfo> oppHeroes)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_FINANABASIS_REQUEST, ProtocolMsgID.MSGID_ZONE_FINANABASIS_RESPONSE);
            Zone_FinAnabasis_Request request = new Zone_FinAnabasis_Request();
            // The fight result is sent as a plain int, with no mapping applied in this method.
            request.iFightResult = fightResult;
            // Each hero list is cleared and refilled from the caller's list, so the request holds
            // only those entries in the given order, and an empty list sends an empty side.
            request.stMyHero.Clear();
            request.stMyHero.AddRange(myHeroes);
            request.stOppHero.Clear();
            request.stOppHero.AddRange(oppHeroes);
            request.iCrossid = crossId;
            msg.m_stMsgBody.m_stZone_FinAnabasis_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class GetAwardAnabasisRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_GETAWARDANABASIS_REQUEST, ProtocolMsgID.MSGID_ZONE_GETAWARDANABASIS_RESPONSE);
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class AnabasisStoreBuyRequest : MessageSender
    {
        public static void Send(int itemId, int itemNum)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_BUYANABASIS_REQUEST, ProtocolMsgID.MSGID_ZONE_BUYANABASIS_RESPONSE);
            Zone_AnabasisStore_Buy_Request request = new Zone_AnabasisStore_Buy_Request();
            // The item ID and quantity are passed through unchanged; no other field of the store
            // buy request is set.
            request.iItemid = itemId;
            request.iItemNum = itemNum;
            msg.m_stMsgBody.m_stZone_AnabasisStore_Buy_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class FreshStoreAnabasisRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_FRESHSTOREANABASIS_REQUEST, ProtocolMsgID.MSGID_ZONE_FRESHSTOREANABASIS_RESPONSE);
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
