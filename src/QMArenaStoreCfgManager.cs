/*
 * Indexes arena store goods rows from ArenaStoreConfig by goods id. Init clears the shared static
 * dictionary, starts the load and passes the completion callback to the base class. AddConfigUnit
 * files each row, and GetConfig answers lookups.
 */
using System.Collections.Generic;
using GameConfig;

public class QMArenaStoreCfgManager : GenericBaseConfManager<GameConfig.ArenaStoreConfig>
{
    public QMArenaStoreCfgManager()
    {
    }

    static Dictionary<int, ArenaStoreConfig> m_configs = new Dictionary<int, ArenaStoreConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("ArenaStoreConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(ArenaStoreConfig config_unit)
    {
        if (config_unit != null)
        {
            // The goods id is the unique key; a repeat is logged, ForceExit is called and the Add
            // is skipped so it cannot throw.
            int id = config_unit.iGoodsID;
            if (m_configs.ContainsKey(id) != false)
            {
                UnityMiddleWare.LogError("QMArenaStoreCfgManager AddConfigUnit, repeated  id " + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(id, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMArenaStoreCfgManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Logs and returns null when the goods id is absent, so callers must check the result.
    /// </summary>
    public ArenaStoreConfig GetConfig(int goodsID)
    {
        ArenaStoreConfig config = null;
        if (m_configs.ContainsKey(goodsID) != false)
        {
            config = m_configs[goodsID];
        }
        else
        {
            UnityMiddleWare.LogError("QMArenaStoreCfgManager GetConfig, config unit is not this goodsID !" + goodsID);
        }

        return config;
    }

}
