/*
 * Indexes small-level rows several ways. m_configs is keyed by iICrossID, m_smallConfigs by
 * iIPinstanceID (LEVEL_NORMAL rows only), and m_smallGroupConfigs by iICrossGroupID and then by
 * mode. There is also a trial table built lazily, and a list of rows with a nonzero
 * iINextTrialCrossID. AddConfigUnit fills m_configs and that list as rows arrive, and
 * FinishLoadFile then calls DistributeConf to build the big-level and group indexes from
 * m_configs. The trial table is filled on first use through QMConfigCenter's big-level manager.
 */
using System;
using System.Collections.Generic;
using GameConfig;

public class QMSmallLevelConfigManager : GenericBaseConfManager<GameConfig.QMSmallLevelConfig>
{

    static Dictionary<int, QMSmallLevelConfig> m_configs = new Dictionary<int, QMSmallLevelConfig>();
    /// <summary>
    /// Static like m_configs, while the three fields below belong to the instance; Init clears all
    /// five.
    /// </summary>
    static Dictionary<int, List<QMSmallLevelConfig>> m_smallConfigs = new Dictionary<int, List<QMSmallLevelConfig>>();
    /// <summary>
    /// Maps group id to mode to row; a group keeps only one row per mode.
    /// </summary>
    Dictionary<int, Dictionary<QMSmallLevelMode, QMSmallLevelConfig>> m_smallGroupConfigs = new Dictionary<int, Dictionary<QMSmallLevelMode, QMSmallLevelConfig>>();
    /// <summary>
    /// Trial rows keyed by iICrossID. The table is built by InitTrialLevels on the first trial
    /// query after Init.
    /// </summary>
    Dictionary<int, QMSmallLevelConfig> m_trialConfigDic = new Dictionary<int, QMSmallLevelConfig>();
    /// <summary>
    /// Rows that name a following trial level. GetTrialNeedNormalSmallLevel removes entries that
    /// belong to trial big levels as it scans.
    /// </summary>
    List<QMSmallLevelConfig> mUnlockTrailPreSmallLevels = new List<QMSmallLevelConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        m_smallConfigs.Clear();
        m_smallGroupConfigs.Clear();
        m_trialConfigDic.Clear();
        mUnlockTrailPreSmallLevels.Clear();
        LoadConfigFile("QMSmallLevelConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMSmallLevelConfig config_unit)
    {
        if (null != config_unit)
        {
            int id = config_unit.iICrossID;

            // A repeated id is fatal. The trial check below still runs for the duplicate row.
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMSmallLevelConfigManager AddConfigUnit, repeated level id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }

            // Zero means the row unlocks no trial level.
            if (0 != config_unit.iINextTrialCrossID)
            {
                mUnlockTrailPreSmallLevels.Add(config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("QMSmallLevelConfigManager AddConfigUnit, config unit is null !");
    }

    protected override void FinishLoadFile(ConfigWWWLoader loader)
    {
        // DistributeConf runs after the base handling and reads whatever AddConfigUnit has put
        // into m_configs.
        base.FinishLoadFile(loader);
        DistributeConf();
    }

    private void DistributeConf()
    {
        // Only m_smallConfigs is reset here. m_smallGroupConfigs relies on Init having cleared it,
        // so a second run without Init would log a same-mode warning for every row.
        m_smallConfigs.Clear();

        foreach (QMSmallLevelConfig config in m_configs.Values)
        {
            // 单个小关卡
            if (m_smallConfigs.ContainsKey(config.iIPinstanceID))
            {
                //普通状态
                if ((int)QMSmallLevelMode.LEVEL_NORMAL == config.iMode)
                {
                    m_smallConfigs[config.iIPinstanceID].Add(config);
                }
            }
            else
            {
                if ((int)QMSmallLevelMode.LEVEL_NORMAL == config.iMode)
                {
                    List<QMSmallLevelConfig> list = new List<QMSmallLevelConfig>();
                    list.Add(config);
                    m_smallConfigs.Add(config.iIPinstanceID, list);
                }
            }

            // 小关卡组
            if (m_smallGroupConfigs.ContainsKey(config.iICrossGroupID))
            {
                QMSmallLevelMode mode = (QMSmallLevelMode)config.iMode;

                if (!m_smallGroupConfigs[config.iICrossGroupID].ContainsKey(mode))
                {
                    m_smallGroupConfigs[config.iICrossGroupID].Add(mode, config);
                }
                else
                {
                    UnityMiddleWare.LogWarning("QMSmallLevelConfigManager DistributeConf, the level group " + config.iICrossGroupID + " has the same mode " + mode);
                }
            }
            else
            {
                Dictionary<QMSmallLevelMode, QMSmallLevelConfig> list = new Dictionary<QMSmallLevelMode, QMSmallLevelConfig>();
                list.Add((QMSmallLevelMode)config.iMode, config);
                m_smallGroupConfigs.Add(config.iICrossGroupID, list);
            }
        }
    }

    /// <summary>
    /// 根据小关卡ID 得到小关卡配置表
    /// </summary>
    public QMSmallLevelConfig GetSmallLevelConfByID(int levelID)
    {
        if (m_configs.ContainsKey(levelID))
        {
            return m_configs[levelID];
        }
        UnityMiddleWare.LogError("QMSmallLevelConfigManager GetSmallLevelConfigByID, NOT find small level id " + levelID);
        return null;
    }

    /// <summary>
    /// 据小关卡组ID得到小关卡组配置表
    /// </summary>
    public Dictionary<QMSmallLevelMode, QMSmallLevelConfig> GetListSmallLevelConfigByGroupId(int groupId)
    {
        if (m_smallGroupConfigs.ContainsKey(groupId))
        {
            return m_smallGroupConfigs[groupId];
        }
        UnityMiddleWare.LogError("QMSmallLevelConfigManager GetListSmallLevelConfigByGroupId, NOT find group_id " + groupId);
        return null;
    }

    /// <summary>
    /// 获取小关卡对应类型奖励的数量
    /// </summary>
    public int GetRewardNumSmallLevel(int levelID, enResourceType type)
    {
        // Sums every entry of the given type among the first iITotalRewardNum rewards. For
        // example, entries (type 2, 10), (type 3, 5) and (type 2, 4) asked for type 2 give 14. An
        // unknown level gives 0 after two error logs.
        QMSmallLevelConfig config = GetSmallLevelConfByID(levelID);
        int num = 0;
        if (null != config)
        {
            for (int i = 0; i < config.iITotalRewardNum; i++)
            {
                QMCrossReward reward = config.astAstRewards[i];
                if (reward.iIRewardType == (int)type)
                {
                    num += reward.iIRewardNum;
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMSmallLevelConfigManager GetTeamExpSmallLevel  config is null levelId is" + levelID);
        }
        return num;
    }

    /// <summary>
    /// 获取普通或者围剿小关卡列表
    /// </summary>
    public List<QMSmallLevelConfig> GetListModeSmallLevelByBigLevel(int bigLevelID, QMSmallLevelMode mode)
    {
        // A linear scan over every row; it returns an empty list, not null, when nothing matches.
        List<QMSmallLevelConfig> list = new List<QMSmallLevelConfig>();
        foreach (QMSmallLevelConfig conf in m_configs.Values)
        {
            if (conf.iIPinstanceID == bigLevelID && conf.iMode == (int)mode)
            {
                list.Add(conf);
            }
        }
        return list;
    }

    public List<int> GetListModeSmallLevelIdsByBigLevel(int bigLevelID, QMSmallLevelMode mode)
    {
        // Uses the same filter as above but collects iICrossID values.
        List<int> levelIdsList = new List<int>();
        foreach(QMSmallLevelConfig config in m_configs.Values)
        {
            if (config.iIPinstanceID == bigLevelID && config.iMode == (int)mode)
            {
                levelIdsList.Add(config.iICrossID);
            }
        }
        return levelIdsList;
    }


    /// <summary>
    /// 据大关卡ID得到小关卡列表 目前分为普通和围剿
    /// </summary>
    public List<QMSmallLevelConfig> GetListSmallLevelConfByBigLevel(int bigLevelID)
    {
        // Returns rows of every mode for the big level, unsorted.
        List<QMSmallLevelConfig> list = new List<QMSmallLevelConfig>();
        foreach (QMSmallLevelConfig conf in m_configs.Values)
        {
            if (conf.iIPinstanceID == bigLevelID)
            {
                list.Add(conf);
            }
        }

        return list;
    }

    /// <summary>
    /// 获取大战役的小关卡列表，按照小关卡排序
    /// </summary>
    public List<QMSmallLevelConfig> GetListNormalSmallLevelByNormalBigLevel(int bigLevelID)
    {
        if (m_smallConfigs.ContainsKey(bigLevelID))
        {
            // Copying the stored list means the sort and any caller changes leave m_smallConfigs
            // untouched.
            List<QMSmallLevelConfig> configs = new List<QMSmallLevelConfig>();
            configs.AddRange(m_smallConfigs[bigLevelID]);
            // 按小关卡顺序排序 
            configs.Sort(CompareSmallLevel);
            return configs;
        }
        UnityMiddleWare.LogError("QMSmallLevelConfigManager GetListNormalSmallLevelByNormalBigLevel, NOT find big level " + bigLevelID);
        return null;
    }

    /// <summary>
    /// Orders rows by ascending iICrossID; for example, 1003, 1001, 1002 sorts to 1001, 1002, 1003.
    /// </summary>
    private int CompareSmallLevel(QMSmallLevelConfig left, QMSmallLevelConfig right)
    {
        if (left.iICrossID < right.iICrossID)
        {
            return -1;
        }
        if (left.iICrossID > right.iICrossID)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// 得到大关卡对应的小关卡的 个数
    /// </summary>
    public int GetBigLevelHaveSmallLevelCount(int bigLevelID)
    {
        // Counts only LEVEL_NORMAL rows, since m_smallConfigs holds no others.
        if(m_smallConfigs.ContainsKey(bigLevelID))
        {
            return m_smallConfigs[bigLevelID].Count;
        }
        return 0;
    }

    /// <summary>
    /// 通过小关卡 获得小关卡在所有小关卡的序列
    /// </summary>
    public int GetIndexBySmallLevel(int smallLevel)
    {
        // Maps a level of any mode to the position of its group's normal row among its big level's
        // normal rows sorted by id. For example, with normal ids 1001, 1002 and 1003, a level in
        // 1002's group gives 1. An unknown level or a group without a normal row also gives 0.
        int index = 0;
        QMSmallLevelConfig oLevelConfig = m_configs.ContainsKey(smallLevel) ? m_configs[smallLevel] : null;

        if (null != oLevelConfig)
        {
            int groupId = oLevelConfig.iICrossGroupID;
            QMSmallLevelConfig normalLevelConfig = null;
            if (m_smallGroupConfigs.ContainsKey(groupId) && m_smallGroupConfigs[groupId].ContainsKey(QMSmallLevelMode.LEVEL_NORMAL))
            {
                normalLevelConfig = m_smallGroupConfigs[groupId][QMSmallLevelMode.LEVEL_NORMAL];
            }
            

            if (null != normalLevelConfig)
            {
                List<QMSmallLevelConfig> normalList = GetListNormalSmallLevelByNormalBigLevel(oLevelConfig.iIPinstanceID);
                index = normalList.IndexOf(normalLevelConfig);
            }
        }
        return index;
    }

    /// <summary>
    /// 据小关卡ID得到该小关卡对应的所有小关卡列表
    /// </summary>
    /// <param name="smallLevel"></param>
    public List<QMSmallLevelConfig> GetListSmallLevelConfBySmallLevel(int smallLevel)
    {
        // An unknown id gives null without logging. Otherwise the result is every row of the same
        // big level, in any mode.
        QMSmallLevelConfig config = m_configs.ContainsKey(smallLevel) ? m_configs[smallLevel] : null;
        if (null != config)
        {
            return GetListSmallLevelConfByBigLevel(config.iIPinstanceID);
        }
        return null;
    }

    public List<QMSmallLevelConfig> GetListInSameGroup(int smallLevID)
    {
        // If the id is unknown, config is null and an empty list is returned.
        QMSmallLevelConfig config = GetSmallLevelConfByID(smallLevID);
        List<QMSmallLevelConfig> configs = new List<QMSmallLevelConfig>();
        if (null == config)
        {
            return configs;
        }

        // The result includes the given level itself.
        foreach (int key in m_configs.Keys)
        {
            if (m_configs[key].iICrossGroupID == config.iICrossGroupID)
            {
                configs.Add(m_configs[key]);
            }
        }

        return configs;
    }

    /// <summary>
    /// 通过试炼关卡ID 获得试炼的配置信息
    /// </summary>
    public QMSmallLevelConfig GetTrialMissionConfig(int id)
    {
        // The table is built on first use. If no trial levels exist it stays empty, and each call
        // scans again.
        if (m_trialConfigDic.Keys.Count == 0)
        {
            InitTrialLevels();
        }

        if (m_trialConfigDic.ContainsKey(id))
        {
            return m_trialConfigDic[id];
        }
        else
        {
            UnityMiddleWare.LogError("获取不到相应的试炼关卡配置信息: " + id);
            return null;
        }
    }

    public SMALL_LEVEL_MODE GetMode(int smallLevID)
    {
        SMALL_LEVEL_MODE mode = SMALL_LEVEL_MODE.NORMAL;
        // Looks the level up through QMConfigCenter and not through this instance directly. The
        // group's iType picks the mode, and an unknown level, a missing group or a type outside 0
        // to 3 falls back to NORMAL.
        QMSmallLevelConfig config = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevID);
        if (null != config) {
            QMSmallLevelGroupConfig smallLevelGroupUp = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(config.iICrossGroupID);
            if (smallLevelGroupUp != null) {
                switch (smallLevelGroupUp.iType)
                {
                    case 0:
                        mode = SMALL_LEVEL_MODE.NORMAL;
                        break;
                    case 1:
                        mode = SMALL_LEVEL_MODE.TIME_GOLD_ORE;
                        break;
                    case 2:
                        mode = SMALL_LEVEL_MODE.TIME_PASS;
                        break;
                    case 3:
                        mode = SMALL_LEVEL_MODE.HEAL_DIAGON;
                        break;
                    default:
                        break;
                }
            }    
        }
        return mode;
    }

    /// <summary>
    /// 获得所有试炼关卡信息
    /// </summary>
    public List<QMSmallLevelConfig> GetTrialSmallLevels()
    {
        if (m_trialConfigDic.Keys.Count == 0)
        {
            InitTrialLevels();
        }
        // Returns a new list, so callers can change it without touching the cache.
        List<QMSmallLevelConfig> result = new List<QMSmallLevelConfig>();
        foreach(QMSmallLevelConfig config in m_trialConfigDic.Values)
        {
            result.Add(config);
        }
        return result;
    }

    private void InitTrialLevels()
    {
        if (m_trialConfigDic.Keys.Count == 0)
        {
            foreach (int key in m_configs.Keys)
            {
                QMSmallLevelConfig smallConfig = m_configs[key];
                // A small level whose big level cannot be found is left out.
                QMBigLevelConfig bigConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(smallConfig.iIPinstanceID);
                if (null != bigConfig && bigConfig.iIType == (int)QMBigLevelType.BIG_LEVEL_TRIAL)
                {
                    m_trialConfigDic.Add(smallConfig.iICrossID, smallConfig);
                }
            }
        }
    }

    /// <summary>
    /// 通过试炼小关ID获得需要打过的普通小关; 如果没有对应试炼, 返回null
    /// </summary>
    public QMSmallLevelConfig GetTrialNeedNormalSmallLevel(int trialSmallLevId)
    {
        QMSmallLevelConfig testSmallLevelConfig = null;
        // Scans from the end so that RemoveAt does not shift entries still to be visited. Matches
        // inside trial big levels are dropped from the list for good, and the first non-trial
        // match from the end is returned.
        for (int i = mUnlockTrailPreSmallLevels.Count - 1; i >= 0; i--)
        {
            if (mUnlockTrailPreSmallLevels[i].iINextTrialCrossID == trialSmallLevId)
            {
                QMSmallLevelConfig levelConfig = mUnlockTrailPreSmallLevels[i];
                QMBigLevelType levelType = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(levelConfig.iIPinstanceID);
                if (levelType == QMBigLevelType.BIG_LEVEL_TRIAL)
                {
                    mUnlockTrailPreSmallLevels.RemoveAt(i);
                }
                else
                {
                    testSmallLevelConfig = mUnlockTrailPreSmallLevels[i];
                    break;
                }
            }
        }

        if (null == testSmallLevelConfig)
        {
            UnityMiddleWare.LogError("QMSmallLevelConfigManager GetTrialNeedNormalSmallLevel, NOT find small level config for trial small level id " + trialSmallLevId);
        }
        return testSmallLevelConfig;
    }

    public bool IsBossLevel(int level_id)
    {
        QMSmallLevelConfig cfg = GetSmallLevelConfByID(level_id);

        // Only an iIsBossLevel of exactly 1 counts. An unknown id gives false after
        // GetSmallLevelConfByID logs.
        if (null != cfg && 1 == cfg.iIsBossLevel)
        {
            return true;
        }
        return false;
    }
}
