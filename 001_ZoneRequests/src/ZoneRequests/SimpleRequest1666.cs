using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1666 : MessageSender
{
	public static void Send()
	{
		// Header-only request for the fight list.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_GetMasterFightList_REQUEST, ProtocolMsgID.Zone_MsgID_GetMasterFightList_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
