/*
 * Answers one guild application, naming the applicant by role id and uin. iResult is sent as
 * given, with no check on its value, in a request paired with its approval response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class DealGuildApplyRequest : MessageSender
{
	public static void Send(int iApplyRoleId, int iApplyUin, int iResult)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_APPROVAL_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_APPROVAL_RESPONSE);
		Zone_DealGuildApply_Request stZone_DealGuildApply_Request = new Zone_DealGuildApply_Request();
		stZone_DealGuildApply_Request.iApplyRoleId = iApplyRoleId;
		stZone_DealGuildApply_Request.iApplyUin = iApplyUin;
		stZone_DealGuildApply_Request.iResult = iResult;
		mObj.m_stMsgBody.m_stZone_DealGuildApply_Request = stZone_DealGuildApply_Request;
		SendMessage(mObj, Level.High);
	}
}
}
