/*
 * Changes a guild member's position, naming the member by role id and uin. The body carries both
 * iPosition and iCurPosition exactly as the caller passes them, in a request paired with its
 * response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class EditPositionRequest : MessageSender
{
	public static void Send(int iRoleId, int iUin, int iPosition, int iCurPosition)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_EDITPOS_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_EDITPOS_RESPONSE);
		Zone_EditPosition_Request stZone_EditPosition_Request = new Zone_EditPosition_Request();
		stZone_EditPosition_Request.iRoleId = iRoleId;
		stZone_EditPosition_Request.iUin = iUin;
		stZone_EditPosition_Request.iPosition = iPosition;
		stZone_EditPosition_Request.iCurPosition = iCurPosition;
		mObj.m_stMsgBody.m_stZone_EditPosition_Request = stZone_EditPosition_Request;
		SendMessage(mObj, Level.High);
	}
}
}
