/*
 * Claims an activity reward. SendRequest pairs the get-reward request with its response ID, the
 * five caller values are copied field by field into the body, and the message goes out at high
 * level.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;


namespace ZoneRequests
{
//活动领取奖励
public class ActivityRewardRequest : MessageSender
{
    public static void Send(int iBatchId, int iActID, int iActType, int iRewardId, int iRewardParam)
    {
        ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_ACTIVITYGETREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_ACTIVITYGETREWARD_RESPONSE);
        Zone_ActivityGetReward_Request stZone_ActivityGetReward_Request = new Zone_ActivityGetReward_Request();
        // Each value is written as given; a zero or negative id is not filtered here.
        stZone_ActivityGetReward_Request.iBatchId = iBatchId;
        stZone_ActivityGetReward_Request.iActID = iActID;
        stZone_ActivityGetReward_Request.iActType = iActType;
        stZone_ActivityGetReward_Request.iRewardId = iRewardId;
        stZone_ActivityGetReward_Request.iRewardParam = iRewardParam;
        mObj.m_stMsgBody.m_stZone_ActivityGetReward_Request = stZone_ActivityGetReward_Request;
        SendMessage(mObj, Level.High);
    }
}
}
