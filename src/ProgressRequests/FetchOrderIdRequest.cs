/*
 * Asks the server for an order id, sending the product id, the money amount as a float and the
 * game coin count. All three go in one request paired with its response id, at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    public class FetchOrderIdRequest : MessageSender
    {
        public static void Send(string productId, float money, int gameCoin)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_FETCHORDERID_REQUEST, ProtocolMsgID.MSGID_FETCHORDERID_RESPONSE);

            Zone_FetchOrderID_Request request = new Zone_FetchOrderID_Request();
            request.strItemId = productId;
            request.fMoney = money;
            request.iGameCoin = gameCoin;
            msg.m_stMsgBody.m_stZone_FetchOrderID_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
