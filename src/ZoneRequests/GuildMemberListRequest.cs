/*
 * Requests the guild member list through a request with no body, paired with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildMemberListRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_MEMBERLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_MEMBERLIST_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
