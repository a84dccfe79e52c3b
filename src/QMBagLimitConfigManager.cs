/*
 * Keeps one bag limit row per bag type, read from QMBagLimitConfig. The table's integer bag type
 * is cast to QMBagType to form the key.
 */
using System.Collections.Generic;
using GameConfig;

public class QMBagLimitConfigManager : GenericBaseConfManager<GameConfig.QMBagLimitConfig>
{
    public QMBagLimitConfigManager()
    {
    }

    static Dictionary<QMBagType, QMBagLimitConfig> m_configs = new Dictionary<QMBagType, QMBagLimitConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMBagLimitConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMBagLimitConfig config_unit)
    {
        if (config_unit != null)
        {
            // The cast accepts any integer, so a value with no named QMBagType member is still
            // stored under that number.
            QMBagType type = (QMBagType)config_unit.iBagType;
            // A repeated bag type logs and calls ForceExit; the return skips the Add that would
            // throw.
            if (m_configs.ContainsKey(type) != false)
            {
                UnityMiddleWare.LogError("Repeated  bag type: " + type);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(type, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    /// <summary>
    /// Returns null for a missing type without writing any log.
    /// </summary>
    public QMBagLimitConfig GetConfig(QMBagType bagType)
    {
        QMBagLimitConfig config = null;
        if (m_configs.ContainsKey(bagType) != false)
        {
            config = m_configs[bagType];
        }

        return config;
    }
}
