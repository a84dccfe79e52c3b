using GameProtocol.CS;
using GameProtocol;
using Display;
using Battle2;
namespace Game.Requests
{
    public class LoginServerRequest : MessageSender
    {
        /// <summary>
        /// Sends the zone login request over the High level, built entirely from GameContext state:
        /// uin, world ID, session key and role ID.
        /// </summary>
        public static void SendLoginServer() {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_LOGINSERVER_REQUEST, ProtocolMsgID.MSGID_ZONE_LOGINSERVER_RESPONSE);
			Zone_LoginServer_Request request = new Zone_LoginServer_Request();
			request.uin=GameContext.GetInstance().GetUin();
			// The world ID is cast to int to fit iWorldID.
			request.iWorldID=(int)GameContext.GetInstance().GetWorldId();
			request.strSessionKey=GameContext.GetInstance().PlayerSessionKey();
			request.uRoleId=GameContext.GetInstance().GetRoleId();
			// The client version is a fixed constant and does not come from any configuration.
			request.uClientVersion = 1017;//客户端版本号
            msg.m_stMsgBody.m_stZone_LoginServer_Request = request;
            SendMessage(msg, Level.High);
		}
    }
}
