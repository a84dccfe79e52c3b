/*
 * Creates a guild from a name and a flag number. Both values are copied into the body as given,
 * with no length or empty-name check before the request is sent.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class CreateGuildRequest : MessageSender
{
	public static void Send(string strGuildName, int iGuildFlag)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_CREATE_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_CREATE_RESPONSE);
		Zone_CreateGuild_Request stZone_CreateGuild_Request = new Zone_CreateGuild_Request();
		stZone_CreateGuild_Request.iGuildFlag = iGuildFlag;
		stZone_CreateGuild_Request.strGuildName = strGuildName;
		mObj.m_stMsgBody.m_stZone_CreateGuild_Request = stZone_CreateGuild_Request;
		SendMessage(mObj, Level.High);
	}
}
}
