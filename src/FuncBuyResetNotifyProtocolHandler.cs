using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Display;

/// <summary>
/// Passes the daily purchase-count reset notice on to the listeners.
/// </summary>
[Obfuscation(Exclude = true)]
public class FuncBuyResetNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_CLEARFUNCBUYRECORD_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Notify(0, null);
    }
}
