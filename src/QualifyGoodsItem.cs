/*
 * One goods cell in the qualifying shop. ShowGoods must be called first: it wires the click
 * handlers, resolves the goods id to a shop config through the player's shop index, and fills
 * name, icon, price, amount, a suit highlight and the bought mask. Clicking the icon opens the
 * item detail screen with DoBuyLogic as its buy callback. DoBuyLogic checks qualify coins and bag
 * state, then either sends the purchase request or sends the player to another screen. UpdateInfo
 * refreshes only the bought mask, and only for the matching goods id, and disabling the cell
 * closes the detail screen if it is open.
 */
using GameProtocol;
using GameConfig;
using App.Smithy;
using Battle2;
using Display;
using GameRequests;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyGoodsItem : MonoBehaviour
{
    /// <summary>
    /// Set by ShowGoods; used for the purchase request, the bought-state lookup and UpdateInfo
    /// matching.
    /// </summary>
    int m_goodsID;
    QMShopsQualifyingConfig m_config;
    public QuaAndIconAttach m_quaAndIcon;
    public GameObject m_sale;
    public QMUILabelExtend m_name;
    public GameObject mItemAmount = null;
    private Transform streamLight;
    GameObject mBoughtTag;
    void InitSelf()
    {
        streamLight = transform.FindChild("IconAttach/QuaAndIconAttach/lightShow");
        // The GouMask object serves both as the bought indicator and as a click target that only
        // shows a notice.
        mBoughtTag = this.transform.FindChild("GouMask").gameObject;
        UIEventListener.Get(m_quaAndIcon.gameObject).onClick = OnItemClick;
        UIEventListener.Get(mBoughtTag).onClick = HaveBoughtBtnClick;
        
    }
    void OnDisable()
    {
        // Closes the shared detail screen when the cell is disabled, so it does not stay open for
        // an item no longer shown.
        if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.MYSTERIOUS_STORE_ITEM_DETAIL))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MYSTERIOUS_STORE_ITEM_DETAIL, SCREEN_TYPE.NONE);
        }
    }
    void OnItemClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.MYSTERIOUS_STORE_ITEM_DETAIL);
        GameObject detailobj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MYSTERIOUS_STORE_ITEM_DETAIL);
        if (detailobj != null)
        {
            MySteriousStoreItemDetail qDetail = detailobj.GetComponent<MySteriousStoreItemDetail>();
            ECONOMY_RESOURCE_TYPE costtype = ConfigTypeConverter.ConvertResourceType(m_config.iCostType);
            // The detail screen receives the cost type, price, item and DoBuyLogic, so its buy
            // button calls back into this cell with this cell's config.
            qDetail.InitBuyBtnInfos(costtype, m_config.iCostCount, DoBuyLogic, ConfigTypeConverter.ConvertResourceType(m_config.iItemType), m_config.iItemID);
        }
        
    }
    /// <summary>
    /// 购买逻辑
    /// </summary>
    /// <param name="go"></param>
    void DoBuyLogic(GameObject go)
    {
        // The coin check comes first; without enough qualify coins the player only sees the notice
        // from text 202244.
        if (GameContext.GetInstance().GetPlayer().GetQualifyCoin() >= m_config.iCostCount)
        {
            // When BagSpaceEnough is false, item type 210 only shows a notice, while other types
            // try to open the prompt screen toward a related function.
            if(BagSpaceEnough())
            {
                GuildShopBuyRequest.Send(QMRandShopType.QUALIFYING_SHOP, m_goodsID);
            }
            else if (m_config.iItemType == 210)//不跳转
            {
                NoticeManager.Instance.PopNotice(string.Empty, 13218, ColorTag.Tone1, NoticeStyle.TOP_CENTER);
            }
            else
            {
                PromptTarget ret = PromptTarget.SEARCH_TARGET_EMPTY;
                // For type 215 the class of the equipment config decides the target: JewelryConfig
                // gives EQUIP_JEWELLERY and anything else EQUIP_ACCESSORY. Type 219 gives
                // EQUIP_POSY, and any other type keeps SEARCH_TARGET_EMPTY, which only logs an
                // error.
                if (m_config.iItemType == 215)//需要动态判断，是配饰还戒指/护符
                {
                    bool isJewery = false;
                    EquipConfig config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_config.iItemID);
                    if (config is JewelryConfig)
                    {
                        isJewery = true;
                    }
                    ret = PromptTarget.EQUIP_ACCESSORY;
                    if (isJewery)
                    {
                        ret = PromptTarget.EQUIP_JEWELLERY;
                    }
                }
                else if (m_config.iItemType == 219)
                {
                    ret = PromptTarget.EQUIP_POSY; 
                }
                if (ret != PromptTarget.SEARCH_TARGET_EMPTY)
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN);
                    GameObject go_target = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN);
                    go_target.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.QUALIFYING_STORE, ret);
                }
                else
                    UnityMiddleWare.LogError("没有找到模块");
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202244), ColorTag.Tone1, NoticeStyle.TOP_CENTER);
        }
    }
    /// <summary>
    /// 背包是否有多余的位置
    /// </summary>
    /// <returns></returns>
    bool BagSpaceEnough()
    {
        int count = m_config.iItemCount;
        ECONOMY_RESOURCE_TYPE econtype = (ECONOMY_RESOURCE_TYPE)ConfigTypeConverter.ConvertResourceType(m_config.iItemType);
        count = GameContext.GetInstance().GetPlayer().GetBagManager().GetValue(econtype, m_config.iItemID);
        if (count >= m_config.iItemCount)
        {
            return true;
        }
        return false;
    }
    void HaveBoughtBtnClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 13426, ColorTag.Tone1, NoticeStyle.TOP_CENTER);
    }
    public void ShowGoods(int goodsID)
    {
        InitSelf();
        m_goodsID = goodsID;
        // The goods id is first mapped to an index in the player's shop, and the config is fetched
        // by that index rather than by id.
        int index = GameContext.GetInstance().GetPlayer().GetShop().GetQualifyingGoodsIndex(m_goodsID);
        m_config = QMConfigCenter.Instance.ShopsQualifyingConfigManager.GetConfigByIndex(index);
        ShowName();
        ShowQuaAndIcon();
        ShowPrice();
        ShowItemAmount();
        ShowLight();
        SetBuyState();
    }

    private void ShowLight()
    {
        // Only equipment and fighter items can light up: equipment props are resolved through
        // their UseParam to an equipment config, and fighter items by their own id.
        var type = ConfigTypeConverter.ConvertResourceType(m_config.iItemType);
        EquipConfig config = null;
        if( type == ECONOMY_RESOURCE_TYPE.EQUIPMENT)
        {
            PropConfig tmpPropConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_config.iItemID);
            if (tmpPropConfig.Type == PROP_TYPE.PT_EQUIPMENT)
            {
                config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(tmpPropConfig.UseParam);
            }
        }
        else if ( type == ECONOMY_RESOURCE_TYPE.FIGHTER )
        {
            config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_config.iItemID);
        }

        streamLight.gameObject.SetActive(false);
        // The stream light shows only for a NormalEquipConfig with a nonzero SuitId; it is hidden
        // first, so a reused cell does not keep an earlier light.
        if ( config != null && config is NormalEquipConfig && ((NormalEquipConfig)config).SuitId != 0)
        {
            streamLight.gameObject.SetActive(true);
        }
    }

    void ShowName()
    {
        var type = ConfigTypeConverter.ConvertResourceType(m_config.iItemType);
        string str = QMNGUITools.GetColoredName((ECONOMY_RESOURCE_TYPE)type, m_config.iItemID);
        Color32 effectColor = QMNGUITools.GetEffectColor(type, m_config.iItemID);
        m_name.SetText(str);
        m_name.effectColor = effectColor;
    }

    void ShowQuaAndIcon()
    {
        var type = ConfigTypeConverter.ConvertResourceType(m_config.iItemType);
        m_quaAndIcon.Init(type, m_config.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
    }
    void ShowPrice()
    {
        SetPriceLabel();
    }
    void SetPriceLabel()
    {
        m_sale.transform.FindChild("Lb_Price").GetComponent<QMUILabelExtend>().SetText(m_config.iCostCount.ToString());
    }
    private void ShowItemAmount()
    {
        int count = m_config.iItemCount;
        // A stack of exactly one hides the amount badge; any other count, such as 10, shows the
        // badge with that number.
        if (1 == count)
        {
            mItemAmount.SetActive(false);
        }
        else
        {
            mItemAmount.SetActive(true);
            mItemAmount.transform.FindChild("Count").GetComponent<QMUILabelExtend>().SetText(count.ToString());
        }
    }
    void SetBuyState()
    {
        bool haveBought = GameContext.GetInstance().GetPlayer().GetShop().IsQualifyingGoodsBought(m_goodsID);
        mBoughtTag.SetActive(haveBought);
    }
    public void UpdateInfo(int targetGoodsID)
    {
        // Updates for other goods are ignored, so a call sent to every cell only changes the
        // matching one.
        if (targetGoodsID == m_goodsID)
        {
            SetBuyState();
        }
    }
}
