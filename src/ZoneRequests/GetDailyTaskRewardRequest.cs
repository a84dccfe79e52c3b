/*
 * Claims the reward of one daily task by id. The task id goes in the body of a request paired with
 * its response ID.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;
using Activities;


namespace ZoneRequests{
	// 日常任务领奖
	public class GetDailyTaskRewardRequest : MessageSender
	{
		public static void Send(int iTaskId)
		{
			ProtocolCSMsg m_csSProtocolFactory4643_12 = SendRequest(ProtocolMsgID.MSGID_ZONE_GETDAILYTASKREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_GETDAILYTASKREWARD_RESPONSE);
			Zone_GetDailyTaskReward_Request m_csZone_GetDailyTaskReward_Request= new Zone_GetDailyTaskReward_Request();
            m_csZone_GetDailyTaskReward_Request.iTaskId = iTaskId;
            m_csSProtocolFactory4643_12.m_stMsgBody.m_stZone_GetDailyTaskReward_Request = m_csZone_GetDailyTaskReward_Request;
            // Marks the diamond source as the daily task, with an empty detail string, before the
            // claim is sent. It is set whether or not the claim later succeeds.
            AnalyticsManager.Instance().SetDiamondSource(ClaimKind.DailyTask, string.Empty);
			SendMessage(m_csSProtocolFactory4643_12,Level.High);
		}
	}
}
