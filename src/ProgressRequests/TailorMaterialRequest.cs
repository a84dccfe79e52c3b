/*
 * Sends a GetTailorMatrial request. iMatrialIndex goes unchanged into the body, and the message is
 * paired with its response id and sent at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    public class TailorMaterialRequest : MessageSender
    {
        public static void Send(int iMatrialIndex)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_GETTAILORMATRIAL_REQUEST, ProtocolMsgID.MSGID_ZONE_GETTAILORMATRIAL_RESPONSE);
            Zone_GetTailorMatrial_Request request = new Zone_GetTailorMatrial_Request();
            request.iMatrialIndex = iMatrialIndex;
            msg.m_stMsgBody.m_stZone_GetTailorMatrial_Request = request;
            SendMessage(msg, Level.High);
        }
    }
}
