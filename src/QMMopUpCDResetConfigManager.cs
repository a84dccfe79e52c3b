/*
 * Loads the QMMopUpCDResetConfig table into a static dictionary keyed by iTimes and answers
 * lookups by that count, along with the highest count present. Init clears the dictionary before
 * loading, so a repeated Init does not trip the duplicate check in AddConfigUnit. Both lookups
 * read only what loading has put in the dictionary.
 */
using System.Collections.Generic;
using GameConfig;


public class QMMopUpCDResetConfigManager : GenericBaseConfManager<GameConfig.QMMopUpCDResetConfig>
{

    static Dictionary<int, QMMopUpCDResetConfig> m_configs = new Dictionary<int, QMMopUpCDResetConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMMopUpCDResetConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMMopUpCDResetConfig config_unit)
    {
        if (null != config_unit)
        {
            int times = config_unit.iTimes;

            // A repeated iTimes value is fatal: it is logged and ForceExit is called.
            if (m_configs.ContainsKey(times))
            {
                UnityMiddleWare.LogError("QMMopUpCDResetConfigManager AddConfigUnit, repeated times " + times);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(times, config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("QMMopUpCDResetConfigManager AddConfigUnit, config unit is null !");
    }

    public QMMopUpCDResetConfig GetMopUpCDResetConfig(int times)
    {
        QMMopUpCDResetConfig config = null;
        if (m_configs.ContainsKey(times))
        {
            config = m_configs[times];
        }
        else
        {
            // A missing count logs an error and gives null.
            UnityMiddleWare.LogError("QMMopUpCDResetConfigManager QMMopUpCDResetConfig, config unit is not this times !" + times);
        }
        return config;
    }

    public int GetMaxResetCount()
    {
        // The scan starts at 0, so an empty table gives 0 and negative iTimes values never raise
        // the result; for example, keys 1, 3 and 2 give 3.
        int count = 0;
        foreach (QMMopUpCDResetConfig config in m_configs.Values)
        {
            if (count < config.iTimes)
            {
                count = config.iTimes;
            }
        }
        return count;
    }
}
