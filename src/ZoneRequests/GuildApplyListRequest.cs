/*
 * Requests the guild apply list with no body, pairing the request with its list response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildApplyListRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_GUILDAPPLYLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_GUILDAPPLYLIST_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
