/*
 * Sends a grow plan purchase request paired with its response ID. The value passed in as iRewardId
 * is written to the body's iPlanId field, then sent at high level.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests{
//级通用升级基 金购买
public class BuyGrowPlanRequest : MessageSender
{
	public static void Send(int iRewardId)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_BUYGEOWPALN_REQUEST, ProtocolMsgID.MSGID_BUYGEOWPALN_RESPONSE);
		Zone_BuyGrowPlan_Request stZone_BuyGrowPlan_Request = new Zone_BuyGrowPlan_Request();
		stZone_BuyGrowPlan_Request.iPlanId = iRewardId;
		mObj.m_stMsgBody.m_stZone_BuyGrowPlan_Request=stZone_BuyGrowPlan_Request;
		SendMessage(mObj, Level.High);
	}
}
}
