/*
 * Asks the zone server for qualifying information by sending a newly built request body with no
 * fields set. The message is paired with its response ID and is sent at high priority.
 */
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class QualifyingInfoRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_QUALIFYINGINFO_REQUEST, ProtocolMsgID.MSGID_ZONE_QUALIFYINGINFO_RESPONSE);
            Zone_QualifyingInfo_Request request = new Zone_QualifyingInfo_Request();
            msg.m_stMsgBody.m_stZone_QualifyingInfo_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
