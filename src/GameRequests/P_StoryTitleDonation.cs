/*
 * Sends the login follow-up info request and the grave request, both at Level.High. The first goes
 * out through CreateMsg with only its own id, and the second through SendRequest with a paired
 * response id.
 */
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class LoginOtherInfoRequest : MessageSender
    {
        public static void Send(enLoginInfoType infoType)
        {
            // Sends as a notify with no paired reply id.
            ProtocolCSMsg msg = MessageSender.CreateMsg(ProtocolMsgID.MSGID_ZONE_LOGIN_OTHERINFO_REQUEST);
            LoginOtherInfo_Request request = new LoginOtherInfo_Request();
            // The info type enum is sent as its underlying int, so its numbering has to match the
            // server's.
            request.iLoginInfoType = (int)infoType;
            msg.m_stMsgBody.m_stLoginOtherInfo_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class GraveRequest : MessageSender
    {
        /// <summary>
        /// Sends the count and type as given, with no local checks.
        /// </summary>
        public static void Send(int graveCount, int graveType)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_GRAVE_REQUEST, ProtocolMsgID.MSGID_ZONE_GRAVE_RESPONSE);
            Zone_Grave_Request request = new Zone_Grave_Request();
            request.iGraveCount = graveCount;
            request.iGraveType = graveType;
            msg.m_stMsgBody.m_stZone_Grave_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
