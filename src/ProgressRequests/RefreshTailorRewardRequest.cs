/*
 * Asks the server to refresh the tailor reward data. A request body with no fields set is attached
 * to a message whose request and response IDs are paired, then sent.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests{
//请求刷新奖励信息
public class RefreshTailorRewardRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg obj = SendRequest(ProtocolMsgID.MSGID_ZONE_REFRESHTAILORREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_REFRESHTAILORREWARD_RESPONSE);
		Zone_RefreshTailorReward_Request m_csZone_RefreshTailorReward_Request = new Zone_RefreshTailorReward_Request();
		obj.m_stMsgBody.m_stZone_RefreshTailorReward_Request = m_csZone_RefreshTailorReward_Request;
		SendMessage(obj, Level.High);
	}
}
}
