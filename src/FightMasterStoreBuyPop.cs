/*
 * Runs the quantity popup for buying one store item with prestige. Init takes the item config,
 * resets the selection and works out the largest purchase count allowed by the item's limit, a
 * fixed cap of 999 and, for three resource types, the bag value. Show then sets the tip and
 * selects 1 through ChangeAmount. Every plus and minus button goes through ChangeAmount, which
 * clamps the count, pops a notice at the top and recomputes the cost. Confirm sends the buy
 * request when prestige covers the cost, and the buy response hides the popup on success and shows
 * a notice in both cases.
 */
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using Strings;
using System.Reflection;
using UnityEngine;
using ZoneRequests;

[Obfuscation(Exclude = true)]
public class FightMasterStoreBuyPop : MonoBehaviour
{

    #region Components
    /// <summary>
    /// 提示
    /// </summary>
    QMUILabelExtend mTip_label;
    /// <summary>
    /// 已选数量
    /// </summary>
    QMUILabelExtend mSelectedAmount_label;
    /// <summary>
    /// 消费
    /// </summary>
    QMUILabelExtend mCost_label;
    /// <summary>
    /// 加1按钮
    /// </summary>
    GameObject mAddOneBtn;
    /// <summary>
    /// 减1按钮
    /// </summary>
    GameObject mMinusOneBtn;
    /// <summary>
    /// 加n按钮
    /// </summary>
    GameObject mAddNButton;
    /// <summary>
    /// 减n按钮
    /// </summary>
    GameObject mMinusNButton;
    /// <summary>
    /// 确定购买按钮
    /// </summary>
    GameObject mConfirmBtn;
    /// <summary>
    /// 取消购买按钮
    /// </summary>
    GameObject mCancelBtn;
    #endregion

    /// <summary>
    /// 选择一次性选择的最大数量
    /// </summary>
    int MAX_SELECT_AMOUNT_ONE_TIME = 999;
    /// <summary>
    /// 增加n个数量
    /// </summary>
    int mN_equalsAmount = 9;
    /// <summary>
    /// 商品信息
    /// </summary>
    private FightMasterStoreConfig mGoodsConfig = null;
    /// <summary>
    /// 本周购买物品当前选择数量
    /// </summary>
    private int mCurSelectedAmount = 0;
    /// <summary>
    /// 本周期购买物品当前选择的花费
    /// </summary>
    private int mCurCost = 0;
    /// <summary>
    /// 本购买物品当前最大选择数量
    /// </summary>
    private int mMaxSelectedAmount = 0;
    /// <summary>
    /// 是否初始化成功
    /// </summary>
    private bool mSelfInited = false;
    /// <summary>
    /// 蒙版
    /// </summary>
    GameObject mMask_go;

    #region Unity CallBack
    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// The amount label and the four step buttons sit under OperGroup, confirm and cancel under
    /// BtnsGroup; the mask closes the popup just like cancel.
    /// </summary>
    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            //组件拿到部分
            Transform BG_tran = transform.FindChild(QMConst.NodeName_BG);
            mTip_label = BG_tran.FindChild(QMConst.NodeName_Tip).GetComponent<QMUILabelExtend>();
            Transform oper_group_tran = BG_tran.FindChild(QMConst.NodeName_OperGroup);
            mSelectedAmount_label = oper_group_tran.FindChild(QMConst.NodeName_SelectedAmountLab).GetComponent<QMUILabelExtend>();
            mCost_label = BG_tran.FindChild(QMConst.NodeName_CostLab).GetComponent<QMUILabelExtend>();
            mAddOneBtn = oper_group_tran.FindChild(QMConst.NodeName_AddOne).gameObject;
            mMinusOneBtn = oper_group_tran.FindChild(QMConst.NodeName_MinusOne).gameObject;
            mAddNButton = oper_group_tran.FindChild(QMConst.NodeName_AddNBtn).gameObject;
            mMinusNButton = oper_group_tran.FindChild(QMConst.NodeName_MinusNBtn).gameObject;
            Transform BtnsGroup_tr = BG_tran.FindChild(QMConst.NodeName_BtnsGroup);
            mConfirmBtn = BtnsGroup_tr.FindChild(QMConst.NodeName_ConfirmBtn).gameObject;
            mCancelBtn = BtnsGroup_tr.FindChild(QMConst.NodeName_CancelBtn).gameObject;
            mMask_go = transform.FindChild(QMConst.NodeName_Mask).gameObject;

            //添加按钮监听
            UIEventListener.Get(mAddOneBtn).onClick = AddOneClick;
            UIEventListener.Get(mMinusOneBtn).onClick = MinusOneClick;
            UIEventListener.Get(mAddNButton).onClick = AddNClick;
            UIEventListener.Get(mMinusNButton).onClick = MinusNClick;
            UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
            UIEventListener.Get(mCancelBtn).onClick = CancelBtnClick;
            UIEventListener.Get(mMask_go).onClick = CancelBtnClick;
        }
    }

    /// <summary>
    /// The buy response callback exists only while the popup is active. OnDisable removes it, and
    /// that also runs when cancel or a successful buy deactivates the popup.
    /// </summary>
    private void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_MasterStore_Buy_Response, OnRecBuyGoodsMsg);
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_MasterStore_Buy_Response, OnRecBuyGoodsMsg);
    }
    #endregion

    #region Methods
    /// <summary>
    /// 加一按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void AddOneClick(GameObject go)
    {
        mN_equalsAmount = 10;
        ChangeAmount(1);
    }

    /// <summary>
    /// 减一按钮
    /// </summary>
    /// <param name="go"></param>
    private void MinusOneClick(GameObject go)
    {
        ChangeAmount(-1);
    }

    /// <summary>
    /// 加N按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void AddNClick(GameObject go)
    {
        // Step trace: Init sets the step to 9 and Show selects 1, so the first +N goes to 10. The
        // step is then 10, so later +N clicks reach 20, 30 and so on. A +1 click also sets it to
        // 10, e.g. 1 → 2 → 12.
        ChangeAmount(mN_equalsAmount);
        mN_equalsAmount = 10;
    }

    /// <summary>
    /// 减N按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void MinusNClick(GameObject go)
    {
        ChangeAmount(-mN_equalsAmount);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="goodsInfo"></param>
    public void Init(FightMasterStoreConfig goodsInfo)
    {
        // Starting from 0 makes the ChangeAmount(1) in Show land on 1, or on the maximum if that
        // is lower.
        mGoodsConfig = goodsInfo;
        mCurSelectedAmount = 0;
        mCurCost = 0;
        mN_equalsAmount = 9;

        //mMaxSelectedAmount具体分析
        if (mGoodsConfig.LimitBuyType == STORE_LIMIT_BUY_TYPE.PVP_LIMIT_NONE)
        {
            mMaxSelectedAmount = MAX_SELECT_AMOUNT_ONE_TIME;
        }
        else
        {
            // For limited goods the maximum is the purchases left: the limit minus the bought
            // count from FightMasterState.
            mMaxSelectedAmount = mGoodsConfig.LimitBuyCount - FightMasterState.GetGoodsBoughtCount(mGoodsConfig.GoodsId);
        }

        //还要需要考虑拥有的衣、武器、饰品、坐骑、碎片、经验那个最小值
        int restAmount = int.MaxValue;
        // Only these three resource types are bounded by the bag value. For every other type
        // restAmount stays int.MaxValue, so the Min below picks the maximum times ItemAmount.
        if(mGoodsConfig.ItemType == ECONOMY_RESOURCE_TYPE.PSYCHICATTRIBUTE || mGoodsConfig.ItemType == ECONOMY_RESOURCE_TYPE.SOUL || mGoodsConfig.ItemType == ECONOMY_RESOURCE_TYPE.PVPPrestige)
        {
            restAmount = GameContext.Instance().GetMyPlayer().GetBagHandler().GetValue(mGoodsConfig.ItemType, mGoodsConfig.RealItemId);
        }

        // Converts units back to purchases: with 3 purchases left, ItemAmount 10 and a bag value
        // of 25, Min(30, 25) / 10 gives 2 by integer division.
        mMaxSelectedAmount = Mathf.Min(mMaxSelectedAmount * mGoodsConfig.ItemAmount, restAmount) / mGoodsConfig.ItemAmount;

        Show();
    }

    /// <summary>
    /// 展示
    /// </summary>
    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }

        string name = QMNGUITools.GetColoredName(mGoodsConfig.ItemType, mGoodsConfig.RealItemId);
        // The tip joins text 13470, the string from EncodedStringCache.GetString226, the coloured
        // item name, that string again, and text 13471.
        string tip = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13470) + EncodedStringCache.GetString226() + name + EncodedStringCache.GetString226() + QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13471);
        mTip_label.SetText(tip);

        ChangeAmount(1);
    }

    /// <summary>
    /// 改变物品个数
    /// </summary>
    /// <param name="addedAmount"></param>
    private void ChangeAmount(int addedAmount)
    {
        // Keeps the count within 1..mMaxSelectedAmount. Dropping to 0 or below silently becomes 1;
        // going above the maximum also pops a notice.
        mCurSelectedAmount += addedAmount;
        if (mCurSelectedAmount <= 0)
        {
            mCurSelectedAmount = 1;
        }
        else if (mCurSelectedAmount > mMaxSelectedAmount)
        {
            mCurSelectedAmount = mMaxSelectedAmount;

            string noticeText = string.Empty;
            // At the 999 cap, notice 13617 shows 999. For limited goods whose maximum equals the
            // purchases left, it is text 15437. Any other case uses text 13618.
            if (mMaxSelectedAmount == MAX_SELECT_AMOUNT_ONE_TIME)
            {
                LocalizedText2 noticeInfo = new LocalizedText2(13617, ColorTag.Tone1, new string[] { MAX_SELECT_AMOUNT_ONE_TIME.ToString() });
                noticeText = noticeInfo.GetText();
            }
            else if (mGoodsConfig.LimitBuyType != STORE_LIMIT_BUY_TYPE.PVP_LIMIT_NONE && mMaxSelectedAmount == mGoodsConfig.LimitBuyCount - FightMasterState.GetGoodsBoughtCount(mGoodsConfig.GoodsId))
            {
                noticeText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15437);
            }
            else
            {
                noticeText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13618);
            }

            NoticeManager.Instance.PopNotice(string.Empty, noticeText, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        mSelectedAmount_label.SetText(mCurSelectedAmount.ToString());

        // Cost is the count times the discounted or the normal price, e.g. 4 at 50 costs 200;
        // ConfirmBtnClick checks this total.
        if (mGoodsConfig.IsDiscount)
        {
            mCurCost = mCurSelectedAmount * mGoodsConfig.CostMoneyAmount_Discount;
        }
        else
        {
            mCurCost = mCurSelectedAmount * mGoodsConfig.CostMoneyAmount;
        }

        mCost_label.SetText(mCurCost.ToString());
    }

    /// <summary>
    /// 确定按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void ConfirmBtnClick(GameObject go)
    {
        // Compares FightMasterState's prestige with the total cost. The request carries the goods
        // id and the purchase count, not the unit count.
        if (FightMasterState.GetPrestige() >= mCurCost)
        {
            //发送给服务端
            MasterStoreBuyRequest.Send(mGoodsConfig.GoodsId, mCurSelectedAmount);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202098), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// 取消购买按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void CancelBtnClick(GameObject go)
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 收到德购买回复
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    private void OnRecBuyGoodsMsg(int result, object res)
    {
        string noticeInfo = string.Empty;
        if (result == 0)
        {
            // The config is looked up by the item id in the response, not taken from mGoodsConfig.
            // Units are purchases times ItemAmount, e.g. 3 × 10 gives 30 for notice 13815.
            Zone_MasterStore_Buy_Response buy_result = (Zone_MasterStore_Buy_Response)res;

            FightMasterStoreConfig goods = QMConfigCenter.Instance.FightMasterStoreConfigMgr.GetConfig(buy_result.iItemid);

            string itemName = QMNGUITools.GetColoredName(goods.ItemType, goods.RealItemId);
            int amount = buy_result.iItemNum * goods.ItemAmount;
            LocalizedText2 info = new LocalizedText2(13815, ColorTag.Tone1, new string[] { itemName, amount.ToString() });
            noticeInfo = info.GetText();

            gameObject.SetActive(false);
        }
        else
        {
            // On failure the non-zero result code is used as the text id of the notice.
            noticeInfo = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(result);
        }

        NoticeManager.Instance.PopNotice(string.Empty, noticeInfo, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }
    #endregion
}
