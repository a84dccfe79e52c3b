/*
 * Shows the fight master store as a scrolling list of goods rows along with the player's remaining
 * prestige. InitSelf reads the goods list from the config center once. Each LogicOnEnable
 * refreshes the prestige label and rebuilds the table, whose rows are filled through
 * CommunicateWithTableMgr. While the screen is enabled, a successful buy response refreshes the
 * prestige label; closing switches the screen off and then calls the inherited OpenNeedOpenScreen.
 */
using Activities;
using Display;
using GameProtocol;
using Strings;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 藏剑斋商店界面
/// </summary>
[Obfuscation(Exclude = true)]
public class FightMasterStoreScreen : PopRegisteredInScreenType
{
    #region Components

    /// <summary>
    /// 商品条目demo
    /// </summary>
    GameObject mItemDemo;
    /// <summary>
    /// UITableManager组件
    /// </summary>
    UITableManager mTableMgr;
    /// <summary>
    /// 藏剑斋商店关闭按钮
    /// </summary>
    GameObject mCloseBtn;
    /// <summary>
    /// 剩余声望
    /// </summary>
    QMUILabelExtend mRestPrestige_label;
    #endregion

    #region Fields
    /// <summary>
    /// 自身初始化成功
    /// </summary>
    private bool mSelfInited = false;
    /// <summary>
    /// 商品信息
    /// </summary>
    private List<FightMasterStoreConfig> mGoodsInfos;
    GameObject mBackMask_go;
    #endregion

    #region Unity CallBack
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// Most nodes sit under BG, but the back mask is a direct child; both it and the close button
    /// close the screen.
    /// </summary>
    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            //组件拿到部分
            Transform bkg_tr = transform.FindChild(QMConst.NodeName_BG);
            mItemDemo = bkg_tr.FindChild(QMConst.NodeName_ItemDemo).gameObject;
            mTableMgr = bkg_tr.FindChild(QMConst.NodeName_ItemsScrollView).GetComponent<UITableManager>();
            mCloseBtn = bkg_tr.FindChild(QMConst.NodeName_CloseBtn).gameObject;
            mRestPrestige_label = bkg_tr.FindChild(QMConst.NodeName_RestPrestigeLab).GetComponent<QMUILabelExtend>();
            mBackMask_go = transform.FindChild(QMConst.NodeName_BackMask).gameObject;

            //添加按钮监听
            UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
            UIEventListener.Get(mBackMask_go).onClick = CloseBtnClick;

            //拿到商品信息
            mGoodsInfos = QMConfigCenter.Instance.FightMasterStoreConfigMgr.AllGoods;
        }
    }

    /// <summary>
    /// 屏幕打开时逻辑处理
    /// </summary>
    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();

        // Added before Show so that purchases made while the screen is open update the prestige;
        // LogicOnDisable removes the same delegate.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_MasterStore_Buy_Response, OnRecBuyGoodsMsg);

        Show();

        EndLogic();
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

        ShowRestPrestige();
        // The row count is the size of the config list, so every configured goods entry gets a
        // row, whatever its limits.
        mTableMgr.StartUITableManager(mGoodsInfos.Count, 1, mItemDemo, CommunicateWithTableMgr);
    }

    /// <summary>
    /// 剩下声望展示
    /// </summary>
    private void ShowRestPrestige()
    {
        mRestPrestige_label.SetText(FightMasterState.GetPrestige().ToString());
    }

    /// <summary>
    /// 动态加载交互
    /// </summary>
    /// <param name="index"></param>
    /// <param name="go"></param>
    private void CommunicateWithTableMgr(int index, GameObject go)
    {
        // Indexes outside the goods list are ignored. Otherwise the row is renamed with its index
        // in QMConst.DigitalNumberFormat and gets the config at that position, so rows keep config
        // order.
        if (index < 0 || index >= mGoodsInfos.Count)
        {
            return;
        }

        FightMasterStoreGoodsItem item = go.GetComponent<FightMasterStoreGoodsItem>();

        go.name = QMConst.NodeName_GoodItem + index.ToString(QMConst.DigitalNumberFormat);
        item.Init(mGoodsInfos[index]);
    }

    /// <summary>
    /// 屏幕关闭时逻辑处理
    /// </summary>
    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();

        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_MasterStore_Buy_Response, OnRecBuyGoodsMsg);
    }
    #endregion

    #region Methods

    /// <summary>
    /// 声望商店关闭按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.FIGHTMASTERSTORE, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }

    /// <summary>
    /// 收到已购买返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    private void OnRecBuyGoodsMsg(int result, object res)
    {
        // Only the prestige label is refreshed here; each goods row updates its own button and tip
        // from the same response.
        if(result == 0)
        {
            ShowRestPrestige();
        }
    }
    #endregion
}
