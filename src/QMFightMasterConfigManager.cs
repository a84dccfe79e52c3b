/*
 * Holds the single fight-master settings row: Init clears it and loads the file, AddConfigUnit
 * keeps the most recent non-null row, and GetConfig returns it, or null if no row arrived.
 */
using GameConfig;

public class QMFightMasterConfigManager : GenericBaseConfManager<QMFightMasterConfig>
{
    static QMFightMasterConfig m_config;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_config = null;
        LoadConfigFile("QMFightMasterConfig");
        base.Init(load_over_delg);

    }

    protected override void AddConfigUnit(GameConfig.QMFightMasterConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    public QMFightMasterConfig GetConfig()
    {
        return m_config;
    }

}
