/*
 * Handles the end-of-PVE-fight response and spreads its data over player data, level progress, the
 * UI and the conquest tower. A failed result pops and logs the error, then stops. Otherwise the
 * game mode and IsNormalLevelFight decide how far processing goes. The full path updates exp,
 * level passes, newly opened groups, counts and tower state, then shows the win or world boss end
 * screen.
 */
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;
using IntroBehaviours;
using System.Collections.Generic;
using Traps;
using PlayerData = Traps.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveOverProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public PveOverProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_PveFinFight_Response responMsg = msg.m_stMsgBody.m_stZone_PveFinFight_Response;

        UnityMiddleWare.Log("请求pve战斗结束的返回结果：" + responMsg.iResult);
        int ret = responMsg.iResult;

        PlayerData data = GameContext.Instance().GetPlayerData();
        // On a non-zero result the code is shown and logged, and player data is left untouched.
        if (ret != 0)
        {
            NoticeManager.Instance.PopNotice("（* ^ ▽ ^*）", ret, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError("请求pve战斗结束，服务器返回失败" + ret);
            return;
        }

        // Banner mode marks the tutorial complete; only other modes that are normal level fights
        // send the level analytics call.
        if (GameContext.Instance().CurrentGameMode() == ElementType.Banner)
        {
            GameContext.Instance().IsTutorialComplete(true);
        }
        else if (GameContext.Instance().IsNormalLevelFight())
        {
            AnalyticsManager.Instance().ShowLevelWarning(GameContext.Instance().BigLevelId(), GameContext.Instance().SmallLevelId());
        }

        // Routing: non-Sidebar without a normal fight returns here; non-Sidebar with a normal
        // fight continues; Sidebar without a normal fight updates counts below and returns;
        // Sidebar with a normal fight continues.
        if (GameContext.Instance().CurrentGameMode() != ElementType.Sidebar)
        {
            if (!GameContext.Instance().IsNormalLevelFight())
            {
                UnityMiddleWare.Log("pve fight finished, level type not handled");
                return;
            }
        }
        else if (!GameContext.Instance().IsNormalLevelFight())
        {
            // 关卡的次数信息
            PVEFightCount sweepCount = responMsg.FightCount;
            // Same count update as the later one: the dare count comes from the server, the bought
            // count is kept from the local group (0 if missing), and added fights come from
            // iBuyAddTimes.
            if (null != sweepCount)
            {
                int groupId = (int)sweepCount.uCrossGrpID;
                data.GetLevelProgress().UpdateDareCount(groupId, (int)sweepCount.iCount);
                int boughtCount = 0;
                LevelProgress.SmallLevelGroupInfo groupInfo = data.GetLevelProgress().GetSmallLevelGroupInfo(groupId);
                if (null != groupInfo)
                {
                    boughtCount = groupInfo.BoughtCount;
                }
                data.GetLevelProgress().UpdateBoughtAndAddedFight(groupId, boughtCount, (int)sweepCount.iBuyAddTimes);
            }
            return;
        }

        PveReward rewards = responMsg.stRewards;
        if (null != rewards && null != rewards.TeamInfo)
        {
            data.SetExpAndLevel(rewards.TeamInfo.iNewExp, rewards.TeamInfo.iNewLevel);
        }

        LevelProgress.BigLevelInfo bigLevelData = data.GetLevelProgress().GetBigLevelInfo((uint)GameContext.Instance().BigLevelId());
        // SetSmallLevelPass runs only when the current small level id is already a key in
        // PassedSmallLevel.
        if (bigLevelData != null && bigLevelData.PassedSmallLevel.ContainsKey(GameContext.Instance().SmallLevelId()))
        {
            bigLevelData.SetSmallLevelPass(GameContext.Instance().SmallLevelId());
        }

        // The level map becomes the main UI target only when no screen was requested yet; an
        // existing request is kept.
        if (RootUIManager.Instance.LoadMainUINeedOpen == SCREEN_TYPE.NONE)
        {
            RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.NEWLEVELMAP;
        }

        // 大关更新
        if (null != responMsg.stPinInfoUpdate && responMsg.stPinInfoUpdate.iPinId != 0)
        {
            // Updates with iPinId 0 are skipped; otherwise the pass flag and star count are copied
            // onto the stored big level, if one is found, and the big-level red point is
            // refreshed.
            LevelProgress.BigLevelInfo pinInfo = data.GetLevelProgress().GetBigLevelInfo((uint)responMsg.stPinInfoUpdate.iPinId);
            if (null != pinInfo)
            {
                pinInfo.IsPass = responMsg.stPinInfoUpdate.bPinPassed;
                pinInfo.StarCount = responMsg.stPinInfoUpdate.iPinPveStars;
                RedPointManager.RefreshNotice(RedPointManager.NoticeType.MAIN_SCENE_BIG_LEV);
            }
        }

        // 新的组的信息
        if (null != responMsg.stNewCrossGrp && null != responMsg.stNewCrossGrp.stNewCross)
        {
            List<NewCrossInfo> opList = responMsg.stNewCrossGrp.stNewCross;
            foreach (NewCrossInfo info in opList)
            {
                // An entry whose big level is not yet known locally also requests the level map,
                // again only if nothing else was requested; PassSmallLevel runs for every entry
                // either way.
                if (!data.GetLevelProgress().HasBigLevel(info.uPinstanceID))
                {
                    if (RootUIManager.Instance.LoadMainUINeedOpen == SCREEN_TYPE.NONE)
                    {
                        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.NEWLEVELMAP;
                    }
                }
                data.GetLevelProgress().PassSmallLevel(info.uPinstanceID, info.uCrossID);
            }
        }

        // 关卡的次数信息
        PVEFightCount opCount = responMsg.FightCount;
        if (null != opCount)
        {
            int groupId = (int)opCount.uCrossGrpID;
            data.GetLevelProgress().UpdateDareCount(groupId, (int)opCount.iCount);
            int boughtCount = 0;
            LevelProgress.SmallLevelGroupInfo groupInfo = data.GetLevelProgress().GetSmallLevelGroupInfo(groupId);
            if (null != groupInfo)
            {
                boughtCount = groupInfo.BoughtCount;
            }
            data.GetLevelProgress().UpdateBoughtAndAddedFight(groupId, boughtCount, (int)opCount.iBuyAddTimes);
        }

        // Trial unlock overrides any screen chosen above with the unlock popup, and the flag is
        // cleared so the popup is requested only once.
        if (data.GetLevelProgress().IsTrialUnlocked())
        {
            RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.UNLOCK_FEATURE_POP;
            data.GetLevelProgress().SetTrialUnlocked(false);
        }

        if (GameContext.Instance().IsConquestTowerLevel())
        {
            GameConfig.QMConquestTowerConfig towerConfig = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();

            // The layer comes from the response, and MopUpCount is reset to the configured
            // per-layer dare count; PveStartProtocolHandler subtracts one from it when a tower
            // fight starts.
            ConquestTower.Instance.CurrentLayer = responMsg.iCurLayer;
            ConquestTower.Instance.MopUpCount = towerConfig.iEachLayerDareCount;

            ConquestTower.Instance.IsOpen = true;
        }

        if (GameContext.Instance().IsSpecialTowerLevel())
        {
            ConquestTower.Instance.RemoveMysteryLayerAt(GameContext.Instance().SmallLevelId());
        }

        TowerAward teamAwardInfo = responMsg.stAwardList;
        if (null != teamAwardInfo && null != teamAwardInfo.iBoxid)
        {
            ConquestTower.Instance.SetRewardList(teamAwardInfo.iBoxid);
        }

        if (null != responMsg.stSpecialLayer)
        {
            List<SpecialLayer> operationList = responMsg.stSpecialLayer.stOne;
            if (null != operationList)
            {
                for (int i = 0; i < operationList.Count; i++)
                {
                    SpecialLayer layer = operationList[i];

                    // Only layers with a remaining count above zero are added; for example,
                    // iRemainCount 2 adds a layer with progress 2, while 0 is skipped.
                    if (layer.iRemainCount > 0)
                    {
                        MysteryLayerInfo newInfo = new MysteryLayerInfo(layer.iCrossid, layer.iRemainTime);
                        newInfo.SetProgress(layer.iRemainCount);

                        ConquestTower.Instance.AddMysteryLayer(newInfo);
                    }
                }
            }
        }

        // Non-Sidebar modes show the win through FightHUD when one exists; Sidebar mode shows the
        // world boss end screen with the drop list from stRewards.
        if (GameContext.Instance().CurrentGameMode() != ElementType.Sidebar)
        {
            if (FightHUD.Instance != null)
            {
                FightHUD.Instance.Win(rewards);
            }
        }
        else
        {
            WorldBossMode.GetTopMargin().ShowWorldBossEndScreen(WorldBossMode.GetTopMargin().GetInstance(), responMsg.stRewards.stDropList);
        }
    }

    #endregion
}
