/*
 * Searches guilds by name. The name string is copied unchanged, with no trimming or empty check,
 * into the body of a request paired with its search response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SearchGuildRequest : MessageSender
{
	public static void Send(string strGuildName)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_SEARCH_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_SEARCH_RESPONSE);
		Zone_SearchGuild_Request stZone_SearchGuild_Request = new Zone_SearchGuild_Request();
		stZone_SearchGuild_Request.strGuildName = strGuildName;
		mObj.m_stMsgBody.m_stZone_SearchGuild_Request = stZone_SearchGuild_Request;
		SendMessage(mObj, Level.High);
	}
}
}
