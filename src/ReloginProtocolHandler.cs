/*
 * Handles the relogin response. On result 0 it stores the world, role and UIN. If login info is
 * present, it reinitializes PlayerData and reloads it from the message: times, shops, master-fight
 * and snatch state, guide step, sign-in, tailor data, push settings, and the blocks applied
 * through ServerDataSync. It then flags the session as a relogin and requests the remaining login
 * info. A nonzero result is logged. In both cases listeners are notified last, with the result
 * code and no payload.
 */
using System;
using System.Collections.Generic;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameRequests;
using Traps;
using UnityEngine;
using PlayerData = Traps.PlayerData;

[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class ReloginProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
       return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_RELOGIN_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ReloginServer_Response response = msg.m_stMsgBody.m_stZone_ReloginServer_Response;
        int iResult = response.iResult;
        // Zero means success. Any other value skips every state change below.
        if (iResult == 0)
        {
            GameContext.Instance().SetWorldId((uint)response.iWorldID);
            GameContext.GetPlayerManager().SetRoleID(response.uRoleId);
            GameContext.Instance().SetUIN(response.uin);
            if (response.stLoginInfo != null)
            {
                // Login success is cleared and PlayerData is reset with Init before any field is
                // loaded, so the setters that follow write into freshly initialized data.
                GameContext.Instance().IsLoginSuccess(false);
                PlayerData p = GameContext.Instance().GetPlayerData();
                p.Init();
                p.SetPlayerId(response.uRoleId);
                GameLoginInfo stLoginInfo = response.stLoginInfo;
                BASEDBINFO BaseInfo = stLoginInfo.stBaseInfo;
                // Server times arrive as seconds and are converted to DateTime. The enter-game
                // time records the client's current seconds.
                GameContext.Instance().LastLoginTime(GameUtility.ToDateTimeFromSeconds(BaseInfo.iLoginTime));
                GameContext.Instance().SetEnterGameTime(GameUtility.GetNowSeconds());
                GameContext.Instance().SetServerTimeZone(BaseInfo.iTimeZone);
                DateTime createDate = GameUtility.ToDateTimeFromSeconds(BaseInfo.iCreateTime);
                GameContext.Instance().SetActiveRoleCreateTime(createDate);
                p.UpdateShopInfo(stLoginInfo.stReserved1.stShopInfo);
                p.UpdateMysteriousStore(stLoginInfo.stReserved1.stMysterious_shop, stLoginInfo.stReserved1.stMysterious_shopEx);
                GameContext.Instance().GetPlayerData().SetRestPvpChallengeCount(BaseInfo.iRemainPVPCount);
                
                FightMasterState.SetRestChallengeCount(stLoginInfo.iMasterCount);
                // StarLevel receives iPvpStoreFreshCount exactly as sent.
                GameContext.Instance().GetPlayerData().StarLevel = BaseInfo.iPvpStoreFreshCount;
                //如果有大师赛商店数据
                if (stLoginInfo.stMasterStore != null)
                {
                    List<SingleMasterFightStore> stores = stLoginInfo.stMasterStore.stStore;
                    FightMasterState.LoadGoodsBoughtCounts(stores);
                }
                else
                {
                    // The loader is called with null when the message has no store block.
                    FightMasterState.LoadGoodsBoughtCounts(null);
                }
                p.SetMedalRecruitCount(BaseInfo.iXZExtractHeroCount);
                p.SetDiamondRecruitCount(BaseInfo.iZSExtractHeroCount);
                p.SetFirstRechargeState(BaseInfo.iFirstRecharge);
                p.SetMaxEnergy(stLoginInfo.iEnergyMax);

                FeatureSwitches.GetGuideSystem().SetGuideStep(BaseInfo.iGameFunctionGuideStep);
                // The next guide ID is chosen only outside the loading scene. The config that
                // follows the saved step supplies the guide ID, and -1 is set when there is none.
                if (Application.loadedLevelName != SceneName.kLoadingScene)
                {
                    GameConfig.QMGameGuideConfig config = QMConfigCenter.Instance.GameGuideConfigMgr.GetNextGameGuideConfigByID(BaseInfo.iGameFunctionGuideStep);
                    if (config != null)
                        FeatureSwitches.GetGuideSystem().SetStep(config.iGuideID);
                    else
                        FeatureSwitches.GetGuideSystem().SetStep(-1);
                }

                // Applies the base resources, level and counters after the fields set directly
                // above.
                ServerDataSync.ApplyBaseInfo(stLoginInfo.stBaseInfo); 

                ServerDataSync.ApplyHeroFormOrder(stLoginInfo.stReserved1.stLittleBuddyInfo.stLittleBuddySlot.stLittleBuddyIndex);
                // Achievements are cleared first, so after ApplyAchievementInfo only those in this
                // message remain.
                AchievementManager.Instance.ClearAll();
                ServerDataSync.ApplyAchievementInfo(response.stLoginInfo.stReserved2.stAchievementInfo);
                ServerDataSync.ApplyRewardRecordsAlt(response.stLoginInfo.stReserved1.stAllRewardRecord);
                ServerDataSync.ApplyActivityInfo(response.stLoginInfo.stReserved2.stRechargeInfo.stAllActInfos);
                // The daily reward IDs become the list of signed-in days.
                ALLREWARDRECORD record = response.stLoginInfo.stReserved1.stAllRewardRecord;
                List<int> waitTaked = new List<int>();
                List<SINGLEREWARDRECORD> wList = record.stDailyRewardInfo.stRewards;
                for (int wIndex = 0; wIndex < wList.Count; wIndex++)
                    waitTaked.Add(wList[wIndex].iRewardId);
                SignInData.SetSignedInDays(waitTaked);
                // Last-sign reward IDs mark milestones: 7 sets the seven-day reward, 15 the
                // fifteen-day reward, and anything above 15 the full reward. For example, IDs {7,
                // 20} set seven-day and full but not fifteen. Other IDs are ignored.
                List<SINGLEREWARDRECORD> tList = record.stLastSignRewardInfo.stRewards;
                for (int tIndex = 0; tIndex < tList.Count; tIndex++)
                {
                    if (tList[tIndex].iRewardId == 7)
                        SignInData.SetSevenDaysRewarded(true);
                    else if (tList[tIndex].iRewardId == 15)
                        SignInData.SetFifteenDaysRewarded(true);
                    else if (tList[tIndex].iRewardId > 15)
                        SignInData.SetFullDaysRewarded(true);
                }
                SignInData.SetRepairSignedInCount(record.iReSignDays);
                WorldBossManager.Instance().RefreshBossSchedule();
                ServerDataSync.ApplyTaskInfo(response.stLoginInfo.stReserved1.stTask);
                //登陆状态数据
                ServerDataSync.ApplyRechargeInfo(response.stLoginInfo.stRechargeInfo);
                ServerDataSync.ApplyHandbook(response.stLoginInfo.stHandBook);
                if (response.stLoginInfo.stReserved2.stTalentInfo != null)
                {
                    p.SetTeamTalentIndex(response.stLoginInfo.stReserved2.stTalentInfo.iCurTanlentId);
                }
                p.SetProfileIconId(BaseInfo.iHeadImgId);
                p.SetProfileIcons(BaseInfo.stHeadImg.iHeadImgIds);
                p.SetPvpIndex(BaseInfo.iPvpIdx);
                p.SetRestSnatchCount(BaseInfo.iWrestRemainCount);
                p.SetSnatchProtectDeadline(stLoginInfo.iProtectTime);

                SnatchState.SetLastRecoverTime(BaseInfo.iWrestRecoverCount);
                // The resource pool is cleared only when an instance exists.
                if (ResourcePool.Instance != null)
                { ResourcePool.Instance.Clear(); }
                //处理新手指引

                GameContext.Instance().LevelRewardsById(response.stLoginInfo.stBaseInfo.iBeginnerGuideStep);

				//裁缝铺
                TAILORINFO stTailorInfo = stLoginInfo.stReserved2.stTailorInfo;
                // Score, used count, stage and credit come from the tailor block. Drawings are
                // loaded from both the blueprint materials and the reward list.
                TailorData.SetScore(stTailorInfo.iScore);
                TailorData.SetUsedTailorCount(stTailorInfo.iGetMatrialNum);
                TailorData.SetStage(stTailorInfo.iBluePrintNum);
                List<TAILORMATRIAL> blueprintMaterials = stTailorInfo.stTailorBluePrint.stBluePrintMatrials;
                TailorData.LoadDrawings(blueprintMaterials);
                List<TAILORMATRIAL> materials = stTailorInfo.stMatrials;
                TailorData.LoadStuffs(materials);
                List<ONETAILORREWARD> rewards = stTailorInfo.stTailorReward.stReward;
                TailorData.LoadDrawings(rewards);
                ConquestTower.Instance.ResetInstance();
                TailorData.SetCredit(stTailorInfo.iAwardFreshCount);
                //获得是否打开了推送 
                PushSettingsStore.SetPushState(PushType.PVP, BaseInfo.iPvpNotify == 0 ? true : false);
                // As with PVP above, a notify flag of 0 turns the push type on and any other value
                // turns it off.
                PushSettingsStore.SetPushState(PushType.WREST, BaseInfo.iWrestNotify == 0 ? true : false);
                PushSettingsStore.SetPushState(PushType.MASTER, BaseInfo.iMasterNotify == 0 ? true : false);

                ServerDataSync.ApplySocialData(response.stLoginInfo.stReserved1.stSocialData);
                // Setting the flag before the follow-up request makes any later ResetAfterRelogin
                // call skip scene loading and push setup.
                ServerDataSync.SetIsRelogin(true);

				// Requests the remaining login data, tagged with the relogin type.
				LoginOtherInfoRequest.Send(GameProtocol.enLoginInfoType.enLoginInfoType_Relogin);



            }

		} else
		{
			Debug.LogError("Relogin Protocol error id: " + iResult);
		}

		// Runs for success and failure alike, after all data is applied, passing the raw result
		// code with a null payload.
		this.Notify(response.iResult, null);

	}



}
