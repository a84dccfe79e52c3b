/*
 * Holds the single buddy energy limit record read from "QMBuddyEnergyLimitConfig" in a static
 * field, so every instance of the manager sees the same record, and GetBuddyEnergyLimitConfig
 * hands it out.
 */
using GameConfig;

using System.Security.Cryptography;
using ProtoBuf;

/// <summary>
/// 妏蚚訧蹋осゐ
/// </summary>

public class QMBuddyEnergyLimitConfigManager : GenericBaseConfManager<QMBuddyEnergyLimitConfig>
{
    /// <summary>
    /// Static and not reset by Init, so a record from an earlier load stays until a new non-null
    /// unit replaces it.
    /// </summary>
    private static QMBuddyEnergyLimitConfig m_config;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        this.LoadConfigFile("QMBuddyEnergyLimitConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂統杅
    /// </summary>
    protected override void AddConfigUnit(QMBuddyEnergyLimitConfig config_unit)
    {
        if (config_unit != null)
        {
            // Each non-null unit overwrites the previous one, so if several arrive the last one is
            // kept.
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMPlayerEnergyLimitConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMBuddyEnergyLimitConfig GetBuddyEnergyLimitConfig(){
        // After logging it still returns null, so callers must check the result.
        if(m_config == null) {
            UnityMiddleWare.LogError("QMBuddyEnergyLimitConfigManager GetBuddyEnergyLimitConfig config is null");
        }
        return m_config;
    }
}
