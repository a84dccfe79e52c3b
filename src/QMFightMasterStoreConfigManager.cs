/*
 * Loads fight-master store goods, wraps each raw row in a FightMasterStoreConfig that turns coded
 * fields into enums and a discount flag, and indexes the wrappers by goods id. Init clears the
 * shared static table, loads the file and passes control to the base class; each row then flows
 * through AddConfigUnit. AllGoods lists every wrapper, and GetConfig fetches one by id, returning
 * null when it is absent.
 */
using System.Collections.Generic;
using GameConfig;

public class QMFightMasterStoreConfigManager : GenericBaseConfManager<QMFightMasterStoreConfig>
{
    /// <summary>
    /// key is goodId
    /// </summary>
    static Dictionary<int, FightMasterStoreConfig> m_configs = new Dictionary<int, FightMasterStoreConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMFightMasterStoreConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMFightMasterStoreConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iGoodsID;
            // A repeated goods id is fatal, so ids are unique within the table.
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("repeated  id " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                // The conversion happens once here at load time, so readers get ready-made values.
                FightMasterStoreConfig storeConfig = new FightMasterStoreConfig(config_unit);
                m_configs.Add(key, storeConfig);
            }
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    /// <summary>
    /// 所有商品
    /// </summary>
    public List<FightMasterStoreConfig> AllGoods
    {
        get
        {
            // Returns a new list per call, filled in dictionary enumeration order; any ordering,
            // such as by OrderIndex, is left to callers.
            List<FightMasterStoreConfig> configList = new List<FightMasterStoreConfig>();
            foreach (int id in m_configs.Keys)
            {
                configList.Add(m_configs[id]);
            }
            return configList;
        }
    }

    public FightMasterStoreConfig GetConfig(int goodsId)
    {
        FightMasterStoreConfig result = null;
        if (m_configs.ContainsKey(goodsId))
        {
            result = m_configs[goodsId];
        }
        return result;
    }
}

/// <summary>
/// Read-only view of one store row. Values are copied from the raw row in the constructor and the
/// setters are private, so nothing outside this class can change them.
/// </summary>
public class FightMasterStoreConfig
{
    public FightMasterStoreConfig(GameConfig.QMFightMasterStoreConfig config)
    {
        GoodsId = config.iGoodsID;
        RealItemId = config.iRealItemID;
        ItemType = ConfigTypeConverter.ConvertResourceType(config.iItemType);
        ItemAmount = config.iItemAmount;
        OrderIndex = config.iOrderIndex;
        CostMoneyType = ConfigTypeConverter.ConvertResourceType(config.iCostMoneyType);
        CostMoneyAmount = config.iCostAmount;
        // Only the value 1 means discounted; 0 or any other value gives false.
        // CostMoneyAmount_Discount holds the price after discount alongside the full
        // CostMoneyAmount.
        IsDiscount = config.iIfDiscount == 1;
        CostMoneyAmount_Discount = config.iPriceAfterDiscount;
        LimitBuyType = ConfigTypeConverter.ConvertStoreLimitBuyType(config.iLimitBuyType);
        LimitBuyCount = config.iLimitCount;
        IntroductionTextId = config.iGoodsInfoID;
    }

    public int GoodsId { get; private set; }
    public int RealItemId { get; private set; }
    public ECONOMY_RESOURCE_TYPE ItemType { get; private set; }
    public int ItemAmount { get; private set; }
    public int OrderIndex { get; private set; }
    public ECONOMY_RESOURCE_TYPE CostMoneyType { get; private set; }
    public int CostMoneyAmount { get; private set; }
    public bool IsDiscount { get; private set; }
    public int CostMoneyAmount_Discount { get; private set; }
    public STORE_LIMIT_BUY_TYPE LimitBuyType { get; private set; }
    public int LimitBuyCount { get; private set; }
    public int IntroductionTextId { get; private set; }
}
