/*
 * Loads the QMJewelryExchangeConfig table and keeps a single row: each non-null unit overwrites
 * the previous one, so GetConfig returns the last row loaded, or null before any load.
 */
using GameConfig;
using GameProtocol;

public class QMJewelryExchangeConfigManager : GenericBaseConfManager<GameConfig.QMJewelryExchangeConfig>
{

    private QMJewelryExchangeConfig m_configs;

    public QMJewelryExchangeConfigManager()
    {
    }

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {       
        LoadConfigFile("QMJewelryExchangeConfig");
        base.Init(load_over_delg);
    }
    protected override void AddConfigUnit(GameConfig.QMJewelryExchangeConfig config_unit)
    {
        if (config_unit != null)
        {
            this.m_configs = config_unit;            
        }
        else
        {
            // A null unit is logged and leaves the stored row unchanged.
            UnityMiddleWare.LogError("QMJewelryExchangeConfig unit is null !");
        }
    }

    public QMJewelryExchangeConfig GetConfig()
    {
        return this.m_configs;
    }
}
