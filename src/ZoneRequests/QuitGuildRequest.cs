/*
 * Sends the guild quit request at high level with no body, paired with its quit response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class QuitGuildRequest : MessageSender
{
	public static void Send(int iParam1, int iParam2)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_QUIT_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_QUIT_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
