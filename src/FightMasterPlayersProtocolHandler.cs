/*
 * Applies a refreshed master duel standing. On a zero result four counters in FightMasterState are
 * set from the reply, and the fight list, when present, goes to one of two slots chosen by iType.
 * On failure the code is logged and shown in a notice instead. Listeners hear the reply in either
 * case, after any state change.
 */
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
/// Loads ranked master duel standing and the opponent list.
/// </summary>
[Obfuscation(Exclude = true)]
public class FightMasterPlayersProtocolHandler : ProtocolHandlerBase
{
    public FightMasterPlayersProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FRESHMASTERLIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_FreshMasterFightList_Response getMasterScore =
            msg.m_stMsgBody.m_stZone_FreshMasterFightList_Response;
        if (getMasterScore.iResult == 0)
        {
            // These four setters run before the list check, so the counters update even when
            // stFightList is null.
            FightMasterState.SetChallengeTotal(getMasterScore.iMasterIdx);
            FightMasterState.SetPrestige(getMasterScore.iMasterHornor);
            FightMasterState.SetRestChallengeCount(getMasterScore.iRemainFightCount);
            FightMasterState.SetCreditCurrent(getMasterScore.iMasterScore);
            if (getMasterScore.stFightList != null)
            {
                // iType 0 stores the list as the challenge players; any other value treats it as
                // the top three.
                if (getMasterScore.iType == 0)
                    FightMasterState.SetChallengePlayers(getMasterScore.stFightList.stList);
                else
                    FightMasterState.SetTopThreePlayers(getMasterScore.stFightList.stList);
            }
        }
        else
        {
            // Writes the error code to the Unity console before the notice is shown.
            Debug.Log("获取师道争锋可挑战对手列表错误。错误码：" + getMasterScore.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, getMasterScore.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        this.Notify(getMasterScore.iResult, getMasterScore);
    }
}
