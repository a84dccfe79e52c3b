/*
 * Indexes the shop base records by iShoptype cast to QMRandShopType, keeping the first record for
 * each type and logging later repeats. It also works out the refresh price for a shop type from
 * that record's tiered cost list, based on how many times the player has already bought.
 */
using System.Collections.Generic;

/// <summary>
/// 商店系统出售的商品表
/// </summary>
public class QMShopsBaseConfigManager : GenericBaseConfManager<GameConfig.QMShopsBaseConfig>
{
    private static Dictionary<GameConfig.QMRandShopType, GameConfig.QMShopsBaseConfig> m_configs = new Dictionary<GameConfig.QMRandShopType, GameConfig.QMShopsBaseConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMShopsBaseConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMShopsBaseConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMShopsBaseConfig item = config_unit;
            if (!m_configs.ContainsKey((GameConfig.QMRandShopType)item.iShoptype))
            {
                m_configs.Add((GameConfig.QMRandShopType)item.iShoptype, item);
            }
            else
            {
                UnityMiddleWare.LogError("QMShopsBaseConfigManager AddConfigUnit, have repeat iShoptype " + item.iShoptype);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMShopsBaseConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMShopsBaseConfig getConfigByType(GameConfig.QMRandShopType type)
    {
        // Nothing is checked first, so an unknown type throws KeyNotFoundException.
        return m_configs[type];
    }

    //获取该类型依据购买次数得到的刷新价格  buyCount为该类型已经购买的次数
    public int GetRefreshPriceeByBuyCount(GameConfig.QMRandShopType type,int buyCount)
    {
        int maxPrice = 0;
        // The indexer throws for an unknown type before this null test can run. The loop reads the
        // first iCostLoft entries of astCostLoftList.
        if (m_configs[type] != null)
        {
            for (int i = 0; i < m_configs[type].iCostLoft; i++)
            {
                GameConfig.QMShopsReFreshLoft shopLoft = m_configs[type].astCostLoftList[i];
                // Returns the price of the first tier whose iTimesMin..iTimesMax range holds
                // buyCount. Otherwise it remembers the largest price among tiers whose iTimesMax
                // buyCount has reached. With tiers 0-4 at 10 and 5-9 at 20, buyCount 12 gives 20,
                // and a count below every tier gives 0.
                if (buyCount >= shopLoft.iTimesMin && buyCount <= shopLoft.iTimesMax)
                {
                    return shopLoft.iCount;
                }
                else if (buyCount >= shopLoft.iTimesMax && maxPrice < shopLoft.iCount)
                {
                    maxPrice = shopLoft.iCount;
                }
            }
        }

        if (maxPrice != 0)
        {
            return maxPrice;
        }
        else
        {
            return 0;
        }
    }
}
