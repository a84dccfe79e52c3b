/*
 * Asks the server to compose an item immediately. The item id goes unchanged into the compose
 * request, which is paired with its response id and sent at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    public class ImmediateComposeRequest : MessageSender
    {
        public static void Send(int itemid)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_IMDTCOMPOSE_REQUEST, ProtocolMsgID.MSGID_ZONE_IMDTCOMPOSE_RESPONSE);

            Zone_ImdtCompose_Request request = new Zone_ImdtCompose_Request();
            request.iItemid = itemid;
            msg.m_stMsgBody.m_stZone_ImdtCompose_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
