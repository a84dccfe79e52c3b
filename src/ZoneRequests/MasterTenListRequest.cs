/*
 * Pairs the ten-list request ID with its response ID and sends it at once at Level.High, bodiless.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class MasterTenListRequest : MessageSender
{
	public static void Send()
	{
		// Header-only request for the master top-ten list.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_MASTERTENLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_MASTERTENLIST_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
