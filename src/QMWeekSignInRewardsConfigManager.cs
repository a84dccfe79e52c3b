/*
 * Holds weekly sign-in reward rows from "QMWeekSignInRewardsConfig" keyed by iWeekIndex, in a
 * static table that Init clears before loading. A repeated week index logs an error and forces an
 * exit. GetConfig gives the row for a week or null, and GetAllConfigs gives a fresh copy of all
 * rows.
 */
using System.Collections.Generic;
using GameConfig;  

using System.Security.Cryptography;
using ProtoBuf;

public class QMWeekSignInRewardsConfigManager : GenericBaseConfManager<QMWeekSignInRewardsConfig>
{
    private static Dictionary<int, QMWeekSignInRewardsConfig> m_configs = new Dictionary<int, QMWeekSignInRewardsConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        // Without clearing, rows left from an earlier load would collide with the new ones in
        // AddConfigUnit and trigger the exit.
        m_configs.Clear();
        this.LoadConfigFile("QMWeekSignInRewardsConfig");
        base.Init(load_over_delg);
    }

        /// <summary>
    /// 婃儂珘郜統杅
    /// </summary>
    protected override void AddConfigUnit(QMWeekSignInRewardsConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iWeekIndex;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMWeekSignInRewardsConfigManager AddConfigUnit, repeated week index " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMWeekSignInRewardsConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 樟傖扢郜統杅
    /// </summary>
    public QMWeekSignInRewardsConfig GetConfig(int weekIndex)
    {
        // An unknown week index returns null, and nothing is logged.
        if (m_configs.ContainsKey(weekIndex))
        {
            return m_configs[weekIndex];
        }else{
            return null;
        }
    } 

    public List<QMWeekSignInRewardsConfig> GetAllConfigs()
    {
        // Copied in dictionary enumeration order, which is not sorted by week index.
        List<QMWeekSignInRewardsConfig> configs = new List<QMWeekSignInRewardsConfig>();
        configs.AddRange(m_configs.Values);
        return configs;
    }
}
