/*
 * Store cell for one goods ID: ShowGoods stores the ID and draws the name, icon, price, bundle
 * amount, highlight light and bought tag from the store config. Clicking the icon opens the item
 * detail screen with DoBuyLogic as its buy action. That action checks journey coins and bag space,
 * turns off the store screen's input and sends the request, and the store screen handles the
 * reply. After a purchase the parent group calls UpdateInfo to refresh the bought tag.
 */
using App.Smithy;
using Battle2;
using Display;
using GameConfig;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class JourneyStoreGoods : MonoBehaviour
{
    int m_goodsID;
    QMJourneyStoreConfig m_config;
    /// <summary>
    /// Looks the config up again on every access by m_goodsID and overwrites m_config, so the
    /// result follows the current ID.
    /// </summary>
    QMJourneyStoreConfig GoodsConfig
    {
        get
        {
            m_config = QMConfigCenter.Instance.HeroJourneyStoreConfigManager.GetStoreConfigByID(m_goodsID);
            return m_config;
        }
    }

    public QuaAndIconAttach m_quaAndIcon;
    public GameObject m_sale;
    public QMUILabelExtend m_name;
    public GameObject mItemAmount;
    Transform streamLight;
    GameObject mBoughtTag; //售完或者已购买标示

    void Awake()
    {
        // The light starts hidden. ShowLight turns it on for each goods that qualifies.
        streamLight = transform.FindChild("Fantastic_Light");
        streamLight.gameObject.SetActive(false);
        mBoughtTag = transform.FindChild("BougthLabel").gameObject;
        UIEventListener.Get(m_quaAndIcon.gameObject).onClick = OnItemClick;
        UIEventListener.Get(mBoughtTag).onClick = HaveBoughtBtnClick;
    }

    void OnItemClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL_TYPE, SCREEN_TYPE.MYSTERIOUS_STORE_ITEM_DETAIL);
        GameObject detailInfoGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MYSTERIOUS_STORE_ITEM_DETAIL);
        if (detailInfoGo != null)
        {
            MySteriousStoreItemDetail scpt = detailInfoGo.GetComponent<MySteriousStoreItemDetail>();
            // Passes the cost type and count, the buy callback, and the item type and ID to the
            // detail screen.
            ECONOMY_RESOURCE_TYPE targetType = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iCostType);
            scpt.InitBuyBtnInfos(targetType, GoodsConfig.iCostCount, DoBuyLogic, ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType), GoodsConfig.iItemID);
        }
    }

    void DoBuyLogic(GameObject go)
    {
        // The coin check comes first, then the bag check. The request is sent only when both pass.
        if (GameContext.Instance().PlayerData().AnabasisCoin() >= GoodsConfig.iCostCount)
        {
            if (BagSpaceEnough())
            {
                // Turns off the store screen's UI camera input until OnRecBuyGoodsMsg restores it,
                // so clicks through that camera are ignored while the request is pending.
                HerosJourneyStoreScreen.Instance.SetUICamEventReceiveState(false);
                HeroJourneyManager.GetInstance().RequestCrossAction(m_goodsID, 1);
            }
            else
            {
                // When the bag is full, type 210 only shows a notice. Types 215 and 219 open a
                // prompt screen for the store module, with jewelry separated from other equipment,
                // and any other type only logs.
                if (GoodsConfig.iItemType == 210)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 13218, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
                else
                {
                    PromptTarget pageType = PromptTarget.DEFAULT_TYPE;
                    if (GoodsConfig.iItemType == 215)
                    {
                        EquipConfig config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(GoodsConfig.iItemID);
                        if (config is JewelryConfig)
                        {
                            pageType = PromptTarget.PROMPTING_JEWELRY;
                        }
                        else
                        {
                            pageType = PromptTarget.PROMPTING_DEFAULT;
                        }
                    }
                    else if (GoodsConfig.iItemType == 219)
                    {
                        pageType = PromptTarget.PROMPTING_PROP;
                    }
                    if (pageType != PromptTarget.DEFAULT_TYPE)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL_TYPE, SCREEN_TYPE.PROMPT_TOWARD_FUNCTION);
                        GameObject promptScreenGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARD_FUNCTION);
                        promptScreenGo.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.STORE_MODULE_TYPE, pageType);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("BagSpaceEnough error!");
                    }
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 17611, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    bool BagSpaceEnough()
    {
        int itemCount = GoodsConfig.iItemCount;
        ECONOMY_RESOURCE_TYPE targetType = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        // The bag's answer is compared with the bundle size. A result of 2 against a bundle of 3
        // returns false.
        itemCount = GameContext.Instance().PlayerData().Bag.GetEnoughCount(targetType, GoodsConfig.iItemID);
        if (itemCount >= GoodsConfig.iItemCount)
        {
            return true;
        }
        return false;
    }

    void HaveBoughtBtnClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 13426, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }

    public void ShowGoods(int goodsID)
    {
        // The ID must be set first because every Show step reads GoodsConfig through it.
        m_goodsID = goodsID;
        ShowName();
        ShowQuaAndIcon();
        ShowPrice();
        ShowItemAmount();
        ShowLight();
        SetBuyState();
    }

    void ShowLight()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        EquipConfig equipConfig = null;
        // A prop that strengthens equipment is resolved to the equipment named by its UseParam.
        // Equipment goods use their own ID directly.
        if (type == ECONOMY_RESOURCE_TYPE.PROP)
        {
            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(GoodsConfig.iItemID);
            if (propConfig.Type == PROP_TYPE.PROP_TYPE_STRENGTHEN_EQUIP)
            {
                equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
            }
        }
        else if (type == ECONOMY_RESOURCE_TYPE.EQUIP)
        {
            equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(GoodsConfig.iItemID);
        }
        // The light is cleared before the check so a reused cell does not keep the light of
        // earlier goods. It turns on only for normal equipment with a non-zero SuitId.
        streamLight.gameObject.SetActive(false);
        if (equipConfig != null && equipConfig is NormalEquipConfig && (equipConfig as NormalEquipConfig).SuitId != 0)
        {
            streamLight.gameObject.SetActive(true);
        }
    }

    void ShowName()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        string name = QMNGUITools.GetColoredName(type,GoodsConfig.iItemID);
        Color32 effColor = QMNGUITools.GetEffectColor(type, GoodsConfig.iItemID);
        m_name.SetText(name);
        m_name.effectColor = effColor;
    }

    void ShowQuaAndIcon()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        m_quaAndIcon.Init(type, GoodsConfig.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
    }

    void ShowPrice()
    {
        SetPriceLabel();
    }

    void SetPriceLabel()
    {
        m_sale.transform.FindChild("Label_Money").GetComponent<QMUILabelExtend>().SetText(GoodsConfig.iCostCount.ToString());
    }

    void ShowItemAmount()
    {
        int count = GoodsConfig.iItemCount;
        // A bundle of one hides the amount badge. Larger bundles show their count, such as 5.
        if (count == 1)
        {
            mItemAmount.SetActive(false);
        }
        else
        {
            mItemAmount.SetActive(true);
            mItemAmount.transform.FindChild("Label_ItemCount").GetComponent<QMUILabelExtend>().SetText(count.ToString());
        }
    }
    void SetBuyState()
    {
        // Bought state comes from the manager, not from the store config.
        bool ifBought = HeroJourneyManager.GetInstance().IsGoodsBought(m_goodsID);
        mBoughtTag.SetActive(ifBought);
    }

    public void UpdateInfo(int targetGoodsID)
    {
        // Cells holding other IDs ignore the update.
        if (targetGoodsID == m_goodsID)
        {
            SetBuyState();
        }
    }
}
