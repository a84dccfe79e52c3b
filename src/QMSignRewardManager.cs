/*
 * Stores sign-in reward rows from "QMSignRewardConfig" in a static table keyed by iDayCount. It
 * serves per-day lookups, a copy of all rows and the highest day count. Init empties the table
 * before loading, and a repeated day count ends the program through ForceExit.
 */
using System.Collections.Generic;
using GameConfig;  

using System.Security.Cryptography;
using ProtoBuf;

public class QMSignRewardManager : GenericBaseConfManager<QMSignRewardConfig>
{
    private static Dictionary<int, QMSignRewardConfig> m_configs = new Dictionary<int, QMSignRewardConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMSignRewardConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂珘郜統杅
    /// </summary>
    protected override void AddConfigUnit(QMSignRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iDayCount;  
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMSignRewardManager AddConfigUnit, repeated dayCount " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMSignRewardManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 樟傖扢郜統杅
    /// </summary>
    public QMSignRewardConfig GetSignRewardConfig(int count)
    {
        // A day with no row logs an error and returns null.
        QMSignRewardConfig config = null;
        if (m_configs.ContainsKey(count))
        {
            config = m_configs[count];
        }
        else
        {
            UnityMiddleWare.LogError("QMSignRewardManager GetSignRewardConfig, config unit is not this dayCount !" + count);
        }
        return config;
    } 

    public List<QMSignRewardConfig> GetAllSignRewards()
    {
        // Copies the values in dictionary order, which need not follow day count.
        List<QMSignRewardConfig> configs = new List<QMSignRewardConfig>();
        configs.AddRange(m_configs.Values);
        return configs;
    }

    /// <summary>
    /// 殿隙弇離厒pass珨跺倛眈隙
    /// </summary>
    public int GetMaxSignCount()
    {
        // Starts at 0, so an empty table gives 0; rows for days 1 to 7 give 7 even if a day in
        // between is missing.
        int maxDayCount = 0;
        foreach (QMSignRewardConfig config in m_configs.Values)
        {
            if (config.iDayCount > maxDayCount)
            {
                maxDayCount = config.iDayCount;
            }
        }
        return maxDayCount;
    }
}
