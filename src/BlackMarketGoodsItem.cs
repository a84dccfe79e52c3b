/*
 * Renders one goods cell of the market. It shows the name coloured by quality, the stack count,
 * the price and currency icon, the item icon, a sold-out tag, and a highlight for set equipment.
 * The group calls Init with a slot id and a config; the cell fully redraws only when the goods id
 * changes, and otherwise it rechecks only the sold-out tag. Clicking the icon opens the detail
 * page and passes OnBuyBtnClick as the buy callback, which checks open time and funds before
 * sending a buy request for the slot. While enabled, every cell hears the buy response, and only
 * the matching slot updates its tag.
 */
using Strings;
using GameConfig;
using GameProtocol;
using System.Reflection;
using UnityEngine;
using Display;
using Activities;
using Battle2;
using App.Smithy;
using GameRequests;

// 物品项

[Obfuscation(Exclude = true)]
public class BlackMarketGoodsItem : MonoBehaviour
{
    /// <summary>
    /// Guards InitSelf so the child lookups and the click binding run once, whether Awake or Show
    /// comes first.
    /// </summary>
    bool mSelfInited;


    QMUILabelExtend mName_label;
    QMUILabelExtend mItemAmount_label;
    QMUILabelExtend mPrice_label;
    UISprite mPrice_icon;
    GameObject mSellOutTag;
    QuaAndIconAttach mQuaAndIcon;
    BlackMarketGoodsConfig mGoodsInfo;
    GameObject mStreamLight_go;

    /// <summary>
    /// Position of this goods entry in the current goods list, as assigned by the screen through
    /// the group. It is the key for BlackMarketState.IsGoodsBought and for the buy request.
    /// </summary>
    int mSlotId;


    void Awake()
	{
        if(!mSelfInited)
        {
            InitSelf();
	    }
	}

	void InitSelf()
	{
        if(!mSelfInited)
        {
            mSelfInited = true;

            mName_label=transform.FindChild(UIName.mRoleName).GetComponent<QMUILabelExtend>();
            mItemAmount_label = transform.FindChild(UIName.mItemAmount).GetComponent<QMUILabelExtend>();
            mPrice_label = transform.FindChild(UIName.mPrice).GetComponent<QMUILabelExtend>();
            mPrice_icon = transform.FindChild(UIName.mPriceIcon).GetComponent<UISprite>();
            mSellOutTag = transform.FindChild(UIName.mSelOut).gameObject;
            mQuaAndIcon = transform.FindChild(UIName.mQuaAndIcon).GetComponent<QuaAndIconAttach>();
            mStreamLight_go = transform.FindChild(UIName.mStreamLight).gameObject;

            // Only the icon is clickable, and the handler is bound once inside the InitSelf guard.
            UIEventListener.Get(mQuaAndIcon.gameObject).onClick = ItemClick;
        }
    }

	void OnEnable()
	{
        // The callback lives only while the cell is enabled, so cells hidden by the group do not
        // react to buy responses.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_BuyBlackMarket_Response, OnRecBuyGoodsMsg);
	}

	void OnDisable()
	{
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_BuyBlackMarket_Response, OnRecBuyGoodsMsg);
	}




	public void Init(int slotId,BlackMarketGoodsConfig goodsConfig)
	{
        mSlotId = slotId;
        // Redraws when there is no config yet or the goods id differs. When the same id arrives
        // again, the stored config is kept and only the bought state is rechecked.
        if (mGoodsInfo==null||mGoodsInfo.iGoodsId!=goodsConfig.iGoodsId)
        {
            mGoodsInfo = goodsConfig;
            Show();
        }
        else
        {
            SetSellOutTagState();
        }
    }

	void Show()
	{
        // Init can reach a cell whose Awake has not run yet (an inactive object), so the child
        // references are resolved lazily here.
        if (!mSelfInited)
        {
            InitSelf();
        }

        SetSellOutTagState();

        SetNameAndEffectColor();

        // The amount badge, the label's parent, shows only for stacks above 1. An amount of 1
        // hides it; an amount of 3 shows "3". The text is set only while the badge is actually
        // visible in the hierarchy.
        mItemAmount_label.transform.parent.gameObject.SetActive(mGoodsInfo.iItemAmount>1);
        if (mItemAmount_label.gameObject.activeInHierarchy)
        {
            mItemAmount_label.SetText(mGoodsInfo.iItemAmount.ToString());
        }

        ECONOMY_RESOURCE_TYPE temp_proType = ConfigTypeConverter.ConvertResourceType(mGoodsInfo.iItemType);
        mPrice_label.SetText(mGoodsInfo.iCostAmount.ToString());

        ECONOMY_RESOURCE_TYPE moneyType = ConfigTypeConverter.ConvertResourceType(mGoodsInfo.iMoneyType);
        mPrice_icon.spriteName = GameContext.GetInstance().GetPlayerHelper().GetResourcePicName(moneyType);
        // The icon uses the item type and item id, while the price icon uses the separate money
        // type.
        mQuaAndIcon.Init(temp_proType, mGoodsInfo.iItemId, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

        SetLightState();
    }

    void SetSellOutTagState()
    {
        mSellOutTag.SetActive(BlackMarketState.IsGoodsBought(mSlotId));
    }

    void SetNameAndEffectColor()
    {
        ECONOMY_RESOURCE_TYPE temp_proType = ConfigTypeConverter.ConvertResourceType(mGoodsInfo.iItemType);
        // Only prop, equipment and hero types set the name. Any other type leaves the label with
        // whatever text and colour it already had.
        if (temp_proType == ECONOMY_RESOURCE_TYPE.RESOURCE_PROP)
        {
            ShowPropNameAndColor(temp_proType);
        }
        else if(temp_proType== ECONOMY_RESOURCE_TYPE.RESOURCE_EQUIPMENT)
        {
            ShowEquipNameAndColor(temp_proType);
        }
        else if (temp_proType == ECONOMY_RESOURCE_TYPE.RESOURCE_HERO)
        {
            ShowHeroNameAndColor(temp_proType);
        }
    }

    void ShowPropNameAndColor(ECONOMY_RESOURCE_TYPE types)
    {
        PropConfig propCOnfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mGoodsInfo.iItemId);
        mName_label.SetText(QMNGUITools.GetColoredName(types, mGoodsInfo.iItemId));
        mName_label.effectColor = QMNGUITools.GetEquipQualityEffectColor(propCOnfig.Quality);
    }

    void ShowEquipNameAndColor(ECONOMY_RESOURCE_TYPE types)
    {
        EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mGoodsInfo.iItemId);
        mName_label.SetText(QMNGUITools.GetColoredName(types, mGoodsInfo.iItemId));
        mName_label.effectColor = QMNGUITools.GetEquipQualityEffectColor(equipConfig.Quality);
    }

    void ShowHeroNameAndColor(ECONOMY_RESOURCE_TYPE types)
    {
        QMHeroUnlockConfig heroUnlcokConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mGoodsInfo.iItemId);

        mName_label.SetText(QMNGUITools.GetColoredName(types, mGoodsInfo.iItemId));
        // The hero quality is stored as a raw config value and must be converted to
        // HERO_QUALITY_TYPE before a colour can be looked up.
        HERO_QUALITY_TYPE qua = ConfigTypeConverter.ConvertHeroQuality(heroUnlcokConfig.iHero_quality);
        mName_label.effectColor = QMNGUITools.GetHeroQualityEffectColor(qua);
    }


    void SetLightState()
    {
        ECONOMY_RESOURCE_TYPE temp_proType = ConfigTypeConverter.ConvertResourceType(mGoodsInfo.iItemType);

        EquipConfig temp_equipConfig=null;


        if (temp_proType==ECONOMY_RESOURCE_TYPE.RESOURCE_PROP)
        {
            PropConfig propCOnfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mGoodsInfo.iItemId);
            // For an equipment-piece prop, UseParam is treated as an equipment id, so pieces can
            // light up like the equipment they belong to.
            if (propCOnfig.Type==PROP_TYPE.PROP_TYPE_EQUIP_PIECE)
            {
                temp_equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propCOnfig.UseParam);
            }
        }
        else if (temp_proType == ECONOMY_RESOURCE_TYPE.RESOURCE_EQUIPMENT)
        {
            temp_equipConfig= QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mGoodsInfo.iItemId);
        }


        // Reset to off first so a reused cell does not keep the light from its previous goods. It
        // is lit only for a NormalEquipConfig whose SuitId is nonzero.
        mStreamLight_go.SetActive(false);
        if (temp_equipConfig != null)
        {

            if (temp_equipConfig is NormalEquipConfig)
            {
                if(((NormalEquipConfig)temp_equipConfig).SuitId!=0)
                {
                    mStreamLight_go.SetActive(true);
                }
            }
        }
    }

    void ItemClick(GameObject gameObject)
    {
        // A bought slot pops a notice and never opens the detail page.
        if(BlackMarketState.IsGoodsBought(mSlotId))
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13211, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }

        // Switches to the detail screen first, then fetches its object, because the page must be
        // open before its buy button can be configured.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAX_SCREEN_TYPE, SCREEN_TYPE.BLACKMARKETITEM);

        GameObject temp_targetPage_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.BLACKMARKETITEM);
        if(temp_targetPage_go!=null)
        {
            MySteriousStoreItemDetail temp_detail_script= temp_targetPage_go.GetComponent<MySteriousStoreItemDetail>();
            ECONOMY_RESOURCE_TYPE temp_type = ConfigTypeConverter.ConvertResourceType(mGoodsInfo.iMoneyType);
            // Passes the currency, the cost, this cell's OnBuyBtnClick as the button callback, and
            // the item type and id to display.
            temp_detail_script.InitBuyBtnInfos(temp_type, mGoodsInfo.iCostAmount, OnBuyBtnClick, ConfigTypeConverter.ConvertResourceType(mGoodsInfo.iItemType),mGoodsInfo.iItemId);
        }
    }

    void OnBuyBtnClick(GameObject go)
    {
        // Buying is refused when forever stay is locked and no open time remains (zero or less).
        if(!BlackMarketState.IsForeverStayUnlocked() && BlackMarketState.GetRemainingOpenTime()<=0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 29204, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }

        ECONOMY_RESOURCE_TYPE temp_type = ConfigTypeConverter.ConvertResourceType(mGoodsInfo.iMoneyType);
        // With enough funds, the request is sent and the detail page closed. The sold-out tag
        // changes only later, in OnRecBuyGoodsMsg. If funds fall short, a guide to the resource is
        // tried, and the notice appears only when no guide is available.
        if (GameContext.GetInstance().GetPlayerHelper().IsEnoughResourceOfType(temp_type, mGoodsInfo.iCostAmount))
        {
            BuyBlackMarketRequest.Send(mSlotId);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.BLACKMARKETITEM, SCREEN_TYPE.MAX_SCREEN_TYPE);
        }
        else
        {
            if (!GameContext.GetInstance().GetPlayerHelper().TryGuideToResource(temp_type))
            {
                NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202052), ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }
    }

    void OnRecBuyGoodsMsg(int result, object res)
    {
        // Failed results are ignored here, so the tag keeps its previous state.
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            Zone_BuyBlackMarket_Response temp = (Zone_BuyBlackMarket_Response)res;

            // Every enabled item gets the response; only the one whose slot was bought shows the
            // notice and updates its tag.
            if(temp.iSlotId==mSlotId)
            {
                NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(17832), ColorTag.Tone1, NoticeStyle.DefaultParam);
                SetSellOutTagState();
            }
        }
    }
}
