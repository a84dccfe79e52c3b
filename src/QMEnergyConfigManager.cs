/*
 * Holds the single player energy row and hands it out through GetConfig.
 */
using GameConfig;

public class QMEnergyConfigManager : GenericBaseConfManager<QMPlayerEnergyConfig>
{
    private static QMPlayerEnergyConfig mConfig;

    /// <summary>
    /// mConfig is not reset here, so a reload that adds no row keeps the previous one.
    /// </summary>
    public override void Init(LoadOverDelegate load_over_delg)
    {
        LoadConfigFile("QMPlayerEnergyConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMPlayerEnergyConfig config_unit)
    {
        if (config_unit != null)
        {
            // With several rows, the last non-null one wins.
            mConfig = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMEnergyConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 获取配置
    /// </summary>
    public QMPlayerEnergyConfig GetConfig()
    {
        return mConfig;
    }
}
