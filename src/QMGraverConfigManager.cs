/*
 * Loads graver rows from "QMGraverConfig" into a static table keyed by iGraverlv and serves
 * lookups by level or a copy of all rows. Init empties the table before loading. A repeated level
 * logs an error and calls UnityMiddleWare.ForceExit, while a null unit is only logged and skipped.
 */
using System.Collections.Generic;
using GameConfig;

using System.Security.Cryptography;
using ProtoBuf;

public class QMGraverConfigManager : GenericBaseConfManager<QMGraverConfig>
{
    private static Dictionary<int, QMGraverConfig> m_configs = new Dictionary<int, QMGraverConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        // Cleared first because the table is static and outlives instances; without this a second
        // Init would meet its own old levels and hit the duplicate exit.
        m_configs.Clear();
        this.LoadConfigFile("QMGraverConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂統杅
    /// </summary>
    protected override void AddConfigUnit(QMGraverConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iGraverlv;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMGraverConfigManager AddConfigUnit, repeated  level " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMGraverConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMGraverConfig GetConfig(int graverLevel)
    {
        if (m_configs.ContainsKey(graverLevel))
        {
            return m_configs[graverLevel];
        }
        UnityMiddleWare.LogError("QMGraverConfigManager, not exists: " + graverLevel);
        return null;
    }

    /// <summary>
    /// Returns a new list, so callers may change it without touching the table; the order follows
    /// dictionary enumeration, not level.
    /// </summary>
    public List<QMGraverConfig> GetAllConfig()
    {
        List<QMGraverConfig> configs = new List<QMGraverConfig>();
        configs.AddRange(m_configs.Values);
        return configs;
    }
}
