/*
 * Shows one slot of the mysterious store as a clickable row and runs its purchase. The owning
 * screen calls SetID with a slot key and a hero/equip type. SetID looks the slot up in player
 * data, keeps its store config in m_config, and ShowGoodsInfo fills the name, icon, price, amount,
 * cover and suit light from it. Clicking the row runs BtnClick, which is wired in OnEnable, opens
 * the detail screen and hands it OnBuyBtnClick. OnBuyBtnClick checks the balance, records
 * analytics and sends the buy request. The screen later finds the row by Id and calls
 * BoughtSuccess when the server confirms.
 */
using UnityEngine;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Strings;

[Obfuscation(Exclude = true)]
public class MysteiousStoreItem : MonoBehaviour
{
    /// <summary>
    /// The int values match the screen's TagType, which SetID casts in and the buy request sends
    /// back out, so the numbers have to stay in step with it.
    /// </summary>
    enum TYPE_HERO_EQUIP
    {
        UNKNOWN = 0,
        HERO = 1,
        EQUIP = 2
    }

    /// <summary>
    /// Key of this row's slot in the hero or equip slot dictionary. It is also sent as the slot id
    /// in the buy request, and the screen compares it with the response's slot id.
    /// </summary>
    private int m_id;
    // 购买价格图片
    public UISprite m_moneyIcon;
    // 购买价格数字
    public QMUILabelExtend m_moneyAmount;
    // 装备图片
    public GameObject m_quaAndIcon;
    // 物品名
    public QMUILabelExtend m_name;
    // 物品数量
    public GameObject m_itemAmount;
    // 涂层
    public GameObject m_sellouttag;
    
    // 武器或装备特效
    private Transform streamLight;

    // 商店条目配置
    GameConfig.QMMysteriousStoreConfig m_config;
    /// <summary>
    /// Time.time of the last accepted detail-open click. Only BuyClickTimeArrive updates it.
    /// </summary>
    private float m_lastBuyClickTime = 0;
    // 判断是装备还是英雄
    TYPE_HERO_EQUIP types;

    /// <summary>
    /// Localized item name, set by the Show*NameAndColor methods and appended to the analytics tag
    /// on purchase. It keeps its previous value when the resource type has no name branch.
    /// </summary>
    private string mItemName = string.Empty;
    public delegate void VoidDelegate(int id);
    public VoidDelegate onClick;
    /// <summary>
    /// The screen reads this to find the row that matches a buy response's slot id.
    /// </summary>
    public int Id
    {
        get
        {
            return m_id;
        }
    }

    /// <summary>
    /// Assigning with = replaces any earlier handler, so enabling the row again does not stack a
    /// second BtnClick on this event.
    /// </summary>
    void OnEnable()
    {
        UIEventListener.Get(transform.gameObject).onClick = BtnClick;
    }

    //-----------------------buy button press-------------------------
    void OnBuyBtnClick(GameObject go)
    {
            // Runs as the detail screen's buy callback. The balance is checked on the client
            // first. Only then are the analytics calls made, with the store tag plus mItemName,
            // and the request sent with the slot key and the type as an int. Without enough
            // currency nothing is sent.
            if (MoneyEnough())
            {
                ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(m_config.iMoneyType);
                if (GetMoneyType() == ECONOMY_RESOURCE_TYPE.DIAMOND)
                {
                    AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.MysteriousStore, EncodedStringCache.GetMysteriousStoreTag() + mItemName);
                }
                else if (GetMoneyType() == ECONOMY_RESOURCE_TYPE.SOUL)
                {
                    AnalyticsManager.Instance().SetSoulStoneConsumeParam(EncodedStringCache.GetMysteriousStoreTag() + mItemName);
                }
                else if (GetMoneyType() == ECONOMY_RESOURCE_TYPE.EQUIP_MONEY)
                {
                    AnalyticsManager.Instance().SetEquipSoulStoneConsumeParam(EncodedStringCache.GetMysteriousStoreTag() + mItemName);
                }

                AnalyticsManager.Instance().SetItemSource(ClaimStateKind.MysteriousStore, EncodedStringCache.GetMysteriousStoreTag());
                MysteryShopBuyRequest.Send(this.m_id, (int)types);

                // This is the same screen call as BtnClick's with the two arguments swapped. It is
                // issued right after the request, without waiting for the response.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MysteriousDetail, SCREEN_TYPE.INVALID);
            }
            // 物品不足
            else
            {
                NoticeMoneyNotEnough();
            }
    }

    /// <summary>
    /// Half-second click guard in which the stamp moves only on accepted clicks. For example, with
    /// clicks at 10.0, 10.3 and 10.6 s, the first passes and 10.3 fails (0.3 is not above 0.5). The
    /// stamp stays at 10.0, so 10.6 passes (0.6 &gt; 0.5).
    /// </summary>
    bool BuyClickTimeArrive()
    {
        if ((Time.time - m_lastBuyClickTime) > 0.5f)
        {
            m_lastBuyClickTime = Time.time;
            return true;
        }
        return false;
    }

    ECONOMY_RESOURCE_TYPE GetResourceType()
    {
        return ConfigTypeConverter.ConvertResourceType(m_config.iResourceType);
    }

    /// <summary>
    /// Compares the player's balance in the price currency with iCostAmount, and an equal balance
    /// counts as enough. Any currency outside the four handled types returns false.
    /// </summary>
    bool MoneyEnough()
    {
        ECONOMY_RESOURCE_TYPE moneyType = GetMoneyType();

        if (moneyType == ECONOMY_RESOURCE_TYPE.GOLD)
        {
            return GoldEnough();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.DIAMOND)
        {
            return DiamondEnough();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.SOUL)
        {
            return SoulJadeEnough();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.EQUIP_MONEY)
        {
            return EquipJadeEnough();
        }
        return false;
    }

    /// <summary>
    /// The reaction depends on the currency: gold pops notice 15031, diamond opens the VIP screen,
    /// and soul or equip money opens the prompt screen with a link chosen by currency. Other
    /// currencies get no branch here, so together with MoneyEnough's false default such a buy shows
    /// nothing.
    /// </summary>
    void NoticeMoneyNotEnough()
    {
        ECONOMY_RESOURCE_TYPE moneyType = GetMoneyType();

        if (moneyType == ECONOMY_RESOURCE_TYPE.GOLD)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 15031, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.DIAMOND)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.VIPScreen);
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.SOUL ||
            moneyType == ECONOMY_RESOURCE_TYPE.EQUIP_MONEY)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PromptTowardFunctionScreen);

            GameObject curScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PromptTowardFunctionScreen);
            // The prompt is initialised only if its page object is found after the switch.
            if (curScreen != null)
            {
                PromptTarget linkType = PromptTarget.Jade;
                if (moneyType == ECONOMY_RESOURCE_TYPE.EQUIP_MONEY)
                {
                    linkType = PromptTarget.EquipJade;
                }

                curScreen.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.QM_NOTENOUGH_JADEAndEQUIPJADE, linkType);
            }
        }
    }

    ECONOMY_RESOURCE_TYPE GetMoneyType()
    {
        return ConfigTypeConverter.ConvertResourceType(m_config.iMoneyType);
    }

    bool GoldEnough()
    {
        if (GameContext.GetInstance().GetPlayerData().GetGold() >= m_config.iCostAmount)
        {
            return true;
        }
        return false;
    }

    bool DiamondEnough()
    {
        if (GameContext.GetInstance().GetPlayerData().GetDiamond() >= m_config.iCostAmount)
        {
            return true;
        }
        return false;
    }

    bool SoulJadeEnough()
    {
        if (GameContext.GetInstance().GetPlayerData().GetSoulJadeNum() >= m_config.iCostAmount)
        {
            return true;
        }
        return false;
    }

    bool EquipJadeEnough()
    {
        if (GameContext.GetInstance().GetPlayerData().GetEquipJadeNum() >= m_config.iCostAmount)
        {
            return true;
        }
        return false;
    }

    void CanNotBuyClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 13211, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }

    /// <summary>
    /// This must run before any other display or buy method, since they all read m_config. HERO
    /// reads the hero slot list, and any other value, UNKNOWN included, reads the equip slot list.
    /// The slot is looked up by key, so slotID must be a key of that list, not a row index.
    /// </summary>
    public void SetID(int slotID, int type)
    {
        m_id = slotID;
        this.types = (TYPE_HERO_EQUIP)type;
        if (types == TYPE_HERO_EQUIP.HERO)
        {
            m_config = GameContext.GetInstance().GetPlayerData().GetHeroSlotList()[m_id].StoreConfig;
        }
        else
        {
            m_config = GameContext.GetInstance().GetPlayerData().GetEquipSlotList()[m_id].StoreConfig;
        }
        ShowGoodsInfo();
    }

    /// <summary>
    /// ShowNameAndColor also sets mItemName, which is used on purchase. The other steps read only
    /// m_config and player data.
    /// </summary>
    void ShowGoodsInfo()
    {
        ShowNameAndColor();
        ShowQuaAndIcon();
        ShowMoneyIcon();
        ShowMoneyAmount();
        SetBuyBtnState();
        ShowItemAmount();
        ShowLight();
    }

    /// <summary>
    /// The suit light is switched off first, so a reused row never keeps it from an earlier slot.
    /// It is switched on only when the item resolves to a NormalEquipConfig with a non-zero SuitId.
    /// EQUIP items are props, and only an EQUIP_STONE prop leads to equipment, through its
    /// UseParam. EQUIP_NOSTONE items use iItemID directly as the equipment id.
    /// </summary>
    void ShowLight()
    {
        ECONOMY_RESOURCE_TYPE resourceType = GetResourceType();
        EquipConfig equipConfig = null;

        if (resourceType == ECONOMY_RESOURCE_TYPE.EQUIP)
        {
            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_config.iItemID);
            if (propConfig.Type == PROP_TYPE.EQUIP_STONE)
            {
                equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
            }
        }
        else if (resourceType == ECONOMY_RESOURCE_TYPE.EQUIP_NOSTONE)
        {
            equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_config.iItemID);
        }

        // The child is found again on every call and must exist under this row, because SetActive
        // is called on it straight away.
        streamLight = transform.FindChild(EncodedStringCache.GetStreamLightPath());
        streamLight.gameObject.SetActive(false);
        if (
            equipConfig != null
            && equipConfig is NormalEquipConfig
            && ((NormalEquipConfig)equipConfig).SuitId != 0)
        {
            streamLight.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only EQUIP, EQUIP_NOSTONE and HERO_CARD set a name. Any other resource type leaves the label
    /// text and mItemName as they were.
    /// </summary>
    void ShowNameAndColor()
    {
        ECONOMY_RESOURCE_TYPE resourceType = GetResourceType();

        if (resourceType == ECONOMY_RESOURCE_TYPE.EQUIP)
        {
            ShowPropNameAndColor();
        }
        else if (resourceType == ECONOMY_RESOURCE_TYPE.EQUIP_NOSTONE)
        {
            ShowEquipNameAndColor();
        }
        else if (resourceType == ECONOMY_RESOURCE_TYPE.HERO_CARD)
        {
            ShowHeroNameAndColor();
        }
    }

    void ShowPropNameAndColor()
    {
        PropConfig _config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_config.iItemID);
        m_name.SetText(_config.NameId, GetPropNameColor());
        // The outline effect colour is set from quality separately from the text colour passed to
        // SetText.
        m_name.effectColor = QMNGUITools.GetEquipQualityEffectColor(_config.Quality);

        mItemName = LocalizedText2.GetTextById(_config.NameId);
    }

    void ShowEquipNameAndColor()
    {
        EquipConfig _config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_config.iItemID);
        m_name.SetText(_config.Name, GetEquipNameColor());
        m_name.effectColor = QMNGUITools.GetEquipQualityEffectColor(_config.Quality);
        mItemName = LocalizedText2.GetTextById(_config.Name);
    }

    void ShowHeroNameAndColor()
    {
        GameConfig.QMHeroUnlockConfig _config = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_config.iItemID);
        m_name.SetText(_config.iHero_name_id, GetHeroNameColor());
        // Hero configs store quality as a raw value, so it is converted both here for the effect
        // colour and in GetHeroNameColor for the font colour.
        HERO_QUALITY_TYPE quaType = ConfigTypeConverter.ConvertHeroQuality(_config.iHero_quality);
        m_name.effectColor = QMNGUITools.GetHeroQualityEffectColor(quaType);
        mItemName = LocalizedText2.GetTextById(_config.iHero_name_id);
    }

    ColorTag GetPropNameColor()
    {
        PropConfig _config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_config.iItemID);
        ITEM_QUALITY quality = _config.Quality;
        return QMNGUITools.GetFontColorByQuality(quality);
    }

    ColorTag GetEquipNameColor()
    {
        EquipConfig _config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_config.iItemID);
        ITEM_QUALITY quality = _config.Quality;
        return QMNGUITools.GetFontColorByQuality(quality);
    }

    ColorTag GetHeroNameColor()
    {
        GameConfig.QMHeroUnlockConfig _config = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_config.iItemID);
        HERO_QUALITY_TYPE heroQuality = ConfigTypeConverter.ConvertHeroQuality(_config.iHero_quality);

        return QMNGUITools.GetFontColorByHeroQuality(heroQuality);
    }

    void ShowQuaAndIcon()
    {
        m_quaAndIcon.GetComponent<QuaAndIconAttach>().Init(GetResourceType(), m_config.iItemID, QuaAndIconAttach.CheckType.PREVIEW);
    }

    /// <summary>
    /// Currencies outside the four handled types leave spriteName unchanged, so a reused row keeps
    /// the previous slot's icon.
    /// </summary>
    void ShowMoneyIcon()
    {
        ECONOMY_RESOURCE_TYPE moneyType = GetMoneyType();
        if (moneyType == ECONOMY_RESOURCE_TYPE.GOLD)
        {
            m_moneyIcon.spriteName = EncodedStringCache.GetGoldIconName();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.DIAMOND)
        {
            m_moneyIcon.spriteName = EncodedStringCache.GetDiamondIconName();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.SOUL)
        {
            m_moneyIcon.spriteName = EncodedStringCache.GetTalismanIconName();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.EQUIP_MONEY)
        {
            m_moneyIcon.spriteName = EncodedStringCache.GetEquipJadeIconName();
        }
    }

    void ShowMoneyAmount()
    {
        m_moneyAmount.SetText(m_config.iCostAmount.ToString());
    }

    /// <summary>
    /// The cover is hidden while HaveBought returns true (PurchaseLimit above zero) and shown once
    /// PurchaseLimit is zero or less.
    /// </summary>
    void SetBuyBtnState()
    {
        if (HaveBought())
        {
            m_sellouttag.SetActive(false);
        }
        else
        {
            m_sellouttag.SetActive(true);
        }
    }

    /// <summary>
    /// Returns true while the slot's PurchaseLimit in player data is above zero, reading it fresh
    /// on each call. An UNKNOWN type returns false. BtnClick takes true as the case that opens the
    /// detail screen.
    /// </summary>
    bool HaveBought()
    {
        if (types == TYPE_HERO_EQUIP.HERO)
        {
            if (GameContext.GetInstance().GetPlayerData().GetHeroSlotList()[m_id].PurchaseLimit > 0)
                return true;
            return false;
        }
        else if (types == TYPE_HERO_EQUIP.EQUIP)
        {
            if (GameContext.GetInstance().GetPlayerData().GetEquipSlotList()[m_id].PurchaseLimit > 0)
                return true;
            return false;
        }
        return false;
    }

    void ShowItemAmount()
    {
        // An amount of exactly 1 hides the count badge. Anything else, 0 included, shows it: an
        // amount of 5 shows 5.
        int amount = (int)m_config.iItemAmount;
        if (amount == 1)
        {
            m_itemAmount.SetActive(false);
        }
        else
        {
            m_itemAmount.SetActive(true);
            m_itemAmount.transform.FindChild(EncodedStringCache.GetTextLabelPath()).GetComponent<QMUILabelExtend>().SetText(amount.ToString());
        }
    }

    /// <summary>
    /// The screen calls this after a successful buy response. It only re-reads PurchaseLimit, so
    /// the cover reflects whatever player data holds at that moment.
    /// </summary>
    public void BoughtSuccess()
    {
        SetBuyBtnState();
    }

    /// <summary>
    /// If PurchaseLimit is above zero and the half-second guard passes, this opens the detail
    /// screen. It passes the screen the price currency, the cost, OnBuyBtnClick as the buy
    /// callback, the resource type and the item id. Otherwise notice 13211 pops, and clicks blocked
    /// by the guard do nothing.
    /// </summary>
    void BtnClick(GameObject go)
    {
        if (HaveBought())
        {
                if (BuyClickTimeArrive())
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MysteriousDetail);

                    GameObject curScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MysteriousDetail);
                    // The page is used without a null check, so this relies on the switch having
                    // made it available.
                    MySteriousStoreItemDetail itemDetail = curScreen.GetComponent<MySteriousStoreItemDetail>();
                    ECONOMY_RESOURCE_TYPE money_icon_type = ConfigTypeConverter.ConvertResourceType(m_config.iMoneyType);
                    itemDetail.InitBuyBtnInfos(money_icon_type, (int)m_config.iCostAmount, OnBuyBtnClick, ConfigTypeConverter.ConvertResourceType(m_config.iResourceType), (int)m_config.iItemID);
                }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13211, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
