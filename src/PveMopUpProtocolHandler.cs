/*
 * Handles the sweep response. On result 0 it stores the next sweep time, the used and bought sweep
 * counts, the group's dare and added-fight counts, and the team exp and level. On failure it shows
 * the error code as a notice and logs it. Notify always runs, with the reward list on success and
 * null on failure.
 */
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Collections.Generic;
using Traps;
using PlayerData = Traps.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveMopUpProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public PveMopUpProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_SWEEPCROSS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log("小关扫荡返回");

        Zone_Sweep_Response responMsg = msg.m_stMsgBody.m_stZone_Sweep_Response;
        int ret = responMsg.iResult;
        List<PveReward> dropInfoList = null;
        if (ret == 0)
        {
            PlayerData mapData = GameContext.Instance().GetPlayerData();
            mapData.GetLevelProgress().SetTrialTimes(responMsg.iNextSweepTime);

            PVEFightCount opCount = responMsg.stFightCount;
            mapData.GetLevelProgress().SetUsedMopUpTimes(responMsg.iDailyFreeSweepTime);
            mapData.GetLevelProgress().SetBoughtMopUpTimes(responMsg.iAddSweepTime);
            mapData.GetLevelProgress().UpdateDareCount((int)opCount.uCrossGrpID, (int)opCount.iCount);
            // The group's stored BoughtCount is passed back as it is, or 0 if the group is not
            // found, so only iBuyAddTimes comes from the server in this update.
            int boughtCount = 0;
            LevelProgress.SmallLevelGroupInfo groupInfo = mapData.GetLevelProgress().GetSmallLevelGroupInfo((int)opCount.uCrossGrpID);
            if (null != groupInfo)
            {
                boughtCount = groupInfo.BoughtCount;
            }
            mapData.GetLevelProgress().UpdateBoughtAndAddedFight((int)opCount.uCrossGrpID, boughtCount, (int)opCount.iBuyAddTimes);

            dropInfoList = responMsg.stRewards;

            // Only the last reward entry's TeamInfo is applied; exp and level in earlier entries
            // are not used.
            PveReward lastReward = dropInfoList[dropInfoList.Count - 1];
            if (null != lastReward && null != lastReward.TeamInfo)
            {
                mapData.SetExpAndLevel(lastReward.TeamInfo.iNewExp, lastReward.TeamInfo.iNewLevel);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, ret, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError("小关扫荡，服务器返还服务器返回" + ret);
        }
        Notify(ret, dropInfoList);
    }

    #endregion
}
