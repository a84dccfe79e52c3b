/*
 * Asks the server to activate a talent. The talent id goes unchanged into a talent-activate
 * request, which is paired with its response id and sent at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    public class ActivateTalentRequest : MessageSender
    {
        public static void Send(int talentId)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_TALENT_ACTIVE_REQUEST
                , ProtocolMsgID.MSGID_TALENT_ACTIVE_RESPONSE);

            Zone_ActiveTalent_Request request = new Zone_ActiveTalent_Request();
            request.iTalentId = talentId;
            msg.m_stMsgBody.m_stZone_ActiveTalent_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
