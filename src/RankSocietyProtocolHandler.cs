/*
 * Passes a guild fight-value ranking reply to the guild data manager: the guild list plus the
 * player's own guild rank and fight value. It then notifies success without reading any result
 * code from the reply.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class RankSocietyProtocolHandler : Display.ProtocolHandlerBase
{
    public RankSocietyProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_GUILDFIGHTVALUERANK_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_GuildFightValueRank_Response info = msg.m_stMsgBody.m_stZone_GuildFightValueRank_Response;
        Battle2.GuildDataManager.Instance().UpdateGuildList(info.stGuildList, info.iSelfGuildRank, info.iSelfGuildFightVal);
        Notify(ErrorCodeDefine.Success, null);
    }
}
