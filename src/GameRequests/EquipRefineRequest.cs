/*
 * Sends an equipment refine request carrying the target slot and a list of material slots. The
 * message is built from the request and response IDs and is sent at high priority.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class EquipRefineRequest : MessageSender
    {
        public static void Send(int slotId, List<int> materialSlots)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_NEWEQUIPREFINE_REQUEST, ProtocolMsgID.MSGID_ZONE_NEWEQUIPREFINE_RESPONSE);
            Zone_NewEquipRefine_Request request = new Zone_NewEquipRefine_Request();
            // The list is cleared before the caller's entries are appended, so it holds only the
            // passed slots, in their given order.
            request.iMaterialSlots.Clear();
            request.iMaterialSlots.AddRange(materialSlots);
            request.iSlotId = slotId;
            msg.m_stMsgBody.m_stZone_NewEquipRefine_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
