/*
 * Runs the arena store popup. OnEnable shows the refresh cost, refresh time, remaining coupons and
 * goods, and registers handlers for the store-info notify and the buy response. OnDisable removes
 * those handlers, and closing deactivates the object, which triggers OnDisable. While a purchase
 * is pending, the UI camera's event mask is zero, so no input reaches the screen. The buy response
 * restores the mask whatever its result, and only a zero result redraws the honour and the bought
 * slot. A refresh request's notify redraws the goods only when its store type is STT_Buy_Refresh.
 */
using App.Smithy;
using Battle2;
using Display;
using ZoneRequests;
using GameConfig;
using GameProtocol;
using Strings;
using UnityEngine;
using STORE_TYPE = enSTORESTYPE;

/// <summary>
/// 擂台赛商店类
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class ArenaStoreScreen : PopScreenInArena
{
    public ArenaStoreGoodsList m_arenaStoreGoodsList;
    public QMUILabelExtend m_restHonour; //剩余竞技场荣誉
    public GameObject mRefreshBtn;
    private UICamera mCam_ui;
    private QMUILabelExtend mRefreshTip_label;
    private GameObject mMask_go;
    /// <summary>
    /// Assigned in DoOnAwake, so Instance is null before any store screen has awakened and refers
    /// to the latest one afterwards.
    /// </summary>
    private static ArenaStoreScreen m_instance;

    public static ArenaStoreScreen Instance
    {
        get { return m_instance; }
    }

    protected override void DoOnAwake()
    {
        m_instance = this;
        mMask_go = transform.FindChild("Mask").gameObject;
        mRefreshBtn = transform.FindChild("Btn_Refresh").gameObject;
        mRefreshTip_label = transform.FindChild("Label_RefreshTip").GetComponent<QMUILabelExtend>();
        mCam_ui = transform.FindChild("Camera_UI").GetComponent<UICamera>();

        UIEventListener.Get(mRefreshBtn).onClick = RefreshBtnClick;
        UIEventListener.Get(mMask_go).onClick = CloseBtnClick;
    }

    protected override void DoOnCloseBtnClick()
	{
        base.DoOnCloseBtnClick();
		// Returns the goods list camera to its origin and leaves its input blocked until the next
		// ShowAllGoods.
		m_arenaStoreGoodsList.Reset();
        m_restHonour.SetText(string.Empty);
        // Deactivation triggers OnDisable, which removes the protocol callbacks registered in
        // OnEnable.
        gameObject.SetActive(false);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Restores input in case the screen was closed while a purchase was still blocking it.
        SetUICamEventReceiveState(true);
        ShowRefreshCost();
        ShowRefreshTip();
        ShowRestHonour();
        m_arenaStoreGoodsList.ShowAllGoods();
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Zone_PVPStoreInfo_Notify, OnRecGoodsInfosMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Zone_PVP_Store_Buy_Response, OnRecBuyGoodsMsg);
    }

    void ShowRefreshCost()
    {
        QMUILabelExtend labelRefreshTime = mRefreshBtn.transform.FindChild("Label_RefreshCost").GetComponent<QMUILabelExtend>();
        int starLevel = GameContext.Instance().RoleInfo.StarLevel;
        // The displayed refresh cost depends on the role's star level.
        int showCost = QMConfigCenter.Instance.ArenaStoreRefreshConfigMgr.GetCostAmount(starLevel);
        labelRefreshTime.SetText(EncodedStringCache.GetString365() + showCost.ToString());
    }

    void ShowRefreshTip()
    {
        GameConfig.QMArenaStoreRefreshConfig indexInfo = QMConfigCenter.Instance.ArenaStoreRefreshConfigMgr.GetConfig();
        LocalizedText2 refreshTime = new LocalizedText2(GameUtility.GetNextTriggerTimeText(indexInfo.iArenaStoreTime), ColorTag.Tone23);
        mRefreshTip_label.SetText(refreshTime);
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.Zone_PVPStoreInfo_Notify, OnRecGoodsInfosMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.Zone_PVP_Store_Buy_Response, OnRecBuyGoodsMsg);
    }

    void ShowRestHonour()
    {
        m_restHonour.SetText(GameContext.Instance().RoleInfo.GetTotalCoupon().ToString());
    }

    /// <summary>
    /// 擂台赛购买返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    public void OnRecBuyGoodsMsg(int result, object res)
    {
        // Input is restored before the result check, so a failed purchase also unblocks the
        // screen.
        SetUICamEventReceiveState(true);
        if (result == 0)
        {
            ShowRestHonour();
            // The response is cast only on success, and its item and slot ids select the one slot
            // to redraw.
            Zone_PVPStore_Buy_Response msg = (Zone_PVPStore_Buy_Response)res;
            TupleStruct<int, int> tuple = new TupleStruct<int, int>(msg.iItemid, msg.iSlotid);
            m_arenaStoreGoodsList.UpdateTheGoods(tuple);
        }
    }

    public void CloseAllScreensOfAthletics()
    {
        DoOnCloseBtnClick();
        ArenaScreen.Instance.CloseAllScreensOfAthletics();
    }

    void RefreshBtnClick(GameObject go)
    {
        FreshPvpStoreRequest.Send();
    }

    void OnRecGoodsInfosMsg(int result, object res)
    {
        Zone_PVPStoreInfo_Notify notifyMsg = (Zone_PVPStoreInfo_Notify)res;
        // Only a paid refresh redraws the goods and pops the refresh notice. Other store-info
        // notifies just update the refresh tip below.
        if (notifyMsg.iStoreType == (int)STORE_TYPE.STT_Buy_Refresh)
        {
            ShowRefreshCost();
            ShowRestHonour();
            m_arenaStoreGoodsList.ShowAllGoods();
            NoticeManager.Instance.PopNotice(string.Empty, 13215, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        ShowRefreshTip();
    }

    /// <summary>
    /// 以阻隔界面事件接收的方式防止在交易时刷新
    /// </summary>
    /// <param name="ifReceive"></param>
    public void SetUICamEventReceiveState(bool ifReceive)
    {
        // The mask has a single bit, taken from the layer name, when input is allowed, and is 0
        // otherwise.
        mCam_ui.eventReceiverMask = (ifReceive ? 1 << LayerMask.NameToLayer(EncodedStringCache.GetString128()) : 0);
    }

}
