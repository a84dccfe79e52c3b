/*
 * Keeps function purchase pricing rows in a static dictionary keyed by each row's iFuncType cast
 * to QMFuncType, and answers presence, lookup and tiered price queries. A repeated function type
 * at load logs an error and forces an exit, so each type has at most one row.
 */
using System.Collections.Generic;
using UnityEngine;

public class QMFuncBuyConfigManager : GenericBaseConfManager<GameConfig.QMFuncBuyConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMFuncBuyConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMFuncBuyConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMFuncType funType = (GameConfig.QMFuncType)config_unit.iFuncType;

            if (m_configs.ContainsKey(funType))
            {
                UnityMiddleWare.LogError("QMFuncBuyConfigManager AddConfigUnit, repeated  QMFuncType " + funType);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(funType, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMFuncBuyConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public bool IsHaveThisTypeFuncBuy(GameConfig.QMFuncType funcType)
    {
        return m_configs.ContainsKey(funcType);
    }

    public GameConfig.QMFuncBuyConfig GetFuncBuyConfig(GameConfig.QMFuncType funcType)
    {
        if (m_configs.ContainsKey(funcType))
        {
            return m_configs[funcType];
        }

        return null;
    }

    /// <summary>
    /// boughtCount is the number already bought, and the increment turns it into the ordinal of the
    /// next purchase. The first price area whose iLimitBuyCount_Max reaches that ordinal wins, and
    /// the last area catches anything beyond. Example with maxes 5 and 10 priced 10 and 20:
    /// boughtCount 5 becomes 6, skips the first area and costs 20, and boughtCount 30 becomes 31
    /// and still costs 20. An unknown type or zero price areas gives 0.
    /// </summary>
    public int  GetNeedCost(GameConfig.QMFuncType funcType, int boughtCount)
    {
        int cost = 0;
        boughtCount++;
        if (m_configs.ContainsKey(funcType))
        {
            GameConfig.QMFuncBuyConfig config = m_configs[funcType];
            for(int i = 0; i < config.iPriceAreasCount; ++i)
            {
                int maxCount = config.astPriceAreasList[i].iLimitBuyCount_Max;
                if (boughtCount <= maxCount|| i==config.iPriceAreasCount-1)
                {
                    cost = config.astPriceAreasList[i].iPrice;

                    break;
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("not contain function type: " + funcType);
        }

        return cost;
    }

    /// <summary>
    /// Scans every row and returns the last one, in enumeration order, whose iFuncParam equals
    /// groupID, or null when none match.
    /// </summary>
    public GameConfig.QMFuncBuyConfig GetFuncBuyConfig(int groupID)
    {
        GameConfig.QMFuncBuyConfig config = null;
        foreach (GameConfig.QMFuncType key in m_configs.Keys)
        {
            if (m_configs[key].iFuncParam == groupID)
            {
                config = m_configs[key];
            }
        }

        return config;
    }

    private static Dictionary<GameConfig.QMFuncType, GameConfig.QMFuncBuyConfig> m_configs = new Dictionary<GameConfig.QMFuncType, GameConfig.QMFuncBuyConfig>();
}
