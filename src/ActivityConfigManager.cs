/*
 * Arena reward rows are loaded into a static dictionary keyed by each row's minimum rank. For a
 * player's rank, the code picks the row whose rank range contains it, falling back to the row with
 * the largest minimum rank. It then builds reward items whose amounts shrink linearly with the
 * distance from that row's minimum rank. The second manager keeps a single store-refresh config
 * and turns the number of refreshes already made into a price through tiered areas. Each Init
 * clears the static state before loading the file and before calling base.Init.
 */
using System.Collections.Generic;
using GameConfig;

public class ArenaRewardConfigManager : GenericBaseConfManager<ArenaRewardConfig>
{                
    #region 基础功能
    /// <summary>
    /// Static, so every instance shares the same rows; the key is iOrderMin, so two rows starting
    /// at the same rank are treated as duplicates.
    /// </summary>
    private static Dictionary<int, ArenaRewardConfig> m_configs = new Dictionary<int, ArenaRewardConfig>();

    /// <summary>
    /// Builds a new list on each read, in dictionary enumeration order, so it is not guaranteed to
    /// be sorted by rank.
    /// </summary>
    public List<ArenaRewardConfig> AllRewards
    {
        get
        {
            List<ArenaRewardConfig> list = new List<ArenaRewardConfig>();
            foreach (var id in m_configs.Keys)
            {
                list.Add(m_configs[id]);
            }
            return list;
        }
    }

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // Without this clear, a second Init would re-add the same iOrderMin keys and hit the
        // duplicate branch, which exits the process.
        m_configs.Clear();
        LoadConfigFile("ArenaRewardConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(ArenaRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iOrderMin;

            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("ArenaRewardConfigManager AddConfigUnit, repeated  id " + id);
                // A duplicate minimum rank stops the game instead of overwriting the earlier row.
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("ArenaRewardConfigManager AddConfigUnit, config unit is null !");
        }
    }
    #endregion

    #region
    /// <summary>
    /// Reads only the first iAmountOfRewardKinds entries of astRewardList, so that count must not
    /// exceed the array length; with no rows loaded, GetCorrectConfig throws before the loop.
    /// </summary>
    public List<ArenaRewardItem> GetRewardList(int yourOrder)
    {
        ArenaRewardConfig config = GetCorrectConfig(yourOrder);
        List<ArenaRewardItem> rewardList = new List<ArenaRewardItem>();

        for (int i = 0; i < config.iAmountOfRewardKinds; i++)
        {
            ArenaRewardItem rewardItem = new ArenaRewardItem();
            ArenaRewardItem oneReward = config.astRewardList[i];
            rewardItem.iType = oneReward.iType;
            // Example: iAmount 500, iDecreasingCount 10, iOrderMin 11, rank 15 gives 500 - 10*4 =
            // 460. The amount never drops below 0, even for a rank past the fallback row.
            rewardItem.iAmount = System.Math.Max(0, oneReward.iAmount - oneReward.iDecreasingCount * (yourOrder - config.iOrderMin));
            rewardList.Add(rewardItem);
        }
        return rewardList;
    }
    

    public ArenaRewardConfig GetCorrectConfig(int order)
    {
        return m_configs[GetCorrectOrderMin(order)];
    }

    /// <summary>
    /// Returns the first row in enumeration order with iOrderMin ≤ order ≤ iOrderMax; otherwise the
    /// largest key. With rows 1–10 and 11–50, order 80 and order 0 both fall back to key 11, and an
    /// empty dictionary makes keyList[-1] throw.
    /// </summary>
    private int GetCorrectOrderMin(int order)
    {
        foreach (int key in m_configs.Keys)
        {
            if (order >= m_configs[key].iOrderMin && order <= m_configs[key].iOrderMax)
            {
                return key;
            }
        }

        List<int> keyList=new List<int>(m_configs.Keys);
        keyList.Sort();
        return keyList[keyList.Count - 1];
    }
    #endregion
}

public class ArenaStoreRefreshConfigManager : GenericBaseConfManager<QMArenaStoreRefreshConfig>
{
    /// <summary>
    /// Single static config; each non-null unit replaces it, so the last row loaded is the one
    /// used.
    /// </summary>
    private static QMArenaStoreRefreshConfig m_config;

    #region 基础功能

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // GetCostAmount dereferences m_config, so it throws if called before any row has been
        // added.
        m_config = null;
        LoadConfigFile("QMArenaStoreRefreshConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMArenaStoreRefreshConfig config_unit)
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
    #endregion

    /// <summary>
    /// 根据当天购买次数返回价格乘以数次
    /// </summary>
    public int GetCostAmount(int refreshedCount)
    {
        int price = 0;

        if (refreshedCount < 0)
        {
            refreshedCount = 0;
        }

        // Turns the count of refreshes already done into the ordinal of the refresh being priced;
        // for example, 0 done prices the 1st.
        refreshedCount += 1;

        QMArenaStorePriceAreaConfig[] priceAreas = m_config.astPriceAreasInfos;

        if (priceAreas != null && priceAreas.Length > 0)
        {
            for (int i = 0; i < priceAreas.Length; i++)
            {
                // Takes the first tier whose max covers the ordinal, and the last tier catches
                // everything beyond. This relies on tiers being ordered by ascending
                // iLimitBuyCount_Max. With tiers (3→10, 6→20, 10→50), refreshedCount 3 becomes 4
                // and costs 20; 15 becomes 16 and costs 50.
                if (refreshedCount <= priceAreas[i].iLimitBuyCount_Max ||
                    i == priceAreas.Length - 1)
                {
                    price = priceAreas[i].iPrice;
                    break;
                }
            }
        }
        else
        {
            // A null or empty tier array logs an error and the method returns a price of 0.
            UnityMiddleWare.LogError("excel is wrong");
        }
        return price;
    }

    public QMArenaStoreRefreshConfig GetConfig()
    {
        return m_config;
    }
}
