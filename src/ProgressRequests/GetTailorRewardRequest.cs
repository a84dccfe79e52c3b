/*
 * Requests the tailor reward with an empty body. SendRequest pairs the request and response IDs,
 * and a fresh request object with no fields set is attached before sending.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests{
// 请求领取努力奖励
public class GetTailorRewardRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg obj = SendRequest(ProtocolMsgID.MSGID_ZONE_GETTAILORREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_GETTAILORREWARD_RESPONSE);
		Zone_GetTailorReward_Request m_csZone_GetTailorReward_Request = new Zone_GetTailorReward_Request();
		obj.m_stMsgBody.m_stZone_GetTailorReward_Request = m_csZone_GetTailorReward_Request;
		SendMessage(obj, Level.High);
	}
}
}
