using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1739 : MessageSender
{
	public static void Send()
	{
		// Header-only request for the apply list.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_GuildApplyList_REQUEST, ProtocolMsgID.Zone_MsgID_GuildApplyList_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
