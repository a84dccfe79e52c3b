using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1618 : MessageSender
{
	public static void Send()
	{
		// Header-only request for tower info; the reply is matched by the answer ID.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_ConqTowerInfo_REQUEST, ProtocolMsgID.Zone_MsgID_ConqTowerInfo_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
