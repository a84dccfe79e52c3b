/*
 * Handles the PVE crossing reset push by passing the added and free sweep times to
 * ResetSmallLevelGroups on the player's PVE info. It then notifies listeners with result 0 and no
 * body.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Battle2;
using Display;

[Obfuscation(Exclude = true)]
public class PveInfosResetNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_PVECROSSRESET_NOTIFY,this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_PveCrossReset_Notify proto_response = msg.m_stMsgBody.m_stZone_PveCrossReset_Notify;
        GameContext.GetInstance().GetPlayer().GetPveInfo().ResetSmallLevelGroups(proto_response.iAddSweepTimes, proto_response.iFreeSweepTimes);

        Notify(0, null);
    }
}
