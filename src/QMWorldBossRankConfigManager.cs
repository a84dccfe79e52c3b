/*
 * Maps a rank to its world-boss rank reward row. Each row covers ranks iRankIndexMin to
 * iRankIndexMax and is stored under its minimum.
 */
using System.Collections.Generic;
using GameConfig;
public class QMWorldBossRankConfigManager : GenericBaseConfManager<QMWorldBossRankRewardConfig>
{
    private static Dictionary<int, QMWorldBossRankRewardConfig> m_configs = new Dictionary<int, QMWorldBossRankRewardConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMWorldBossRankRewardConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMWorldBossRankRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            int index = config_unit.iRankIndexMin;
            // Two rows that start at the same rank are fatal: the error is logged and the process
            // is force-exited.
            if (m_configs.ContainsKey(index))
            {
                UnityMiddleWare.LogError("QMWorldBossRankConfigManager AddConfigUnit, repeated  id " + index);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(index, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMWorldBossRankConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMWorldBossRankRewardConfig GetWorldBossRankRewardByIndex(int index)
    {
        // Fast path for when the rank equals some row's minimum.
        if (m_configs.ContainsKey(index))
            return m_configs[index];

        // Otherwise the code scans for the row whose range holds index. With rows 1-1, 2-10 and
        // 11-50, index 7 misses the key lookup and matches 2-10. A rank outside every range
        // returns null.
        foreach (QMWorldBossRankRewardConfig config in m_configs.Values)
        {
            if (config != null
                && config.iRankIndexMin <= index && config.iRankIndexMax >= index)
            {
                return config;
            }
        }

        return null;
    }
}
