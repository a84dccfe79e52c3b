/*
 * Worships a guild member, named by role id and uin, with a worship type number. All three values
 * are copied unchanged into the body of a request paired with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildWorshipRequest : MessageSender
{
	public static void Send(int iRoleId, int iUin, int iWorshipType)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_WORSHIP_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_WORSHIP_RESPONSE);
		Zone_GuildWorship_Request stZone_GuildWorship_Request = new Zone_GuildWorship_Request();
		stZone_GuildWorship_Request.iRoleId = iRoleId;
		stZone_GuildWorship_Request.iUin = iUin;
		stZone_GuildWorship_Request.iWorshipType = iWorshipType;
		mObj.m_stMsgBody.m_stZone_GuildWorship_Request = stZone_GuildWorship_Request;
		SendMessage(mObj, Level.High);
	}
}
}
