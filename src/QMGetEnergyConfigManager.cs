/*
 * Maps daily energy claim rows to a QMDailyGetEnergyType, taken by casting each row's iName. Init
 * clears the shared table and loads the file. AddConfigUnit treats a repeated type as fatal, so
 * each type has at most one row, and GetGetEnergyConfig reads it back.
 */
using System.Collections.Generic;
using GameConfig;

public class QMGetEnergyConfigManager : GenericBaseConfManager<QMGetEnergyConfig>
{
    static Dictionary<QMDailyGetEnergyType, QMGetEnergyConfig> m_configs = new Dictionary<QMDailyGetEnergyType, QMGetEnergyConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMGetEnergyConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMGetEnergyConfig config_unity)
    {
        if (config_unity != null)
        {
            // The integer is cast directly, so a value with no named enum member still becomes a
            // key.
            QMDailyGetEnergyType type = (QMDailyGetEnergyType)config_unity.iName;
            if (m_configs.ContainsKey(type))
            {
                UnityMiddleWare.LogError("QMGetEnergyConfigManager AddConfigUnit, repeated soldier id " + type);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(type, config_unity);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMGetEnergyConfigManager AddConfigUnit, config unit is null !");
        }
    }


    public QMGetEnergyConfig GetGetEnergyConfig(QMDailyGetEnergyType type)
    {
        QMGetEnergyConfig result = null;
        // A type with no row logs an error and yields null.
        if (m_configs.ContainsKey(type))
        {
            result = m_configs[type];
        }
        else
		{
			UnityMiddleWare.LogError("QMGetEnergyConfigManager, config unit is not this purchaseTime!" + type);
		}

        return result;
    }

}
