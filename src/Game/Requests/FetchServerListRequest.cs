using GameProtocol.CS;
using GameProtocol;
using Display;
namespace Game.Requests
{
    public class FetchServerListRequest : MessageSender
    {
        /// <summary>
        /// Requests the server list for the ID range minId to maxId over the Low level. The bounds
        /// are sent as given, with no check that minId does not exceed maxId.
        /// </summary>
        public static void SendFetchServerList(int minId,int maxId) {
			// Built with CreateMsg from the request ID alone, so no response ID is paired with it
			// as SendRequest does.
			ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_REGAUTH_FETCHSERVERLIST_REQUEST);
            RegAuth_FetchServerList_Request request = new RegAuth_FetchServerList_Request();
            request.iMaxId = maxId;
            request.iMinId = minId;
            msg.m_stMsgBody.m_stRegAuth_FetchServerList_Request = request;
			SendMessage(msg,Level.Low);
		}
    }
}
