/*
 * Handles all pending guild applications in one request, carrying only an operation type instead
 * of the per-applicant role ID and uin that DealGuildApplyRequest sends.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildDealAllApplyRequest : MessageSender
{
	public static void Send(int iOperType)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_DEALALLAPPLY_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_DEALALLAPPLY_RESPONSE);
		Zone_Guild_DealAllApply_Request stZone_Guild_DealAllApply_Request = new Zone_Guild_DealAllApply_Request();
		// A single operation type is applied to every pending application at once.
		stZone_Guild_DealAllApply_Request.iOperType = iOperType;
		mObj.m_stMsgBody.m_stZone_Guild_DealAllApply_Request = stZone_Guild_DealAllApply_Request;
		SendMessage(mObj, Level.High);
	}
}
}
