using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;
using Display;


/// <summary>
/// Stores the first tag value from the server and notifies with code 0 and no body.
/// </summary>
[Obfuscation(Exclude = true)]
public class FirstTagNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FIRST_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FirstTag_Notify proto_response = msg.m_stMsgBody.m_stZone_FirstTag_Notify;
        GameContext.GetInstance().GetPlayer().SetFirstTag( proto_response.iFirstTag );
        Notify(0, null);
      
    }
}
