/*
 * Sends a hero-extraction request: the extraction type and the free-extraction flag go unchanged
 * into the body. The message is paired with its response id and sent at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace Game.Requests
{
    public class HeroExtractRequest : MessageSender
    {
        public static void Send(int iExtractType, bool bFreeExtract)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_EXTRACTHERO_REQUEST, ProtocolMsgID.MSGID_ZONE_EXTRACTHERO_RESPONSE);

            Zone_ExtractHero_Request request = new Zone_ExtractHero_Request();
            request.iExtractType = iExtractType;
            request.bFreeExtract = bFreeExtract;
            msg.m_stMsgBody.m_stZone_ExtractHero_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
