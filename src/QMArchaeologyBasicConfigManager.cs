/*
 * Stores one basic archaeology row per archaeology type, read from QMArchaeologyBasicConfig into a
 * static dictionary that Init empties before each load. GetConfig returns the row for a type.
 */
using System.Collections.Generic;
using GameConfig;

public class QMArchaeologyBasicConfigManager : GenericBaseConfManager<GameConfig.QMArchaeologyBasicConfig>
{
    public QMArchaeologyBasicConfigManager()
    {
    }

    private static Dictionary<int, QMArchaeologyBasicConfig> m_configs = new Dictionary<int, QMArchaeologyBasicConfig>();
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMArchaeologyBasicConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMArchaeologyBasicConfig config_unit)
    {
        if (config_unit != null)
        {
            // A second row for the same type is logged and triggers ForceExit. Returning before
            // Add avoids the duplicate-key exception.
            if (m_configs.ContainsKey(config_unit.iArchaeologyType))
            {
                UnityMiddleWare.LogError("repeated  type: " + config_unit.iArchaeologyType);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(config_unit.iArchaeologyType, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    /// <summary>
    /// Unknown types are logged and give null, so the caller must handle a missing row.
    /// </summary>
    public QMArchaeologyBasicConfig GetConfig(int archType)
    {
        if (m_configs.ContainsKey(archType))
        {
            return m_configs[archType];
        }

        UnityMiddleWare.LogError("not contains this archaeology type: " + archType);
        return null;
    }
}
