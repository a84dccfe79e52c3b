using GameProtocol;
using GameProtocol.CS;
using Display;


namespace ZoneRequests{
public class SweepConquestTowerRequest : MessageSender
{
	public static void Send()
	{
		// Header-only tower sweep request; no body is attached before sending.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_SWEEPCONQTOER_REQUEST, ProtocolMsgID.MSGID_ZONE_SWEEPCONQTOER_RESPONSE);
		SendMessage(mObj,Level.High);
	}
}
}
