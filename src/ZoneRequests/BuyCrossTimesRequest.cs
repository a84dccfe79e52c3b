/*
 * Buys more cross attempts for one group. The group id goes into the body of a request paired with
 * its response ID, and a diamond-consume analytics entry is recorded first.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;
using Activities;

namespace ZoneRequests{
//购买挺进次数
public class BuyCrossTimesRequest : MessageSender
{
	public static void Send( int iGrpId )
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_BUYCROSSTIMES_REQUEST,ProtocolMsgID.MSGID_ZONE_BUYCROSSTIMES_RESPONSE);
		Zone_BuyCrossTimes_Request m_csZone_BuyCrossTimes_Request = new Zone_BuyCrossTimes_Request();
		m_csZone_BuyCrossTimes_Request.iGrpId = iGrpId;
		mObj.m_stMsgBody.m_stZone_BuyCrossTimes_Request = m_csZone_BuyCrossTimes_Request;
        // Recorded before SendMessage, with an empty detail string; the group id is not passed to
        // analytics.
        AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.BuyCrossTimes, string.Empty);
		SendMessage( mObj,Level.High );
	}
}
}
