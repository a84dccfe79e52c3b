/*
 * Asks for the guild booty list with no parameters, attaching an empty body and sending at high
 * priority.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildBootyListRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILDBOOTYLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILDBOOTYLIST_RESPONSE);
		// The body is empty but attached.
		Zone_GuildBootyList_Request stZone_GuildBootyList_Request = new Zone_GuildBootyList_Request();
		mObj.m_stMsgBody.m_stZone_GuildBootyList_Request = stZone_GuildBootyList_Request;
		// Level.High is the same level every other sender here uses.
		SendMessage(mObj, Level.High);
	}
}
}
