using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1747 : MessageSender
{
	public static void Send()
	{
		// Header-only request for worship info.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_GuildWorshipInfo_REQUEST, ProtocolMsgID.Zone_MsgID_GuildWorshipInfo_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
