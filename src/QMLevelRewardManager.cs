/*
 * Builds a static table of level reward rows from "QMLevelRewardConfig", keyed by iLevel, and
 * answers per-level and all-level queries. Init must run before lookups, and it clears the table
 * so a reload starts empty. Duplicate levels end the process through ForceExit; null units are
 * logged and dropped.
 */
using System.Collections.Generic;
using GameConfig;  

using System.Security.Cryptography;
using ProtoBuf;

public class QMLevelRewardManager : GenericBaseConfManager<QMLevelRewardConfig>
{
    private static Dictionary<int, QMLevelRewardConfig> m_configs = new Dictionary<int, QMLevelRewardConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMLevelRewardConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂珘郜統杅
    /// </summary>
    protected override void AddConfigUnit(QMLevelRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iLevel;
            // Keys must be unique: two rows that both have iLevel 5 stop the program at the second
            // one instead of silently overwriting the first.
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMLevelRewardManager AddConfigUnit, repeated level " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMLevelRewardManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 樟傖扢郜統杅
    /// </summary>
    public QMLevelRewardConfig GetLevelRewardConfig(int level)
    {
        // Starts as null, so a missing level falls through, logs an error and returns null.
        QMLevelRewardConfig config = null;
        if (m_configs.ContainsKey(level))
        {
            config = m_configs[level];
        }
        else
        {
            UnityMiddleWare.LogError("QMLevelRewardManager GetLevelRewardConfig, config unit is not this level !" + level);
        }
        return config;
    } 

    public List<QMLevelRewardConfig> GetAllLevelRewards()
    {
        // A fresh copy on each call, not sorted by level.
        List<QMLevelRewardConfig> configs = new List<QMLevelRewardConfig>();
        configs.AddRange(m_configs.Values);
        return configs;
    }
}
