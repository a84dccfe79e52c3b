/*
 * Loads daily task reward rows into a static table keyed by iIntegral and returns them all as a
 * new list.
 */
using GameConfig;
using System.Collections.Generic;
public class QMDailyTaskRewardConfigManager : GenericBaseConfManager<QMDailyTaskRewardConfig>
{
    private static Dictionary<int, QMDailyTaskRewardConfig> m_configs = new Dictionary<int, QMDailyTaskRewardConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMDailyTaskRewardConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMDailyTaskRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            // The key is iIntegral, so two rows with the same integral count as duplicates, and
            // the later one is logged and dropped.
            int taskRewardId = config_unit.iIntegral;
            if (!m_configs.ContainsKey(taskRewardId))
            {
                m_configs.Add(taskRewardId, config_unit);
            }
            else
            {
                UnityMiddleWare.LogError("QMDailyTaskRewardManager AddConfigUnit, the same integral has existed, integral " + taskRewardId);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMDailyTaskRewardManager AddConfigUnit config unit is null !");
        }
    }

    /// <summary>
    /// Returns a fresh list in dictionary enumeration order; nothing here sorts it by integral.
    /// </summary>
    public List<QMDailyTaskRewardConfig> GetAllDailyTaskRewards()
    {
        List<QMDailyTaskRewardConfig> list = new List<QMDailyTaskRewardConfig>();
        list.AddRange(m_configs.Values);
        return list;
    }
}
