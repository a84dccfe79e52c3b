/*
 * Requests guild cross data. A request body with no fields set is attached to a message paired
 * with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildCrossRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILDCROSS_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILDCROSS_RESPONSE);
		Zone_GuildCross_Request stZone_GuildCross_Request = new Zone_GuildCross_Request();
		mObj.m_stMsgBody.m_stZone_GuildCross_Request = stZone_GuildCross_Request;
		SendMessage(mObj, Level.High);
	}
}
}
