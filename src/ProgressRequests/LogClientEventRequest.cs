/*
 * Logs one client event on the server as a message built by CreateMsg, with no response ID paired.
 * The enum value is cast to int as iEventType, then sent at high level.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;


namespace ProgressRequests
{
//记录一个时间ID（目前还用不到iPar1和strPar2参数） 我们自己定义时间ID
public class LogClientEventRequest:MessageSender
{
	public static void Send(CLIENTEVENTTYPE clientEventType)
	{
		ProtocolCSMsg mObj = CreateMsg(ProtocolMsgID.MSGID_ZONE_LOGEVENT_REQUEST);
		Zone_LogEvent_Request stZone_LogEvent_Request = new Zone_LogEvent_Request();
		mObj.m_stMsgBody.m_stZone_LogEvent_Request = stZone_LogEvent_Request; 
		stZone_LogEvent_Request.iEventType = (int)clientEventType;
		SendMessage(mObj,Level.High);
	}
}
}
