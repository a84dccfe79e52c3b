/*
 * Sends an empty server-list request at Level.Low priority, giving SendRequest the response id the
 * reply will come back under.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace Game.Requests
{
	public class ServerListRequester: MessageSender
	{
		public static void RequestServerList()
		{
			ProtocolCSMsg stMsg = MessageSender.SendRequest(ProtocolMsgID.MSGID_REGAUTH_SERVERLIST_REQUEST, ProtocolMsgID.MSGID_REGAUTH_SERVERLIST_RESPONSE);
			RegAuth_ServerList_Request stRegAuth_ServerList_Request = new RegAuth_ServerList_Request();
			stMsg.m_stMsgBody.m_stRegAuth_ServerList_Request = stRegAuth_ServerList_Request;
			MessageSender.SendMessage(stMsg, Level.Low);
		}
	}
}
