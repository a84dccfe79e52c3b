/*
 * Applies a refreshed tailoring reward list. On a zero result the reward entries are loaded into
 * TailorData and the refresh count is stored as its credit. On failure the code is logged as an
 * error and shown in a notice. Listeners are notified last on both paths.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using UnityEngine;
using Activities;
using App.Smithy;

/// <summary>
/// Handles a refreshed tailoring reward list and the refresh counter.
/// </summary>
[Obfuscation(Exclude = true)]
public class RefreshTailorRewardsProtocolHandler : ProtocolHandlerBase
{
    public RefreshTailorRewardsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REFRESHTAILORREWARD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_RefreshTailorReward_Response refreshTailorRewardResponse =
            msg.m_stMsgBody.m_stZone_RefreshTailorReward_Response;
        if (refreshTailorRewardResponse.iResult == 0)
        {
            List<ONETAILORREWARD> tailorAwardInfo = refreshTailorRewardResponse.stTailorReward.stReward;
            // Rewards go through LoadStuffs, the overload taking reward entries.
            TailorData.LoadStuffs(tailorAwardInfo);
            // The reply's refresh count is stored through SetCredit, after the rewards are loaded.
            TailorData.SetCredit(refreshTailorRewardResponse.iAwardFreshCount);
        }
        else
        {
            // A failed refresh leaves the earlier rewards and credit untouched.
            UnityMiddleWare.LogError("刷新打造积分奖励列表错误。错误码：" + refreshTailorRewardResponse.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, refreshTailorRewardResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        this.Notify(refreshTailorRewardResponse.iResult, refreshTailorRewardResponse);
    }
}
