using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1730 : MessageSender
{
	public static void Send()
	{
		// Header-only request for guild info.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_GetGuildInfo_REQUEST, ProtocolMsgID.Zone_MsgID_GetGuildInfo_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
