/*
 * Keeps the client-side state of the world boss event in one shared instance. RefreshBossSchedule
 * loads the world boss big-level, activity and schedule config rows into three index-aligned
 * lists. The Apply* handlers copy server responses and notifications into the boss info, ranking,
 * damage and cooldown fields. CalculateCurWorldBoss picks the current schedule entry, storing its
 * index in mCurWorldBossIndex and a per-entry second-of-day in mLatestBossTimes; the index-based
 * getters (schedule ID, big level ID, map, small level, boss name) all read through that index, so
 * the lists must be filled and an index from 0 up calculated first. ReportHurt sends damage as
 * deltas against the last uploaded total, which ApplyFightResponse resets to zero.
 */
using System.Collections.Generic;
using GameProtocol;
using QTimer = GameConfig.QMScheduleConfig;
using GameConfig;
using UnityEngine;
using Display;
using ProgressRequests;
using Battle2;
using IntroBehaviours;

namespace App.Smithy
{
/// <summary>
/// World boss管理类.
/// </summary>
public class WorldBossManager
{
    /// <summary>
    /// Replaced as a whole by ApplyEnterResponse and ApplyRankNotify; null until one of them runs,
    /// and GetHurtRanking returns it unchanged.
    /// </summary>
    private List<HurtRank>                               mCurBossTopTen;             // world boss前十名
    private HurtRank                                     mLastBlood;                 // 上次击杀者信息
    /// <summary>
    /// Set by ApplyKillNotify and cleared by ApplyEnterResponse when the server reports boss state
    /// 1.
    /// </summary>
    private string                                       mMurderName = string.Empty; // 上次击杀者姓名
    /// <summary>
    /// Overwritten by ApplyEnterResponse, then grown by ApplyFinishResponse, which adds each
    /// fight's damage.
    /// </summary>
    private int                                          mSelfTotalHurt;             // 自身伤害
    private int                                          mSelfCurRank;               // 自身排名
    private string                                       mWorldBossModelName = string.Empty;    // 世界BossModel名称
    private int                                          mWorldBossID;               // 世界BossID（对应怪物编号）
    /// <summary>
    /// Set from the enter and finish responses and zeroed by ApplyClearCDResponse; WorldBossClearCD
    /// compares it with the current server timestamp.
    /// </summary>
    private int                                          mFightCDTime;               // 世界Boss战斗CD
    private int                                          mClearCDTimes;              // 世界Boss清除CD次数
    /// <summary>
    /// Refreshed by RefreshBossSchedule and by each index calculation, so it reflects the moment of
    /// the latest call.
    /// </summary>
    private int                                          mCurServerTimeInDay;        // 每天的世界boss开启时间
    /// <summary>
    /// The three config lists are index-aligned: RefreshBossSchedule builds entry i of each list
    /// from entry i of the previous one. One index from CalculateCurWorldBoss therefore selects
    /// matching rows in all three.
    /// </summary>
    private List<QMBigLevelConfig>                       mPveBigLevelConf = new List<QMBigLevelConfig>(); // worldBossBigLevel表的相关内容
    private List<QMActivityBigLevelConfig>               mActivityBigLevelConf = new List<QMActivityBigLevelConfig>(); // worldBossInfoBigLevel表的相关内容
    private List<QTimer>                                 mScheduleConf = new List<QTimer>(); // Schedule表中相关内容
    /// <summary>
    /// One value per schedule entry, rebuilt by each calculation. When the boss is dead, it holds
    /// the next start time, plus 86400 if today's start has passed. When the boss is alive, it
    /// holds today's start if that has passed, otherwise -1.
    /// </summary>
    private List<int>                                    mLatestBossTimes = new List<int>(); // 最近的boss开启时间戳
    /// <summary>
    /// -1 means no entry was chosen; getters that index the config lists with it need a value of 0
    /// or more.
    /// </summary>
    private int                                          mCurWorldBossIndex = -1;    // 当前世界boss配置index

    private WorldBossInfo       mCurBossInfo = new WorldBossInfo();    // 当前BOSS信息
    /// <summary>
    /// Running total already sent by ReportHurt; it is a float but is only ever assigned whole
    /// values.
    /// </summary>
    private float               mLastUploadHurt = 0f;                 // 上次上传伤害值(勿删)
    /// <summary>
    /// GetNextBossTime recalculates only after more than 60 seconds have passed since this stamp.
    /// </summary>
    private int                 mLastRefreshBossTime;       // 最后一次刷新boss状态的时间,减少判断频率
    /// <summary>
    /// Snapshot of the boss stats. ApplyEnterResponse builds a new one each time, while the fight
    /// and finish handlers and SetBossCurBlood update only mBossCurBlood.
    /// </summary>
    public class WorldBossInfo
    {
        public int mBossID = 0;          // BossID
        public int mBossLevel = 0;       // BOSS等级
        public int mBossMaxBlood = 0;    // BOSS当前总血量
        public int mBossCurBlood = 0;        // BOSS当前血量
        public int mBossAttack = 0;         // BOSS攻击
        public int mBossPhyDeffence = 0;     // BOSS物理防御
        public int mBossMagDeffence = 0;     // BOSS魔法防御
        public int mBossState = 0;          // BOSS状态 0正常 1死亡
    }

    /// <summary>
    /// Stored and returned unchanged by the two accessors below.
    /// </summary>
    private int mPendingValue;

    public void SetPendingValue(int value)
    {
        mPendingValue = value;
    }

    public int GetPendingValue()
    {
        return mPendingValue;
    }

    /// <summary>
    /// Created when the class is first used; Instance returns this one object.
    /// </summary>
    private static WorldBossManager mInstance = new WorldBossManager();
    /// <summary>
    /// Gets the instance.
    /// </summary>
    /// <returns>The instance.</returns>
    public static WorldBossManager Instance()
    {
        if (mInstance == null)
        {
            mInstance = new WorldBossManager();
        }
        return mInstance;
    }

    /// <summary>
    /// Rebuilds the three config lists. It looks up each world boss big level's activity config by
    /// iIPinstanceID, then each activity's schedule by iScheduleID, so all three lists end with the
    /// same count and order. It then records the current second of the day and sends
    /// BareRequestFour.
    /// </summary>
    public void RefreshBossSchedule()
    {
        mPveBigLevelConf.Clear();
        mActivityBigLevelConf.Clear();
        mScheduleConf.Clear();

        // 初始化基本信息
        mPveBigLevelConf = QMConfigCenter.Instance.BigLevelConfigManager.GetTargetBigLevelByType(QMBigLevelType.QMBLT_FOR_WORLD_BOSS);
        for (int i = 0; i < mPveBigLevelConf.Count; i++)
        {
            // Added without a check so that position i here matches position i in
            // mPveBigLevelConf.
            QMActivityBigLevelConfig tempConfig = QMConfigCenter.Instance.ActivityBigLevelMgr.GetConfig(mPveBigLevelConf[i].iIPinstanceID);
            mActivityBigLevelConf.Add(tempConfig);
        }
        for(int i = 0; i < mActivityBigLevelConf.Count; i ++)
        {
            QTimer tempScheduleConfig = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(mActivityBigLevelConf[i].iScheduleID);
            mScheduleConf.Add(tempScheduleConfig);
        }
        mCurServerTimeInDay = GameUtility.GetServerSecondOfDay();            //当前日内时间
        BareRequestFour.Send();
    }

    /// <summary>
    /// Gets the boss top ten.
    /// </summary>
    /// <returns>The boss top ten.</returns>
    public List<HurtRank> GetHurtRanking()
    {
        return this.mCurBossTopTen;
    }

    /// <summary>
    /// Gets the clear cD times.
    /// </summary>
    /// <returns>The clear cD times.</returns>
    public int GetClearCDTimes()
    {
        return this.mClearCDTimes;
    }

    /// <summary>
    /// Sets the clear cD times.
    /// </summary>
    /// <param name="times">The clear cD times.</param>
    public void SetClearCDTimes(int times)
    {
        this.mClearCDTimes = times;
    }

    /// <summary>
    /// Gets the last.
    /// </summary>
    /// <returns>The last.</returns>
    public HurtRank GetLastBlood()
    {
        return this.mLastBlood;
    }

    /// <summary>
    /// Gets the name of the murder.
    /// </summary>
    /// <returns>The murder name.</returns>
    public string GetMurderName()
    {
        return this.mMurderName;
    }

    /// <summary>
    /// Gets the fight C.
    /// </summary>
    /// <returns>The fight C.</returns>
    public int GetFightCDTime()
    {
        return this.mFightCDTime;
    }

    /// <summary>
    /// Gets the self total hurt.
    /// </summary>
    /// <returns>The self total hurt.</returns>
    public int GetSelfTotalHurt()
    {
        return this.mSelfTotalHurt;
    }

    /// <summary>
    /// Gets the self current rank.
    /// </summary>
    /// <returns>The self current rank.</returns>
    public int GetSelfCurRank()
    {
        return this.mSelfCurRank;
    }

    /// <summary>
    /// 当前BOSS是否开启
    /// </summary>
    /// <returns><c>true</c>, if boss was opend, <c>false</c> otherwise.</returns>
    public bool HasBossAlive()
    {
        // False only when there is no info, or when the boss is in the dead state or has health 0
        // or below.
        if (this.mCurBossInfo == null || (mCurBossInfo != null && (mCurBossInfo.mBossState == 1 || mCurBossInfo.mBossCurBlood <= 0))) return false;
        return true;
    }
    /// <summary>
    /// 计算当前世界boss的index
    /// </summary>
    private void CalculateCurWorldBoss()
    {
        // Reset first. A null boss info therefore leaves the index at -1 and leaves
        // mLastRefreshBossTime unchanged.
        mCurWorldBossIndex = -1;
        if (mCurBossInfo != null)
        {
            // Health of 0 or below picks the upcoming start; otherwise the most recent start
            // already passed today is picked. Unlike HasBossAlive, mBossState is not checked here.
            if (mCurBossInfo.mBossCurBlood <= 0)
            {
                DeadToBossIndex();
            }
            else
            {
                AliveToBossIndex();
            }
            // Stamped only after a calculation, so GetNextBossTime's 60 second throttle counts
            // from here.
            mLastRefreshBossTime = GameUtility.GetNowSeconds();
        }
    }

    // boss死亡时
    private void DeadToBossIndex()
    {
        // Picks the entry whose next start is soonest. Only the first trigger time of each entry
        // is used, parsed to a second of the day. A time earlier than now moves to tomorrow by
        // adding 86400. Example: now 72000, entries at 43200 and 75600 give 129600 and 75600, so
        // index 1 is chosen.
        mCurServerTimeInDay = GameUtility.GetServerSecondOfDay();
        int min = 10000000;
        int worldBossIndex = -1;
        mLatestBossTimes = new List<int>();
        for (int i = 0; i < mScheduleConf.Count; i++)
        {
            int tempBossTimer = GameUtility.ParseDateTimeSeconds(CommonTools.GetStringFromByteArr(mScheduleConf[i].astTriggerTimeList[0].szTrigTime));
            // Only DAILY_LOOP entries are added. Any other open type makes the counts differ, so
            // the error below is logged and the index stays -1.
            if (mScheduleConf[i].iOpenType == (int)QMCalendarType.DAILY_LOOP)       //  每天
            {
                if (tempBossTimer >= mCurServerTimeInDay)
                {
                    mLatestBossTimes.Add(tempBossTimer);
                }
                else
                {
                    mLatestBossTimes.Add(tempBossTimer + 1 * 24 * 60 * 60);
                }
            }
        }
        if (mLatestBossTimes.Count == mScheduleConf.Count)
        {
            min = mLatestBossTimes[0];
            for (int m = 0; m < mLatestBossTimes.Count; m++)
            {
                // The >= comparison lets a later entry win a tie. Because min starts from the
                // first entry, a single entry still yields index 0.
                if (min >= mLatestBossTimes[m])
                {
                    min = mLatestBossTimes[m];
                    worldBossIndex = m;
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("世界boss的时间配置ScheduleConfig有误");
        }
        mCurWorldBossIndex = worldBossIndex;
    }

    // boss存活时
    private void AliveToBossIndex()
    {
        // Picks the entry that started most recently today. Entries not yet reached are stored as
        // -1, and the smallest non-negative gap from now wins. Example: now 50000, entries at
        // 43200 and 75600 become 43200 and -1, with gaps 6800 and 50001, so index 0 is chosen.
        mCurServerTimeInDay = GameUtility.GetServerSecondOfDay();
        int min = 10000000;
        int worldBossIndex = -1;
        mLatestBossTimes = new List<int>();
        for (int i = 0; i < mScheduleConf.Count; i++)
        {
            int tempBossTimer = GameUtility.ParseDateTimeSeconds(CommonTools.GetStringFromByteArr(mScheduleConf[i].astTriggerTimeList[0].szTrigTime));
            if (mScheduleConf[i].iOpenType == (int)QMCalendarType.DAILY_LOOP)        //  每天
            {
                if (tempBossTimer <= mCurServerTimeInDay)
                {
                    mLatestBossTimes.Add(tempBossTimer);
                }
                else
                {
                    mLatestBossTimes.Add(-1);
                }
            }
        }
        if (mLatestBossTimes.Count == mScheduleConf.Count)
        {
            min = 10000000;
            for (int m = 0; m < mLatestBossTimes.Count; m++)
            {
                int minute = mCurServerTimeInDay - mLatestBossTimes[m];
                // A -1 entry gives a gap of now+1, which is larger than any started entry's gap.
                // It wins only when no entry has started today, and then it is the first such
                // entry, because the strict < keeps the earliest index on ties.
                if (minute >= 0 && minute < min)
                {
                    min = minute;
                    worldBossIndex = m;
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("世界boss的时间配置ScheduleConfig有误");
        }
        mCurWorldBossIndex = worldBossIndex;
    }

    /// <summary>
    /// Gets the name of the boss model.
    /// </summary>
    /// <returns>The boss model name.</returns>
    public string GetWorldBossModelName()
    {
        return this.mWorldBossModelName;
    }

    /// <summary>
    /// Gets the boss I.
    /// </summary>
    /// <returns>The boss I.</returns>
    public int GetWorldBossID()
    {
        return this.mWorldBossID;
    }

    /// <summary>
    /// Gets the boss effect.
    /// </summary>
    /// <returns>The boss effect.</returns>
    public string GetTargetMonsterEffect()
    {
        // Uses mWorldBossID, which only ResetWorldBossName sets.
        return QMConfigCenter.Instance.WorldBossAttributeManager.GetTargetMonsterEffect(this.mWorldBossID);
    }

    /// <summary>
    /// Gets the name of the boss.
    /// </summary>
    /// <returns>The boss name.</returns>
    public string GetWorldBossName()
    {
        // Falls back to the fixed literal when the small level or monster config is missing. The
        // monster lookup needs both the small level's monster ID and its cross ID.
        string name = "Tim";
        QMSmallLevelConfig tempSmallConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GetSmallLevelID());
        if (tempSmallConfig != null)
        {
            int monsterId = tempSmallConfig.iMonsterId;
            MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterId, tempSmallConfig.iICrossID);
            if (monsterConfig != null)
            {
                name = LocalizedText2.GetTextById(monsterConfig.MonsterNameTextID);
            }
        }
        return name;
    }

    /// <summary>
    /// Gets the boss level.
    /// </summary>
    /// <returns>The boss level.</returns>
    public int GetBossLevel()
    {
        if (this.mCurBossInfo != null)
        {
            return this.mCurBossInfo.mBossLevel;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Gets the first day bass start C.
    /// </summary>
    /// <returns>The first day bass start C.</returns>
    public int GetBossStartTime()
    {
        // Reads the schedule entry at the current index, so mCurWorldBossIndex must already be
        // within the list. Returns the first trigger time as a second of the day.
        return GameUtility.ParseDateTimeSeconds(CommonTools.GetStringFromByteArr(mScheduleConf[mCurWorldBossIndex].astTriggerTimeList[0].szTrigTime));
    }

    /// <summary>
    /// Subtracts the current second of the day from GetNextBossTime, and returns 0 when the two are
    /// equal. Example: boss dead, now 72000, next start 129600 gives 57600. When the stored time is
    /// earlier than now, as in the alive case, the second branch fetches it again and the result is
    /// below zero.
    /// </summary>
    public int GetSecondsUntilBoss()
    {
        int nextOpenTime = WorldBossManager.Instance().GetNextBossTime();
        int curTime = GameUtility.GetServerSecondOfDay();
        int time = 0;
        if (nextOpenTime > curTime)
        {
            time = nextOpenTime - curTime;
        }
        else if (nextOpenTime < curTime)
        {
            time = WorldBossManager.Instance().GetNextBossTime() - curTime;
        }
        return time;
    }

    /// <summary>
    /// Gets the first day schedule I.
    /// </summary>
    /// <returns>The first day schedule I.</returns>
    public int GetScheduleID()
    {
        // Indexes by mCurWorldBossIndex, so a calculated index of 0 or more is needed.
        return mActivityBigLevelConf[mCurWorldBossIndex].iScheduleID;
    }

    /// <summary>
    /// Gets the world table I.
    /// </summary>
    /// <returns>The world table I.</returns>
    public int GetBigLevelID()
    {
        // GetMapName, GetSmallLevelID, GetWorldBossName and ResetWorldBossName all depend on this
        // index lookup.
        return mPveBigLevelConf[mCurWorldBossIndex].iIPinstanceID;
    }

    /// <summary>
    /// Gets the name of the map.
    /// </summary>
    /// <returns>The map name.</returns>
    public string GetMapName()
    {
        QMBigLevelConfig tempBigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(this.GetBigLevelID());
        if (tempBigLevelConfig != null)
        {
            return CommonTools.GetStringFromByteArr(tempBigLevelConfig.szStrLevelMap);
        }
        else
        {
            return "Name";
        }
    }

    /// <summary>
    /// Gets the boss cur blood.
    /// </summary>
    /// <returns>The boss cur blood.</returns>
    public int GetBossCurBlood()
    {
        if (this.mCurBossInfo != null)
        {
            return this.mCurBossInfo.mBossCurBlood;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Gets the boss max blood.
    /// </summary>
    /// <returns>The boss max blood.</returns>
    public int GetBossMaxBlood()
    {
        if (this.mCurBossInfo != null)
        {
            return this.mCurBossInfo.mBossMaxBlood;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Gets the current BOSS info.
    /// </summary>
    /// <returns>The BOSS info.</returns>
    public WorldBossInfo GetBossInfo()
    {
        if (this.mCurBossInfo != null)
        {
            return this.mCurBossInfo;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Gets the current BOSS small level ID.
    /// </summary>
    /// <returns>The world table I.</returns>
    public int GetSmallLevelID()
    {
        // Uses the first small level of the current big level. It returns 0 when there is none,
        // and that 0 then drives the lookups in GetWorldBossName and ResetWorldBossName.
        List<QMSmallLevelConfig> smallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(this.GetBigLevelID());
        if (smallLevelConfig.Count >= 1)
        {
            return smallLevelConfig[0].iICrossID;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Gets the world boss cd.
    /// </summary>
    /// <returns>The boss CD.</returns>
    public int GetNextBossTime()
    {
        // 60秒内不重复计算当前boss状态
        if (GameUtility.GetNowSeconds() - mLastRefreshBossTime > 60)
        {
            CalculateCurWorldBoss();
        }

        // Returns the stored time only when the index lies within the list. Otherwise it
        // recalculates regardless of the throttle and tries once more, returning 0 if there is
        // still no valid entry.
        if (mLatestBossTimes.Count > 0 && mLatestBossTimes.Count > mCurWorldBossIndex && mCurWorldBossIndex >= 0)
        {
            return mLatestBossTimes[mCurWorldBossIndex];
        }
        CalculateCurWorldBoss();
        if (mLatestBossTimes.Count > 0 && mLatestBossTimes.Count > mCurWorldBossIndex && mCurWorldBossIndex >= 0)
        {
            return mLatestBossTimes[mCurWorldBossIndex];
        }
        return 0;
    }

    /// <summary>
    /// Gets the current rank awards.
    /// </summary>
    /// <returns>The current rank awards.</returns>
    public List<WorldBossAward> GetRankAwards()
    {
        List<WorldBossAward> awards = new List<WorldBossAward>();
        // The server rank is used directly as the reward index. A missing config yields an empty
        // list, not null.
        QMWorldBossRankRewardConfig config = QMConfigCenter.Instance.WorldBossRankManager.GetWorldBossRankRewardByIndex(this.mSelfCurRank);
        if (config != null)
        {
            awards.AddRange(config.astAward);
        }
        return awards;
    }

    // 重置世界boss名称
    private void ResetWorldBossName()
    {
        // Cleared first so a failed lookup leaves an empty model name; mWorldBossID keeps its
        // previous value in that case.
        this.mWorldBossModelName = string.Empty;
        QMSmallLevelConfig tempSmallConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GetSmallLevelID());
        if (tempSmallConfig != null)
        {
            int monsterId = tempSmallConfig.iMonsterId;
            MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterId, tempSmallConfig.iICrossID);
            if (monsterConfig != null)
            {
                this.mWorldBossModelName = monsterConfig.ModelName;
                this.mWorldBossID = monsterConfig.SoldierID;
            }
        }
    }

    /// <summary>
    /// 进入Boss场景返回
    /// </summary>
    public void ApplyEnterResponse(Zone_EnterWorldBoss_Response res)
    {
        // Replaces the boss snapshot, ranking, own damage, rank, cooldown and clear count from the
        // response. It then recalculates the schedule index and reloads the model name and ID. The
        // order matters: CalculateCurWorldBoss reads the blood just set, and ResetWorldBossName
        // reaches GetBigLevelID through the index it produces.
        if (res != null)
        {
            this.mCurBossTopTen = res.stHurtRank;
            this.mLastBlood = res.stLastKiller;
            this.mCurBossInfo = new WorldBossInfo();
            this.mCurBossInfo.mBossCurBlood = res.iBossCurBlood;
            this.mCurBossInfo.mBossLevel = res.iBossLv;
            this.mCurBossInfo.mBossMaxBlood = res.iBossMaxBlood;
            this.mCurBossInfo.mBossAttack = res.iBossPhyAtt;
            this.mCurBossInfo.mBossPhyDeffence = res.iBossPhyDef;
            this.mCurBossInfo.mBossMagDeffence = res.iBossMagDef;
            this.mCurBossInfo.mBossState = res.iBossState;
            this.mSelfTotalHurt = res.iHurt;
            this.mSelfCurRank = res.iHurtIdx;
            this.mFightCDTime = res.iNextTime;
            this.mClearCDTimes = res.iClearCount;

            // The killer name is cleared only for state 1; otherwise the name from the last
            // ApplyKillNotify stays.
            if (res.iBossState == 1)
            {
                this.mMurderName = string.Empty;
            }
            CalculateCurWorldBoss();
            ResetWorldBossName();
        }
    }

    /// <summary>
    /// 战斗请求回复
    /// </summary>
    public void ApplyFightResponse(Zone_FightWorldBoss_Response res)
    {
        if (res != null)
        {
            // Resets the upload baseline, so the next ReportHurt sends the full current damage as
            // its delta.
            mLastUploadHurt = 0f;
            if (this.mCurBossInfo != null)
            {
                this.mCurBossInfo.mBossCurBlood = res.iBossCurBlood;
            }
        }
    }

    /// <summary>
    /// 战斗结束返回
    /// </summary>
    public void ApplyFinishResponse(Zone_FinWorldBoss_Response res)
    {
        if (res != null)
        {
            // Adds this fight's damage to the total instead of replacing it, and takes the new
            // cooldown from iCD.
            this.mSelfTotalHurt += res.iHurt;
            if (this.mCurBossInfo != null)
            {
                this.mCurBossInfo.mBossCurBlood = res.iBossCurBlood;
            }
            this.mFightCDTime = res.iCD;
        }
    }

    /// <summary>
    /// 最终击杀者通知
    /// </summary>
    public void ApplyKillNotify(Zone_KillWorldBoss_Notify notify)
    {
        if (notify != null)
        {
            mMurderName = notify.strName;
            if (GameContext.GetInstance().CurrentGameMode() == ElementType.Body && Application.loadedLevelName.Equals(Strings.EncodedStringCache.FightSceneName()))
            {
                WorldBossMode.GetTopMargin().GetSelectedSoldierId();
            }
            BareRequestFour.Send();
        }
    }

    /// <summary>
    ///  通知boss血量
    /// </summary>
    /// <param name="curBlood">Current blood.</param>
    public void SetBossCurBlood(int curBlood)
    {
        if (this.mCurBossInfo != null)
        {
            this.mCurBossInfo.mBossCurBlood = curBlood;
            if (curBlood <= 0)
            {
                BareRequestFour.Send();
            }
        }
    }

    /// <summary>
    /// 世界BOSS被击杀排行变更通知
    /// </summary>
    public void ApplyRankNotify(Zone_WorldBossRank_Notify notify)
    {
        if (notify != null)
        {
            // Only the ranking and own rank change; the own damage total is left as is.
            mCurBossTopTen = notify.stHurtRank;
            mSelfCurRank = notify.iHurtIdx;
        }

    }

    /// <summary>
    /// 重置世界BOS挑战CD返回
    /// </summary>
    public void ApplyClearCDResponse(Zone_WorldBossClearCD_Response res)
    {
        // Setting the cooldown to 0 makes the check in WorldBossClearCD see no running cooldown.
        // The new clear count raises the row GetClearCDCost reads.
        this.mClearCDTimes = res.iClearCount;
        this.mFightCDTime = 0; 
    }

    /// <summary>
    /// 获取下次清除CD消耗钻石数
    /// </summary>
    /// <returns>需求钻石数</returns>
    public int GetClearCDCost()
    {
        // Reads the cost row for the next clear, one past those already used. Example: after 2
        // clears, row 3 is read.
        return QMConfigCenter.Instance.WorldBossClearCDTimeManager.GetConfigByTimes(mClearCDTimes + 1).iCostCount;
    }

    /// <summary>
    ///  通知当前伤害值,上传与上次的伤害差
    /// </summary>
    public void ReportHurt(int curHurt)
    {
        //设置累计增加的HP
        int addHp = curHurt - (int)mLastUploadHurt;
        // Example: reports of 500 then 1200 send 500 and then 700.
        mLastUploadHurt = curHurt;
        // 拼装信息并提交服务器
        WorldBossHurtUploadRequest.Send(addHp);
    }
}
}
