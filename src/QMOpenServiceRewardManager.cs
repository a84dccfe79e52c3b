/*
 * Keeps open-service reward rows from "QMOpenServiceRewardConfig" in a static table keyed by
 * iDayCount and derives summary values from it. Init clears and reloads the table, and
 * AddConfigUnit rejects a repeated day count by forcing an exit. A lookup by day count logs and
 * returns null when the day is absent, and the list methods return fresh copies.
 */
using System.Collections.Generic;
using GameConfig;  

using System.Security.Cryptography;
using ProtoBuf;

public class QMOpenServiceRewardManager : GenericBaseConfManager<QMOpenServiceRewardConfig>
{
    private static Dictionary<int, QMOpenServiceRewardConfig> m_configs = new Dictionary<int, QMOpenServiceRewardConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMOpenServiceRewardConfig");
        base.Init(load_over_delg);
    }

     /// <summary>
    /// 婃儂珘郜統杅
    /// </summary>
    protected override void AddConfigUnit(QMOpenServiceRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iDayCount;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMOpenServiceRewardManager AddConfigUnit, repeated dayCount " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMOpenServiceRewardManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 樟傖扢郜統杅
    /// </summary>
    public QMOpenServiceRewardConfig GetOpenServiceRewardConfig(int count)
    {
        QMOpenServiceRewardConfig config = null;
        if (m_configs.ContainsKey(count))
        {
            config = m_configs[count];
        }
        else
        {
            UnityMiddleWare.LogError("QMOpenServiceRewardManager GetOpenServiceRewardConfig, config unit is not this dayCount !" + count);
        }
        return config;
    } 

    public List<QMOpenServiceRewardConfig> GetAllOpenServiceRewards()
    {
        List<QMOpenServiceRewardConfig> configs = new List<QMOpenServiceRewardConfig>();
        configs.AddRange(m_configs.Values);
        return configs;
    }

    /// <summary>
    /// 殿隙弇離厒僇輛蛁
    /// </summary>
    public int GetMaxDaysCount()
    {
        // Begins at 0, so an empty table, or one whose day counts are all zero or negative,
        // reports 0; rows for days 1, 2 and 7 give 7.
        int maxDayCount = 0;
        foreach (QMOpenServiceRewardConfig config in m_configs.Values)
        {
            if (config.iDayCount > maxDayCount)
            {
                maxDayCount = config.iDayCount;
            }
        }
        return maxDayCount;
    }

    public int GetCountOfServiceRewards()
    {
        // Counts distinct day counts. This matches GetMaxDaysCount only when the days run 1..n
        // without gaps: days 1, 2 and 7 give 3 here but 7 there.
        return m_configs.Count;
    }

    public List<QMOpenServiceRewardConfig> GetOpenServiceRewardList()
    {
        // Builds the same copy as GetAllOpenServiceRewards, in dictionary enumeration order.
        List<QMOpenServiceRewardConfig> configs = new List<QMOpenServiceRewardConfig>();
        configs.AddRange(m_configs.Values);
        return configs;
    }
}
