/*
 * Buys extra sweep times with an empty request body. It first tags analytics with the sweep-times
 * diamond-consume category and an empty detail string, then sends the message paired with its
 * response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;
using Activities;


namespace ZoneRequests{
// 购买扫荡次数
public class BuySweepTimesRequest : MessageSender
{
	public static void Send( )
	{
		ProtocolCSMsg m_csSProtocolFactory4612_11 = SendRequest(ProtocolMsgID.MSGID_ZONE_BUYSWEEPTIMES_REQUEST,ProtocolMsgID.MSGID_ZONE_BUYSWEEPTIMES_RESPONSE);
		Zone_BuySweepTimes_Request m_csZone_BuySweepTimes_Request= new Zone_BuySweepTimes_Request();
		m_csSProtocolFactory4612_11.m_stMsgBody.m_stZone_BuySweepTimes_Request = m_csZone_BuySweepTimes_Request;
        AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.BuySweepTimes, string.Empty); 
		SendMessage( m_csSProtocolFactory4612_11,Level.High );
	}
}
}
