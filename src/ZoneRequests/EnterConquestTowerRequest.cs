/*
 * Sends the conquest tower enter request with no body, paired with its response ID, at high level.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;

namespace ZoneRequests{
//请求模拟战斗情况
public class EnterConquestTowerRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_ENTERCONQTOWER_REQUEST, ProtocolMsgID.MSGID_ZONE_ENTERCONQTOWER_RESPONSE);
		SendMessage(mObj,Level.High);
	}
}
}
