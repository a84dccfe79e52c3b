using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1720 : MessageSender
{
	public static void Send(int iParam1, int iParam2)
	{
		// Both parameters are ignored; only the header is sent.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_QuitGuild_REQUEST, ProtocolMsgID.Zone_MsgID_QuitGuild_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
