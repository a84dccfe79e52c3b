/*
 * Sends a one-way achievement notice. CreateMsg builds the message from a single notify ID with no
 * response ID paired. The body carries the achievement and sub-achievement ids unchanged, and
 * SendMessage sends it at high level.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;
namespace GameRequests{
	public class ActiveAchievementNotifyRequest:MessageSender
	{
		public static void Send( int iAchievementId ,int iSubAchievementId )
		{
			ProtocolCSMsg mObj = CreateMsg(ProtocolMsgID.MSGID_ZONE_ACTIVEACHIEVEMENT_NOTIFY);
			Zone_ActiveAchievement_Notify m_stZone_ActiveAchievement_Notify = new Zone_ActiveAchievement_Notify();
			m_stZone_ActiveAchievement_Notify.iAchievementId = iAchievementId;
			m_stZone_ActiveAchievement_Notify.iSubAchievementId = iSubAchievementId;

			mObj.m_stMsgBody.m_stZone_ActiveAchievement_Notify = m_stZone_ActiveAchievement_Notify;
			SendMessage( mObj, Level.High );
		}
	}
}
