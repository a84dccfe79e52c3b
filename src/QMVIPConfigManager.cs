/*
 * Loads VIP rows into a static table keyed by VIP level and answers lookups over it. Init clears
 * the table, loads the "QMVipConfig" file and hands over to the base class, which passes each row
 * to AddConfigUnit. The query methods then read the same table. They use either a direct key or a
 * scan over every row for per-function buy limits, trial-fight buy limits or limited-item buy
 * counts.
 */
using System.Collections.Generic;
using GameConfig;

/// <summary>
/// VIP配置管理器
/// </summary>
public class QMVIPConfigManager : GenericBaseConfManager<QMVipConfig>
{
    // vip数据
    private static Dictionary<int, QMVipConfig> m_configs = new Dictionary<int, QMVipConfig>();
    /// <summary>
    /// Highest VIP level added so far. It starts at 0 and Init does not reset it, so negative
    /// levels never raise it.
    /// </summary>
    public int MAX_VIP;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // The table is static, so clearing it here empties it for every instance before the
        // reload.
        m_configs.Clear();

        LoadConfigFile("QMVipConfig");

        base.Init(load_over_delg);
    }

    // 添加一个配置单元
    protected override void AddConfigUnit(QMVipConfig config_unit)
    {
        if (config_unit != null)
        {
            int vip_level = config_unit.iVip_level;
            // A repeated level is fatal: the error is logged and the process is force-exited
            // rather than keeping either row.
            if (m_configs.ContainsKey(vip_level))
            {
                UnityMiddleWare.LogError("QMVIPConfigManager AddConfigUnit, repeated vip_level " + vip_level);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                // Levels loaded as 0, 3, 1 leave MAX_VIP at 3, since only a larger level replaces
                // it.
                if (MAX_VIP < vip_level) MAX_VIP = vip_level;
                m_configs.Add(vip_level, config_unit);
            }
        }
        else
        {
            // A null row is logged but, unlike a duplicate, does not exit.
            UnityMiddleWare.LogError("QMVIPConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMVipConfig GetVIPConfig(int vip_level)
    {
        QMVipConfig config = null;

        if (m_configs.ContainsKey(vip_level))
        {
            config = m_configs[vip_level];
        }
        else
        {
            // An unknown level logs an error and the method returns null.
            UnityMiddleWare.LogError("QMVIPConfigManager GetVIPConfig, config unit is not this vip_level !" + vip_level);
        }

        return config;
    }

    /// <summary>
    /// Returns the row for cur_vip_level + 1, or null without logging when that level has no row,
    /// as at MAX_VIP.
    /// </summary>
    public QMVipConfig GetNextVIPConfig(int cur_vip_level)
    {
        int next_vip_level = cur_vip_level + 1;
        QMVipConfig config = null;
        if (m_configs.ContainsKey(next_vip_level))
        {
            config = m_configs[next_vip_level];
        }

        return config;
    }


    public int GetVIPConfigNums()
    {
        return m_configs.Count;
    }


    /// <summary>
    /// Returns the first row met while enumerating the table whose limit-buy list holds funcType
    /// with a positive count. Only the first iFuncLimitBuyTotal entries of each list are checked,
    /// and the result is null if nothing matches.
    /// </summary>
    public QMVipConfig GetFuncBuyMaxVip(QMFuncType funcType)
    {
        foreach (QMVipConfig vipConfig in m_configs.Values)
        {
            for (int i = 0; i < vipConfig.iFuncLimitBuyTotal; i++)
            {
                QMVipLimitBuyCountFunc func = vipConfig.astFuncLimitBuyList[i];
                if (func.iFuncType == (int)funcType && func.iLimitBuyCount > 0)
                {
                    return vipConfig;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Scans every row for exactly Vip_Level and returns that row's buy count for funcType, or 0
    /// when the level or the function is absent.
    /// </summary>
    public int GetByFuncTypeVip(QMFuncType funcType,int Vip_Level)
    {
        foreach (QMVipConfig vipConfig in m_configs.Values)
        {
            if (Vip_Level == vipConfig.iVip_level)
            {
                for (int i = 0; i < vipConfig.iFuncLimitBuyTotal; i++)
                {
                    QMVipLimitBuyCountFunc func = vipConfig.astFuncLimitBuyList[i];
                    if (func.iFuncType == (int)funcType)
                    {
                        return func.iLimitBuyCount;
                    }
                }
            }
        }
 
        return 0;
    }


    /// <summary>
    /// Same scan as GetFuncBuyMaxVip, but it tests the trial-fight buy limit instead of a
    /// per-function list.
    /// </summary>
    public QMVipConfig GetMrialBuyMaxVip()
    {
        foreach (QMVipConfig vipConfig in m_configs.Values)
        {
            if (vipConfig.iTrialFightCountBuyLimit > 0)
            {  
                return vipConfig;
            }
        }

        return null;
    }
    /// <summary>
    /// Returns the trial-fight buy limit at exactly this level, or 0 when no row has it.
    /// </summary>
    public int GetMrialByCurrentVip(int vip)
    {
        foreach (QMVipConfig vipConfig in m_configs.Values)
        {
            if (vipConfig.iVip_level == vip)
            {
                 return vipConfig.iTrialFightCountBuyLimit ;
            }
        }

        return 0;
    }

    /// <summary>
    /// Compares entry i of a higher-level row with entry i of the current level's list, so both
    /// lists must keep functions at the same positions. m_configs[vip_level] throws
    /// KeyNotFoundException when vip_level has no row.
    /// </summary>
    public QMVipConfig GetNextFunBuyVip(QMFuncType funcType, int vip_level)
    {
        foreach (QMVipConfig vipConfig in m_configs.Values)
        {
            if (vipConfig.iVip_level > vip_level)
            {
                for (int i = 0; i < vipConfig.iFuncLimitBuyTotal; i++)
                {
                    QMVipLimitBuyCountFunc func = vipConfig.astFuncLimitBuyList[i];
                    if (func.iFuncType == (int)funcType && (func.iLimitBuyCount > m_configs[vip_level].astFuncLimitBuyList[i].iLimitBuyCount))
                    {
                        return vipConfig;
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// With a current limit of 2 and higher rows holding 2 and then 3, the row with 3 is returned.
    /// A cur_vip_level with no row throws at the indexer.
    /// </summary>
    public  QMVipConfig GetNextBuyVip(int cur_vip_level)
    {
        foreach (QMVipConfig vipConfig in m_configs.Values)
        {
            if (vipConfig.iVip_level > cur_vip_level)
            {
                if (vipConfig.iTrialFightCountBuyLimit > m_configs[cur_vip_level].iTrialFightCountBuyLimit)
                {
                    return vipConfig;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Returns a higher-level row whose limited-item list has good_id with a buy count greater than
    /// self_num, checking only the first iCountOfLimitedItemKinds entries.
    /// </summary>
    public  QMVipConfig GetChestBuyVipId(int good_id,int vip_level,int self_num)
    {
        foreach (QMVipConfig vipConfig in m_configs.Values)
        {
            if (vipConfig.iVip_level > vip_level)
            {
                for (int i = 0; i < vipConfig.iCountOfLimitedItemKinds; i++)
                {
                    if (vipConfig.astLimitBuyCountItemList[i].iLimitedItemID == good_id && self_num < vipConfig.astLimitBuyCountItemList[i].iLimitedItemBuyCount)
                    {
                        return vipConfig;
                    }

                }
            }
        }

        return null;
    }
}
