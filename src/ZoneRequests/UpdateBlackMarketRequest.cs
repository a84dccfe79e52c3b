/*
 * Asks the server to update the black market, sending a request with no body paired with its
 * response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class UpdateBlackMarketRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_REQUEST, ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
