/*
 * Sends a request that binds an activation code to an account over the Low level, copying both
 * strings into the request unchanged.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;
namespace Game.Requests
{
    public class BindActiveCodeRequest : MessageSender
    {
        public static void SendBindActiveCode(string account,string code) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_REGAUTH_BINDCODE_REQUEST, ProtocolMsgID.MSGID_REGAUTH_BINDCODE_RESPONSE);
			RegAuth_BindActiveCode_Request request = new RegAuth_BindActiveCode_Request();
			request.strAccount = account;
			request.strCode = code;
			msg.m_stMsgBody.m_stRegAuth_BindActiveCode_Request = request;
			SendMessage(msg,Level.Low);
		}
    }
}
