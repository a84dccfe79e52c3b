/*
 * Shows one store goods row and opens the shared buy popup for it. Init stores the config, and
 * Show fills the inherited name, icon, limit tip, introduction, amount and price widgets and sets
 * the button state from CanBuyOrNot. While active the row listens for the buy response and the
 * store info notify. Each one refreshes the button and the purchases-left tip: the buy response
 * only after a successful buy of this row's goods, the notify only for the fight master store
 * type.
 */
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using Strings;
using System.Reflection;
using UnityEngine;
using ShopType = enSTORESTYPE;

[Obfuscation(Exclude = true)]
public class FightMasterStoreGoodsItem : GoodsItemBasic
{
    /// <summary>
    /// 商品消息
    /// </summary>
    private FightMasterStoreConfig mGoodsConfig;
    /// <summary>
    /// 购买面板
    /// </summary>
    public FightMasterStoreBuyPop mBuyPop_screen;
    /// <summary>
    /// 是否初始化成功
    /// </summary>
    private bool mSelfInited = false;

    #region Unity CallBack
    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// The widget fields filled here are declared in GoodsItemBasic; the flag keeps the listeners
    /// from being assigned twice.
    /// </summary>
    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            //组件拿到部分
            mItemName_label = transform.FindChild(QMConst.NodeName_ItemNameNickLab).GetComponent<QMUILabelExtend>();
            mQuaAndIcon = transform.FindChild(QMConst.NodeName_QuaAndIconAttach).GetComponent<QuaAndIconAttach>();
            mCanBuyBtn = transform.FindChild(QMConst.NodeName_CanBuyBtn).gameObject;
            mBoughtBtn = transform.FindChild(QMConst.NodeName_BoughtBtn).gameObject;
            mLimitBuyTip_label = transform.FindChild(QMConst.NodeName_LimitBuyTipLab).GetComponent<QMUILabelExtend>();
            mIntroduction_label = transform.FindChild(QMConst.NodeName_Tip).GetComponent<QMUILabelExtend>();
            mItemAmount_label = transform.FindChild(QMConst.NodeName_ItemAmountLab).GetComponent<QMUILabelExtend>();
            mItemAmountInfosGroup = transform.FindChild(QMConst.NodeName_ItemAmountInfosGroup).gameObject;
            mPrice_label = transform.FindChild(QMConst.NodeName_PriceLab).GetComponent<QMUILabelExtend>();
            mSaleInfosGroup = transform.FindChild(QMConst.NodeName_SaleInfosGroup).gameObject;
            mPrice_origin_label = transform.FindChild(QMConst.NodeName_OriginPriceLab).GetComponent<QMUILabelExtend>();
            mPrice_discount_label = transform.FindChild(QMConst.NodeName_DiscountPriceLab).GetComponent<QMUILabelExtend>();
            mOnSaleInfosGroup = transform.FindChild(QMConst.NodeName_OnSaleInfosGroup).gameObject;

            //添加按钮监听
            UIEventListener.Get(mCanBuyBtn).onClick = CanBuyBtnClick;
            UIEventListener.Get(mBoughtBtn).onClick = BoughtBtnClick;
        }
    }

    /// <summary>
    /// Every active row registers for the same buy response as the popup and the store screen, so
    /// OnRecBuyGoodsMsg filters by goods id.
    /// </summary>
    private void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_MasterStore_Buy_Response, OnRecBuyGoodsMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_PVPStoreInfo_Notify, OnRecResetGoodsInfosMsg);
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_MasterStore_Buy_Response, OnRecBuyGoodsMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_PVPStoreInfo_Notify, OnRecResetGoodsInfosMsg);
    }

    /// <summary>
    /// 收到购买返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    private void OnRecBuyGoodsMsg(int result, object res)
    {
        // A non-zero result or another row's goods id leaves this row unchanged. Otherwise the
        // purchases left are recomputed from FightMasterState.
        Zone_MasterStore_Buy_Response buy_result = (Zone_MasterStore_Buy_Response)res;

        if (result == 0 && buy_result.iItemid == mGoodsConfig.GoodsId)
        {
            SetBuyBtnState(CanBuyOrNot);
            ShowLimitBuyTip(mGoodsConfig.LimitBuyType, mGoodsConfig.LimitBuyCount - FightMasterState.GetGoodsBoughtCount(mGoodsConfig.GoodsId));
        }
    }

    /// <summary>
    /// 能购买按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void CanBuyBtnClick(GameObject go)
    {
        // The popup opens only if the bag value for this item type is at least one purchase's
        // ItemAmount; e.g. with 10 needed and 7 owned, the notice is shown instead.
        int ownAmount = GameContext.Instance().GetMyPlayer().GetBagHandler().GetValue(mGoodsConfig.ItemType, mGoodsConfig.RealItemId);
        //剩的不能少于目标商品要求占的
        if (ownAmount >= mGoodsConfig.ItemAmount)
        {
            // Activating before Init lets Unity run the popup's Awake and OnEnable first, so its
            // components and buy callback exist when Init calls Show.
            mBuyPop_screen.gameObject.SetActive(true);
            mBuyPop_screen.Init(mGoodsConfig);
        }
        else
        {
            ShowSpaceNotEnoughNotice(mGoodsConfig.ItemType, mGoodsConfig.RealItemId);
        }
    }

    /// <summary>
    /// 已购买按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void BoughtBtnClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 13426, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }
    #endregion

    #region Methods
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="goodsInfo"></param>
    public void Init(FightMasterStoreConfig goodsInfo)
    {
        mGoodsConfig = goodsInfo;
        Show();
    }

    private void Show()
    {
        ShowItemName(mGoodsConfig.ItemType, mGoodsConfig.RealItemId);
        ShowQuaAndIcon(mGoodsConfig.ItemType, mGoodsConfig.RealItemId);
        SetBuyBtnState(CanBuyOrNot);
        // Passes the purchases left, e.g. a limit of 5 with 2 bought gives 3. For unlimited goods
        // the difference is still computed and passed with the limit type.
        ShowLimitBuyTip(mGoodsConfig.LimitBuyType, mGoodsConfig.LimitBuyCount - FightMasterState.GetGoodsBoughtCount(mGoodsConfig.GoodsId));
        ShowIntroduction(mGoodsConfig.IntroductionTextId);
        ShowItemAmount(mGoodsConfig.ItemAmount);
        if (mGoodsConfig.IsDiscount)
        {
            ShowPrice(mGoodsConfig.CostMoneyAmount, mGoodsConfig.CostMoneyAmount_Discount);
        }
        else
        {
            ShowPrice(mGoodsConfig.CostMoneyAmount);
        }
    }

    /// <summary>
    /// 当前物品是否可购买
    /// </summary>
    private bool CanBuyOrNot
    {
        get
        {
            // True for unlimited goods or while purchases remain; a limit of 3 with 3 bought gives
            // 0, so false.
            if (mGoodsConfig.LimitBuyType == STORE_LIMIT_BUY_TYPE.PVP_LIMIT_NONE || mGoodsConfig.LimitBuyCount - FightMasterState.GetGoodsBoughtCount(mGoodsConfig.GoodsId) > 0)
            {
                return true;
            }

            return false;
        }
    }
    #endregion

    /// <summary>
    /// 重置商品信息
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    private void OnRecResetGoodsInfosMsg(int result, object res)
    {
        Zone_PVPStoreInfo_Notify info = (Zone_PVPStoreInfo_Notify)res;

        // Only resets for this store type are handled; the buy button state and the tip are
        // refreshed.
        if (info.iStoreType == (int)ShopType.FIGHT_MASTER)
        {
            SetBuyBtnState(CanBuyOrNot);
            ShowLimitBuyTip(mGoodsConfig.LimitBuyType, mGoodsConfig.LimitBuyCount - FightMasterState.GetGoodsBoughtCount(mGoodsConfig.GoodsId));
        }
    }

}
