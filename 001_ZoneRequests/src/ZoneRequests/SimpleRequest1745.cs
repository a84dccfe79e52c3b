using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1745 : MessageSender
{
	public static void Send()
	{
		// Header-only request for the guild log.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_GuildLog_REQUEST, ProtocolMsgID.Zone_MsgID_GuildLog_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
