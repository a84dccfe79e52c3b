/*
 * Handles the journey fight start response. On success the target's fight info is passed to
 * HeroJourneyManager to start the fight, then the protocolDelegate, if set, is called with result
 * 0 and no body. A failed result only logs the error code and calls nothing else.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class JourneyStartFightProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_STARTANABASIS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_StartAnabasis_Response proto_response = msg.m_stMsgBody.m_stZone_StartAnabasis_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            RoleFightInfo info = proto_response.stFightInfo;
            HeroJourneyManager.GetInstance().StartFightWithTarget(info);
            if (protocolDelegate != null)
            {
                protocolDelegate(0, null);
            }
        }
        else
        {
            UnityMiddleWare.LogError("开始战斗请求错误 ：" + proto_response.iResult);
        }

    }
}
