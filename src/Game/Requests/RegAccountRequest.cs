using GameProtocol.CS;
using GameProtocol;
using Display;
namespace Game.Requests
{
    public class RegAccountRequest : MessageSender
    {
        /// <summary>
        /// Sends an account registration request over the Low level. The operation type and account
        /// type are sent as integers, and the AccountID carries only the account name and type.
        /// </summary>
        public static void SendRegAccount(enAddAccountType opType,string account,string password,enAccountType accountType) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_REGAUTH_REGACCOUNT_REQUEST, ProtocolMsgID.MSGID_REGAUTH_REGACCOUNT_RESPONSE);
            RegAuth_RegAccount_Request request = new RegAuth_RegAccount_Request();
            request.iRegOpType = (int)opType;
            // Unlike the authentication request, strUid is left unset here, since no openId is
            // taken.
            AccountID accountId = new AccountID();
            accountId.strAccount = account;
            accountId.iAccountType = (int)accountType;
            request.stAccountID = accountId;
            request.strPassword = password;
            msg.m_stMsgBody.m_stRegAuth_RegAccount_Request = request;
			SendMessage(msg,Level.Low);
		}
    }
}
