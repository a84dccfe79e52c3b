/*
 * Holds the single first-recharge settings row: Init resets it and loads the file, AddConfigUnit
 * keeps the latest non-null row, and GetFirstRechargeConfig returns it.
 */
using GameConfig;

public class QMFirstRechargeConfigManager : GenericBaseConfManager<QMFirstRechargeConfig>
{
    private  QMFirstRechargeConfig m_configs ;
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs=null;
        LoadConfigFile("QMFirstRechargeConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMFirstRechargeConfig config_unit)
    {
        if (config_unit != null)
        {
            m_configs =config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMFirstRechargeConfigManager AddConfigUnit, config unit is null !");
        }
    }
    
    public QMFirstRechargeConfig GetFirstRechargeConfig()
    {
	   // When no row was loaded, the getter logs an error and still returns null, so callers must
	   // check for null.
	   if(m_configs != null)
	   {
	   	return m_configs;
	   }
       UnityMiddleWare.LogError("QMFirstRechargeConfigManager QMFirstRechargeConfig, config unit is null !");
       return m_configs;
    }
    
    
}
