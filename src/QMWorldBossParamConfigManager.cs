/*
 * Keeps a single world-boss parameter row in a static field shared by all instances.
 */
using GameConfig;
public class QMWorldBossParamConfigManager : GenericBaseConfManager<QMWorldBossParamConfig>
{
    private static QMWorldBossParamConfig m_config = null;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        LoadConfigFile("QMWorldBossParamConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMWorldBossParamConfig config_unit)
    {
        if (config_unit != null)
        {
            // Each non-null row overwrites the previous one, so the last row loaded is kept. Init
            // does not clear it first.
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMRechargeMallManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Returns null until a row has been added.
    /// </summary>
    public QMWorldBossParamConfig GetConf()
    {
        return m_config;
    }
}
