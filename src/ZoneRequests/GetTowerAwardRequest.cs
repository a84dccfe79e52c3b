/*
 * Asks for the tower award with a request that has no body, paired with its tower award response
 * ID.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;


namespace ZoneRequests{
	// 请求服务器状态
	public class GetTowerAwardRequest : MessageSender
	{
        public static void Send()
        {
			ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GETTOWERAWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_GETTOWERAWARD_RESPONSE);
            SendMessage(mObj, Level.High);
        }
	}
}
