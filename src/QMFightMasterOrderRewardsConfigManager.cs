/*
 * Indexes fight-master ranking reward rows by their minimum order value and exposes them as a list
 * and as the order value of the last listed row. Init clears the shared table before loading. Rows
 * arrive through AddConfigUnit, where a repeated minimum order is treated as fatal.
 */
using System.Collections.Generic;
using GameConfig;

public class QMFightMasterOrderRewardsConfigManager : GenericBaseConfManager<QMFightMasterOrderRewardsConfig>
{
    /// <summary>
    /// Cache for WorstOrder; 0 means it has not been computed yet.
    /// </summary>
    private int mWorstOrder = 0;

    /// <summary>
    /// key==minOrder
    /// </summary>
    static Dictionary<int, QMFightMasterOrderRewardsConfig> m_configs = new Dictionary<int, QMFightMasterOrderRewardsConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMFightMasterOrderRewardsConfig");
        base.Init(load_over_delg);

    }

    protected override void AddConfigUnit(GameConfig.QMFightMasterOrderRewardsConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iMinOrder;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("repeated  min order: " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    public List<QMFightMasterOrderRewardsConfig> AllRewards
    {
        get
        {
            // Builds a fresh list on each call, in the dictionary's enumeration order, so callers
            // can change it without touching the table.
            List<QMFightMasterOrderRewardsConfig> list = new List<QMFightMasterOrderRewardsConfig>();
            
            foreach (int ind in m_configs.Keys)
            {
                list.Add(m_configs[ind]);
            }

            return list;
        }

    }

    /// <summary>
    /// Private lookup that returns null for a minimum order with no row.
    /// </summary>
    QMFightMasterOrderRewardsConfig GetConfig(int minOrder)
    {
        QMFightMasterOrderRewardsConfig result = null;
        if (m_configs.ContainsKey(minOrder))
        {
            result = m_configs[minOrder];
        }
        return result;
    }

    public int WorstOrder
    {
        get 
        {
            // Computed once from the last element of AllRewards and then reused. This needs at
            // least one loaded row, since index Count - 1 is read.
            if (mWorstOrder == 0)
            {
                List<QMFightMasterOrderRewardsConfig> allrewards = AllRewards;
                mWorstOrder = allrewards[allrewards.Count - 1].iMinOrder;
            }
            return mWorstOrder;
        }
    }
}
