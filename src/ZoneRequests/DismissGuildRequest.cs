/*
 * Sends the dismiss request at high level; SendRequest pairs it with the dismiss response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class DismissGuildRequest : MessageSender
{
	public static void Send()
	{
		// Header-only request to dismiss the guild.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_DISMISS_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_DISMISS_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
