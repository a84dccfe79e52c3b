/*
 * Indexes guild store goods by iItemIndex in a static dictionary that Init clears before loading.
 * Unlike the other guild managers, a repeated index is logged, and the first record is kept.
 * GetStoreConfigByIndex logs an error and returns null on a miss, while IsHaveThisGoodById checks
 * for the key without logging.
 */
using System;
using System.Collections.Generic;

public class QMGuildStoreConfigManager : GenericBaseConfManager<GameConfig.QMGuildStoreConfig>
{
    //Key  GoodsIndex
    private static Dictionary<int, GameConfig.QMGuildStoreConfig> m_configs = new Dictionary<int, GameConfig.QMGuildStoreConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        base.LoadConfigFile("QMGuildStoreConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMGuildStoreConfig config_unit)
    {
        if (config_unit != null)
        {
            var key = config_unit.iItemIndex;
            if (!m_configs.ContainsKey(key))
            {
                m_configs.Add(key, config_unit);
            }
            else
            {
                UnityMiddleWare.LogError("QMGuildStoreConfigManager AddConfigUnit have repeat Index is " + key);
            }
        }
        else
        {
            UnityMiddleWare.LogError("Config unit is null !");
        }
    }

    public GameConfig.QMGuildStoreConfig GetStoreConfigByIndex(int itemIndex)
    {
        if (m_configs.ContainsKey(itemIndex))
        {
            return m_configs[itemIndex];
        }

        UnityMiddleWare.LogError("QMGuildStoreConfigManager GetStoreConfig, NOT match config for " + itemIndex);

        return null;
    }

    public bool IsHaveThisGoodById(int goodID)
    {
        // Keys are item indexes, so goodID finds something only when it equals some record's
        // iItemIndex.
        return m_configs.ContainsKey(goodID);
    }
}
