/*
 * Loads a pushed list of tailoring materials into TailorData, then notifies listeners, so they see
 * the loaded materials.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using UnityEngine;
using Activities;

/// <summary>
/// Pushed new tailoring materials; notifies with 0 because there is no result code.
/// </summary>
[Obfuscation(Exclude = true)]
public class NewTailorStuffsNotifyProtocolHandler : ProtocolHandlerBase
{
    public NewTailorStuffsNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_TAILORMATRIAL_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_TailorMatrial_Notify newMats = msg.m_stMsgBody.m_stZone_TailorMatrial_Notify;
        List<TAILORMATRIAL> raceMaterialsInfo = newMats.stTailorMatrials;
        // The pushed list is handed over as received; whether it replaces or extends earlier
        // materials is decided inside LoadStuffs.
        TailorData.LoadStuffs(raceMaterialsInfo);
        this.Notify(0, newMats);
    }
}
