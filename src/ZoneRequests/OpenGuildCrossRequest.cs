/*
 * Opens one guild cross stage by id. The id is copied into the body of a request paired with its
 * open response ID and sent at high level.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class OpenGuildCrossRequest : MessageSender
{
	public static void Send(int iCrossId)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_OPENGUILDCROSS_REQUEST, ProtocolMsgID.MSGID_ZONE_OPENGUILDCROSS_RESPONSE);
		Zone_OpenGuildCross_Request stZone_OpenGuildCross_Request = new Zone_OpenGuildCross_Request();
		stZone_OpenGuildCross_Request.iCrossId = iCrossId;
		mObj.m_stMsgBody.m_stZone_OpenGuildCross_Request = stZone_OpenGuildCross_Request;
		SendMessage(mObj, Level.High);
	}
}
}
