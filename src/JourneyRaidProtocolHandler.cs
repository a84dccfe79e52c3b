/*
 * Handles the journey sweep response. On success the award list, current crossing and hero blood
 * go to HeroJourneyManager.OnRaidSuccess, and the protocolDelegate, if set, is called with result
 * 0 and no body. A failed result is logged as an error, and the delegate is not called.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;
[Obfuscation(Exclude = true)]
public class JourneyRaidProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_ANABASISSWEEP_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_AnabasisSweep_Response proto_response = msg.m_stMsgBody.m_stZone_AnabasisSweep_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            List<AnaSingleAward> awardlist = proto_response.stAwardList;
            HeroJourneyManager.GetInstance().OnRaidSuccess(awardlist,proto_response.iCurCross,proto_response.stHerosBlood);
            if (protocolDelegate != null)
            {
                protocolDelegate(0, null);
            }
        }
        else
        {
            UnityMiddleWare.LogError("扫荡错误返回 ：" + proto_response.iResult);
        }

    }
}
