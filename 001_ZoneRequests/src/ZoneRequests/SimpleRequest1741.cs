using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1741 : MessageSender
{
	public static void Send()
	{
		// Header-only request for the member list.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_GuildMemberList_REQUEST, ProtocolMsgID.Zone_MsgID_GuildMemberList_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
