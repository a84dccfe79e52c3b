using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1794 : MessageSender
{
	public static void Send()
	{
		// Header-only refresh request.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_BlackMarketRefresh_REQUEST, ProtocolMsgID.Zone_MsgID_BlackMarketRefresh_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
