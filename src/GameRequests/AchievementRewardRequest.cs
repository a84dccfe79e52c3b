/*
 * Asks the zone server for an achievement reward. The request carries the achievement ID and the
 * sub-achievement ID, is attached to a message built from the request and response IDs, and is
 * sent at high priority.
 */
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class AchievementRewardRequest : MessageSender
    {
        public static void Send(int achievementId, int subAchievementId)
        {
            // SendRequest takes both the request and the response ID, whereas CreateMsg, used by
            // some senders in this document, takes only the request ID.
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_GETACHIEVEMENTREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_GETACHIEVEMENTREWARD_RESPONSE);
            Zone_GetAchievementReward_Request request = new Zone_GetAchievementReward_Request();
            request.iAchievementId = achievementId;
            request.iSubAchievementId = subAchievementId;
            msg.m_stMsgBody.m_stZone_GetAchievementReward_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
