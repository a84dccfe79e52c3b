/*
 * Handles the tailoring reward claim reply. On a zero result the returned reward entries go to
 * TailorData.MergeRewards, and on failure a notice shows the code. Listeners are notified after
 * either path.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using Traps;
using UnityEngine;
using Activities;
using App.Smithy;

/// <summary>
/// Merges claimed tailoring rewards into the local list rather than replacing it.
/// </summary>
[Obfuscation(Exclude = true)]
public class GetTailorRewardsProtocolHandler : ProtocolHandlerBase
{
    public GetTailorRewardsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETTAILORREWARD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GetTailorReward_Response getTailorRewardResponse = msg.m_stMsgBody.m_stZone_GetTailorReward_Response;
        if (getTailorRewardResponse.iResult == 0)
        {
            List<ONETAILORREWARD> tailorAwardInfo = getTailorRewardResponse.stTailorRewards.stReward;
            TailorData.MergeRewards(tailorAwardInfo);
        }
        else
        {
            // A failed claim leaves the local reward list as it was.
            NoticeManager.Instance.PopNotice(string.Empty, getTailorRewardResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        // The raw reply is passed on, so listeners get the same result code that chose the branch
        // above.
        this.Notify(getTailorRewardResponse.iResult, getTailorRewardResponse);
    }
}
