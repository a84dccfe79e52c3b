/*
 * Holds the single gnome treasure search settings row and prices each search from its tiered price
 * list. GetPrice reads m_config directly, so Init must have stored a row first.
 */
using GameConfig;

public class QMGnomeTreasureSearchConfigManager : GenericBaseConfManager<QMGnomeTreasureSearchConfig>
{
    static QMGnomeTreasureSearchConfig m_config;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_config = null;
        LoadConfigFile("QMGnomeTreasureSearchConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMGnomeTreasureSearchConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMGnomeTreasureSearchConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMGnomeTreasureSearchConfig Config
    {
        get
        {
            return m_config;
        }
    }

    /// <summary>
    /// 获取当前寻宝次数对应的价格
    /// </summary>
    public TupleClass<ECONOMY_RESOURCE_TYPE, int> GetPrice(int searchedCount)
    {
        // The price is looked up for the next search, searchedCount + 1, in the tier whose
        // min..max range contains it. For example, with tiers 1-2 costing 10, 3-5 costing 20 and
        // 6-10 costing 50, searchedCount 2 gives search 3 and price 20. searchedCount 14 matches
        // no tier, so the tier with the largest max is used, at 50.
        int price = 0;
        MoneyListCount[] priceInfoList = m_config.astPriceInfoList;
        if (priceInfoList != null)
        {
            int maxLimit = 0;
            for (int i = 0; i < priceInfoList.Length; i++)
            {
                if (priceInfoList[i].iLimitBuyCount_Max > maxLimit)
                    maxLimit = priceInfoList[i].iLimitBuyCount_Max;
                if (searchedCount + 1 >= priceInfoList[i].iLimitBuyCount_Min && searchedCount + 1 <= priceInfoList[i].iLimitBuyCount_Max)
                {
                    price = priceInfoList[i].iPrice;
                    break;
                }
            }
            //不在上面的区间，直接使用最后一个区间的
            if (price == 0)
            {
                // A matched tier whose price is 0 also lands here, because price 0 is what marks
                // no match.
                for (int i = 0; i < priceInfoList.Length; i++)
                {
                    if (priceInfoList[i].iLimitBuyCount_Max == maxLimit)
                    {
                        price = priceInfoList[i].iPrice;
                        break;
                    }
                }
            }
        }

        // The currency comes from the row itself, not from the tier, so every tier shares it.
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_config.iCostMoneyType);
        return new TupleClass<ECONOMY_RESOURCE_TYPE, int>(type, price);
    }
}
