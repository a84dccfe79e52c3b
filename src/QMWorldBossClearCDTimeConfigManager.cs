/*
 * Maps a clear count to its world-boss CD-clear row, and falls back to the row with the largest
 * count when the exact count has no row.
 */
using System.Collections.Generic;
using GameConfig;
public class QMWorldBossClearCDTimeConfigManager : GenericBaseConfManager<QMWorldBossClearCDTimeConfig>
{
    private static Dictionary<int, QMWorldBossClearCDTimeConfig> m_configs = new Dictionary<int, QMWorldBossClearCDTimeConfig>();
  
    /// <summary>
    /// Largest iClearTimes seen. It starts at 1, so the fallback key stays 1 until a larger count
    /// loads.
    /// </summary>
    private int maxTimes = 1;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMWorldBossClearCDTimeConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMWorldBossClearCDTimeConfig config_unit)
    {
        if (config_unit != null)
        {
            // Duplicate counts are dropped without a log, so the first row loaded wins.
            if (!m_configs.ContainsKey(config_unit.iClearTimes))
            {
                m_configs.Add(config_unit.iClearTimes, config_unit);
                if (config_unit.iClearTimes > maxTimes)
                {
                    maxTimes = config_unit.iClearTimes;
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMRechargeMallManager AddConfigUnit, config unit is null !");
        }
    }

    public QMWorldBossClearCDTimeConfig GetConfigByTimes(int curClearTimes)
    {
        if (m_configs.ContainsKey(curClearTimes))
        {
            return m_configs[curClearTimes];
        }
        // With rows for 1 to 5, a curClearTimes of 8 returns row 5. If no row has key maxTimes,
        // this indexer throws KeyNotFoundException.
        return m_configs[maxTimes];
    }
  
}
