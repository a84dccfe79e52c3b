/*
 * Sends a create-role request that combines the name and nickname from the caller with session
 * key, uin and world ID read from the GameContext singleton.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;
using Battle2;
namespace Game.Requests
{
    public class CreateRoleRequest : MessageSender
    {
        public static void SendCreateRole(string name, string nickName)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ACCOUNT_CREATEROLE_REQUEST, ProtocolMsgID.MSGID_ACCOUNT_CREATEROLE_RESPONSE);
            CreateRole_Account_Request request = new CreateRole_Account_Request();
            // Session key, uin and world ID are read at call time, so GameContext must already
            // hold them for the current player.
            request.strSession = GameContext.GetInstance().PlayerSessionKey();
            request.szNickName = nickName;
            // Gender is always sent as 1; the method has no parameter to change it.
            request.uGender = 1u;
            request.uin = GameContext.GetInstance().GetUin();
            request.strName = name;
            request.worldID = GameContext.GetInstance().GetWorldId();
            msg.m_stMsgBody.m_stAccountCreateRoleRequest = request;
            SendMessage(msg, Level.Medium);
        }
    }
}
