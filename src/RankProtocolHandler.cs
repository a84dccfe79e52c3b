/*
 * Stores the player's own rank from a self-rank reply on the active player, choosing the setter by
 * rank type, then notifies listeners with success and no payload.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class RankProtocolHandler : Display.ProtocolHandlerBase
{
    public RankProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_SELFRANK_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_SelfRank_Response info = msg.m_stMsgBody.m_stZone_SelfRank_Response;
        var player = Battle2.GameContext.Instance().GetActivePlayer();
        // Tower goes to the level rank, PVP to the power rank, resource energy to the resource
        // rank and achievement to the achievement point rank. Other types, such as force or world,
        // change nothing but are still notified.
        if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_TOWER)    //关卡排名
        {
            player.SetLevelRank(info.iSelfRank);
        }
        else if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_PVP)   //PVP排名
        {
            player.SetPowerRank(info.iSelfRank);
        }
        else if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_RESOURCE_ENERGY) //资源矿排名
        {
            player.SetResRank(info.iSelfRank);
        }
        else if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_ACHIEVE)    //成就点排名
        {
            player.SetAchievementPointRank(info.iSelfRank);
        }

        Notify(ErrorCodeDefine.Success, null);
    }
}
