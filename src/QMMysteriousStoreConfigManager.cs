/*
 * Indexes store goods rows by goods id, and a duplicate id logs an error and forces an exit.
 * GetConfig logs an error and returns null when the id is missing.
 */
using GameConfig;
using System.Collections.Generic;

public class QMMysteriousStoreConfigManager : GenericBaseConfManager<QMMysteriousStoreConfig>
{
    private static Dictionary<int, QMMysteriousStoreConfig> m_configs = new Dictionary<int, QMMysteriousStoreConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMMysteriousStoreConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMMysteriousStoreConfig config_unit)
    {
        if (config_unit != null)
        {
            int GoodsID = config_unit.iGoodsID;

            if (m_configs.ContainsKey(GoodsID))
            {
                UnityMiddleWare.LogError("QMMysteriousStoreConfigManager AddConfigUnit, repeated  id " + GoodsID);
                UnityMiddleWare.ForceExit();
                return;
            }

            m_configs.Add(GoodsID, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMMysteriousStoreConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Lookup is by goods id only. The result is the single row stored for that id, or null after
    /// an error log.
    /// </summary>
    public QMMysteriousStoreConfig GetConfig(int goodsID)
    {
        QMMysteriousStoreConfig config = null;

        if (m_configs.ContainsKey(goodsID) == true)
        {
            config = m_configs[goodsID];
        }
        else
        {
            UnityMiddleWare.LogError("QMMysteriousStoreConfigManager GetConfig, config unit is not this goodsID !" + goodsID);
        }

        return config;
    }
}
