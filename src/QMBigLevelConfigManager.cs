/*
 * Loads big level rows from QMBigLevelConfig, keyed by iIPinstanceID, and answers questions by id
 * and by level type. Besides the static dictionary, each instance keeps m_normal_configs, the ids
 * of normal levels in the order their rows arrived. GetNormalLevelIndex uses that list as a
 * progress position. The type filters scan every stored row on each call and return new lists.
 */
using System;
using System.Collections.Generic;
using GameConfig;

public class QMBigLevelConfigManager : GenericBaseConfManager<GameConfig.QMBigLevelConfig>
{
    public QMBigLevelConfigManager()
    {
    }

    /// <summary>
    /// Ordered list of normal level ids, appended to only in AddConfigUnit.
    /// </summary>
    List<int> m_normal_configs = new List<int>();

    static Dictionary<int, QMBigLevelConfig> m_configs = new Dictionary<int, QMBigLevelConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMBigLevelConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMBigLevelConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iIPinstanceID;
            // A repeated id is logged, ForceExit is called, and the return skips both the Add and
            // the normal-level record.
            if (m_configs.ContainsKey(id) != false)
            {
                UnityMiddleWare.LogError("QMBigLevelConfigManager AddConfigUnit, repeated iIPinstanceID id " + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(id, config_unit);
            // Only normal levels are recorded for the progress index, and only after the duplicate
            // check passes.
            if (config_unit.iIType == (int)QMBigLevelType.BIG_LEVEL_NORMAL)
            {
                m_normal_configs.Add(id);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMBigLevelConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// An unknown id is logged and returns null.
    /// </summary>
    public QMBigLevelConfig GetBigLevelConfByID(int level_id) 
    {
        if (m_configs.ContainsKey(level_id))
        {
            return m_configs[level_id];
        }
        UnityMiddleWare.LogError("QMBigLevelConfigManager GetBigLevelConfByID, NOT find match level id " + level_id);
        return null;
    }

    /// <summary>
    /// Scans the dictionary rather than m_normal_configs, so the order is that of the dictionary's
    /// values.
    /// </summary>
    public List<QMBigLevelConfig> GetAllNormalBigLevels()
    {
        List<QMBigLevelConfig> bigLevelList = new List<QMBigLevelConfig>();

        foreach (QMBigLevelConfig bigCfg in m_configs.Values)
        {
            if (bigCfg.iIType == (int)QMBigLevelType.BIG_LEVEL_NORMAL)
            {
                bigLevelList.Add(bigCfg);
            }
        }

        return bigLevelList;
    }

    public List<QMBigLevelConfig> GetActBigLevelList()
    {
        List<QMBigLevelConfig> bigLevelList = new List<QMBigLevelConfig>();

        foreach (QMBigLevelConfig bigCfg in m_configs.Values)
        {
            if (bigCfg.iIType == (int)QMBigLevelType.BIG_LEVEL_ACTIVITY)
            {
                bigLevelList.Add(bigCfg);
            }
        }

        return bigLevelList;
    }

    /// <summary>
    /// General form of the two filters above; it returns an empty list, not null, when no row has
    /// the type.
    /// </summary>
    public List<QMBigLevelConfig> GetTargetBigLevelByType(QMBigLevelType type)
    {
        List<QMBigLevelConfig> bigLevelList = new List<QMBigLevelConfig>();

        foreach (QMBigLevelConfig bigCfg in m_configs.Values)
        {
            if (bigCfg.iIType == (int)type)
            {
                bigLevelList.Add(bigCfg);
            }
        }

        return bigLevelList;
    }


    /// <summary>
    /// Returns the first non-daily row met while enumerating the dictionary's values, or null if
    /// every row is daily or none are loaded.
    /// </summary>
    public QMBigLevelConfig GetFirstLevel()
    {
        if (m_configs.Count > 0)
        {
            foreach (QMBigLevelConfig bigCfg in m_configs.Values)
            {
                if (bigCfg.iIType != (int)QMBigLevelType.BIG_LEVEL_DAILY)
                {
                    return bigCfg;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// On an unknown id this logs and falls back to BIG_LEVEL_NORMAL, so a missing row looks like a
    /// normal level to callers.
    /// </summary>
    public QMBigLevelType GetBigLevelTypeByID(int level_id)
    {
        if (m_configs.ContainsKey(level_id))
        {
            return (QMBigLevelType)m_configs[level_id].iIType;
        }
        UnityMiddleWare.LogError("QMBigLevelConfigManager GetBigLevelConfByID, NOT find match level id " + level_id);
        return QMBigLevelType.BIG_LEVEL_NORMAL;
    }

    /// <summary>
    /// Gives the zero-based position among normal levels. If normal ids 101, 102 and 105 arrived in
    /// that order, 105 gives 2.
    /// </summary>
    public int GetNormalLevelIndex(int normalLevelID)
    {
        if (m_normal_configs.Contains(normalLevelID))
        {
           return m_normal_configs.IndexOf(normalLevelID);
        }
        else
        {
            //如果没有找到进度表里的关卡ID，就GET的ID永远不会到达，用任意大的数字代替表示这个关卡没有达到
            return 999;
        }
    }
}
