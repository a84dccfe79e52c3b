/*
 * Sends the two trinket upgrade requests, strengthen and refine. Each takes the slot of the
 * trinket being upgraded and a list of material slots. The materials are copied into the request's
 * list, and the message is paired with its response id and sent at Level.High.
 */
using System.Collections.Generic;
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    public class TrinketStrengthRequest : MessageSender
    {
        /// <summary>
        /// 强化相关请求
        /// </summary>
        static public void Send(int iTrinketSlot,List<int> materialSlots)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_TRINKETSTRENGTH_REQUEST, ProtocolMsgID.MSGID_ZONE_TRINKETSTRENGTH_RESPONSE);
            Zone_TrinketStrength_Request request = new Zone_TrinketStrength_Request();
            request.iTrinketSlot = iTrinketSlot;
            // Clearing first leaves the list holding only this call's materials: slots [4, 9] give
            // exactly [4, 9]. An empty list sends no materials.
            request.iMaterialSlots.Clear();
            request.iMaterialSlots.AddRange(materialSlots);
            msg.m_stMsgBody.m_stZone_TrinketStrength_Request = request;
            SendMessage(msg, Level.High);
        }
    }

    public class TrinketRefineRequest : MessageSender
    {
        /// <summary>
        /// 超级强化相关请求
        /// </summary>
        static public void Send(int iTrinketSlot, List<int> materialSlots)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_TRINKETREFINE_REQUEST, ProtocolMsgID.MSGID_ZONE_TRINKETREFINE_RESPONSE);
            Zone_TrinketRefine_Request request = new Zone_TrinketRefine_Request();
            request.iTrinketSlot = iTrinketSlot;
            // Same steps as the strengthen request, but under the refine message ids and body.
            request.iMaterialSlots.Clear();
            request.iMaterialSlots.AddRange(materialSlots);
            msg.m_stMsgBody.m_stZone_TrinketRefine_Request = request;
            SendMessage(msg, Level.High);
        }

    }
}
