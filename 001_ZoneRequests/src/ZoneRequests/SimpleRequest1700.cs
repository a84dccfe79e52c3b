using GameCore;
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
//获取所有邮件
public class SimpleRequest1700 : MessageSender
{
	public static void Send()
	{
		// Header-only request for all mail.
		ProtocolCSMsg mObj = SendRequest( ProtocolMsgID.Zone_MsgID_EmailAll_REQUEST ,ProtocolMsgID.Zone_MsgID_EmailAll_ANSWER);
		SendMessage( mObj,Level.High);
	}
}
}
