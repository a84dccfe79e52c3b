/*
 * Routes one page of a ranking list to the matching board by rank type, then notifies listeners
 * with a success code and the rank type, so they know which board to redraw.
 */
using System.Reflection;
using System.Collections.Generic;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class RankAllProtocolHander : Display.ProtocolHandlerBase
{
    public RankAllProtocolHander()
    { }
    /// <summary>
    /// 注册一个协议
    /// </summary>
    /// <returns></returns>
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_RANKLIST_RESPONSE, this);
    }

    /// <summary>
    /// 接收到排行榜信息的返回
    /// </summary>
    /// <param name="msg"></param>
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_RankList_Response info = msg.m_stMsgBody.m_stZone_RankList_Response;
        List<GameProtocol.BasicPlayerSummary> rankList = info.stPlyInfoList;
        // Passed unchanged to the chosen board's Load, together with the list, as its starting
        // rank.
        int startRank = info.iRankFrom;
        if (rankList != null)
        {
            // The mapping is tower to LevelRank, PVP to WorldRank, force to PowerRank, world to
            // FightRank and achievement to ArenaRank. Any other type, such as resource energy,
            // loads nothing.
            if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_TOWER)   //关卡排名
            {
                //这是用来做数据解析的数据结构---BasicPlayerSummary
                App.Smithy.RankBoards.LevelRank.Load(startRank, rankList);
            }
            else if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_PVP)    //PVP排名
            {
                App.Smithy.RankBoards.WorldRank.Load(startRank, rankList);
            }
            else if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_FORCE) //角色战力排名
            {
                App.Smithy.RankBoards.PowerRank.Load(startRank, rankList);
            }
            else if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_WORLD) //世界排名
            {
                App.Smithy.RankBoards.FightRank.Load(startRank, rankList);
            }
            else if (info.iRankType == (int)GameProtocol.enRankType.RANK_TYPE_ACHIEVE)//成就点排名
            {
                App.Smithy.RankBoards.ArenaRank.Load(startRank, rankList);
            }
        }
        else
        {
            UnityMiddleWare.LogError("没有排名列表");
        }

        //抛出事件出去
        Notify(ErrorCodeDefine.Success,info.iRankType);
    }
}
