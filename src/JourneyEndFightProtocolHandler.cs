/*
 * Handles the journey fight end response. On success HeroJourneyManager receives the fight result,
 * current and total crossings, award flag and drop list, then the heroes' remaining blood. The
 * protocolDelegate is then called with result 0 and no body. A failed result is only logged, and
 * no delegate call is made.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class JourneyEndFightProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_FINANABASIS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FinAnabasis_Response proto_response = msg.m_stMsgBody.m_stZone_FinAnabasis_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            int fightResult = proto_response.iFightResult;
            int curCount = proto_response.iCurCross;
            int tatleCount = proto_response.iTotalCross;
            int haveAward = proto_response.iHaveAward;
            HeroJourneyManager.GetInstance().OnJourneyEnd(fightResult, curCount, tatleCount, haveAward, proto_response.stDropList);
            HeroJourneyManager.GetInstance().ApplyAnabasisHeroBlood(proto_response.stHerosBlood);//当前英雄血量
            if (protocolDelegate != null)
            {
                protocolDelegate(0, null);
            }
        }
        else
        {
            UnityMiddleWare.LogError("结束战斗错误返回 ：" + proto_response.iResult);
        }

    }
}
