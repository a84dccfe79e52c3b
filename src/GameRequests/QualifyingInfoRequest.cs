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
            // Sends an empty request for ranked arena info and expects reply 2208.
            ProtocolCSMsg msg = MessageSender.SendRequest((ProtocolMsgID)2207, (ProtocolMsgID)2208);
            Zone_QualifyingInfo_Request request = new Zone_QualifyingInfo_Request();
            msg.m_stMsgBody.m_stZone_QualifyingInfo_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
