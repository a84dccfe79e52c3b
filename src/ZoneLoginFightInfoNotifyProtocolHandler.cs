/*
 * Handles the login fight-info push by applying its PVE entries to client data, then running the
 * post-relogin reset, and then notifying listeners of success with no payload. No result code is
 * checked.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ZoneLoginFightInfoNotifyProtocolHandler : Display.ProtocolHandlerBase
{
    public ZoneLoginFightInfoNotifyProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_LOGIN_FIGHTINFO_NOTIFY, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.LoginFightInfo_Notify info = msg.m_stMsgBody.m_stLoginFightInfo_Notify;

        Display.ServerDataSync.ApplyPveInfo(info.stFightInfo.stPveInfos);

        Display.ServerDataSync.ResetAfterRelogin();

        Notify(ErrorCodeDefine.Success, null);
    }
}
