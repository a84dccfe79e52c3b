/*
 * Sends a gift code to the server in a use-gift-code request, paired with its response id and sent
 * at Level.High. The string goes into the body exactly as given.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace Game.Requests
{
    public class GiftCdkRequest : MessageSender
    {
        public static void Send(string giftCdk)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_USEGIFTCDK_REQUEST, ProtocolMsgID.MSGID_ZONE_USEGIFTCDK_RESPONSE);

            Zone_UseGiftCdk_Request request = new Zone_UseGiftCdk_Request();
            request.strGiftCdk = giftCdk;
            msg.m_stMsgBody.m_stZone_UseGiftCdk_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
