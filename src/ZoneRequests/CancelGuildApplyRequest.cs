/*
 * Builds a guild cancel-apply message, fills in the guild ID and sends it at high priority.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class CancelGuildApplyRequest : MessageSender
{
	public static void Send(int iGuildId)
	{
		// SendRequest is given both the request ID and its matching response ID, unlike the damage
		// upload sender, which uses CreateMsg.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_CANCELAPPLY_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_CANCELAPPLY_RESPONSE);
		// Withdraws the pending application to the guild with this ID.
		Zone_CancelGuildApply_Request stZone_CancelGuildApply_Request = new Zone_CancelGuildApply_Request();
		stZone_CancelGuildApply_Request.iGuildId = iGuildId;
		mObj.m_stMsgBody.m_stZone_CancelGuildApply_Request = stZone_CancelGuildApply_Request;
		SendMessage(mObj, Level.High);
	}
}
}
