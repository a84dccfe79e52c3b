/*
 * Handles the journey store refresh response. On success the server's refresh count replaces the
 * store refresh times in HeroJourneyManager, and the protocolDelegate, if set, is called with
 * result 0 and no body. A failed result is only logged, with no notice and no callback.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class JourneyStoreRefrashProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_FRESHSTOREANABASIS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_AnabasisStore_Fresh_Response proto_response = msg.m_stMsgBody.m_stZone_AnabasisStore_Fresh_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            int count = proto_response.iFreshCount;
            HeroJourneyManager.GetInstance().SetStoreRefreshTimes(count);
            if (protocolDelegate != null)
            {
                protocolDelegate(0, null);
            }
        }
        else
        {
            UnityMiddleWare.LogError("荒游商店刷新错误返回 ：" + proto_response.iResult);
        }

    }
}
