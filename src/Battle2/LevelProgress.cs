/*
 * Keeps the player's campaign progress on the client: big levels by id, each with its small
 * levels, reward-slot states and per-mode pass masks, plus per-group dare, reset, bought and
 * added-fight counters and the trial and mop-up counters. Server data comes in through
 * SetBigLevelInfo, RefreshBigLevelInfo, SetSmallLevelGroupInfo and the Update methods.
 * PassSmallLevel records passes or creates missing entries. Setting StarCount rebuilds reward
 * states, and a full pass mask sends an achievement notify. Remaining dares combine group counters
 * with config limits, and group changes refresh red-point notices.
 */
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using App.Smithy;
using GameRequests;

namespace Battle2
{
    /// <summary>
    /// Pairs one small level id with its pass flag and the config record looked up for that id when
    /// it is built.
    /// </summary>
    public class SmallLevelProgress
    {
        /// <summary>
        /// Leaves the config null, so GetMode and GetCrossGroupId need the other constructor.
        /// </summary>
        public SmallLevelProgress()
        {
        }

        /// <summary>
        /// Builds the entry from a server or local pass record; this is the constructor
        /// BigLevelInfo and PassSmallLevel use.
        /// </summary>
        public SmallLevelProgress(int small_level_id, bool isPass)
        {
            SetLevelId(small_level_id);
            // The id must be set first because the config lookup reads it back.
            m_smallLvlConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GetLevelId());
            SetPassed(isPass);
        }

        /// <summary>
        /// Filled only by the two-argument constructor and never reassigned afterwards.
        /// </summary>
        GameConfig.QMSmallLevelConfig m_smallLvlConfig = null;
        int m_levelId;
        bool m_isPass;

        //小关卡id（策划配置文件中的小关卡id）
        public int GetLevelId()
        {
            return m_levelId;
        }

        private void SetLevelId(int value)
        {
            m_levelId = value;
        }

        /// <summary>
        /// 是否通关
        /// </summary>
        public bool IsPassed()
        {
            return m_isPass;
        }

        public void SetPassed(bool isPass)
        {
            m_isPass = isPass;
        }
		
        public GameConfig.QMSmallLevelMode GetMode()
        {
            // Throws if no config was found for this id.
            return (QMSmallLevelMode)m_smallLvlConfig.iMode; 
        }
		
        /// <summary>
        /// This group id is the key LevelProgress uses for its group dictionary; GetResetCount
        /// reaches the same id through the config lookup.
        /// </summary>
        public int GetCrossGroupId()
        {
            return m_smallLvlConfig.iICrossGroupID;
        }
    }

    public partial class LevelProgress
    {
        /// <summary>
        /// Stored and returned as set; nothing in this class changes it except its setter.
        /// </summary>
        private int m_trialTimes;
        private int m_bonusResetTimes;
        private int m_usedMopUpTimes;
        private int m_boughtMopUpTimes;
        /// <summary>
        /// Kept apart from m_trialTimes and never derived from it; only SetRemainingTrialTimes
        /// changes it.
        /// </summary>
        private int m_remainingTrialTimes;
        /// <summary>
        /// Set true by PassSmallLevel when a new normal-type big level first appears. Only
        /// SetTrialUnlocked can set it back to false.
        /// </summary>
        private bool m_trialUnlocked;
        /// <summary>
        /// Big level progress keyed by big level id. Entries are updated in place once added and
        /// are never removed here.
        /// </summary>
        Dictionary<uint, BigLevelInfo> m_big_level_infos = new Dictionary<uint, BigLevelInfo>();
        /// <summary>
        /// Group counters keyed by cross group id, the iICrossGroupID of small level configs.
        /// </summary>
        Dictionary<int, SmallLevelGroupInfo> m_small_level_group_infos = new Dictionary<int, SmallLevelGroupInfo>();

        public LevelProgress()
        {
            m_big_level_infos.Clear();
            m_small_level_group_infos.Clear();
        }

        public int GetTrialTimes()
        {
            return m_trialTimes;
        }

        public void SetTrialTimes(int times)
        {
            m_trialTimes = times;
        }

        public int GetBonusResetTimes()
        {
            return m_bonusResetTimes;
        }

        public void SetBonusResetTimes(int times)
        {
            m_bonusResetTimes = times;
        }

        /// <summary>
        /// Free VIP count minus used plus bought. For example, 5 free, 3 used and 2 bought leaves
        /// 4. The result is not clamped and can drop below zero.
        /// </summary>
        public int GetRemainingMopUpTimes()
        {
            int remainTimes = 0;
            // The free count comes from the VIP config for the player's current VIP level, so a
            // VIP level change alters the result without any stored counter changing.
            GameConfig.QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance().GetSoldierManager().GetVipLevel());
            remainTimes = vipConfig.iMop_Up_Free_Times - GetUsedMopUpTimes();
            remainTimes += GetBoughtMopUpTimes();
            return remainTimes;
        }

        private int GetUsedMopUpTimes()
        {
            return m_usedMopUpTimes;
        }

        public void SetUsedMopUpTimes(int times)
        {
            m_usedMopUpTimes = times;
        }

        public int GetBoughtMopUpTimes()
        {
            return m_boughtMopUpTimes;
        }

        public void SetBoughtMopUpTimes(int times)
        {
            m_boughtMopUpTimes = times;
        }

        // The player's PVE record on the ranking screen: stars won over all big levels.
        public int GetTotalStars()
        {
            // Sums every entry without a null check; GetTotalStarCount gives the same total but
            // skips null entries.
            int stars = 0;
            foreach (BigLevelInfo info in m_big_level_infos.Values)
                stars += info.StarCount;
            return stars;
        }

        public int GetRemainingTrialTimes()
        {
            return m_remainingTrialTimes;
        }

        public void SetRemainingTrialTimes(int times)
        {
            m_remainingTrialTimes = times;
        }

        public SmallLevelGroupInfo GetSmallLevelGroupInfo(int groupId)
        {
            if (m_small_level_group_infos.ContainsKey(groupId))
            {
                return m_small_level_group_infos[groupId];
            }
            // A missing group is logged and gives null, so callers must check for null.
            UnityMiddleWare.Log(ConstString.SMALL_LEVEL_GROUP_LOG + groupId);
            return null;
        }

        /// <summary>
        /// A new list is returned, so callers can add or remove items without touching the
        /// dictionary. The SmallLevelGroupInfo objects are shared, though, and changing their
        /// fields changes the stored state.
        /// </summary>
        public List<SmallLevelGroupInfo> GetAllSmallLevelGroupInfos()
        {
            List<SmallLevelGroupInfo> list = new List<SmallLevelGroupInfo>();
            list.AddRange(m_small_level_group_infos.Values);
            return list;
        }

        /// <summary>
        /// For a known group only DareCount is replaced, and its other counters stay as they are.
        /// Every call refreshes all three notice types, including for a new group.
        /// </summary>
        public void UpdateDareCount(int groupId, int dareCount)
        {
            if (m_small_level_group_infos.ContainsKey(groupId))
            {
                m_small_level_group_infos[groupId].DareCount = dareCount;
            }
            else
            {
                // A group not yet known starts with this dare count and zero reset, bought and
                // added-fight counts.
                m_small_level_group_infos.Add(groupId, new SmallLevelGroupInfo(groupId, dareCount, 0, 0, 0));
            }
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.TRIAL_BIG_LEV);
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_BIG_LEV);
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.COURAGE_TRIAL);
        }

        /// <summary>
        /// Unlike UpdateDareCount, this refreshes only the trial and activity notices and leaves
        /// the courage-trial notice alone.
        /// </summary>
        public void UpdateBoughtAndAddedFight(int groupId, int boughtCount, int addedFightCount)
        {
            if (m_small_level_group_infos.ContainsKey(groupId))
            {
                m_small_level_group_infos[groupId].BoughtCount = boughtCount;
                m_small_level_group_infos[groupId].AddedFightCount = addedFightCount;
            }
            else
            {
                // A new group keeps zero dare and reset counts.
                m_small_level_group_infos.Add(groupId, new SmallLevelGroupInfo(groupId, 0, 0, boughtCount, addedFightCount));
            }
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.TRIAL_BIG_LEV);
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_BIG_LEV);
        }

        public int GetResetCount(int smallLevelId)
        {
            // The small level id is mapped to its cross group through config, so the reset count
            // is shared by every small level in that group.
            GameConfig.QMSmallLevelConfig smallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevelId);
            SmallLevelGroupInfo groupInfo = GetSmallLevelGroupInfo(smallLevelConfig.iICrossGroupID);
            // An unknown group is logged by GetSmallLevelGroupInfo and counts as zero resets.
            return groupInfo != null ? groupInfo.ResetCount : 0;
        }

        /// <summary>
        /// Overwrites all four counters at once and refreshes no red-point notice, unlike the
        /// Update methods.
        /// </summary>
        public void SetSmallLevelGroupInfo(int groupId, int dareCount, int resetCount, int boughtCount, int addedFightCount)
        {
            if (m_small_level_group_infos.ContainsKey(groupId))
            {
                SmallLevelGroupInfo groupInfo = m_small_level_group_infos[groupId];
                groupInfo.DareCount = dareCount;
                groupInfo.ResetCount = resetCount;
                groupInfo.BoughtCount = boughtCount;
                groupInfo.AddedFightCount = addedFightCount;
            }
            else
            {
                SmallLevelGroupInfo groupInfo = new SmallLevelGroupInfo(groupId, dareCount, resetCount, boughtCount, addedFightCount);
                m_small_level_group_infos.Add(groupId, groupInfo);
            }
        }

        public void SetBigLevelInfo(uint big_level_id, int starCount, bool isPass, List<int> rewardIndexList, List<TupleStruct<int, bool>> passed_small_level_ids)
        {
            // An existing entry is refreshed in place, so BigLevelInfo references held elsewhere
            // stay current. A new entry loads its mode lists and builds its pass masks from the
            // given list.
            if (HasBigLevel(big_level_id))
            {
                m_big_level_infos[big_level_id].RefreshBigLevelInfo(starCount, isPass, rewardIndexList, passed_small_level_ids);
            }
            else
            {
                BigLevelInfo info = new BigLevelInfo(big_level_id, starCount, isPass, rewardIndexList, passed_small_level_ids);
                m_big_level_infos.Add(big_level_id, info);
            }
        }

        /// <summary>
        /// Dare, reset and bought counts clear, but AddedFightCount is kept. The mop-up counts are
        /// set inside the loop, so with no groups they stay unchanged.
        /// </summary>
        public void ResetSmallLevelGroups(int boughtMopUpTimes, int usedMopUpTimes)
        {
            // Only the fields of the stored objects change, not the dictionary itself, so
            // enumerating Keys while writing is allowed.
            foreach (int groupId in m_small_level_group_infos.Keys)
            {
                SmallLevelGroupInfo groupInfo = m_small_level_group_infos[groupId];
                groupInfo.DareCount = 0;
                groupInfo.ResetCount = 0;
                groupInfo.BoughtCount = 0;
                SetUsedMopUpTimes(usedMopUpTimes);
                SetBoughtMopUpTimes(boughtMopUpTimes);
            }
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.TRIAL_BIG_LEV);
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_BIG_LEV);
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.COURAGE_TRIAL);
        }

        /// <summary>
        /// The small level id is cast to int because the per-big-level dictionary uses int keys
        /// while big level ids are uint.
        /// </summary>
        public void PassSmallLevel(uint big_level_id, uint small_level_id)
        {
            if (m_big_level_infos.ContainsKey(big_level_id))
            {
                if (m_big_level_infos[big_level_id].PassedSmallLevel.ContainsKey((int)small_level_id))
                {
                    // A known small level is marked passed, which also updates the all-passed
                    // bits.
                    m_big_level_infos[big_level_id].SetSmallLevelPass((int)small_level_id);
                }
                else
                {
                    // A first sighting is recorded as not yet passed and flagged as new; no pass
                    // bits change.
                    GameContext.Instance().SetHasNewSmallLevel(true);
                    m_big_level_infos[big_level_id].PassedSmallLevel.Add((int)small_level_id, new SmallLevelProgress((int)small_level_id, false));
                }
            }
            else
            {
                // An unknown big level is created with zero stars, not passed and no rewards
                // claimed. Reaching a normal-type big level unlocks trial.
                GameContext.Instance().SetHasNewBigLevel(true);
                List<TupleStruct<int, bool>> smallLevels = new List<TupleStruct<int, bool>>();
                smallLevels.Add(new TupleStruct<int, bool>((int)small_level_id, false));
                // The big level is known to be absent here, so this always creates a new
                // BigLevelInfo. Its single small level is marked not passed, so no pass bit or
                // achievement check fires.
                SetBigLevelInfo(big_level_id, 0, false, new List<int>(), smallLevels);
                // Only the config type of the new big level decides whether trial unlocks; small
                // level modes play no part.
                GameConfig.QMBigLevelType type = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID((int)big_level_id);
                if (type == QMBigLevelType.QBLT_NORMAL)
                {
                    SetTrialUnlocked(true);
                }
            }
        }

        public bool IsTrialUnlocked()
        {
            return m_trialUnlocked;
        }

        public void SetTrialUnlocked(bool unlocked)
        {
            m_trialUnlocked = unlocked;
        }

        /// <summary>
        /// Gives the last entry in dictionary enumeration order, or null when there are none.
        /// </summary>
        public BigLevelInfo GetLastBigLevelInfo()
        {
            BigLevelInfo last = null;
            foreach (BigLevelInfo info in m_big_level_infos.Values)
            {
                last = info;
            }
            return last;
        }

        /// <summary>
        /// True as soon as any big level has a slot in the claimable (Center) state.
        /// </summary>
        public bool HasRewardToGet()
        {
            foreach (BigLevelInfo info in m_big_level_infos.Values)
            {
                if (info.HasCanGetReward())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// When several normal-type big levels are unpassed, the last one enumerated wins.
        /// </summary>
        public BigLevelInfo GetUnpassedTrialBigLevel()
        {
            BigLevelInfo result = null;
            foreach (BigLevelInfo info in m_big_level_infos.Values)
            {
                // The config type is looked up again for each entry on every call.
                GameConfig.QMBigLevelType type = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID((int)info.BigLevelID);
                if (type == QMBigLevelType.QBLT_NORMAL && !info.IsPass)
                {
                    result = info;
                }
            }
            return result;
        }

        public BigLevelInfo GetBigLevelInfo(uint big_level_id)
        {
            if (HasBigLevel(big_level_id))
            {
                return m_big_level_infos[big_level_id];
            }
            // A missing id is logged and gives null; HasBigLevel can be used to test first without
            // the log.
            UnityMiddleWare.Log(ConstString.BIG_LEVEL_LOG + big_level_id);
            return null;
        }

        public bool HasBigLevel(uint big_level_id)
        {
            if (m_big_level_infos.ContainsKey(big_level_id))
            {
                return true;
            }
            return false;
        }

        public List<BigLevelInfo> GetAllBigLevelInfos()
        {
            List<BigLevelInfo> list = new List<BigLevelInfo>();
            list.AddRange(m_big_level_infos.Values);
            return list;
        }

        public bool IsSmallLevelPassed2(int big_level_id, int small_level_id)
        {
            // Checked first so that GetBigLevelInfo never logs here and the info used below is
            // never null.
            if (HasBigLevel((uint)big_level_id))
            {
                BigLevelInfo info = GetBigLevelInfo((uint)big_level_id);
                return info.IsSmallLevelPassed(small_level_id);
            }
            return false;
        }

        public int GetTotalStarCount()
        {
            int total = 0;
            foreach (BigLevelInfo info in m_big_level_infos.Values)
            {
                if (info != null)
                {
                    total += info.StarCount;
                }
            }
            return total;
        }

        /// <summary>
        /// At most one cross id per big level: the first trial config whose instance id matches.
        /// </summary>
        public List<int> GetTrialCrossIds()
        {
            // Results follow big-level enumeration order. A big level with no matching trial
            // config adds nothing, so the list can be shorter than the number of big levels.
            List<int> crossIds = new List<int>();
            List<GameConfig.QMSmallLevelConfig> trialLevels = QMConfigCenter.Instance.SmallLevelConfigManager.GetTrialSmallLevels();
            List<BigLevelInfo> infos = GetAllBigLevelInfos();
            foreach (BigLevelInfo info in infos)
            {
                foreach (GameConfig.QMSmallLevelConfig levelConfig in trialLevels)
                {
                    if (info.BigLevelID == levelConfig.iIPinstanceID)
                    {
                        crossIds.Add(levelConfig.iICrossID);
                        break;
                    }
                }
            }
            return crossIds;
        }

        /// <summary>
        /// These two return the config dare limit for the group, not what is left of it.
        /// </summary>
        public int GetRemainMaxTimes(int groupId) { return GetGroupDareLimit(groupId); }

        public int GetAllTimes(int groupId) { return GetGroupDareLimit(groupId); }

        /// <summary>
        /// These three all return the remaining dares: the limit plus added fights minus used
        /// dares, floored at zero.
        /// </summary>
        public int GetChallengeTimes(int groupId) { return GetRemainingDareCount(groupId); }

        public int GetRestTimes(int groupId) { return GetRemainingDareCount(groupId); }

        public int GetDupApplyInfoLeftTimeByCrossGroupID(int groupId) { return GetRemainingDareCount(groupId); }

        /// <summary>
        /// A group with no config gives a limit of 0.
        /// </summary>
        public int GetGroupDareLimit(int groupId)
        {
            int dareLimit = 0;
            GameConfig.QMSmallLevelGroupConfig groupConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(groupId);
            if (groupConfig != null)
            {
                dareLimit = groupConfig.iDareCount;
            }
            return dareLimit;
        }

        /// <summary>
        /// Limit plus added fights minus used dares, floored at zero. For example, 3 + 2 - 4 = 1.
        /// An unknown group counts as a limit of 0.
        /// </summary>
        public int GetRemainingDareCount(int groupId)
        {
            int dareCount = 0;
            // An unknown group is logged by GetSmallLevelGroupInfo, and both its counts stay 0, so
            // the result is just the config limit. For example, a limit of 3 gives 3.
            SmallLevelGroupInfo groupInfo = GetSmallLevelGroupInfo(groupId);
            if (groupInfo != null)
            {
                dareCount = groupInfo.DareCount;
            }
            int addedFightCount = 0;
            if (groupInfo != null)
            {
                addedFightCount = groupInfo.AddedFightCount;
            }
            int remain = GetGroupDareLimit(groupId) + addedFightCount - dareCount;
            if (remain < 0)
            {
                remain = 0;
            }
            return remain;
        }

        /// <summary>
        /// Progress for one big level. It holds the claimed reward slot indexes, the state of each
        /// reward slot, small level progress keyed by id, and one pass bitmask for each of the
        /// normal, elite and hero modes.
        /// </summary>
        public class BigLevelInfo
        {
            /// <summary>
            /// Indexes of reward slots already claimed; the constructor replaces this initial list
            /// with the caller's list.
            /// </summary>
            List<int> m_pullRewardIndexList = new List<int>();
            /// <summary>
            /// Reward slot index to state, rebuilt in full each time StarCount is set.
            /// </summary>
            Dictionary<int, Alignment> RewardPullTypeList = new Dictionary<int, Alignment>();
            /// <summary>
            /// Small levels the server or PassSmallLevel has reported, whether passed or not; the
            /// key is the small level id.
            /// </summary>
            Dictionary<int, SmallLevelProgress> m_passed_small_level = new Dictionary<int, SmallLevelProgress>();

            public BigLevelInfo(uint big_level_id, int starCount, bool isPass, List<int> rewardIndexList, List<TupleStruct<int, bool>> passed_small_level_ids)
            {
                BigLevelID = big_level_id;
                // The list is held by reference, so SetRewardOver also adds to the caller's list.
                m_pullRewardIndexList = rewardIndexList;
                // BigLevelID and the reward list must be set before StarCount, because its setter
                // rebuilds reward status from both.
                StarCount = starCount;
                m_isPass = isPass;
                // The mode lists must be loaded before the loop, because RefreshLevelOverBit reads
                // them.
                mNormalLevelIdList = QMConfigCenter.Instance.SmallLevelConfigManager.GetListModeSmallLevelIdsByBigLevel((int)BigLevelID, QMSmallLevelMode.QSLM_NORMAL);
                mEliteLevelIdList = QMConfigCenter.Instance.SmallLevelConfigManager.GetListModeSmallLevelIdsByBigLevel((int)BigLevelID, QMSmallLevelMode.QSLM_ELITE);
                mHeroLevelIdList = QMConfigCenter.Instance.SmallLevelConfigManager.GetListModeSmallLevelIdsByBigLevel((int)BigLevelID, QMSmallLevelMode.QSLM_HERO_LY);

                for (int i = 0; i < passed_small_level_ids.Count; i++)
                {
                    TupleStruct<int, bool> tp = passed_small_level_ids[i];

                    // Each entry looks up its own small level config in its constructor.
                    SmallLevelProgress small_level = new SmallLevelProgress(tp.Value1, tp.Value2);

                    if (m_passed_small_level.ContainsKey(small_level.GetLevelId()) == false)
                        m_passed_small_level.Add(small_level.GetLevelId(), small_level);
                    else
                    {
                        // For a duplicate id, the error is logged and the later entry replaces the
                        // earlier one.
                        UnityMiddleWare.LogError(ConstString.LEVEL_LIST_ERROR + small_level.GetLevelId());
                        m_passed_small_level[small_level.GetLevelId()] = small_level;
                    }

                    // Entries that are present but not passed set no bit, so they do not count
                    // toward the all-passed flags.
                    if (tp.Value2)
                    {
                        RefreshLevelOverBit(small_level.GetLevelId());
                    }
                }
            }
            
            /// <summary>
            /// 刷新服务器下发数据
            /// </summary>
            public void RefreshBigLevelInfo(int starCount, bool isPass, List<int> rewardIndexList, List<TupleStruct<int, bool>> passed_small_level_ids)
            {
                // As in the constructor, the list is assigned before StarCount because the
                // StarCount setter rebuilds reward states from it.
                m_pullRewardIndexList = rewardIndexList;
                StarCount = starCount;
                // Written to the field directly; the IsPass setter does the same.
                m_isPass = isPass;

                for (int i = 0; i < passed_small_level_ids.Count; i++)
                {
                    TupleStruct<int, bool> tp = passed_small_level_ids[i];

                    // Existing entries only have their flag updated; the pass bits are not
                    // recomputed for them.
                    if (m_passed_small_level.ContainsKey(tp.Value1))
                    {
                        if (m_passed_small_level[tp.Value1].IsPassed() != tp.Value2)
                        {
                            m_passed_small_level[tp.Value1].SetPassed(tp.Value2);
                        }
                    }
                    else
                    {
                        SmallLevelProgress small_level = new SmallLevelProgress(tp.Value1, tp.Value2);
                        m_passed_small_level.Add(small_level.GetLevelId(), small_level);
                        // Only newly added passed levels set their pass bit.
                        if (tp.Value2)
                        {
                            RefreshLevelOverBit(small_level.GetLevelId());
                        }
                    }
                }
            }

            /// <summary>
            /// Mode lists are loaded once in the constructor and not reloaded by
            /// RefreshBigLevelInfo.
            /// </summary>
            List<int> mNormalLevelIdList;
            List<int> mEliteLevelIdList;
            List<int> mHeroLevelIdList;
            /// <summary>
            /// Bits are only ever ORed in and never cleared, so a level stays counted even after
            /// SetPassed(false).
            /// </summary>
            int mNormalOverBit;
            int mEliteOverBit;
            int mHeroOverBit;
            /// <summary>
            /// These flags are only ever set to true, and only by RefreshLevelOverBit.
            /// </summary>
            public bool IsAllNormalLevelPass { get; private set; }
            public bool IsAllEliteLevelPass { get; private set; }
            public bool IsAllHeroLevelPass { get; private set; }

            public bool IsAllTrialLevelPass { get; private set; }

            /// <summary>
            /// Each level's bit is its index in its mode list. All levels are passed once the mask
            /// reaches 2^n - 1; with 3 levels that is 0b111 = 7. Lists must stay within the 31 bits
            /// an int shift can hold.
            /// </summary>
            private void RefreshLevelOverBit(int levelId)
            {
                // A level in none of the three lists changes nothing. A level found in the normal
                // list is not checked against the elite or hero lists.
                if (mNormalLevelIdList.Contains(levelId))
                {
                    int index = mNormalLevelIdList.IndexOf(levelId);
                    // The bit is 1 shifted by the list index. For example, a level at index 2 ORs
                    // in 4, so after indexes 0 and 2 the mask is 0b101 = 5.
                    mNormalOverBit = mNormalOverBit | (0x1 << index);
                    // Once the mask is full, every later pass in this mode calls the achievement
                    // check again; that check sends only when no record exists.
                    if (mNormalOverBit >= (Mathf.Pow(2, mNormalLevelIdList.Count) - 1))
                    {
                        IsAllNormalLevelPass = true;
                        CheckLevelAchievement(QMSmallLevelMode.QSLM_NORMAL);
                    }
                }
                else if (mEliteLevelIdList.Contains(levelId))
                { 
                    int index = mEliteLevelIdList.IndexOf(levelId);
                    mEliteOverBit = mEliteOverBit | (0x1 << index);
                    if (mEliteOverBit >= (Mathf.Pow(2, mEliteLevelIdList.Count) - 1))
                    {
                        IsAllEliteLevelPass = true;
                        CheckLevelAchievement(QMSmallLevelMode.QSLM_ELITE);
                    }
                }
                else if (mHeroLevelIdList.Contains(levelId))
                {
                    int index = mHeroLevelIdList.IndexOf(levelId);
                    mHeroOverBit = mHeroOverBit | (0x1 << index);
                    if (mHeroOverBit >= (Mathf.Pow(2, mHeroLevelIdList.Count) - 1))
                    {
                        IsAllHeroLevelPass = true;
                        CheckLevelAchievement(QMSmallLevelMode.QSLM_HERO_LY);
                    }
                }
            }

            /// <summary>
            /// A normal-mode big level of any type other than normal or trial gets no achievement.
            /// </summary>
            private void CheckLevelAchievement(QMSmallLevelMode mode) 
            {
                // If no achievement config is chosen, conf stays null and nothing is sent.
                AchievementConfig conf = null;
                if (mode == QMSmallLevelMode.QSLM_NORMAL)
                {
                    // In normal mode the achievement depends on the big level's config type, not
                    // on the mode alone.
                    GameConfig.QMBigLevelType type = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID((int)BigLevelID);
                    if (type == QMBigLevelType.QBLT_NORMAL)
                    {
                        conf = QMConfigCenter.Instance.AchievementConfigManager.NormalLevelTypeAchieve;
                    }
                    else if (type == QMBigLevelType.QBLT_TRIAL)
                    {
                        conf = QMConfigCenter.Instance.AchievementConfigManager.TrialLevelTypeAchieve;
                    }
                   
                }
                else if (mode == QMSmallLevelMode.QSLM_ELITE)
                {
                    conf = QMConfigCenter.Instance.AchievementConfigManager.EliteLevelTypeAchieve;
                }
                else if (mode == QMSmallLevelMode.QSLM_HERO_LY)
                {
                    conf = QMConfigCenter.Instance.AchievementConfigManager.HeroLevelTypeAchieve;
                }
                else if (mode == QMSmallLevelMode.QSLM_HERO_REGAIN)
                { 
                    conf = QMConfigCenter.Instance.AchievementConfigManager.TrialLevelTypeAchieve;
                }

                if (conf != null)
                {
                    List<SmallAchievementConfig> list = conf.GetAllSmallAchievement();
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Only the first small achievement whose Param matches this big level is
                        // considered.
                        if (list[i].Param == (int)BigLevelID)
                        {
                            // The Index sent is that of the first small achievement whose Param
                            // matched this big level.
                            AchievementManager _mgr = AchievementManager.Instance;
                            AchievementData single = _mgr.GetAchievementData(conf.Id);
                            if (single != null)
                            {
                                RewardRecord smallAch = single.GetSmallAchievement((int)BigLevelID);
                                // A notify is sent only when no record exists yet, so repeated
                                // calls do not resend.
                                if (smallAch == null)
                                {
                                    ActiveAchievementNotifyRequest.Send(conf.Id, list[i].Index);
                                }
                            }
                            else
                            {
                                // With no achievement data at all for this config, the notify is
                                // sent.
                                ActiveAchievementNotifyRequest.Send(conf.Id, list[i].Index);
                            }
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Left means claimed, Center means claimable and Right means not enough stars. Slots
            /// with box id 0 get no entry. For example, with 7 stars and thresholds 3 and 9, index
            /// 0 is Left or Center and index 1 is Right.
            /// </summary>
            private void ReFreshRewardStatus(uint big_level_id, List<int> rewardIndexList)
            {
                // Cleared first because entries are added with Add, which would throw on an index
                // already present.
                this.RewardPullTypeList.Clear();

                // Without a big level config the dictionary stays empty. Every index then reads
                // Right through GetRewardTypeByRewardIndex, and HasCanGetReward is false.
                GameConfig.QMBigLevelConfig bigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID((int)big_level_id);
                if (bigLevelConfig != null)
                {
                    for (int index = 0; index < bigLevelConfig.astStarRewardList.Length; index++)
                    {
                        if (bigLevelConfig.astStarRewardList[index].iRewardBoxId != 0)
                        {
                            if (StarCount >= bigLevelConfig.astStarRewardList[index].iStarCount)  //若星数够，己领过为已完成状态，否则为可领取状态
                            {
                                if (rewardIndexList.Contains(index))
                                {
                                    this.RewardPullTypeList.Add(index, Alignment.Left);
                                }
                                else
                                {
                                    this.RewardPullTypeList.Add(index, Alignment.Center);
                                }
                            }
                            else
                            {
                                this.RewardPullTypeList.Add(index, Alignment.Right);  //未达到领取奖励的要求
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Set once in the constructor; RefreshBigLevelInfo does not change it.
            /// </summary>
            public uint BigLevelID
            {
                get;
                private set;
            }

            //当前星级
            private int m_starCount;
            /// <summary>
            /// Every set, even with an unchanged value, rebuilds all slot states from the config
            /// and the claimed list.
            /// </summary>
            public int StarCount
            {
                set
                {
                    this.m_starCount = value;
                    ReFreshRewardStatus(this.BigLevelID, this.m_pullRewardIndexList);
                }
                get
                {
                    return this.m_starCount;
                }
            }
            private bool m_isPass;
            public bool IsPass
            {
                set
                {
                    m_isPass = value;
                }
                get
                {
                    return m_isPass;
                }
            }



            /// <summary>
            /// Reads the state from the last rebuild or from SetRewardOver.
            /// </summary>
            public Alignment GetRewardTypeByRewardIndex(int index)
            {
                if (RewardPullTypeList.ContainsKey(index))
                {
                    return RewardPullTypeList[index];
                }
                UnityMiddleWare.Log(ConstString.REWARD_TYPE + index);
                // Unknown indexes read as not yet earned.
                return Alignment.Right;
            }
            /// <summary>
            /// The index is also added to the claimed list, so the Left state survives the next
            /// StarCount rebuild. Adding an index already present adds a duplicate, which Contains
            /// handles the same way.
            /// </summary>
            public void SetRewardOver(int index)
            {
                m_pullRewardIndexList.Add(index);
                // The indexer is used so a slot with no entry yet is also accepted.
                RewardPullTypeList[index] = Alignment.Left;
            }

            /// <summary>
            /// Only Center counts. Left (claimed) and Right (not enough stars) slots do not.
            /// </summary>
            public bool HasCanGetReward()
            {
                foreach (Alignment type in this.RewardPullTypeList.Values)
                {
                    if (type == Alignment.Center)
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Returns the live dictionary, not a copy; PassSmallLevel adds entries to it directly.
            /// </summary>
            public Dictionary<int,SmallLevelProgress> PassedSmallLevel
            {
                get { return m_passed_small_level; }
            }

            public bool HasLevel(int levelID)
            {
                return m_passed_small_level.ContainsKey(levelID);
            }
            /// <summary>
            /// False both for unknown ids and for ids present but not passed.
            /// </summary>
            public bool IsSmallLevelPassed(int levelid)
            {
                if (HasLevel(levelid) && m_passed_small_level[levelid].IsPassed())
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Unknown ids are ignored; add the level to PassedSmallLevel first.
            /// </summary>
            public void SetSmallLevelPass(int levelid)
            {
                if (m_passed_small_level.ContainsKey(levelid))
                {
                    m_passed_small_level[levelid].SetPassed(true);
                    RefreshLevelOverBit(levelid);
                }
            }

        }

        /// <summary>
        /// 存储小关卡组信息
        /// </summary>
        public class SmallLevelGroupInfo
        {
            /// <summary>
            /// Public mutable fields, which LevelProgress changes in place through the dictionary
            /// values.
            /// </summary>
            public int GroupId;
            public int DareCount;
            public int ResetCount;
            public int BoughtCount;
            public int AddedFightCount;

            public SmallLevelGroupInfo(int groupId, int dareCount, int resetCount, int boughtCount, int addedFightCount)
            {
                GroupId = groupId;
                DareCount = dareCount;
                ResetCount = resetCount;
                BoughtCount = boughtCount;
                AddedFightCount = addedFightCount;
            }
        }
    }
}
