/*
 * Holds world-boss damage reward rows in a static table keyed by reward type. Init clears and
 * reloads the table, and GetConfByRewardType reads from it.
 */
using System.Collections.Generic;
using GameConfig;
public class QMWorldBossHurtRewardConfigManager : GenericBaseConfManager<QMWorldBossHurtRewardConfig>
{
    private static Dictionary<int, QMWorldBossHurtRewardConfig> m_configs = new Dictionary<int, QMWorldBossHurtRewardConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMWorldBossHurtRewardConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMWorldBossHurtRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            // A repeated reward type is skipped without a log, which keeps the first row.
            if (!m_configs.ContainsKey(config_unit.iRewardType))
            {
                m_configs.Add(config_unit.iRewardType, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMRechargeMallManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Returns null rather than throwing when the reward type has no row.
    /// </summary>
    public QMWorldBossHurtRewardConfig GetConfByRewardType(int rewardType)
    {
        if (m_configs.ContainsKey(rewardType))
        {
            return m_configs[rewardType];
        }

        return null;
    }

}
