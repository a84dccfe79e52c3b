/*
 * Handles the general red point push by marking the fight record of the matching mode as seen:
 * arena, wrest or master invitation. Other red point types fall through the switch with no state
 * change, and listeners are then notified with result 0 and the message.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Activities;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class AthleticsFightRecordsNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_RED_POINT_NOTIFY,
            this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_RedPointAll_Notify proto_response = msg.m_stMsgBody.m_stZone_RedPointAll_Notify;
        Debug.Log("" + (eREDPOINTTYPE)proto_response.iType);
        if (proto_response != null)
        {
            // The integer type is cast to eREDPOINTTYPE, and each handled case passes true to its
            // own mode's setter.
            switch ((eREDPOINTTYPE)proto_response.iType)
            {
                case eREDPOINTTYPE.REDPOINT_FIGHTRECORD:
                    ArenaState.SetFightRecordRead(true);
                    break;
                case eREDPOINTTYPE.REDPOINT_WREST:
                    SnatchState.FightRecordFlag(true);
                    break;
                case eREDPOINTTYPE.REDPOINT_MASTERINVITATION:
                    FightMasterState.SetFightRecordShown(true);
                    break; 
            }
        }

        Notify(0, proto_response);
    }
}
