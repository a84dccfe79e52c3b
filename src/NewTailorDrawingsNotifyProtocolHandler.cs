/*
 * Applies a pushed blueprint update. The blueprint count goes to TailorData as the stage, and the
 * blueprint's material list is loaded as drawings. Listeners are then told with result 0.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using Traps;
using UnityEngine;
using Activities;

/// <summary>
/// Pushed new blueprint stage and materials.
/// </summary>
[Obfuscation(Exclude = true)]
public class NewTailorDrawingsNotifyProtocolHandler : ProtocolHandlerBase
{
    public NewTailorDrawingsNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_TAILORBLUEPRINT_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_TailorBluePrint_Notify newDraw = msg.m_stMsgBody.m_stZone_TailorBluePrint_Notify;
        // The stage is set before the drawings are loaded.
        TailorData.SetStage(newDraw.iBluePrintNum);
        List<TAILORMATRIAL> drawingMaterialInfo = newDraw.stTailorBluePrint.stBluePrintMatrials;
        TailorData.LoadDrawings(drawingMaterialInfo);
        // The result is 0 because a notice carries no result code; there is no failure branch
        // here.
        this.Notify(0, newDraw);
    }
}
