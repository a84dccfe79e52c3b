using System.Text;
using UnityEngine;
using GameConfig;

/// <summary>
/// Keeps a single config row; if the table has several, the last non-null row replaces the others.
/// </summary>
public class QMFightPowerConfigManager : GenuineBaseConfManager<GameConfig.QMFightPowerConfig>
{
    private static QMFightPowerConfig m_config;

    /// <summary>
    /// Nothing is cleared before loading, so a reload keeps the old row until a new one arrives.
    /// </summary>
    public override void Init(LoadOverDelegate load_over_delg)
    {
        LoadConfigFile("QMFightPowerConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMFightPowerConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = (QMFightPowerConfig) config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMFightPowerConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Logs but still returns null when nothing has loaded; callers must check.
    /// </summary>
    public QMFightPowerConfig GetFightPowerConfig()
    {
        if (m_config == null)
        {
            UnityMiddleWare.LogError("QMFightPowerConfigManager GetFightPowerConfig config is null");
        }

        return m_config;
    }
    /// <summary>
    /// With no row loaded the sign is that of the empty text, as for an empty table elsewhere, so
    /// the sign taken when loading ends does not throw before the manager reports done.
    /// </summary>
    protected override int ComputeSign()
    {
        StringBuilder sb = new StringBuilder();
        if (m_config == null)
        {
            return sb.ToString().GetHashCode();
        }
        sb.Append(m_config.fAttackFac); 
        sb.Append(m_config.fDodgeFac); 
        sb.Append(m_config.fFactor); 
        sb.Append(m_config.fFreeHurtFac); 
        sb.Append(m_config.fHitFac); 
        sb.Append(m_config.fHpFac); 
        sb.Append(m_config.fHurtFac); 
        sb.Append(m_config.fLuckDefenseFac); 
        sb.Append(m_config.fLuckHitFac); 
        sb.Append(m_config.fMagicDeffenceFac); 
        sb.Append(m_config.fPhyDeffenceFac); 
        return sb.ToString().GetHashCode();
    }
}
