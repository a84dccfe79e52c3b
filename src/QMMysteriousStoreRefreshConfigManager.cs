/*
 * Keeps refresh rows in load order. GetConfig scans them linearly and returns the first row whose
 * iRefreshType matches, so later rows with the same type are never returned. It returns null,
 * without logging, when nothing matches.
 */
using GameConfig;
using System.Collections.Generic;

public class QMMysteriousStoreRefreshConfigManager : GenericBaseConfManager<QMMysteriousStoreRefreshConfig>
{
    private static List<QMMysteriousStoreRefreshConfig> m_config = new List<QMMysteriousStoreRefreshConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_config.Clear(); 
        LoadConfigFile("QMMysteriousStoreRefreshConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMMysteriousStoreRefreshConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config.Add(config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMMysteriousStoreRefreshConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMMysteriousStoreRefreshConfig GetConfig(int type)
    {
        foreach (QMMysteriousStoreRefreshConfig cfg in m_config)
        {
            if (cfg.iRefreshType == type)
            {
                return cfg;
            }
        }
        return null;
    }
}
