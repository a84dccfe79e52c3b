/*
 * Handles the login hero push by applying the hero record, the formations and the merged hero list
 * in turn, then requesting all remaining login info. It notifies no listeners, so that follow-up
 * request is its only output beyond the data updates.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ZoneLoginHerosNotifyProtocolHandler : Display.ProtocolHandlerBase
{
    public ZoneLoginHerosNotifyProtocolHandler()
    {}
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_LOGIN_HEROS_NOTIFY, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.LoginHeroInfo_Notify info = msg.m_stMsgBody.m_stLoginHeroInfo_Notify;
        //更新英雄专属数据、阵型数据、英雄列表
        Display.ServerDataSync.ApplyHeroDbInfo(info.stHeroInfo);
        Display.ServerDataSync.ApplyHeroForm(info.stHeroInfo.stForms);
        Display.ServerDataSync.MergeHeroList(info.stHeroInfo.stAllHeros.stHeros);

        GameRequests.LoginOtherInfoRequest.Send(GameProtocol.enLoginInfoType.ENUM_ALL_LOGIN_INFO_ITEM);
    }
}
