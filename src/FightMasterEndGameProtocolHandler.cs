/*
 * Applies the master fight finish response to FightMasterState: challenge index, honor, current
 * score, remaining challenges and the added score. The first drop entry that carries team info
 * sets the player's new experience and level. The whole drop list is then shown through the
 * journey fight top margin. Failures only pop a notice, and listeners receive the result code
 * either way.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using IntroBehaviours;

[Obfuscation(Exclude = true)]
public class FightMasterEndGameProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_MASTERFINISHFIGHT_RESPONSE,this );
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_MasterFinFight_Response proto_response = msg.m_stMsgBody.m_stZone_MasterFinFight_Response;
        if (proto_response.iResult == (int) ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            FightMasterState.SetChallengeTotal( proto_response.iMasterIdx);
            FightMasterState.SetPrestige(proto_response.iMasterHornor);
            FightMasterState.SetCreditCurrent(proto_response.iMasterScore);
            FightMasterState.SetRestChallengeCount(proto_response.iRemainCount);
            FightMasterState.SetScoreTotal(proto_response.iAddScore);  //设置奖励积分
            // A null drop list skips only the experience update; ShowDropInfo still runs below.
            if (proto_response.stDropList != null)
            {
                // The loop stops at the first entry with TeamInfo, so later entries are ignored;
                // if none has it, experience and level stay as they were.
                for (int i = 0; i < proto_response.stDropList.stSingleDropInfo.Count; i++)
                {
                    if (proto_response.stDropList.stSingleDropInfo[i].TeamInfo != null)
                    {
                        GameContext.GetInstance().GetPlayer().SetExpAndLevel(
                        proto_response.stDropList.stSingleDropInfo[i].TeamInfo.iNewExp,
                        proto_response.stDropList.stSingleDropInfo[i].TeamInfo.iNewLevel);
                        break;
                    }
                }
            }
            //更新奖励模型
            JourneyFight.GetTopMargin().ShowDropInfo(proto_response.stDropList);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(proto_response.iResult, proto_response);
    }
}
