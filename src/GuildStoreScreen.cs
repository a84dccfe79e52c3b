/*
 * Drives the guild store screen. On enable it registers handlers for the shop-load and shop-buy
 * responses. If goods ids are already cached it shows the refresh cost, the refresh time and the
 * list; otherwise it hides the view and sends a load request, and the load handler shows
 * everything. The refresh button compares the next refresh price with the player's remaining VIP
 * card refreshes and either opens a confirmation tip, whose confirm sends the refresh request, or
 * shows a notice. Closing clears the per-player reminder flag, resets the list's camera and
 * switches to the guild activity screen.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;
using GameProtocol;
using GameConfig;
using Activities;
using Display;
using GameRequests;
using Battle2;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class GuildStoreScreen : BaseUI
{
    GuildStoreGoodsList mGuildStoreGoodsList;
    GameObject mRefreshBtn;//刷新按钮
    UICamera mCam_ui;
    QMUILabelExtend mRefreshTip_label;

    GameObject mMask_go;
    GameObject mView;

    void Awake()
    {
        // FindChild returns null for a missing path, so each of these lookups throws if the prefab
        // lacks that child.
        mMask_go = transform.FindChild(Tags.MaskObj).gameObject;
        mView = transform.FindChild("View").gameObject;
        mRefreshBtn = transform.FindChild(Tags.GuildShopRefreshNode).gameObject;
        mRefreshTip_label = transform.FindChild(Tags.GuildStoreRefreshTip).GetComponent<QMUILabelExtend>();
        mCam_ui = transform.FindChild(Tags.UI_Camera).GetComponent<UICamera>();

        mGuildStoreGoodsList = transform.FindChild(Tags.GuildStoreGoodsObj).GetComponent<GuildStoreGoodsList>();
        UIEventListener.Get(mRefreshBtn).onClick = RefreshBtnClick;
        UIEventListener.Get(transform.FindChild("View/Close_Btn").gameObject).onClick = OnCloseBtnClick;
    }

    protected override void LogicOnEnable()
    {
        // These callbacks are added on every enable and removed in LogicOnDisable, so responses
        // are handled only while the screen is active.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE, OnRecGoodsInfosMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPBUY_RESPONSE, OnRecBuyGoodsMsg);
        SetUICamEventReceiveState(true);
        // An empty id list means the store data is not loaded yet; the view stays hidden until
        // OnRecGoodsInfosMsg turns it back on.
        if (GuildManager.GetInstance().GetGoodsIds().Count > 0)
        {
            ShowRefreshCost();
            ShowRefreshTip();
            mGuildStoreGoodsList.ShowAllGoods();
        }
        else
        {
            mView.SetActive(false);
            GuildShopLoadRequest.Send(QMRandShopType.GUILD_STORE);//设置好数据
        }
        // Reached on both branches, after the load request has been sent.
        EndLogic();
    }
    void ShowRefreshTip()
    {
        QMShopsBaseConfig shopsConfig = QMConfigCenter.Instance.ShopsBaseConfigManager.getConfigByType(QMRandShopType.GUILD_STORE);

        // 更新时间由scheduleid对应产生
        LocalizedText2 updateTimeDes = new LocalizedText2(17834);
        // Appends the next trigger time of the configured refresh schedule, colored, to the prefix
        // text.
        updateTimeDes += new LocalizedText2(GameUtility.GetNextTriggerTimeText(shopsConfig.iFreshScheduleId), ColorTag.Tone23);

        mRefreshTip_label.SetText(updateTimeDes);
    }
    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE, OnRecGoodsInfosMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPBUY_RESPONSE, OnRecBuyGoodsMsg);
    }

    void ShowRefreshCost()
    {
        QMUILabelExtend costLabel = mRefreshBtn.transform.FindChild(Tags.RefreshGuildShopCostLabel).GetComponent<QMUILabelExtend>();
        int buyCount = GuildManager.GetInstance().GetStoreRefreshTimes();
        // Prices the next refresh, so after 2 refreshes the config is asked for the price of the
        // third.
        int refreshPrice = QMConfigCenter.Instance.ShopsBaseConfigManager.GetRefreshPriceeByBuyCount(QMRandShopType.GUILD_STORE, buyCount + 1);
        costLabel.SetText(Tags.STR_GUILD_REFRESH_PRICE + refreshPrice.ToString());
    }

    /// <summary>
    /// 购买回到
    /// </summary>
    public void OnRecBuyGoodsMsg(int result, object res)
    {
        // Input is turned back on whatever the result, so a failed purchase still leaves the
        // screen usable.
        SetUICamEventReceiveState(true);
        if (result == 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(17832), ColorTag.Tone1, NoticeStyle.DefaultParam);//购买成功
            // On success the response object is unboxed as the bought goods id.
            int goodsId = (int)res;
            mGuildStoreGoodsList.UpdateTheGoods(goodsId);
        }
    }
    void RefreshBtnClick(UnityEngine.GameObject go)
    {
        int buyCount = GuildManager.GetInstance().GetStoreRefreshTimes();
        int refreshPrice = QMConfigCenter.Instance.ShopsBaseConfigManager.GetRefreshPriceeByBuyCount(QMRandShopType.GUILD_STORE, buyCount + 1);

        // Refreshes are paid in VIP card uses; for example a price of 2 with 1 use left shows the
        // shortage notice instead of the dialog.
        if (refreshPrice <= GameContext.GetInstance().GetRoleData().GetVipCardRefreshCount())//VIP剩余可刷新次数
        {
            // Opens the common tip screen; its Init receives the cost and SureToRefresh as the
            // confirm callback, so the request is sent only after confirmation.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.COMMONTIP);
            GameObject tipPageObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMONTIP);
            CommonTipScreen comTipScreen = tipPageObj.GetComponent<CommonTipScreen>();
            string strTips = LocalizedText2.GetTextByIdColored(15226, ColorTag.Tone1);
            string useVipNum = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15249);
            // Shows how many refreshes have already been used, colored.
            string vipNumDes = LocalizedText2.GetTextByIdColoredFormat(15250, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(buyCount.ToString(), ColorTag.Tone23) });
            List<string> contents = new List<string>()
            {
                strTips,useVipNum,vipNumDes
            };
            comTipScreen.Init(string.Empty, contents, ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_VIP_CARD, refreshPrice, SureToRefresh);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(136140), NoticeStyle.DefaultParam);//用户VIP卡次数不足
        }
    }
    void SureToRefresh()
    {
        GuildShopRefreshRequest.Send(QMRandShopType.GUILD_STORE);
    }
    void OnRecGoodsInfosMsg(int result, object res)
    {
        // The view is shown for any result, but the list and labels are refreshed only when the
        // result is 0.
        mView.SetActive(true);
        if (result == 0)
        {
            mGuildStoreGoodsList.ShowAllGoods();
            ShowRefreshCost();
            ShowRefreshTip();
        }
    }

    void OnCloseBtnClick(GameObject go)
    {
        //大红点解决，查看则取消红点
        PlayerPrefs.SetInt(GameContext.GetInstance().GetRoleData().GetPlayerId().ToString() + Tags.GUILD_STORE_REMIND, 0);
        RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_SHOP);
        mGuildStoreGoodsList.Reset();
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILDACTIVITY);
    }
    //被购买的对象能刷新，其它物品，全锁死不刷新
    public void SetUICamEventReceiveState(bool ifReceive)
    {
        // Mask 0 blocks all events; otherwise only objects on the UI layer receive them.
        mCam_ui.eventReceiverMask = ifReceive ? 1 << LayerMask.NameToLayer(LayerConfig.UI) : 0;
    }
}
