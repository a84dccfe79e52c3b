/*
 * Sends the guild worship reward claim as a request with no body, paired with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;


namespace ZoneRequests{
	// 领取公会奖励
public class GetGuildWorshipRequest:MessageSender
{
	public static void Send(  )
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_GETWORSHIP_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_GETWORSHIP_RESPONSE);
		SendMessage( mObj,Level.High );
	}
}
}
