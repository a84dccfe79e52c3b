/*
 * On a logout-server response, clears the screen the main UI should open on reload. It then maps
 * the server's integer reason through LogoutReasonType to a break reason and opens the
 * network-broken screen with it.
 */
using Display;

[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class LogoutServerHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_LOGOUTSERVER_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.LogoutServer_Response response = msg.m_stMsgBody.m_stLogoutServer_Response;
        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SC_NONE;
        NetStatus.BREAK_REASON reason = NetStatus.ToBreakReason((GameConfig.LogoutReasonType)response.iReason);
        RootUIManager.Instance.OpenNetBrokenScreen(reason);
    }
}
