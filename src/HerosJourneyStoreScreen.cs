/*
 * Hero's journey store screen: it shows the journey coin balance, the goods grid, the next refresh
 * price and a refresh hint, and it routes refreshing through HeroJourneyManager. The static
 * Instance lets each goods cell turn this screen's UI camera input off while a buy request is
 * pending, and OnRecBuyGoodsMsg turns it back on. Callbacks for store list and buy replies are
 * added on enable and removed on disable. Replies therefore update the screen only while it is
 * enabled.
 */
using System.Collections.Generic;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class HerosJourneyStoreScreen : BaseUI
{
    JourneyStoreGoodsList m_journeyStoreGoodsList;
    QMUILabelExtend m_restJourneyCoin;
    GameObject mRefreshBtn;
    UICamera mCam_ui;
    QMUILabelExtend mRefreshTip_label;
    GameObject mMask_go;

    /// <summary>
    /// Set in Awake to the most recently awoken screen. JourneyStoreGoods reaches the screen
    /// through it.
    /// </summary>
    static HerosJourneyStoreScreen m_instance;
    public static HerosJourneyStoreScreen Instance
    {
        get { return m_instance; }
    }

    void Awake()
    {
        m_instance = this;
        HeroJourneyManager.GetInstance().RegisterScreen(this);
        mMask_go = transform.FindChild("Mask").gameObject;
        mRefreshBtn = transform.FindChild("RefreshBtn").gameObject;
        mRefreshTip_label = transform.FindChild("Label_RefreshTip").GetComponent<QMUILabelExtend>();
        mCam_ui = transform.FindChild("Cam_Ui").GetComponent<UICamera>();
        m_restJourneyCoin = transform.FindChild("LabelIcon/Label_ChestCoin").GetComponent<QMUILabelExtend>();
        m_journeyStoreGoodsList = transform.FindChild("GoodsList").GetComponent<JourneyStoreGoodsList>();

        UIEventListener.Get(mRefreshBtn).onClick = RefreshBtnClick;
        UIEventListener.Get(transform.FindChild("CloseBtn").gameObject).onClick = OnCloseBtnClick;
    }

    protected override void LogicOnEnable()
    {
        SetUICamEventReceiveState(true);
        ShowRefreshCost();
        ShowRefreshTip();
        ShowRestJourneyCoin();
        m_journeyStoreGoodsList.ShowAllGoods();

        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Request_PVPStore_List, OnRecGoodsInfosMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Request_PVPStore_Buy, OnRecBuyGoodsMsg);
        EndLogic();
    }
    void ShowRefreshTip()
    {
        int textID = 0;
        int localSec = GameUtility.GetServerSecondOfDay();
        // At or before second 75600 of the server day (21:00:00) one tip text is shown, and after
        // it the other.
        if (localSec <= 75600)
        {
            textID = 136253;
        }
        else
        {
            textID = 136254;
        }
        mRefreshTip_label.SetText(textID);
    }
    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Request_PVPStore_List, OnRecGoodsInfosMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Request_PVPStore_Buy, OnRecBuyGoodsMsg);
    }

    void ShowRefreshCost()
    {
        QMUILabelExtend costLabel = mRefreshBtn.transform.FindChild("Count").GetComponent<QMUILabelExtend>();
        int refreshCount = HeroJourneyManager.GetInstance().GetJourneyStoreRefreshTimes();
        // Gets the price of the next refresh. After 2 refreshes, the cost for refresh 3 is looked
        // up.
        int cost = QMConfigCenter.Instance.HeroJourneyStoreFreshManager.GetRefreshCost(refreshCount + 1);
        costLabel.SetText(Symble.GOLD_HIGHT_SYMBLE + cost.ToString());
    }
    void ShowRestJourneyCoin()
    {
        m_restJourneyCoin.SetText(GameContext.Instance().PlayerData().AnabasisCoin().ToString());
    }

    public void OnRecBuyGoodsMsg(int result, object res)
    {
        // Input is restored for every result because the goods cell disabled it before sending the
        // buy. Only result 0 updates the coin balance and the purchased item's bought tag.
        SetUICamEventReceiveState(true);
        if (result == 0)
        {
            ShowRestJourneyCoin();
            Zone_AnabasisStore_Buy_Response resInfo = (Zone_AnabasisStore_Buy_Response)res;
            m_journeyStoreGoodsList.UpdateTheGoods(resInfo.iItemid);
        }
    }

    void RefreshBtnClick(GameObject go)
    {
        int refreshCount = HeroJourneyManager.GetInstance().GetJourneyStoreRefreshTimes();
        int cost = QMConfigCenter.Instance.HeroJourneyStoreFreshManager.GetRefreshCost(refreshCount + 1);
        // Compares the refresh cost with the journey coin balance. The confirm tip gets the same
        // cost and SureToRefresh as its callback.
        if (cost <= GameContext.Instance().PlayerData().AnabasisCoin())
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL_TYPE, SCREEN_TYPE.COMMON_TIP);
            GameObject tipGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMON_TIP);
            CommonTipScreen tipScreen = tipGo.GetComponent<CommonTipScreen>();
            string title = new LocalizedText2(15226, ColorTag.Tone1).GetText();
            string common1 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15249);
            // The third line embeds the count of refreshes already used, coloured Tone23 inside
            // Tone1 text.
            string common2 = new LocalizedText2(15250, ColorTag.Tone1, new object[] { new LocalizedText2(refreshCount.ToString(), ColorTag.Tone23).GetText() }).GetText();
            List<string> tipContent = new List<string>();
            tipContent.Add(title);
            tipContent.Add(common1);
            tipContent.Add(common2);
            tipScreen.Init(string.Empty, tipContent, ECONOMY_RESOURCE_TYPE.ANABASIS_COIN, cost, SureToRefresh);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17611), NoticeStyle.DefaultParam);
        }
    }
    void SureToRefresh()
    {
        HeroJourneyManager.GetInstance().RequestRaidStart();
    }


    /// <summary>
    /// Only store type 4 redraws the coin balance and the goods and shows a notice. The refresh
    /// price and tip are updated for every store notify.
    /// </summary>
    void OnRecGoodsInfosMsg(int result, object res)
    {
        Zone_PVPStoreInfo_Notify resInfo = (Zone_PVPStoreInfo_Notify)res;
        if (resInfo.iStoreType == 4)
        {
            ShowRestJourneyCoin();
            m_journeyStoreGoodsList.ShowAllGoods();
            NoticeManager.Instance.PopNotice(string.Empty, 13215, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        ShowRefreshCost();
        ShowRefreshTip();
    }

    void OnCloseBtnClick(GameObject go)
    {
        // Scrolls the goods view back, disables its input and clears the coin text before
        // returning to the rest screen.
        m_journeyStoreGoodsList.Reset();
        m_restJourneyCoin.SetText(string.Empty);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HEROS_JOURNEY_REST_SCREEN, SCREEN_TYPE.NULL_TYPE);
    }

    public void SetUICamEventReceiveState(bool ifReceive)
    {
        // Limits UI camera events to the NGUIPanelClick layer. A mask of 0 blocks all clicks
        // through this camera.
        mCam_ui.eventReceiverMask = ifReceive ? 1 << LayerMask.NameToLayer("NGUIPanelClick") : 0;
    }
}
