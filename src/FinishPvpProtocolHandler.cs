/*
 * Handles the end-of-PvP-fight response. On result 0 it stores the remaining challenge count and
 * records the best-rank change with the first drop's amount, when the best-rank drop list has
 * entries. It takes the new exp and level from the first drop entry that carries team info, then
 * shows the drop list on the top margin view. Other results pop a notice keyed by the code.
 * Listeners are never notified.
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
using Traps;
using IntroBehaviours;

[Obfuscation(Exclude = true)]
public class FinishPvpProtocolHandler : ProtocolHandlerBase
{
    public FinishPvpProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_PVPFINISHFIGHT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_PVPFinFight_Response pvpFinIghtResponse = msg.m_stMsgBody.m_stZone_PVPFinFight_Response;
        if (pvpFinIghtResponse.iResult == 0)
        {
            DoWhenSuccess(pvpFinIghtResponse);
        }
        else
        {
            DoWhenFailed(pvpFinIghtResponse.iResult);
        }
    }

    private void DoWhenSuccess(Zone_PVPFinFight_Response res)
    {
        GameContext.GetInstance().GetPlayerData().SetRestPvpChallengeCount(res.iFightCount);
        // The wrapper and its inner list are both checked. Only dropInfos[0].iDropAmt is used,
        // even when there are more entries.
        if (res.stBestRankDropList != null)
        {
            List<SingleDropInfo> dropInfos = res.stBestRankDropList.stSingleDropInfo;
            if (dropInfos != null && dropInfos.Count > 0)
            {
                GameContext.GetInstance().GetPlayerData().PvpRecord = new LimitStatus(res.iOldBestRank, res.iNewBestRank, dropInfos[0].iDropAmt);
            }
        }
        if (res.stDropList != null)
        {
            // Stops at the first entry that has TeamInfo. For example, entries [no team, team A,
            // team B] apply only A's exp and level.
            for (int i = 0; i < res.stDropList.stSingleDropInfo.Count; i++)
            {
                if (res.stDropList.stSingleDropInfo[i].TeamInfo != null)
                {
                    GameContext.GetInstance().GetPlayerData().SetExpAndLevel(res.stDropList.stSingleDropInfo[i].TeamInfo.iNewExp, res.stDropList.stSingleDropInfo[i].TeamInfo.iNewLevel);
                    break;
                }
            }
        }
        // Runs whether or not stDropList was present.
        JourneyFight.GetTopMargin().ShowDropInfo(res.stDropList);
    }

    private void DoWhenFailed(int errorCode)
    {
        NoticeManager.Instance.PopNotice(string.Empty, errorCode, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
    }
}
