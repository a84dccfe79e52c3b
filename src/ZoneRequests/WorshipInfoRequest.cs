/*
 * Requests worship info with no body, paired with the worship info response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class WorshipInfoRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_WORSHIPINFO_REQUEST, ProtocolMsgID.MSGID_ZONE_WORSHIPINFO_RESPONSE);
		SendMessage(mObj, Level.High);
	}
}
}
