/*
 * Takes no input and sends the applicant-list request at high level, paired by SendRequest with
 * the matching response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildApplyPlayerListRequest : MessageSender
{
	public static void Send()
	{
		// Header-only request for the applicant player list.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_APPLYPLYLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_APPLYPLYLIST_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
