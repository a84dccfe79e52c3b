/*
 * Keeps the one inscription parameter record read from "QMPosyParamConfig" in a static field and
 * exposes it through Config.
 */
using GameConfig;

using System.Security.Cryptography;
using ProtoBuf;

/// <summary>
/// 銡凶勘啖蚔蚄恁砐
/// </summary> 
public class QMPosyParamConfigManager : GenericBaseConfManager<QMPosyParamConfig>
{
    private static QMPosyParamConfig m_config = null;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
		// Cleared before loading, so Config reads null until a non-null unit arrives; if several
		// units arrive, the last one wins.
		m_config = null;
        this.LoadConfigFile("QMPosyParamConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂統杅
    /// </summary>
    protected override void AddConfigUnit(QMPosyParamConfig config_unit)
    {
        if (config_unit != null)
        {
			m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMPosyParamConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMPosyParamConfig Config
    {
        get
        {
            return m_config;
        }
    }
}
