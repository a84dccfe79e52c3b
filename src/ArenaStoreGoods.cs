/*
 * Shows one arena store slot and handles buying it. ShowGoods caches the (item id, slot id) pair,
 * and every visual is then drawn from the config found by that id. Clicking the icon opens the
 * shared detail screen with DoBuyLogic as its buy callback. DoBuyLogic checks the total coupon
 * amount and bag space, then sends the buy request with the store's UI camera input switched off.
 * ArenaStoreScreen switches it back on when the buy response arrives. UpdateInfo later redraws
 * only the bought mask, and only for the matching pair.
 */
using UnityEngine;
using GameConfig;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using ProgressRequests;

/// <summary>
/// 擂台赛商城里所有的商品显示都是同一个
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class ArenaStoreGoods : MonoBehaviour {

    /// <summary>
    /// Child "StreamLight", shown only for suit equipment.
    /// </summary>
    private Transform streamLight;
    /// <summary>
    /// Child "Mask". It covers a bought slot and answers clicks with a notice instead of a
    /// purchase.
    /// </summary>
    private GameObject mBoughtTag;
    /// <summary>
    /// Value1 is the store item id used for config lookups. Value2 is the slot id.
    /// </summary>
    private TupleStruct<int, int> m_goodsID;
    private GameConfig.ArenaStoreConfig m_config;
    public QuaAndIconAttach m_quaAndIcon;
    public GameObject m_sale;
    public QMUILabelExtend m_name;
    public GameObject mItemAmount;
    ArenaStoreConfig GoodsConfig
    {
        get
        {
            // The config is looked up again on every read, so each use reflects the current
            // m_goodsID. Nothing reads the m_config cache without going through this getter.
            m_config = QMConfigCenter.Instance.ArenaStoreCfgMgr.GetConfig(m_goodsID.Value1);
            return m_config;
        }
    }

    void Awake()
    {
        streamLight = transform.FindChild("StreamLight");
        streamLight.gameObject.SetActive(false);
        mBoughtTag = transform.FindChild("Mask").gameObject;
        // Clicks on the icon and on the bought mask go to different handlers. The mask is active
        // only when the slot is bought.
        UIEventListener.Get(m_quaAndIcon.gameObject).onClick = OnItemClick;
        UIEventListener.Get(mBoughtTag).onClick = HaveBoughtBtnClick;
    }

    void OnItemClick(GameObject go)
    {
        //弹出购买框(添加显示类型(刷新时间前、刷新时间后))
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_ARENA_STORE_DETAIL);

        // The screen switch above must come first so that the detail page is available to fetch
        // here.
        GameObject detailPage = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ARENA_STORE_DETAIL);
        if (detailPage != null)
        {
            MySteriousStoreItemDetail itemDetail = detailPage.GetComponent<MySteriousStoreItemDetail>();
            ECONOMY_RESOURCE_TYPE costType = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iCostMoneyType);
            // The purchase itself happens only when the detail page invokes DoBuyLogic.
            itemDetail.InitBuyBtnInfos(costType, GoodsConfig.iCostAmount, DoBuyLogic
                , ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType), GoodsConfig.iItemID);
        }
    }

    void DoBuyLogic(GameObject go)
    {
        //判断竞技场荣誉值是否满足
        if (GameContext.Instance().RoleInfo.GetTotalCoupon() >= GoodsConfig.iCostAmount)
        {
            //判断背包位置是否满足
            if (BagSpaceEnough())
            {
                //购买道具
                ArenaStoreScreen.Instance.SetUICamEventReceiveState(false);
                PvpStoreBuyRequest.Send(m_goodsID.Value1, 1, m_goodsID.Value2);
            }
            else
            {
                // The remaining branches run only when bag space is short, and they pick which
                // notice or prompt to show by the configured item type.
                if (GoodsConfig.iItemType == 210)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 13218, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                }
                else
                {
                    PromptTarget goModuleType = PromptTarget.QM_None;
                    if (GoodsConfig.iItemType == 215) //装备
                    {
                        bool ifCachingUpgradedJewelry = false;
                        EquipConfig qmEquip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(GoodsConfig.iItemID);
                        // A jewelry config sends the player to the exchange prompt. Any other
                        // equipment goes to the wash prompt.
                        if (qmEquip is JewelryConfig)
                        {
                            ifCachingUpgradedJewelry = true;
                        }
                        goModuleType = PromptTarget.QM_Wash;
                        if (ifCachingUpgradedJewelry)
                        {
                            goModuleType = PromptTarget.QM_Exchange;
                        }
                    }
                    else if (GoodsConfig.iItemType == 219) //神器
                    {
                        goModuleType = PromptTarget.QM_StarForge;
                    }
                    // Types with no prompt target stay at QM_None and are only logged.
                    if (goModuleType != PromptTarget.QM_None)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_LEVELUP_NOTICE);
                        GameObject curGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_LEVELUP_NOTICE);
                        curGo.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.QM_ArenaStore, goModuleType);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("购买道具超出背包，但不在异常的提醒范围内，严重错误!");
                    }
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13425, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
    }

    bool BagSpaceEnough()
    {
        int restSpace = GoodsConfig.iItemAmount;
        ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        // The initial assignment is replaced here. The result is the bag's remaining capacity for
        // this resource type and item id. For example, a capacity of 3 against an item amount of 5
        // returns false.
        restSpace = GameContext.Instance().RoleInfo.Bag.GetRestCapacity(itemType, GoodsConfig.iItemID);
        if (restSpace >= GoodsConfig.iItemAmount)
        {
            return true;
        }
        else
        {
            return false;
        }

    }

    void HaveBoughtBtnClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 13426, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
    }

    /// <summary>
    /// The id must be cached before the Show calls, because each of them reads GoodsConfig through
    /// it.
    /// </summary>
    public void ShowGoods(TupleStruct<int, int> goodsID)
    {
        //缓存显示的商品的ID
        m_goodsID = goodsID;

        ShowName();
        ShowQuaAndIcon();
        ShowPrice();
        ShowItemAmount();
        ShowLight();
        //置灰商品
        SetBuyState();
    }

    void ShowLight()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        EquipConfig econfig = null;
        // A prop counts as equipment only when its prop type is PT_EQUIPMENT, and then UseParam is
        // taken as the equipment id.
        if (type == ECONOMY_RESOURCE_TYPE.ERT_Props)
        {
            PropConfig pConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(GoodsConfig.iItemID);
            if (pConfig.Type == PROP_TYPE.PT_EQUIPMENT)
            {
                econfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(pConfig.UseParam);
            }
        }
        else if (type == ECONOMY_RESOURCE_TYPE.ERT_Equipment)
        {
            econfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(GoodsConfig.iItemID);
        }
        // The light is switched off first because slots are reused for other goods. It comes back
        // on only for a NormalEquipConfig with a nonzero SuitId.
        streamLight.gameObject.SetActive(false);
        if (econfig != null && econfig is NormalEquipConfig
          && (econfig as NormalEquipConfig).SuitId != 0)
        {
            streamLight.gameObject.SetActive(true);
        }
    }

    void ShowName()
    {
        ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        string itemName = QMNGUITools.GetColoredName(itemType, GoodsConfig.iItemID);
        m_name.SetText(itemName);
        m_name.effectColor = QMNGUITools.GetEffectColor(itemType, GoodsConfig.iItemID);
    }

    void ShowQuaAndIcon()
    {
        ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        m_quaAndIcon.Init(itemType, GoodsConfig.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
    }

    void ShowPrice()
    {
        SetPriceLabel();
    }

    void SetPriceLabel()
    {
        m_sale.transform.FindChild("amount").GetComponent<QMUILabelExtend>().SetText(GoodsConfig.iCostAmount.ToString());
    }

    void ShowItemAmount()
    {
        int itemAmount = GoodsConfig.iItemAmount;
        // An amount of 1 hides the counter. Any other value, including 0, is shown.
        if (itemAmount == 1)
        {
            mItemAmount.SetActive(false);
        }
        else
        {
            mItemAmount.SetActive(true);
            mItemAmount.transform.FindChild("amount").GetComponent<QMUILabelExtend>().SetText(itemAmount.ToString());
        }
    }

    void SetBuyState()
    {
        bool hasBought = ArenaState.IsGoodsBought(m_goodsID.Value1, m_goodsID.Value2);
        mBoughtTag.SetActive(hasBought);
    }

    public void UpdateInfo(TupleStruct<int, int> targetGoodsID)
    {
        // Both the item id and the slot id must match, since the same item can sit in more than
        // one slot.
        if (targetGoodsID.Value1 == m_goodsID.Value1 && targetGoodsID.Value2 == m_goodsID.Value2)
        {
           SetBuyState();
        }
    }
	
}
