/*
 * Loads the QMLevelResetConfig table into a static dictionary keyed by each row's iResetTimes and
 * answers lookups by that count. Init empties the dictionary before starting the load,
 * AddConfigUnit indexes each row it is given, and GetLevelResetConfig reads the result.
 */
using System.Collections.Generic;
using GameConfig;

public class QMLevelResetConfigManager : GenericBaseConfManager<GameConfig.QMLevelResetConfig>
{

    static Dictionary<int, QMLevelResetConfig> m_configs = new Dictionary<int, QMLevelResetConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // The dictionary is static, so without this clear a second Init would meet its own earlier
        // keys and hit the duplicate exit in AddConfigUnit.
        m_configs.Clear();
        LoadConfigFile("QMLevelResetConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMLevelResetConfig config_unit)
    {
        if (null != config_unit)
        {
            int times = config_unit.iResetTimes;

            // A repeated reset count is fatal: the error is logged and ForceExit is called, and
            // the row already stored is the one left in the dictionary.
            if (m_configs.ContainsKey(times))
            {
                UnityMiddleWare.LogError("QMLevelResetConfigManager AddConfigUnit, repeated soldier id " + times);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(times, config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("QMLevelResetConfigManager AddConfigUnit, config unit is null !");
    }

    public QMLevelResetConfig GetLevelResetConfig(int times)
    {
        QMLevelResetConfig config = null;
        if (m_configs.ContainsKey(times))
        {
            config = m_configs[times];
        }
        else
        {
            // An unknown count logs an error and returns null, so callers must check for null.
            UnityMiddleWare.LogError("QMLevelResetConfigManager GetLevelResetConfig, config unit is not this vip_level !" + times);
        }
        return config;
    }
}
