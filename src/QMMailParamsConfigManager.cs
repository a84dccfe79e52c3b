/*
 * Keeps a single mail parameter row. Each non-null row loaded replaces the previous one, so Config
 * returns the last one added. Init does not clear it, so Config is null only before the first
 * load.
 */
using GameConfig;

public class QMMailParamsConfigManager : GenericBaseConfManager<QMMailParams>
{
    private static QMMailParams m_config;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        LoadConfigFile("QMMailParams");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMMailParams config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("Config unit is null !");
        }
    }

    public QMMailParams Config
    {
        get
        {
            return m_config;
        }
    }
}
