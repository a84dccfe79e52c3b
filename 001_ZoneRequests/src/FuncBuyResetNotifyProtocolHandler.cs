using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Display;

/// <summary>
/// Only registers for the notice; no receive override is shown here.
/// </summary>
[Obfuscation(Exclude = true)]
public class FuncBuyResetNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.PROTO_ZONE_BUYFUNCTIMES_NOTIFY, this);
    }
}
