/*
 * Indexes guild flag records by iFlagID in a static dictionary shared by all instances. Init
 * empties the dictionary and then loads. AddConfigUnit keeps the first record for each flag ID,
 * silently ignores later duplicates and logs only null units. Lookups return null for unknown IDs,
 * and GetAllFlagConfigs returns a new list copy.
 */
using System.Collections.Generic;

public class QMGuildFlagConfigManager : GenericBaseConfManager<GameConfig.QMGuildFlagConfig>
{
    //Key  flagID
    private static Dictionary<int, GameConfig.QMGuildFlagConfig> m_configs = new Dictionary<int, GameConfig.QMGuildFlagConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        base.LoadConfigFile("QMGuildFlagConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMGuildFlagConfig config_unit)
    {
        if (config_unit != null)
        {
            var key = config_unit.iFlagID;
            if (!m_configs.ContainsKey(key))
            {
                m_configs[key] = config_unit;
            }
        }
        else
        {
            UnityMiddleWare.LogError("Config unit is null !");
        }
    }

    public List<GameConfig.QMGuildFlagConfig> GetAllFlagConfigs()
    {
        if (m_configs != null)
        {
            List<GameConfig.QMGuildFlagConfig> exits = new List<GameConfig.QMGuildFlagConfig>();
            exits.AddRange(m_configs.Values);

            return exits;
        }
        return null;
    }

    public GameConfig.QMGuildFlagConfig GetFlagConfigByID(int flagID)
    {
        if (m_configs.ContainsKey(flagID))
        {
            return m_configs[flagID];
        }

        return null;
    }

    public GameConfig.QMGuildFlagConfig GetDefaultConfig()
    {
        if (m_configs != null && m_configs.Count > 0)
        {
            // Returns whichever record the dictionary enumerates first. Dictionary does not define
            // an order, so this need not be the lowest ID or the first record loaded.
            foreach (var config in m_configs.Values)
            {
                return config;
            }

            return null;
        }
        return null;
    }
}
