/*
 * Requests the list of guilds with no body, paired with the guild list response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
//获取所有邮件
public class GuildListRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_LIST_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_LIST_RESPONSE);
		SendMessage( mObj,Level.High);
	}
}
}
