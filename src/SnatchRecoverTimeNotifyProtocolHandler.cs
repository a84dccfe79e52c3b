/*
 * Stores the wrest recover time pushed by the server in SnatchState. Listeners are then notified
 * with result 0 and the message; no result code is checked.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class SnatchRecoverTimeNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_WRESTREVOVERTIME_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_WrestRecoverTime_Notify proto_response = msg.m_stMsgBody.m_stZone_WrestRecoverTime_Notify;
        SnatchState.SetLastRecoverTime(proto_response.iRecoverTime);
        Notify(0, proto_response);
    }
}
