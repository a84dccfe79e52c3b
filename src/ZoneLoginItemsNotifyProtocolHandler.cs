/*
 * Third login step: the item snapshot is applied and then the fight-info request is sent, so items
 * are in place before that reply is handled. No listener is notified here.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ZoneLoginItemsNotifyProtocolHandler : Display.ProtocolHandlerBase
{
    public ZoneLoginItemsNotifyProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_LOGIN_ITEMS_NOTIFY, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // Third login step: items are applied, then the fight info is requested.
        GameProtocol.LoginItemInfo_Notify info = msg.m_stMsgBody.m_stLoginItemInfo_Notify;
        Display.ServerDataSync.ApplyItemDbInfoDirect(info.stItemInfo);
        GameRequests.LoginOtherInfoRequest.Send(GameProtocol.enLoginInfoType.ENUM_ALL_LOGIN_INFO_FIGHT);
    }
}
