/*
 * Registers for the lineup-info notify and forwards each non-null lineup body to listeners with
 * code 0. A message whose body is null is dropped without notice.
 */
using Display;

[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class LoginQueueProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_LINEUPINFO_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_LineUpInfo_Notify response = msg.m_stMsgBody.m_stZone_LineUpInfo_Notify;

		if (response != null)
		   this.Notify(0, response);
    }
}
