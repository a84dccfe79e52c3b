/*
 * Kicks one member out of the guild, naming the member by both role id and uin. Both values are
 * copied unchanged into the body and sent at high level.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class KickoutGuildRequest : MessageSender
{
	public static void Send(int iKickoutRoleId, int iKickoutUin)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_KICKOUT_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_KICKOUT_RESPONSE);
		Zone_KickoutGuild_Request stZone_KickoutGuild_Request = new Zone_KickoutGuild_Request();
		stZone_KickoutGuild_Request.iKickoutRoleId = iKickoutRoleId;
		stZone_KickoutGuild_Request.iKickoutUin = iKickoutUin;
		mObj.m_stMsgBody.m_stZone_KickoutGuild_Request = stZone_KickoutGuild_Request;
		SendMessage(mObj, Level.High);
	}
}
}
