/*
 * Changes the guild flag to a new flag number. The number is copied as given into the only body
 * field of a request paired with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildChangeFlagRequest : MessageSender
{
	public static void Send(int iNewFlag)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_CHANGEFLAG_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_CHANGEFLAG_RESPONSE);
		Zone_Guild_ChangeFlag_Request stZone_Guild_ChangeFlag_Request = new Zone_Guild_ChangeFlag_Request();
		stZone_Guild_ChangeFlag_Request.iNewFlag = iNewFlag;
		mObj.m_stMsgBody.m_stZone_Guild_ChangeFlag_Request = stZone_Guild_ChangeFlag_Request;
		SendMessage(mObj, Level.High);
	}
}
}
