/*
 * Copies the qualifying info response into the player's QualifyingData and rebuilds its enemy
 * list. No result code is checked, and Notify is always called with 0 afterwards.
 */
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class QualifyingGetDataProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public QualifyingGetDataProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_QUALIFYINGINFO_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_QualifyingInfo_Response responMsg = msg.m_stMsgBody.m_stZone_QualifyingInfo_Response;

        QualifyingData manager = GameContext.Instance().GetPlayerData().GetQualifyingData();
        manager.SetLastFightTime((int)responMsg.iFightCD);
        manager.SetUsedFreeCount((int)responMsg.iFightTimes);
        manager.SetRankStage((int)responMsg.iRank);
        manager.SetWinCount((int)responMsg.iRefreshCD);

        manager.SetExtraCount((int)responMsg.iBuyFightTimes);
        manager.UpdateIntegration((int)responMsg.iScore);
        // When a list is present, the old enemies are cleared first, so the result holds exactly
        // the listed players; a null list leaves the previous enemies in place.
        if (null != responMsg.stPlyInfoList)
        {
            // 处理对手数据
            manager.ClearFightEnemies();
            for (int i = 0; i < responMsg.stPlyInfoList.Count; i++)
            {
                PlayerSummaryInfo player = responMsg.stPlyInfoList[i];

                int worldId = player.stBasicPlySummary.iWorldId;
                int roleId = (int)player.stBasicPlySummary.iRoleId;
                // The full player summary goes to PlayerDetailInfoCache, while QualifyingData
                // keeps only the world id and role id pair.
                PlayerDetailInfoCache.Instance().Store(player, true);
                manager.AddFightEnemy(worldId, roleId);
            }
        }

        Notify(0, null);
    }

    #endregion
}
