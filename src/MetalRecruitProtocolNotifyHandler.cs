/*
 * Stores iFreeExtractTimes from the server push as the player's used free recruit count. It then
 * calls the protocolDelegate, if one is set, with result 0 and the message. No result code is
 * checked on this push.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Battle2;
using Display;

[Obfuscation(Exclude = true)]
public class MetalRecruitProtocolNotifyHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_DAILYFREEFMTIMES_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_DailyFreeFMTimes_Notify proto_response =
                                    msg.m_stMsgBody.m_stZone_DailyFreeFMTimes_Notify;

        GameContext.GetInstance().GetPlayer().SetUsedFreeRecruitCount(proto_response.iFreeExtractTimes);

        if (protocolDelegate != null)
        {
            protocolDelegate(0, proto_response);
        }
    }
}
