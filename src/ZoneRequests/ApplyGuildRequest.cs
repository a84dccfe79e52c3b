/*
 * Applies to join the guild with the given id. The apply request is paired with its response ID,
 * and the id is sent in the body unchanged at high level.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class ApplyGuildRequest : MessageSender
{
	public static void Send(int iGuildId)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_APPLY_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_APPLY_RESPONSE);
		Zone_ApplyGuild_Request stZone_ApplyGuild_Request = new Zone_ApplyGuild_Request();
		stZone_ApplyGuild_Request.iGuildId = iGuildId;
		mObj.m_stMsgBody.m_stZone_ApplyGuild_Request = stZone_ApplyGuild_Request;
		SendMessage(mObj, Level.High);
	}
}
}
