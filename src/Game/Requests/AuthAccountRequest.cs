/*
 * Builds and sends the account authentication request, made of an AccountID (account, type, openId
 * as strUid) plus password and server token. SendAuthAccount hands the message to SendMessage on
 * the Low level, while SendAuthAccountWithHandler writes the same message straight to a
 * caller-supplied TcpClientWrapper. Both fill every field the same way, so a change to the request
 * layout has to be made in both methods. Both obtain the message from SendRequest with the request
 * ID and its matching response ID.
 */
using Strings;
using GameProtocol.CS;
using GameProtocol;
using Display;
namespace Game.Requests
{
    public class AuthAccountRequest : MessageSender
    {
        /// <summary>
        /// 发送验证请求
        /// </summary>
        /// <param name="openId">openid</param>
        /// <param name="account">账号</param>
        /// <param name="password">密码</param>
        /// <param name="token">服务器返回token</param>
        /// <param name="accountType">账号类型</param>
        /// <param name="platform">平台类型</param>
        public static void SendAuthAccount(string reserved, string openId,string account,string password,string token,enAccountType accountType, string platform)
        {
            // SendRequest gets both the request and the response message IDs, unlike CreateMsg
            // elsewhere, which gets only the request ID.
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_REGAUTH_AUTHACCOUNT_REQUEST, ProtocolMsgID.MSGID_REGAUTH_AUTHACCOUNT_RESPONSE);
            RegAuth_AuthAccount_Request request = new RegAuth_AuthAccount_Request();
            AccountID accountId = new AccountID();
            accountId.strAccount = account;
            accountId.iAccountType = (int)accountType;
            accountId.strUid = openId;
            request.stAccountID = accountId;
            request.strPassword = password;
            request.strToken = token;
            msg.m_stMsgBody.m_stRegAuth_AuthAccount_Request = request;
            SendMessage(msg, Level.Low);
        }

        /// <summary>
        /// 发送验证请求
        /// </summary>
        /// <param name="openId">openid</param>
        /// <param name="account">账号</param>
        /// <param name="password">密码</param>
        /// <param name="token">服务器返回token</param>
        /// <param name="accountType">账号类型</param>
        /// <param name="client">TCP连接</param>
        public static void SendAuthAccountWithHandler(string reserved, string openId, string account, string password, string token, enAccountType accountType, TcpClientWrapper client)
        {
            // When the client is null or not connected, the method returns without building or
            // sending anything, and the caller gets no signal of this.
            if (null != client && client.IsConnected())
            {
                ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_REGAUTH_AUTHACCOUNT_REQUEST, ProtocolMsgID.MSGID_REGAUTH_AUTHACCOUNT_RESPONSE);
                RegAuth_AuthAccount_Request request = new RegAuth_AuthAccount_Request();
                AccountID accountId = new AccountID();
                accountId.strAccount = account;
                accountId.iAccountType = (int)accountType;
                accountId.strUid = openId;
                request.stAccountID = accountId;
                request.strPassword = password;
                request.strToken = token;
                msg.m_stMsgBody.m_stRegAuth_AuthAccount_Request = request;
                // The message goes out through the given client, not through SendMessage, so the
                // Level-based routing used by SendAuthAccount does not apply here.
                NetStatus.ERROR error = client.Send(msg);
            }
        }
    }
}
