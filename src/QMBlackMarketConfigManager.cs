/*
 * Loads three black-market tables into static stores and answers lookups on them: goods rows keyed
 * by goods id, a single basic row, and refresh-cost rows keyed by the lower bound of a
 * refresh-count range. Each manager's Init empties its store, then calls LoadConfigFile, then
 * base.Init. Clearing first means rows added through AddConfigUnit during a reload do not collide
 * with the previous load. A repeated key in the goods or cost table stops the program through
 * ForceExit, while a null unit is only logged.
 */
using GameConfig;
using System.Collections.Generic;

public class QMBlackMarketGoodsConfigManager : GenericBaseConfManager<BlackMarketGoodsConfig>
{
    /// <summary>
    /// Static, so every instance of this manager shares one table.
    /// </summary>
    private static Dictionary<int, BlackMarketGoodsConfig> m_configs = new Dictionary<int, BlackMarketGoodsConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("BlackMarketGoodsConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(BlackMarketGoodsConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iGoodsId;
            // A repeated goods id is fatal rather than overwriting the earlier row.
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("repeated  id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    /// <summary>
    /// Returns null for an unknown id without logging.
    /// </summary>
    public BlackMarketGoodsConfig GetConfig(int goodsId)
    {
        BlackMarketGoodsConfig config = null;
        if (m_configs.ContainsKey(goodsId))
        {
            config = m_configs[goodsId];
        }

        return config;
    }

}

public class QMBlackMarketBasicConfigManager : GenericBaseConfManager<BlackMarketBasicConfig>
{
    private static BlackMarketBasicConfig m_config;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // Reset so that a reload that adds no row leaves Config null instead of keeping the
        // previous row.
        m_config = null;

        LoadConfigFile("BlackMarketBasicConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(BlackMarketBasicConfig config_unit)
    {
        if (config_unit != null)
        {
            // When several rows arrive, the last non-null one wins.
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    public BlackMarketBasicConfig Config
    {
        get { return m_config; }
    }

    
}

public class QMBlackMarketRefreshConfigManager : GenericBaseConfManager<BlackMarketCostConfig>
{
    private static Dictionary<int, BlackMarketCostConfig> m_configs = new Dictionary<int, BlackMarketCostConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("BlackMarketCostConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(BlackMarketCostConfig config_unit)
    {
        if (config_unit != null)
        {
            // Rows are keyed by the lower bound of their range, so two rows starting at the same
            // count are treated as duplicates.
            int count = config_unit.iRefreshCount_Min;
            if (m_configs.ContainsKey(count))
            {
                UnityMiddleWare.LogError("repeated  count " + count);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(count, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    /// <summary>
    /// Picks the row whose inclusive [iRefreshCount_Min, iRefreshCount_Max] range contains
    /// refreshedCount + 1, and falls back to the row with the largest lower bound if none does.
    /// Example with rows 1–3 and 4–10: refreshedCount 0 checks 1 and gets the 1–3 row, while
    /// refreshedCount 20 checks 21, matches nothing and gets the 4–10 row.
    /// </summary>
    public BlackMarketCostConfig GetConfig(int refreshedCount)
    {
        //避免0
        refreshedCount += 1;

        BlackMarketCostConfig config = null;
        int max = 0;
        foreach (int key in m_configs.Keys)
        {
            if (refreshedCount >= m_configs[key].iRefreshCount_Min && refreshedCount <= m_configs[key].iRefreshCount_Max)
            {
                config = m_configs[key];
                break;
            }

            // max only has to be complete when no row matches, and in that case the loop visits
            // every key.
            if (m_configs[key].iRefreshCount_Min > max)
            {
                max = m_configs[key].iRefreshCount_Min;
            }
        }

        if (config == null)
        {
            // With no rows loaded, max stays 0 and the dictionary indexer throws
            // KeyNotFoundException.
            config = m_configs[max];
        }

        return config;
    }

}
