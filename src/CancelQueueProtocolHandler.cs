/*
 * Handles the cancel-lineup response. When the message body is present, it closes the TCP
 * connection at Level.High and then notifies listeners with code 0.
 */
using Display;

[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class CancelQueueProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_CANCELLINEUP_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_CancelLineUp_Response response = msg.m_stMsgBody.m_stZone_CancelLineUp_Response;

		if (response != null)
        {
            TcpConnectionManager.GetInstance().CloseConnect(Level.High);
            Notify(0, response);
        }
        
    }
}
