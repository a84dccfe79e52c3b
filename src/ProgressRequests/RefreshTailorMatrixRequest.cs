/*
 * Asks the server to refresh tailor material data. SendRequest pairs the request and response IDs,
 * and a request body with no fields set is attached before the message is sent.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests{
//回复请求刷新化妆材料信息
public class RefreshTailorMatrixRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg obj = SendRequest(ProtocolMsgID.MSGID_ZONE_REFRESHTAILORMATRIAL_REQUEST, ProtocolMsgID.MSGID_ZONE_REFRESHTAILORMATRIAL_RESPONSE);
		Zone_RefreshTailorMatrial_Request m_csZone_RefreshTailorMatrial_Request = new Zone_RefreshTailorMatrial_Request();
		obj.m_stMsgBody.m_stZone_RefreshTailorMatrial_Request = m_csZone_RefreshTailorMatrial_Request;
		SendMessage(obj, Level.High);
	}
}
}
