/*
 * Drives one guild shop slot: ShowGoods takes a goods id, resolves its shop config and fills the
 * name, icon, price, amount, suit light and bought tag from it. Clicking the icon opens the item
 * detail screen with DoBuyLogic as its buy callback, and that callback checks guild shop currency
 * and bag state before it sends the purchase request. UpdateInfo lets the owning group refresh
 * only the bought tag after a purchase, and disabling the slot closes the detail screen if it is
 * open.
 */
using System;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameRequests;

[System.Reflection.Obfuscation(Exclude = true)]
public class GuildStoreGoods : MonoBehaviour
{
    private int m_goodsID;
    private GameConfig.QMShopsGuildConfig m_config;

    public QuaAndIconAttach m_quaAndIcon;
    public GameObject m_sale;
    public QMUILabelExtend m_name;
    public GameObject mItemAmount;

    public GuildStoreScreen mGuildStoreScreen;

    private Transform streamLight;

    /// <summary>
    /// 已兑换 标签
    /// </summary>
    private GameObject mBoughtTag;

    private void Awake()
    {
        streamLight = transform.FindChild("BuyBtn/GoodsFrame_Item_Light");
        // The light starts hidden, and ShowLight turns it on per item.
        streamLight.gameObject.SetActive(false);

        mBoughtTag = transform.FindChild("iconLabel_Labe/GoodsFrame_Item_TagText").gameObject;

        UIEventListener.Get(m_quaAndIcon.gameObject).onClick = OnItemClick;

        UIEventListener.Get(mBoughtTag).onClick = HaveBoughtBtnClick;
    }

    private void OnDisable()
    {
        // Closing the detail screen when the slot is disabled keeps it from staying open over a
        // shop that is no longer shown.
        if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.MYSTERIOUSSTORE_ITEM_DETAIL_SCREEN))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MYSTERIOUSSTORE_ITEM_DETAIL_SCREEN, SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN);
        }
    }

    private void OnItemClick(GameObject go)
    {
        // The detail page is opened, then looked up, and gets cost type, cost count, DoBuyLogic,
        // item type and item id from m_config, so ShowGoods must have run before any click.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.MYSTERIOUSSTORE_ITEM_DETAIL_SCREEN);

        GameObject target = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MYSTERIOUSSTORE_ITEM_DETAIL_SCREEN);
        if (target != null)
        {
            MySteriousStoreItemDetail detailScript = target.GetComponent<MySteriousStoreItemDetail>();

            ECONOMY_RESOURCE_TYPE moneyType = ConfigTypeConverter.ConvertResourceType(m_config.iCostType);
            detailScript.InitBuyBtnInfos(moneyType, m_config.iCostCount, DoBuyLogic, ConfigTypeConverter.ConvertResourceType(m_config.iItemType), m_config.iItemID);
        }
    }

    private void DoBuyLogic(GameObject go)
    {
        // Affordability compares the player's guild shop currency with the config cost, e.g. 300
        // currency buys an item costing 300 but not one costing 301.
        if (GameContext.Instance().GetPlayer().GuildShopCurrency() >= m_config.iCostCount)
        {
            if (BagSpaceEnough())
            {
                // UI camera event receiving on the GuildStoreScreen is switched off before the
                // request is sent.
                mGuildStoreScreen.SetUICamEventReceiveState(false);
                Debug.LogError("m_goodsID==" + m_goodsID);
                // The request carries m_goodsID, the id given to ShowGoods, not the config index.
                GuildShopBuyRequest.Send(GameConfig.QMRandShopType.RAND_SHOP_TYPE_GUILD, m_goodsID);
            }
            else
            {
                // When BagSpaceEnough fails, item type 210 shows a notice, while types 215 and 219
                // pick a prompt entrance; 215 looks up the equipment config and uses the jewelry
                // entrance when it is a JewelryConfig.
                if (m_config.iItemType == 210)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 13218, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
                else
                {
                    PromptTarget targetEntranceID = PromptTarget.ENTRANCE_ID_DEFAULT;

                    if (m_config.iItemType == 215)
                    {
                        bool isJewelry = false;
                        EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_config.iItemID);
                        if (equipConfig is JewelryConfig)
                        {
                            isJewelry = true;
                        }

                        targetEntranceID = PromptTarget.ENTRANCE_ID_EQUIPMENT;
                        if (isJewelry)
                        {
                            targetEntranceID = PromptTarget.ENTRANCE_ID_JEWELRY;
                        }
                    }
                    else if (m_config.iItemType == 219)
                    {
                        targetEntranceID = PromptTarget.ENTRANCE_ID_ARENA;
                    }

                    // Any other item type keeps the default entrance and is only logged.
                    if (targetEntranceID != 0)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN);
                        GameObject prompGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN);
                        prompGo.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.SHOP_JEWELRY_MYSTICAL, targetEntranceID);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("无该道具");
                    }
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 136140, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    private bool BagSpaceEnough()
    {
        int haveCount = m_config.iItemCount;
        ECONOMY_RESOURCE_TYPE itemType = (ECONOMY_RESOURCE_TYPE)ConfigTypeConverter.ConvertResourceType(m_config.iItemType);
        haveCount = GameContext.Instance().GetPlayer().BagController().GetCountByTypeAndID(itemType, m_config.iItemID);

        if (haveCount >= m_config.iItemCount)
        {
            return true;
        }
        return false;
    }

    private void HaveBoughtBtnClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 13426, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }

    public void ShowGoods(int goodsID)
    {
        // The goods id is kept for the buy request, the bought check and UpdateInfo; the value
        // from GetGoodsPrice is used as the index into the guild shop config.
        m_goodsID = goodsID;

        //seq转化成真实的goodsID     
        int seq=GuildManager.GetInstance().GetGoodsPrice(m_goodsID);
        m_config = QMConfigCenter.Instance.ShopsGuildConfigManager.GetConfigByIndex(seq);

        // Every Show step reads m_config, so it has to be assigned before them.
        ShowName();

        ShowQuaAndIcon();

        ShowPrice();

        ShowItemAmount();

        ShowLight();

        SetBuyState();
    }

    private void ShowLight()
    {
        var convertedType = ConfigTypeConverter.ConvertResourceType(m_config.iItemType);

        EquipConfig tempConfig = null;

        // Gemstone props are followed through their UseParam to an equipment config, equipment
        // items map directly, and all other types leave the config null.
        if (convertedType == ECONOMY_RESOURCE_TYPE.TILISM)
        {
            PropConfig tilismConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_config.iItemID);

            if (tilismConfig.Type == PROP_TYPE.GEMSTONE)
            {
                tempConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(tilismConfig.UseParam);
            }
        }

        else if (convertedType == ECONOMY_RESOURCE_TYPE.EQUIPMENT)
        {
            tempConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_config.iItemID);
        }

        // The light is reset first, so a slot filled again keeps no light from its last item; it
        // turns on only for a NormalEquipConfig with a nonzero SuitId.
        streamLight.gameObject.SetActive(false);

        if ((tempConfig != null) && (tempConfig is NormalEquipConfig) && ((NormalEquipConfig)tempConfig).SuitId != 0)
        {
            streamLight.gameObject.SetActive(true);
        }
    }

    private void ShowName()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_config.iItemType);

        string coloredName = QMNGUITools.GetColoredName(type, m_config.iItemID);
        Color32 effectColor = QMNGUITools.GetEffectColor(type, m_config.iItemID);

        m_name.SetText(coloredName);
        m_name.effectColor = effectColor;
    }

    private void ShowQuaAndIcon()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_config.iItemType);

        m_quaAndIcon.Init(type, m_config.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
    }

    private void ShowPrice()
    {
       SetPriceLabel();
    }

    private void SetPriceLabel()
    {
        m_sale.transform.FindChild("PriceLabel").GetComponent<QMUILabelExtend>().SetText(m_config.iCostCount.ToString());
    }

    private void ShowItemAmount()
    {
        int count = m_config.iItemCount;
        // A count of 1 hides the amount badge; any other count, e.g. 5, shows the badge with "5".
        if (count == 1)
        {
            mItemAmount.SetActive(false);
        }
        else
        {
            mItemAmount.SetActive(true);

            mItemAmount.transform.FindChild("Lab_Amount").GetComponent<QMUILabelExtend>().SetText(count.ToString());
        }
    }

    private void SetBuyState()
    {
        // The bought tag follows GuildManager's record for this goods id.
        bool isBought = GuildManager.GetInstance().IsGoodsBought(m_goodsID);
        mBoughtTag.SetActive(isBought);
    }

    public void UpdateInfo(int targetGoodsID)
    {
        // Other goods ids are ignored, so the group can pass one id to every slot.
        if (targetGoodsID == m_goodsID)
        {
            SetBuyState();
        }
    }
}
