/*
 * Registers for the heartbeat response. Received heartbeats are accepted and ignored: no state
 * changes and no listeners are notified.
 */
using Display;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeartBeatProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_HEARTBEAT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        
    }
}
