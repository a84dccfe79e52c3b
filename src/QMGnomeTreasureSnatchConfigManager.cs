/*
 * Holds the single gnome treasure snatch settings row: Init clears and reloads it, AddConfigUnit
 * keeps the latest non-null row, and Config returns it, or null before any row has loaded.
 */
using GameConfig;

public class QMGnomeTreasureSnatchConfigManager : GenericBaseConfManager<QMGnomeTreasureSnatchConfig>
{
    static QMGnomeTreasureSnatchConfig m_config;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_config = null;
        LoadConfigFile("QMGnomeTreasureSnatchConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMGnomeTreasureSnatchConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMGnomeTreasureSnatchConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMGnomeTreasureSnatchConfig Config
    {
        get
        {
            return m_config;
        }
    }


}
