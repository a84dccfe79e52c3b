using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class SimpleRequest1778 : MessageSender
{
	public static void Send()
	{
		// Header-only request for the daily task list.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_DailyTaskList_REQUEST, ProtocolMsgID.Zone_MsgID_DailyTaskList_ANSWER);
		SendMessage(mObj, Level.High);
	}
}
}
