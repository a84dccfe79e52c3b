/*
 * Keeps guild worship records keyed by iWorshipType in a static dictionary, emptied by Init before
 * each load. Only the first record per worship type is kept, and later duplicates are dropped
 * without a log. GetAllWorshipConfigs returns a new list of every stored value in dictionary
 * enumeration order. GetWorshipConfigByType returns null for a type that was not loaded.
 */
using System.Collections.Generic;

public class QMGuildWorshipConfigManager : GenericBaseConfManager<GameConfig.QMGuildWorshipConfig>
{
    //Key  worship type
    private static Dictionary<int, GameConfig.QMGuildWorshipConfig> m_configs = new Dictionary<int, GameConfig.QMGuildWorshipConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        base.LoadConfigFile("QMGuildWorshipConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMGuildWorshipConfig config_unit)
    {
        if (config_unit != null)
        {
            var key = config_unit.iWorshipType;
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

    public List<GameConfig.QMGuildWorshipConfig> GetAllWorshipConfigs()
    {
        if (m_configs != null)
        {
            List<GameConfig.QMGuildWorshipConfig> exits = new List<GameConfig.QMGuildWorshipConfig>();
            // Because this is a copy, callers can add or remove entries without changing the
            // stored dictionary.
            exits.AddRange(m_configs.Values);

            return exits;
        }
        return null;
    }

    public GameConfig.QMGuildWorshipConfig GetWorshipConfigByType(int worshipType)
    {
        if (m_configs.ContainsKey(worshipType))
        {
            return m_configs[worshipType];
        }

        return null;
    }
}
