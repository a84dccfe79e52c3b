/*
 * Handles the snatch fight result. On result 0 it stores the remaining snatch count, applies the
 * new exp and level from the first drop entry that carries team info, and shows the result on the
 * top margin view. Other results pop a notice keyed by the code. Listeners are never notified.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using UnityEngine;
using A;
using App.Smithy;
using IntroBehaviours;

[Obfuscation(Exclude = true)]
public class SnatchResultProtocolHandler : ProtocolHandlerBase
{
    public SnatchResultProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_WRESTRESULT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_WrestResult_Response res = msg.m_stMsgBody.m_stZone_WrestResult_Response;
        if (res.iResult == 0)
        {
            GameContext.GetInstance().GetPlayerData().SetRestSnatchCount(res.iFightCount);
            if (res.stDropList != null)
            {
                // Breaks after the first match. For example, entries [no team, team A, team B]
                // apply only A.
                for (int i = 0; i < res.stDropList.stSingleDropInfo.Count; i++)
                {
                    if (res.stDropList.stSingleDropInfo[i].TeamInfo != null)
                    {
                        GameContext.GetInstance().GetPlayerData().SetExpAndLevel(res.stDropList.stSingleDropInfo[i].TeamInfo.iNewExp, res.stDropList.stSingleDropInfo[i].TeamInfo.iNewLevel);
                        break;
                    }
                }
            }
            // Receives the whole response, not just the drop list, and runs even when stDropList
            // was null.
            JourneyFight.GetTopMargin().ShowSnatchResult(res);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, res.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
    }
}
