/*
 * Claims one reward of a grow plan, chosen by reward id, in a request paired with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
//成长计划领奖
public class GrowPlanPartRequest : MessageSender
{
	public static void Send(int iRewardId)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_GETGEOWPALNPART_REQUEST, ProtocolMsgID.MSGID_GETGEOWPALNPART_RESPONSE);
		Zone_GetGrowPlanPart_Request stZone_GetGrowPlanPart_Request = new Zone_GetGrowPlanPart_Request();
		stZone_GetGrowPlanPart_Request.iRewardId = iRewardId;
		// The plan number is always 1 here; unlike BuyGrowPlanRequest, callers cannot choose it.
		stZone_GetGrowPlanPart_Request.iPlanId = 1; //基金序号
		mObj.m_stMsgBody.m_stZone_GetGrowPlanPart_Request=stZone_GetGrowPlanPart_Request;
		SendMessage(mObj, Level.High);
	}
}
}
