/*
 * Fetches guild data with a request that has no body, paired with its fetch response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class FetchGuildRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_FETCHGUILD_REQUEST, ProtocolMsgID.MSGID_ZONE_FETCHGUILD_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
