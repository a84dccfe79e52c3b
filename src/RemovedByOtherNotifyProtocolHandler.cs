/*
 * Registers for the role-kicked notice, but the receive method is empty. The message therefore has
 * no local effect and no listener is called.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Activities;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class RemovedByOtherNotifyProtocolHandler : ProtocolHandlerBase
{
    public RemovedByOtherNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ROLEKICKED_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
    }
}
