using GameCore;
using GameProtocol;
using GameProtocol.CS;
using Display;


namespace ZoneRequests{
public class SimpleRequest1616 : MessageSender
{
	public static void Send()
	{
		// Header-only session request; no body is attached before sending.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_Session_REQUEST,ProtocolMsgID.Zone_MsgID_Session_ANSWER);
		SendMessage(mObj,Level.High);
	}
}
}
