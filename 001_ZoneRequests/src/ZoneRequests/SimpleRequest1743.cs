using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1743 : MessageSender
{
	public static void Send()
	{
		// Header-only request for the guild list.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_GuildList_REQUEST, ProtocolMsgID.Zone_MsgID_GuildList_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
