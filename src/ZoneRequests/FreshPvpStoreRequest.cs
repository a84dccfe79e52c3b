/*
 * Pairs the store-refresh request ID with its response ID, attaches no body, and sends it at
 * Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class FreshPvpStoreRequest : MessageSender
{
	public static void Send()
	{
		// Header-only request to refresh the arena store.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_FRESHPVPSTORE_REQUEST, ProtocolMsgID.MSGID_ZONE_FRESHPVPSTORE_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
