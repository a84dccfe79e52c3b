using GameProtocol.CS;
using GameProtocol;
using Display;
using Battle2;
using Strings;
namespace Game.Requests
{
    public class ListRolesRequest : MessageSender
    {
        /// <summary>
        /// Sends a role-list request for the given uin and name key, taking world ID and session
        /// key from GameContext, and logs the world and uin before sending.
        /// </summary>
        public static void SendListRoles(uint uin, string nameKey)
        {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ACCOUNT_LISTROLE_REQUEST, ProtocolMsgID.MSGID_ACCOUNT_LISTROLE_RESPONSE);
            ListRole_Account_Request request = new ListRole_Account_Request();
            // The uin comes from the caller here, whereas the world and session key come from
            // GameContext, so the two sources must refer to the same player.
            request.uin = uin;
            request.namekey_WW = nameKey;
            request.world = GameContext.GetInstance().GetWorldId();
            request.strSessionkey = GameContext.GetInstance().PlayerSessionKey();
            msg.m_stMsgBody.m_stAccountListRoleRequest = request;
            UnityMiddleWare.Log(EncodedStringCache.aWE() + request.world + EncodedStringCache.aWe() + uin);
            SendMessage(msg, Level.Medium);
		}
    }
}
