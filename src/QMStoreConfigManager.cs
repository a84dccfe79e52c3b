/*
 * Holds two shop tables in static dictionaries: store goods keyed by iGoodsID and client recharge
 * items keyed by iShopID, each loaded from its own config file. In both, Init clears the
 * dictionary before loading, and a repeated key in AddConfigUnit logs an error and forces an exit,
 * so keys are unique. Lookups by key log an error and return null when the key is missing.
 */
using System.Collections.Generic;
using UnityEngine;

public class QMStoreConfigManager : GenericBaseConfManager<GameConfig.QMStoreConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMStoreConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMStoreConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iGoodsID;

            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMStoreConfigManager AddConfigUnit, repeated  id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMStoreConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMStoreConfig GetStoreConfig(int goodsID)
    {
        GameConfig.QMStoreConfig config = null;

        if (m_configs.ContainsKey(goodsID))
        {
             config = m_configs[goodsID];
        }
        else
        {
             UnityMiddleWare.LogError("QMStoreConfigManager GetStoreConfig, config unit is not this goodsID !" + goodsID);
        }

        return config;
    }

    /// <summary>
    /// Returns the live static dictionary, not a copy, so changes made by a caller alter what every
    /// lookup sees.
    /// </summary>
    public Dictionary<int, GameConfig.QMStoreConfig> GetAllData()
    {
        return m_configs;
    }

    /// <summary>
    /// Always reports false, whatever has been loaded.
    /// </summary>
    public bool CheckNewConfig()
    {
        return false;
    }

    public void ReloadConfig()
    {

    }

    /// <summary>
    /// Needs an exact iNeededVIPLevel match and returns whichever matching row the dictionary
    /// enumerates first, or null when no row matches.
    /// </summary>
    public GameConfig.QMStoreConfig GetStoreConfigByVip(int Vip)
    {
        GameConfig.QMStoreConfig config = null;

        foreach(int id in m_configs.Keys)
        {
            if (m_configs[id].iNeededVIPLevel == Vip)
            {
                config = m_configs[id];
                break;
            }
        }

        return config;
    }

    /// <summary>
    /// Static, so every instance shares one table and the last Init to run decides its contents.
    /// </summary>
    private static Dictionary<int, GameConfig.QMStoreConfig> m_configs = new Dictionary<int, GameConfig.QMStoreConfig>();

}

public class QMRechargeMallManager : GenericBaseConfManager<GameConfig.QMClientRechargeConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMENClientRechargeConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMClientRechargeConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iShopID;

            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMRechargeMallManager AddConfigUnit, repeated  id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMRechargeMallManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// The goodsID argument is looked up against the iShopID keys built in AddConfigUnit.
    /// </summary>
    public GameConfig.QMClientRechargeConfig GetRechargeConfig(int goodsID)
    {
        GameConfig.QMClientRechargeConfig config = null;

        if (m_configs.ContainsKey(goodsID))
        {
            config = m_configs[goodsID];
        }
        else
        {
            UnityMiddleWare.LogError("QMStoreConfigManager GetStoreConfig, config unit is not this goodsID !" + goodsID);
        }

        return config;
    }

    /// <summary>
    /// Builds a new list from the dictionary values on each call, so callers can change it without
    /// touching the stored table. The order follows dictionary enumeration.
    /// </summary>
    public List<GameConfig.QMClientRechargeConfig> GetAllGoods()
    {
        List<GameConfig.QMClientRechargeConfig>  goodsList = new List<GameConfig.QMClientRechargeConfig> ();

        foreach (GameConfig.QMClientRechargeConfig config in m_configs.Values)
        {
            goodsList.Add(config);
        }
        return  goodsList;
    }

    private static Dictionary<int, GameConfig.QMClientRechargeConfig> m_configs = new Dictionary<int, GameConfig.QMClientRechargeConfig>();

}
