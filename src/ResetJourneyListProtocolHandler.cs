/*
 * Handles the journey list reset response. On success the remaining resets, current and total
 * crossings, award flag, new journey list, hero blood and max crossing are passed together to
 * HeroJourneyManager.UpdateJourneyState. The protocolDelegate, if set, is then called with result
 * 0 and no body. A failed result is only logged as an error.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class ResetJourneyListProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_RESETANABASIS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ResetAnabasis_Response proto_response = msg.m_stMsgBody.m_stZone_ResetAnabasis_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            AnabasisList list = proto_response.stInfo;
            int remainCount = proto_response.iRemainCount;
            int curCount = proto_response.iCurCross;
            int tatleCount = proto_response.iTotalCross;
            int haveAward = proto_response.iHaveAward;
            HeroJourneyManager.GetInstance().UpdateJourneyState(remainCount, curCount, tatleCount, haveAward, list, proto_response.stHerosBlood, proto_response.iAnabasisMaxCross);
            if (protocolDelegate != null)
            {
                protocolDelegate(0, null);
            }
        }
        else
        {
            UnityMiddleWare.LogError("重置游历关卡列表错误 ：" + proto_response.iResult);
        }

    }
}
