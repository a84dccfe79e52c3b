using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class CancelSweepRequest : MessageSender
{
	public static void Send()
	{
		// Header-only request to cancel the tower sweep; the reply is matched by the answer ID.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_CANCLESWEEP_REQUEST, ProtocolMsgID.MSGID_ZONE_CANCLESWEEP_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
