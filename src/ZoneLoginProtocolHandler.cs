/*
 * Handles the zone login reply. On success it shows a loading popup, turns analytics reporting off
 * and clears red dots. When the reply carries login info, it then copies the snapshot into the
 * active player, the game context and many feature stores, before closing the popup and removing
 * the login queue object. The SERVER_WEDDED and SERVER_FULL codes go to a LoginQueueScript on a
 * persistent object, and other codes are only logged. Listeners always get the result and the
 * whole reply; afterwards, a successful login with info starts the base-info request unless the
 * guide is already complete.
 */
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ZoneLoginProtocolHandler : Display.ProtocolHandlerBase
{
    public ZoneLoginProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_LOGINSERVER_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // Zone login reply and first step of the login chain: base info here, then a base-info
        // request, then heroes, items and fight info in turn.
        GameProtocol.Zone_LoginServer_Response info = msg.m_stMsgBody.m_stZone_LoginServer_Response;
        // A success result with null login info still shows and closes the loading popup and
        // destroys the queue object, but in between it only logs an error.
        if (info.iResult == ErrorCodeDefine.Success)
        {          
            // The loading popup covers the whole rebuild and is closed below on both the data and
            // no-data paths.
            RootUIManager.Instance.ShowPopLoading();
            // Analytics reporting stays off while data is reloaded and is switched back on partway
            // through loading.
            Activities.AnalyticsManager.Instance().SetReportingEnabled(false);

            Traps.PlayerData player = Battle2.GameContext.Instance().GetActivePlayer();
            // Red dots are cleared first so that none left from before a reconnect survive.
            App.Smithy.RedPointManager.RefreshAllNotices(); //为了实现断线重连后删除所有的红点.

            // Reporting is switched back on only inside this block, so on the no-info path it
            // stays off after this reply.
            if (info.stLoginInfo != null)
            {
                Battle2.GameContext.Instance().IsLoginSuccess(false);

                // The role id from the reply is stored on the player before any other snapshot
                // field is applied.
                player.SetPlayerId(info.uRoleId);
                //以下所有事情都是一个初始化的步骤
                Battle2.GameContext.Instance().LastLoginTime(Display.GameUtility.ToDateTimeFromSeconds(info.stLoginInfo.stBaseInfo.iLoginTime));
                // Enter-game time is the client's own current seconds, not a server value. The
                // create-role handler later reads it back as the runtime start time.
                Battle2.GameContext.Instance().SetEnterGameTime(Display.GameUtility.GetNowSeconds());
                Battle2.GameContext.Instance().SetServerTimeZone(info.stLoginInfo.stBaseInfo.iTimeZone);
                Debug.Log("当前时区"+ info.stLoginInfo.stBaseInfo.iTimeZone );
                // Login and create times arrive as seconds and are turned into DateTime values by
                // the same helper.
                System.DateTime createTime = Display.GameUtility.ToDateTimeFromSeconds(info.stLoginInfo.stBaseInfo.iCreateTime);
                Battle2.GameContext.Instance().SetActiveRoleCreateTime(createTime);
                player.UpdateShopInfo(info.stLoginInfo.stReserved1.stShopInfo);
                player.UpdateMysteriousStore(info.stLoginInfo.stReserved1.stMysterious_shop, info.stLoginInfo.stReserved1.stMysterious_shopEx);
                Battle2.GameContext.Instance().GetActivePlayer().SetRestPvpChallengeCount(info.stLoginInfo.stBaseInfo.iRemainPVPCount);
                Battle2.GameContext.Instance().GetActivePlayer().StarLevel = info.stLoginInfo.stBaseInfo.iPvpStoreFreshCount;


                //分身秘术合成的信息
                if (info.stLoginInfo.stComposeList != null)
                {
                    // Compose cooldowns are loaded only when the list is present. Without it,
                    // LoadComposeCDs is not called at all, unlike the master store below, which is
                    // loaded with null.
                    List<GameProtocol.SingleCompose> composeList = info.stLoginInfo.stComposeList.stList;
                    App.Smithy.SnatchState.LoadComposeCDs(composeList);
                }

                // Without store data the bought counts are still loaded with null, so the previous
                // session's counts do not stay.
                if (info.stLoginInfo.stMasterStore != null)
                {
                    List<GameProtocol.SingleMasterFightStore> MasterFightStore = info.stLoginInfo.stMasterStore.stStore;
                    Activities.FightMasterState.LoadGoodsBoughtCounts(MasterFightStore);
                }
                else
                {
                    Activities.FightMasterState.LoadGoodsBoughtCounts(null);
                }

                //角色的训练馆招募次数的信息
                player.SetMedalRecruitCount(info.stLoginInfo.stBaseInfo.iXZExtractHeroCount);

                player.SetDiamondRecruitCount(info.stLoginInfo.stBaseInfo.iZSExtractHeroCount);


                player.SetFirstRechargeState(info.stLoginInfo.stBaseInfo.iFirstRecharge);

                player.SetUpgradePosyCount(info.stLoginInfo.stBaseInfo.iUpgradePosyCount);
                player.SetGraverLevel(info.stLoginInfo.stBaseInfo.iGraverLv);
                player.SetMaxEnergy(info.stLoginInfo.iEnergyMax);
                //跳过引导的相关数据
                Activities.FeatureSwitches.Instance().SetCurrentGuideStep(info.stLoginInfo.stBaseInfo.iGameFunctionGuideStep);
                // The next guide entry is looked up from the current step; when the config has no
                // next entry, -1 is stored as the next guide id.
                GameConfig.QMGameGuideConfig nextGameGuideInfo = QMConfigCenter.Instance.GameGuideConfigMgr.GetNextGameGuideConfigByID(info.stLoginInfo.stBaseInfo.iGameFunctionGuideStep);
                if (nextGameGuideInfo != null)
                {
                    Activities.FeatureSwitches.Instance().SetNextGuideId(nextGameGuideInfo.iGuideID);
                }
                else
                {
                    Activities.FeatureSwitches.Instance().SetNextGuideId(-1);
                }
                Display.ServerDataSync.ApplyBaseInfo(info.stLoginInfo.stBaseInfo);

                //小伙伴的数据
                Display.ServerDataSync.ApplyHeroFormOrder(info.stLoginInfo.stReserved1.stLittleBuddyInfo.stLittleBuddySlot.stLittleBuddyIndex);

                // Achievements are cleared before being applied, so a relogin does not add to the
                // old set.
                Battle2.AchievementManager.Instance.ClearAll();

                Display.ServerDataSync.ApplyAchievementInfo(info.stLoginInfo.stReserved2.stAchievementInfo);

                //更新奖励记录的数据
                Display.ServerDataSync.ApplyRewardRecords(info.stLoginInfo.stReserved1.stAllRewardRecord);

                //更新充值活动的数据
                Display.ServerDataSync.ApplyActivityInfo(info.stLoginInfo.stReserved2.stRechargeInfo.stAllActInfos);




                //******** 连续签到的物品领取 ************ //
                GameProtocol.ALLREWARDRECORD allReward = info.stLoginInfo.stReserved1.stAllRewardRecord;
                // Signed-in days are rebuilt from the server's daily records, replacing the local
                // list.
                List<int> signArr = new List<int>();
                List<GameProtocol.SINGLEREWARDRECORD> gameRewardRecordArr = allReward.stDailyRewardInfo.stRewards;
                // Each daily record's reward id becomes one signed-in day. Records with ids 1, 2
                // and 5 give the list [1, 2, 5], and an empty record list gives an empty list.
                for (int j = 0; j < gameRewardRecordArr.Count; j++)
                {
                    signArr.Add(gameRewardRecordArr[j].iRewardId);
                }
                App.Smithy.SignInData.SetSignedInDays(signArr);

                List<GameProtocol.SINGLEREWARDRECORD> awardRecords = allReward.stLastSignRewardInfo.stRewards;

                // Day 7 and day 15 set their flags and any id above 15 counts as the full reward,
                // the same rule as the page sign-in reward.
                for (int i = 0; i < awardRecords.Count; i++)
                {
                    // These flags are only set to true in this loop, never reset. Ids 3, 7 and 20
                    // set the seven-day and full flags, while 3 on its own sets nothing.
                    if (awardRecords[i].iRewardId == 7)
                    {
                        App.Smithy.SignInData.SetSevenDaysRewarded(true);
                    }
                    else if(awardRecords[i].iRewardId == 15)
                    {
                        App.Smithy.SignInData.SetFifteenDaysRewarded(true);
                    }
                    else if (awardRecords[i].iRewardId > 15)
                    {
                        App.Smithy.SignInData.SetFullDaysRewarded(true);
                    }
                }
                App.Smithy.SignInData.SetRepairSignedInCount(allReward.iReSignDays);
                //******** 连续签到的物品领取 完结 ********* //
                App.Smithy.WorldBossManager.Instance().RefreshBossSchedule();
                //任务领取信息
                Display.ServerDataSync.ApplyTaskInfo(info.stLoginInfo.stReserved1.stTask);

                //充值信息
                Display.ServerDataSync.ApplyRechargeInfo(info.stLoginInfo.stRechargeInfo);


                //天赋树的服务器同步数据
                Display.ServerDataSync.ApplyHandbook(info.stLoginInfo.stHandBook);

                // Without talent info, the team talent index is not set.
                if (info.stLoginInfo.stReserved2.stTalentInfo != null)
                {
                    player.SetTeamTalentIndex(info.stLoginInfo.stReserved2.stTalentInfo.iCurTanlentId);
                }
                player.SetProfileIconId(info.stLoginInfo.stBaseInfo.iHeadImgId);
                player.SetProfileIcons(info.stLoginInfo.stBaseInfo.stHeadImg.iHeadImgIds);
                player.SetPvpIndex(info.stLoginInfo.stBaseInfo.iPvpIdx);

                player.SetRestSnatchCount(info.stLoginInfo.stBaseInfo.iWrestRemainCount);
                player.SetSnatchProtectDeadline(info.stLoginInfo.iProtectTime);

                App.Smithy.SnatchState.SetLastRecoverTime(info.stLoginInfo.stBaseInfo.iWrestRecoverCount);

                // Cached resources are dropped at login when the pool exists.
                if (ResourcePool.Instance != null)
                {
                    ResourcePool.Instance.Clear();
                }

                // Tailor info, its blueprint and its reward part are read without null checks, so
                // the reply must carry all three.
                GameProtocol.TAILORINFO tailorInfo = info.stLoginInfo.stReserved2.stTailorInfo;
                Activities.TailorData.SetScore(tailorInfo.iScore);
                Activities.TailorData.SetUsedTailorCount(tailorInfo.iGetMatrialNum);

                //改变玩家的量裁师等级
                Battle2.GameContext.Instance().GetActivePlayer().SetTailorLevel(info.stLoginInfo.stBaseInfo.iTailorLevel);
                Battle2.GameContext.Instance().GetActivePlayer().SetTailorExperience(info.stLoginInfo.stBaseInfo.iTailorExp);

                Activities.TailorData.SetStage(tailorInfo.iBluePrintNum);
                List<GameProtocol.TAILORMATRIAL> blueTopMatrial = tailorInfo.stTailorBluePrint.stBluePrintMatrials;
                // LoadDrawings is called with two list types: blueprint materials here, and tailor
                // rewards at the later call.
                Activities.TailorData.LoadDrawings(blueTopMatrial);
                List<GameProtocol.TAILORMATRIAL> TopMatrials = tailorInfo.stMatrials;
                Activities.TailorData.LoadStuffs(TopMatrials);

                List<GameProtocol.ONETAILORREWARD> tailorReward = tailorInfo.stTailorReward.stReward;
                Activities.TailorData.LoadDrawings(tailorReward);

                Traps.ConquestTower.Instance.ResetInstance();

                // Reporting is re-enabled after the tailor data and the conquest tower reset, but
                // before the push settings, weekly data and social data are applied.
                Activities.AnalyticsManager.Instance().SetReportingEnabled(true);

                Activities.TailorData.SetCredit(tailorInfo.iAwardFreshCount);

                Activities.ArenaState.SetDailyChallengeLimit(info.stLoginInfo.stBaseInfo.iPVPCDTime);

                // A server notify flag of 0 means push is switched on.
                App.Smithy.PushSettingsStore.SetPushState(PushType.TYPE_SC_CHALLENGE, (info.stLoginInfo.stBaseInfo.iPvpNotify == 0) ? true : false);
                App.Smithy.PushSettingsStore.SetPushState(PushType.TYPE_SC_WRESTLEATTACK, (info.stLoginInfo.stBaseInfo.iWrestNotify == 0) ? true : false);
                App.Smithy.PushSettingsStore.SetPushState(PushType.TYPE_SC_MASTERATTACK, (info.stLoginInfo.stBaseInfo.iMasterNotify == 0) ? true : false);



                GameProtocol.WeekAwardDataList weekRewardArr = info.stLoginInfo.stReserved2.stWeekAwardData;
                List<int> weekRewardDayArr = new List<int>();
                // Weekly sign-in days are replaced only when the list is present; only entries
                // with state 1 count as claimed.
                if(weekRewardArr != null  && weekRewardArr.stList != null)
                {
                    // For example, entries (day 1, state 1), (day 2, state 0) and (day 4, state 1)
                    // give [1, 4]; any state other than 1 is left out.
                    for (int i = 0; i < weekRewardArr.stList.Count; i++)
                    {
                        GameProtocol.WeekAwardData weekAward = weekRewardArr.stList[i];
                        if (weekAward.iState == 1)
                        {
                            weekRewardDayArr.Add(weekAward.iDay);
                        }
                    }
                    // Clearing before AddRange keeps earlier entries from staying alongside the
                    // server's days.
                    Battle2.GameContext.Instance().GetActivePlayer().GetRewardInfo().WeekSignInRewardList.Clear();
                    Battle2.GameContext.Instance().GetActivePlayer().GetRewardInfo().WeekSignInRewardList.AddRange(weekRewardDayArr);
                }
                Display.ServerDataSync.ApplySocialData(info.stLoginInfo.stReserved1.stSocialData);
            }
            else
            {
                UnityMiddleWare.LogError(StringDefine.ProtocolHandle_NetWorkError);
            }

            // Both the info and no-info paths reach these calls, which end the popup opened at the
            // start and hide any message box.
            RootUIManager.Instance.EndPopLoading();
            MessageBox.Hide();

            // The login queue object is destroyed once login succeeds.
            GameObject loginQueueObj = GameObject.Find(StringDefine.Login_LoginScriptObject);
            if (loginQueueObj != null)
            {
                // DestroyImmediate removes the object at once, so a Find for the same name later
                // in this frame no longer returns it.
                GameObject.DestroyImmediate(loginQueueObj);
            }
        }
        else if (info.iResult == (int)ErrorCodeDefine.eZoneRet.EZONE_RET_SERVER_WEDDED || info.iResult == (int)ErrorCodeDefine.eZoneRet.EZONE_RET_SERVER_FULL)
        {

            //------begin-------
            //加载排队登录请求协议
            GameObject target = GameObject.Find(StringDefine.Login_LoginScriptObject);
            // An existing queue object is reused; otherwise a new one is created with the script
            // and kept across scene loads by DontDestroyOnLoad.
            LoginQueueScript loginQueueScript = null;
            if (target == null)
            {
                target = new GameObject(StringDefine.Login_LoginScriptObject);
                loginQueueScript = target.AddComponent<LoginQueueScript>();
                Object.DontDestroyOnLoad(target);
            }
            else
            {
                loginQueueScript = target.GetComponent<LoginQueueScript>();
            }

            // If a found object has no LoginQueueScript, the component lookup gives null and the
            // failure is not passed on.
            if (loginQueueScript != null)
            {
                loginQueueScript.LoginFaild(info.iResult);
            }
            //-------end-------
        }
        else
        {
            // Any other result is only logged; no popup is shown, and listeners still get it
            // below.
            UnityMiddleWare.LogError(StringDefine.ProtocolHandle_ExeLoginServerResult + info.iResult);
        }
        // Listeners are notified before the tutorial step is set below.
        Notify(info.iResult, info);

        // Both success and login info are required, so the request chain never starts after a
        // success that carries no info.
        if (info.iResult == ErrorCodeDefine.Success && info.stLoginInfo != null)
        {
            // LevelRewardsById gets the beginner guide step before TutorialId is compared with the
            // completed value.
            Battle2.GameContext.Instance().LevelRewardsById(info.stLoginInfo.stBaseInfo.iBeginnerGuideStep);

            // When the beginner guide is complete no further login info is requested, so the hero,
            // item and fight steps do not run.
            if (Battle2.GameContext.Instance().TutorialId() == (int)GameProtocol.KING_WAR_SCRIPT_TYPE.KING_WAR_SCRIPT_TYPE_COMPLETED)
            {
                UnityMiddleWare.LogError( "运营要求:新手引导已经完成-没有必要再去请求协议");
            }
            else
            {
                // Marks this as a first login before starting the chain of info requests.
                Display.ServerDataSync.SetIsRelogin(false);
                // Only this base-info request is sent here; the item and fight requests are sent
                // by the hero and item reply handlers.
                GameRequests.LoginOtherInfoRequest.Send(GameProtocol.enLoginInfoType.ENUM_ALL_LOGIN_INFO_BASE);
            }
        }
    }
}
