/*
 * Holds the single arena store refresh record, keeping the last non-null unit, and turns a refresh
 * count into a cost from that record's tiered cost list.
 */
using UnityEngine;

/// <summary>
/// 竞技场
/// </summary>
public class QMQualifyingStoreFreshConfigManager : GenericBaseConfManager<GameConfig.QMQualifyingStoreFreshConfig>
{
    private static GameConfig.QMQualifyingStoreFreshConfig m_config;

    /// <summary>
    /// 开始加载配置，为各项数据挂上单位配置项
    /// </summary>
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_config = null;
        LoadConfigFile("QMQualifyingStoreFreshConfig");
		base.Init(load_over_delg);
    }
    /// <summary>
    /// 配置中每一个单位数据的类型
    /// </summary>
    protected override void AddConfigUnit(GameConfig.QMQualifyingStoreFreshConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
			UnityMiddleWare.LogError("QMQualifyingStoreFreshConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMQualifyingStoreFreshConfig GetConfig()
    {
        return m_config;
    }

    public int GetCostAmount(int refreshedCount)
    {
        int cost = 0;
        if (refreshedCount < 0)
        {
            // A negative count is treated as zero.
            refreshedCount = 0;
        }
        // After this step the count names the refresh about to be made. Zero refreshes done means
        // refresh number 1.
        refreshedCount++;
        // Reads m_config without a null check, so a record must be loaded before this is called.
        GameConfig.QMGuildStoreFreshLoft[] costs = m_config.astCostLoftList;
        if (costs != null && costs.Length > 0)
        {
            for (int i = 0; i < costs.Length; i++)
            {
                // Takes the first tier whose iTimesMax reaches the count, and the last tier for
                // any count beyond all of them. With tiers topping out at 2 and 5, refreshedCount
                // 3 becomes 4 and takes the second tier.
                if (refreshedCount <= costs[i].iTimesMax || i == (costs.Length - 1))
                {
                    cost = costs[i].iCount;
                    break;
                }
            }
        }
        else
        {
            // A null or empty cost list logs here and leaves the cost at 0.
            UnityMiddleWare.LogError("GetCostAmount refreshedCount");
        }

        return cost;
    }
}
