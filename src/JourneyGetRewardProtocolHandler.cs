/*
 * Handles the journey award claim response. On success the drop list is shown through
 * HeroJourneyManager together with the crossing counts and award flag, and the protocolDelegate is
 * called with result 0 and no body. Failures are only logged as errors.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class JourneyGetRewardProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_GETAWARDANABASIS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GetAnabasisAward_Response proto_response = msg.m_stMsgBody.m_stZone_GetAnabasisAward_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            // The argument order here differs from OnJourneyEnd: current crossing, award flag,
            // then total crossings.
            HeroJourneyManager.GetInstance().ShowDropReward(proto_response.stDropList, proto_response.iCurCross, proto_response.iHaveAward, proto_response.iTotalCross);
            if (protocolDelegate != null)
            {
                protocolDelegate(0, null);
            }
        }
        else
        {
            UnityMiddleWare.LogError("领取战斗奖励错误返回 ：" + proto_response.iResult);
        }

    }
}
