/*
 * Copies login data sent by the server into client singletons. Each static Apply or Merge method
 * takes one protocol structure and writes its fields into the PlayerData held by GameContext, or
 * into managers such as DailyTaskManager, BuddyManager, AchievementManager and ActivityManager.
 * The methods share no state except the static IsRelogin flag, which ResetAfterRelogin reads to
 * decide whether to load a scene and start push setup. Callers such as the relogin handler run
 * several Apply methods in turn after reinitializing PlayerData. MergeHeroList and
 * ApplyItemDbInfoDirect update what is already held instead of building new heroes or a new bag
 * list.
 */
using System.Collections.Generic;
using Activities;
using Battle2;
using GameConfig;
using GameProtocol;
using Strings;
using Traps;
using PlayerData = Traps.PlayerData;
using RewardSet = Traps.RewardSet;
using UnityEngine;

namespace Display
{
    public class ServerDataSync
    {
        /// <summary>
        /// Static, so it persists across calls. It starts false, so ResetAfterRelogin takes the
        /// scene-loading path until SetIsRelogin(true) is called, as the relogin handler does.
        /// </summary>
        private static bool IsRelogin = false;

        public static void SetIsRelogin(bool isRelogin)
        {
            IsRelogin = isRelogin;
        }

        /// <summary>
        /// Finishes a login: it marks login done, refreshes red-point notices, recalculates fight
        /// power, announces the change, and only then marks the player data initialized. When
        /// IsRelogin is false, it also loads the scene named by EncodedStringCache and initializes
        /// push on the GameObject found by the name PushNotificationCenter.
        /// </summary>
        public static void ResetAfterRelogin()
        {
            GameContext.Instance().SetLoginFinished(true);
            App.Smithy.RedPointManager.RefreshAllNotices();
            // Fight power is recalculated before the change notice, so the notice follows the new
            // value.
            GameContext.Instance().GetPlayerData().RecalculateFightPower();
            GameContext.Instance().GetPlayerData().NoticeFightPowerChange();
            GameContext.Instance().GetPlayerData().SetInitialized(true);
            if (!IsRelogin)
            {
                GameUtility.LoadSceneAndUnload(EncodedStringCache.GetReloginSceneName());
                GameObject.Find("PushNotificationCenter").GetComponent<PushNotificationCenter>().InitXgPush();
            }
        }

        /// <summary>
        /// Copies the free-recruit timers and the count of daily free recruits already used from
        /// the hero DB block.
        /// </summary>
        public static void ApplyHeroDbInfo(HERODBINFO heroInfo)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            player.SetGoldRecruitTime(heroInfo.m_iFreeMetalTime);
            player.SetUsedFreeRecruitCount(heroInfo.m_iDailyFMExtTimes);
            player.SetDiamondRecruitTime(heroInfo.m_iFreeDiamondTime);
        }

        public static void ApplyHandbook(HANDBOOK handbook)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            player.SetHandBookHeroList(handbook.stHeroIdList);
            player.SetHandBookEquipList(handbook.stEquipIdList);
        }

        /// <summary>
        /// A nonzero iPlanId means a grow plan exists, so the flag is set and its records are
        /// stored. Zero clears the flag and empties the existing list in place. The recharge total
        /// is set next, and each recharge record is passed to UpdateRechargeInfo in order.
        /// </summary>
        public static void ApplyRechargeInfo(RRCHARGEINFO rechargeInfo)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            if (rechargeInfo.stGrowPlan.iPlanId != 0)
            {
                player.SetGrowActivity(true);
                player.SetActivityGrowPlanList(rechargeInfo.stGrowPlan.stRecords);
            }
            else
            {
                player.SetGrowActivity(false);
                player.GetActivityGrowPlanList().Clear();
            }
            player.SetRechargeAmount(rechargeInfo.iRechargetamt);
            for (int i = 0; i < rechargeInfo.stRechargeRecord.Count; i++)
            {
                player.UpdateRechargeInfo(rechargeInfo.stRechargeRecord[i]);
            }
        }

        /// <summary>
        /// Builds one BagContainer per BAGINFO (type cast to QMBagType, capacity, purchase count)
        /// and hands the whole list to InitBags. Items are placed only after the bags exist.
        /// UpdateEquipListFromBag runs after the last item, so it sees the complete contents.
        /// </summary>
        public static void ApplyItemDbInfo(ITEMDBINFO itemInfo)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            List<BagContainer> bags = new List<BagContainer>();
            for (int i = 0; i < itemInfo.stBags.Count; i++)
            {
                BAGINFO bagInfo = itemInfo.stBags[i];
                BagContainer bag = new BagContainer((QMBagType)bagInfo.iBagType, bagInfo.iMaxCapacity, bagInfo.iBuyTimes);
                bags.Add(bag);
            }
            player.GetBagManager().InitBags(bags);
            for (int i = 0; i < itemInfo.stItems.Count; i++)
            {
                ItemInfo item = itemInfo.stItems[i];
                int slot = (int)item.iSlot;
                player.UpdateItem(slot, item);
            }
            player.UpdateEquipListFromBag();
        }

        /// <summary>
        /// Does the same item and equipment pass as ApplyItemDbInfo. The difference is that bags
        /// are set one at a time through SetBag by type, instead of a fresh list going to InitBags.
        /// Bag types absent from the message are never passed to the bag manager.
        /// </summary>
        public static void ApplyItemDbInfoDirect(ITEMDBINFO itemInfo)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            for (int i = 0; i < itemInfo.stBags.Count; i++)
            {
                BAGINFO bagInfo = itemInfo.stBags[i];
                player.GetBagManager().SetBag((QMBagType)bagInfo.iBagType, bagInfo.iMaxCapacity, bagInfo.iBuyTimes);
            }
            for (int i = 0; i < itemInfo.stItems.Count; i++)
            {
                ItemInfo item = itemInfo.stItems[i];
                int slot = (int)item.iSlot;
                player.UpdateItem(slot, item);
            }
            player.UpdateEquipListFromBag();
        }

        /// <summary>
        /// Copies the base DB block field by field: the nickname, energy purchase and meal-energy
        /// counters, daily extract and alchemy counts, the economy resources via SetResource, level
        /// and exp, sweep counters on the PVE info, and the recruit scroll counts.
        /// </summary>
        public static void ApplyBaseInfo(BASEDBINFO baseInfo)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            player.SetNick(baseInfo.szNickName);
            player.SetEnergyPurchaseTimes(baseInfo.iBuyCount);
            player.SetLunchEnergy(baseInfo.iLunchGetEnergy);
            player.SetDinnerEnergy(baseInfo.iDinnerGetEnergy);
            player.SetNightEnergy(baseInfo.iNightsnack);
            player.SetExtractSoulCount(baseInfo.iCurExtractCount);
            player.SetAlchemyCount(baseInfo.iRefineGoldDayCount);
            player.SetFirstTag(baseInfo.iFirstTag);
            player.SetResource(ECONOMY_RESOURCE_TYPE.VIP_LEVEL, baseInfo.iVIPLevel);
            player.SetResource(ECONOMY_RESOURCE_TYPE.COIN, baseInfo.iCO);
            player.SetResource(ECONOMY_RESOURCE_TYPE.ENERGY, baseInfo.iEnergy);
            player.SetResource(ECONOMY_RESOURCE_TYPE.TALENT_POINTS, baseInfo.iTalentPoints);
            player.SetResource(ECONOMY_RESOURCE_TYPE.CASH, baseInfo.iCA);
            player.SetResource(ECONOMY_RESOURCE_TYPE.FINE_SOUL, baseInfo.iFineSoul);
            player.SetResource(ECONOMY_RESOURCE_TYPE.EXCELLENT_SOUL, baseInfo.iExcellentSoul);
            player.SetResource(ECONOMY_RESOURCE_TYPE.EPIC_SOUL, baseInfo.iEpicSoul);
            player.SetResource(ECONOMY_RESOURCE_TYPE.LEGEND_SOUL, baseInfo.iLegendSoul);
            player.SetResource(ECONOMY_RESOURCE_TYPE.SOUL_JADE, baseInfo.iSoulJadeAmt);
            player.SetResource(ECONOMY_RESOURCE_TYPE.EQUIP_SOUL_JADE, baseInfo.iEquipSoulJade);
            player.SetResource(ECONOMY_RESOURCE_TYPE.HONOR, baseInfo.iHonorValue);
            player.SetResource(ECONOMY_RESOURCE_TYPE.WORLD_CHANNEL_COUNT, baseInfo.iWorldChannalCount);
            player.SetResource(ECONOMY_RESOURCE_TYPE.ANABASIS_COIN, baseInfo.iAnabasisCoin);
            player.SetResource(ECONOMY_RESOURCE_TYPE.GUILD_BADGE, baseInfo.iGuildBadge);
            player.SetResource(ECONOMY_RESOURCE_TYPE.CHEESE, baseInfo.iCheeseCount);
            player.SetResource(ECONOMY_RESOURCE_TYPE.SEARCH_COUNT, baseInfo.iSearchCount);
            player.SetResource(ECONOMY_RESOURCE_TYPE.LAST_CHEESE_RECOVERY, baseInfo.iLastCheeseRecivery);
            player.SetResource(ECONOMY_RESOURCE_TYPE.QUALIFYING_COIN, baseInfo.iQualifyingCoin);
            player.SetResource(ECONOMY_RESOURCE_TYPE.MAX_QUALIFYING_RANK, baseInfo.iMaxQualifyingRank);
            player.SetResource(ECONOMY_RESOURCE_TYPE.MAX_QUALIFYING_SCORE, baseInfo.iMaxQualifyingScore);
            // SetLevel runs before SetExpAndLevel, which gets the same level along with exp.
            // SetLevelUp(false) then clears the level-up flag after both are loaded.
            player.SetLevel(baseInfo.iLevel);
            player.SetExpAndLevel(baseInfo.iExp, baseInfo.iLevel);
            player.SetLevelUp(false);
            player.SetLastRecoverTime(baseInfo.iLastRecoverTime);
            player.GetPveInfo().SetUsedMopUpTimes(baseInfo.iDailyFreeSweepTimes);
            player.GetPveInfo().SetAddSweepTimes(baseInfo.iAddSweepTimes);
            player.GetPveInfo().SetBoughtMopUpTimes(baseInfo.iDailyBuySweepTimes);
            player.SetScrollHeroCount(baseInfo.iScrollHeroCount);
            player.SetTenScrollHeroCount(baseInfo.iTenScrollHeroCount);
            // The buddy get and send counts live on the BuddyManager singleton, not on PlayerData.
            BuddyManager.Instance.GetTimes = baseInfo.iDailyGetAmt;
            BuddyManager.Instance.SendTimes = baseInfo.iFriendCombatTimes;
        }

        /// <summary>
        /// Creates a new Hero for every entry and adds it with AddHero, with no check for a hero
        /// already held at that index. MergeHeroList is the variant that checks.
        /// </summary>
        public static void ApplyHeroList(List<OneHeroInfo> heroInfos)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            for (int i = 0; i < heroInfos.Count; i++)
            {
                OneHeroInfo heroInfo = heroInfos[i];
                int heroIndex = heroInfo.iHeroIndex;
                int heroId = (int)heroInfo.uHeroID;
                int starGrade = (int)heroInfo.uStarGrade;
                List<HeroSkill> skills = heroInfo.stSkills;
                int fosterLevel = heroInfo.iFosterLevel;
                int step = heroInfo.iStep;
                Hero hero = new Hero(heroIndex, heroId, skills, fosterLevel, step, starGrade, player);
                // iBlood is divided by 100, so 250 gives an attack bonus rate of 2.5.
                hero.SetAttackBonusRate(heroInfo.iBlood / 100f);
                hero.SetDefenseBonusRate((float)heroInfo.iMineBlood);
                player.AddHero(hero);
            }
        }

        /// <summary>
        /// Updates heroes already held and adds the rest. A hero is updated in place only when one
        /// exists at the same index and its ConfigId equals uHeroID. In that case only train level,
        /// degree stage and star are refreshed, and skills and bonus rates are left as they were.
        /// Every other case, including an index held by a different hero ID, falls through to
        /// building a new Hero and calling AddHero.
        /// </summary>
        public static void MergeHeroList(List<OneHeroInfo> heroInfos)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            for (int i = 0; i < heroInfos.Count; i++)
            {
                OneHeroInfo heroInfo = heroInfos[i];
                int heroIndex = heroInfo.iHeroIndex;
                int heroId = (int)heroInfo.uHeroID;
                int starGrade = (int)heroInfo.uStarGrade;
                List<HeroSkill> skills = heroInfo.stSkills;
                int fosterLevel = heroInfo.iFosterLevel;
                int step = heroInfo.iStep;
                Hero hero = null;
                if (player.HasHero(heroIndex))
                {
                    hero = player.GetHero(heroIndex);
                    if (hero != null && hero.ConfigId() == heroId)
                    {
                        hero.UpdateTrainLevel(fosterLevel);
                        hero.UpdateDegreeStage(step);
                        hero.UpdateStar(starGrade);
                        continue;
                    }
                }
                hero = new Hero(heroIndex, heroId, skills, fosterLevel, step, starGrade, player);
                hero.SetAttackBonusRate(heroInfo.iBlood / 100f);
                hero.SetDefenseBonusRate((float)heroInfo.iMineBlood);
                player.AddHero(hero);
            }
        }

        /// <summary>
        /// An entry's position i in stHeroFormInfos is its formation slot. Its hero index is
        /// appended to the fight-soldier list, and its equip and posy slots are stored for slot i.
        /// The default formation index is set next. Then attack form i is written under the
        /// FIGHT_LIST_TYPE whose numeric value is i, so an attack form whose number equals
        /// DEFAULT_FORM's value is written after it and overwrites it.
        /// </summary>
        public static void ApplyHeroForm(HeroFormGame heroForm)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            List<int> heroIndexes = new List<int>();
            for (int i = 0; i < heroForm.stHeroFormInfos.Count; i++)
            {
                OneHeroFormGame formInfo = heroForm.stHeroFormInfos[i];
                heroIndexes.Add(formInfo.iHeroIndex);
                List<int> equipSlots = formInfo.iEquipSlot;
                player.SetHeroEquipSlots(i, equipSlots);
                player.ReloadFightPosies(i, formInfo.iPosySlot);
            }
            // Called after the loop, so the list holds the hero indexes in formation order.
            player.SetFightSoldiers(heroIndexes);
            player.SetFightIndexList(FIGHT_LIST_TYPE.DEFAULT_FORM, heroForm.iFormIndex);
            if (heroForm.stAttackForms != null)
            {
                for (int i = 0; i < heroForm.stAttackForms.Count; i++)
                {
                    AttackFormGame attackForm = heroForm.stAttackForms[i];
                    player.SetFightIndexList((FIGHT_LIST_TYPE)i, attackForm.iAttackFormIndex);
                }
            }
        }

        public static void ApplyHeroFormOrder(List<int> order)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            player.SetHeroFormOrder(order);
        }

        /// <summary>
        /// Cross-group counters, the next sweep time and the daily CD-clear count are applied only
        /// when the group list is present. Each pinstance then becomes one big-level entry: its
        /// star total, passed flag, claimed star-reward indexes, and one (cross ID, passed) pair
        /// per cross.
        /// </summary>
        public static void ApplyPveInfo(PVEDBINFO pveInfo)
        {
            PlayerData player = GameContext.Instance().GetPlayerData();
            List<OneCrossGrpInfo> crossGroups = pveInfo.stCrossGrpInfo.stCrossGrpInfo;
            if (crossGroups != null)
            {
                foreach (OneCrossGrpInfo group in crossGroups)
                {
                    player.GetPveInfo().SetSmallLevelGroupInfo(group.iGrpId, group.iCurFightCount, group.iCurResetCount, group.iBuyCount, group.iBuyAddTimes);
                }
                player.GetPveInfo().SetNextSweepTime(pveInfo.iNextSweepTime);
                player.GetPveInfo().SetDailyClearCdTimes(pveInfo.iDailyClearCdTimes);
            }
            List<PINSTANCEDBINFO> pinstances = pveInfo.stPinstances;
            foreach (PINSTANCEDBINFO pinstance in pinstances)
            {
                uint pinstanceId = pinstance.pinstanceID;
                bool isPassed = pinstance.stCrossInfo.bIsPassed;
                int stars = pinstance.iPveStars;
                List<int> starRewards = new List<int>();
                foreach (SingleStarRewardInfo starReward in pinstance.stStarRewardInfo.stStarRewards)
                {
                    starRewards.Add(starReward.iRewardIndex);
                }
                PassedCrossInfo crossInfo = pinstance.stCrossInfo;
                List<TupleStruct<int, bool>> crosses = new List<TupleStruct<int, bool>>();
                foreach (OneCrossInfo cross in crossInfo.stDetails)
                {
                    // uCrossID is cast to int to form the tuple's first element.
                    TupleStruct<int, bool> crossState = new TupleStruct<int, bool>((int)cross.uCrossID, cross.bIsPassed);
                    crosses.Add(crossState);
                }
                player.GetPveInfo().SetBigLevelInfo(pinstanceId, stars, isPassed, starRewards, crosses);
            }
        }

        /// <summary>
        /// ResetDaily runs first, even when record is null, so daily task state is cleared before
        /// score rewards are added back. Level, login and VIP reward IDs are collected into three
        /// lists, and any block or list that is null is skipped. The lists are passed to
        /// SetRewardInfo as a new RewardSet. Each score reward ID then goes to
        /// DailyTaskManager.AddRewardPull. A null record only logs an error after the reset.
        /// </summary>
        public static void ApplyRewardRecords(ALLREWARDRECORD record)
        {
            DailyTaskManager.Instance().ResetDaily();
            PlayerData player = GameContext.Instance().GetPlayerData();
            List<int> levelRewards = new List<int>();
            List<int> loginRewards = new List<int>();
            List<int> vipRewards = new List<int>();
            if (record != null)
                player.SetLoginDays(record.iLoginDays);
            if (record != null)
            {
                if (record.stLevelRewardInfo != null && record.stLevelRewardInfo.stRewards != null)
                {
                    for (int i = 0; i < record.stLevelRewardInfo.stRewards.Count; i++)
                    {
                        SINGLEREWARDRECORD reward = record.stLevelRewardInfo.stRewards[i];
                        levelRewards.Add(reward.iRewardId);
                    }
                }
                if (record.stLoginRewardInfo != null && record.stLoginRewardInfo.stRewards != null)
                {
                    for (int i = 0; i < record.stLoginRewardInfo.stRewards.Count; i++)
                    {
                        SINGLEREWARDRECORD reward = record.stLoginRewardInfo.stRewards[i];
                        loginRewards.Add(reward.iRewardId);
                    }
                }
                if (record.stVipLevelRewardInfo != null && record.stVipLevelRewardInfo.stRewards != null)
                {
                    for (int i = 0; i < record.stVipLevelRewardInfo.stRewards.Count; i++)
                    {
                        SINGLEREWARDRECORD reward = record.stVipLevelRewardInfo.stRewards[i];
                        vipRewards.Add(reward.iRewardId);
                    }
                }
                player.SetRewardInfo(new RewardSet(levelRewards, loginRewards, vipRewards));
                if (record.stScoreRewardInfo != null)
                {
                    for (int i = 0; i < record.stScoreRewardInfo.stRewards.Count; i++)
                    {
                        SINGLEREWARDRECORD reward = record.stScoreRewardInfo.stRewards[i];
                        DailyTaskManager.Instance().AddRewardPull(reward.iRewardId);
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.GetRewardRecordMissingText());
            }
        }

        /// <summary>
        /// Follows the same steps as ApplyRewardRecords, except that the three lists are written
        /// into the existing reward info through SetRewardLists rather than a new RewardSet. The
        /// relogin handler uses this variant.
        /// </summary>
        public static void ApplyRewardRecordsAlt(ALLREWARDRECORD record)
        {
            DailyTaskManager.Instance().ResetDaily();
            PlayerData player = GameContext.Instance().GetPlayerData();
            List<int> levelRewards = new List<int>();
            List<int> loginRewards = new List<int>();
            List<int> vipRewards = new List<int>();
            if (record != null)
                player.SetLoginDays(record.iLoginDays);
            if (record != null)
            {
                if (record.stLevelRewardInfo != null && record.stLevelRewardInfo.stRewards != null)
                {
                    for (int i = 0; i < record.stLevelRewardInfo.stRewards.Count; i++)
                    {
                        SINGLEREWARDRECORD reward = record.stLevelRewardInfo.stRewards[i];
                        levelRewards.Add(reward.iRewardId);
                    }
                }
                if (record.stLoginRewardInfo != null && record.stLoginRewardInfo.stRewards != null)
                {
                    for (int i = 0; i < record.stLoginRewardInfo.stRewards.Count; i++)
                    {
                        SINGLEREWARDRECORD reward = record.stLoginRewardInfo.stRewards[i];
                        loginRewards.Add(reward.iRewardId);
                    }
                }
                if (record.stVipLevelRewardInfo != null && record.stVipLevelRewardInfo.stRewards != null)
                {
                    for (int i = 0; i < record.stVipLevelRewardInfo.stRewards.Count; i++)
                    {
                        SINGLEREWARDRECORD reward = record.stVipLevelRewardInfo.stRewards[i];
                        vipRewards.Add(reward.iRewardId);
                    }
                }
                player.GetRewardInfo().SetRewardLists(levelRewards, loginRewards, vipRewards);
                if (record.stScoreRewardInfo != null)
                {
                    for (int i = 0; i < record.stScoreRewardInfo.stRewards.Count; i++)
                    {
                        SINGLEREWARDRECORD reward = record.stScoreRewardInfo.stRewards[i];
                        DailyTaskManager.Instance().AddRewardPull(reward.iRewardId);
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.GetRewardRecordMissingText());
            }
        }

        /// <summary>
        /// Activities and exchanges both go through ActivityManager.UpdateActivityInfo, chosen by
        /// argument type. A null container or list is skipped.
        /// </summary>
        public static void ApplyActivityInfo(ALL_ACTIVITY_INFO activityInfo)
        {
            if (activityInfo != null)
            {
                if (activityInfo.stActivityList != null)
                {
                    for (int i = 0; i < activityInfo.stActivityList.Count; i++)
                    {
                        ACTIVITY_INFO activity = activityInfo.stActivityList[i];
                        ActivityManager.GetInstance().UpdateActivityInfo(activity);
                    }
                }
                if (activityInfo.stExchangeList != null)
                {
                    for (int i = 0; i < activityInfo.stExchangeList.Count; i++)
                    {
                        ACT_EXCHANGE_INFO exchange = activityInfo.stExchangeList[i];
                        ActivityManager.GetInstance().UpdateActivityInfo(exchange);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the task score as the TASK_SCORE resource, then updates each task's progress.
        /// iGetTag is passed as a bool: 1 or any other nonzero value gives true, and 0 gives false.
        /// </summary>
        public static void ApplyTaskInfo(TASK taskInfo)
        {
            if (taskInfo != null)
            {
                int score = taskInfo.iScore;
                List<ONETASK> tasks = taskInfo.stTasks;
                GameContext.Instance().GetPlayerData().SetResource(ECONOMY_RESOURCE_TYPE.TASK_SCORE, score);
                for (int i = 0; i < tasks.Count; i++)
                {
                    ONETASK task = tasks[i];
                    DailyTaskManager.Instance().UpdateTask(task.iTaskId, task.iSchedule, task.iGetTag != 0);
                }
            }
        }

        /// <summary>
        /// Skips a null container, list or entry. Each achievement's ID, parameter, finish tag and
        /// reward tag go to AchievementManager unchanged.
        /// </summary>
        public static void ApplyAchievementInfo(ACHIEVEMENTINFO achievementInfo)
        {
            if (achievementInfo != null)
            {
                List<ACHIEVEMENT> achievements = achievementInfo.stAchievement;
                if (achievements != null)
                {
                    for (int i = 0; i < achievements.Count; i++)
                    {
                        ACHIEVEMENT achievement = achievements[i];
                        if (achievement != null)
                        {
                            AchievementManager.Instance.SetAchievementData(achievement.iId, achievement.iParam, achievement.iFinishTag, achievement.iRewardTag);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each role ID in iSendEnergyRoleList gets a record flag in BuddyManager, and each combat
        /// record sets that role's combat count. Null lists are skipped.
        /// </summary>
        public static void ApplySocialData(SocialData socialData)
        {
            if (socialData != null)
            {
                if (socialData.iSendEnergyRoleList != null)
                {
                    for (int i = 0; i < socialData.iSendEnergyRoleList.Count; i++)
                    {
                        int roleId = socialData.iSendEnergyRoleList[i];
                        BuddyManager.Instance.SetRecordFlag(roleId);
                    }
                }
                if (socialData.stCombatRecordTimes != null)
                {
                    for (int i = 0; i < socialData.stCombatRecordTimes.Count; i++)
                    {
                        CombatRecordTimes combatRecord = socialData.stCombatRecordTimes[i];
                        BuddyManager.Instance.SetRecordValue(combatRecord.iRoleID, combatRecord.iCombatTimes);
                    }
                }
            }
        }
    }
}
