/*
 * Sends the rune requests: composing from a list of sources, changing a slot's runes to another
 * type, and wearing or removing a rune on a hero team formation. Each builds a new request from
 * its arguments, stores it in the matching body field and sends it at Level.High with its paired
 * response id.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class PosyComposeRequest : MessageSender
    {
        /// <summary>
        /// Composes runes from the source list; the compose type picks the recipe.
        /// </summary>
        public static void Send(List<PosyCompose> sources, int composeType)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_POSYCOMPOSE_REQUEST, ProtocolMsgID.MSGID_ZONE_POSYCOMPOSE_RESPONSE);
            Zone_PosyCompose_Request request = new Zone_PosyCompose_Request();
            request.iComposeType = composeType;
            // Sources are appended in the caller's order without a clear, so this relies on the
            // request being freshly built.
            request.stSourceList.AddRange(sources);
            msg.m_stMsgBody.m_stZone_PosyCompose_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class PosyChangeRequest : MessageSender
    {
        /// <summary>
        /// The source slot, destination type and count are copied as given, with no local checks.
        /// </summary>
        public static void Send(int sourceSlot, int destPosyType, int sourceNum)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_POSYCHANGE_REQUEST, ProtocolMsgID.MSGID_ZONE_POSYCHANGE_RESPONSE);
            Zone_PosyChange_Request request = new Zone_PosyChange_Request();
            request.iSourceSlot = sourceSlot;
            request.iDestPosyType = destPosyType;
            request.iSourceNum = sourceNum;
            msg.m_stMsgBody.m_stZone_PosyChange_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class WearPosyRequest : MessageSender
    {
        public static void Send(FIGHT_EQUIP_INDEX formIdx, QM_POSY_INDEX_IN_HERO_TEAM destSlot, int sourceSlot, bool wear)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_WEARPOSY_REQUEST, ProtocolMsgID.MSGID_ZONE_WEARPOSY_RESPONSE);
            Zone_WearPosy_Request request = new Zone_WearPosy_Request();
            // The formation and destination slot enums are sent as their underlying ints, so their
            // numbering has to match the server's.
            request.iFormIdx = (int)formIdx;
            request.iDestSlot = (int)destSlot;
            request.iSourceSlot = sourceSlot;
            // Inverted mapping: wearing sends type 0 and removing sends 1.
            request.iWearType = wear ? 0 : 1;
            msg.m_stMsgBody.m_stZone_WearPosy_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
