/*
 * Runs the mysterious store screen: a hero/equip tab switch, a table of slot rows, a refresh
 * button with free, prop and money paths, and a countdown to the next timed refresh. LogicOnEnable
 * registers four protocol callbacks, which LogicOnDisable removes again. It then resets to the
 * hero tab and calls Show, which draws the refresh button state and binds one MysteiousStoreItem
 * row per slot of the current tab. The rows send purchases, and the buy responses come back here
 * and are routed to the matching row by slot id. Refresh responses and store-info notifications
 * redraw through Show, while Update redraws the countdown every frame.
 */
using UnityEngine;
using GameProtocol;
using System.Collections.Generic;
using GameConfig;
using System;
using System.Text;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Strings;
using Traps;

[Obfuscation(Exclude = true)]
public class MysteiousStoreScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// These ints index the refresh config, are cast into each row's TYPE_HERO_EQUIP and are sent
    /// in refresh requests, so the values have to match all three uses.
    /// </summary>
    enum TagType
    {
        UNKNOW = 0,
        HERO = 1,
        EQUIP = 2
    }

    // 目前英雄或装备标签
    TagType m_current_type;

    // 商品展示面板
    public Transform m_table;
    // 剩余灵能
    public QMUILabelExtend m_restSoulJadeAmount;
    // 免费刷新次数
    public QMUILabelExtend m_restRefreshCount;
    // 剩余时间
    public QMUILabelExtend m_refreshTCD;

    // 关闭按钮
    public GameObject m_closeBtn;
    // 灵能兑换钻石按钮
    public GameObject mJadeBtn;
    // 铁匠铺按钮
    public GameObject mSmithyBtn;
    // 刷新
    public GameObject m_refreshBtn;
    /// <summary>
    /// Template row that ShowGoods clones when the table has fewer children than slots.
    /// </summary>
    public GameObject m_demo;

    // 免费刷新次数不够文字提示
    public GameObject m_vipFreeRefreshCountTip;

    // 灵幻匣刷新次数
    public QMUILabelExtend m_restRefreshCountTitle;
    // 灵幻匣刷新消耗的单位
    public QMUILabelExtend m_unit;

    // 英雄标签
    private Transform m_hero_tag;
    // 装备标签
    private Transform m_equip_tag;

    // 剩余兵魂
    private QMUILabelExtend mRestEquipJade_label;
    // 兵魂按钮
    private GameObject mJadeBtn_equip;

    /// <summary>
    /// Base name for cloned rows; ShowGoods appends the loop index to it.
    /// </summary>
    string mDemoName = EncodedStringCache.GetShowItemName();

    /// <summary>
    /// Count of the refresh prop for the current tab. It scans the player's items for the first
    /// whose ItemId equals the tab's iRefreshId and returns its ItemCount, or 0 if there is none.
    /// It is recomputed on every read, so ShowRefreshInfos and RefreshByProp see the current item
    /// list.
    /// </summary>
    int RestRefreshPropAmount
    {
        get
        {
            GameConfig.QMMysteriousStoreRefreshConfig refreshConfig = QMConfigCenter.Instance.MysteriousStoreRefreshConfigMgr.GetConfig((int)m_current_type);
            int amount = 0;
            foreach (int itemID in GameContext.GetInstance().GetPlayerData().GetItemList().Keys)
            {
                if (GameContext.GetInstance().GetPlayerData().GetItemList()[itemID].ItemId() == refreshConfig.iRefreshId)
                {
                    amount = GameContext.GetInstance().GetPlayerData().GetItemList()[itemID].ItemCount();
                    break;
                }
            }
            return amount;
        }
    }

    /// <summary>
    /// Caches the child objects found by path and wires every button. Both tab objects share
    /// ChangeTypeClick, and the two currency buttons use onPress so their tips follow the press
    /// state.
    /// </summary>
    void Awake()
    {
        mRestEquipJade_label = transform.FindChild(EncodedStringCache.GetEquipJadeLabelPath()).GetComponent<QMUILabelExtend>();
        mJadeBtn_equip = transform.FindChild(EncodedStringCache.GetEquipJadeBtnPath()).gameObject;
        m_hero_tag = transform.FindChild(EncodedStringCache.GetHeroTagPath());
        m_equip_tag = transform.FindChild(EncodedStringCache.GetEquipTagPath());

        UIEventListener.Get(m_closeBtn).onClick = CloseBtnClick;
        UIEventListener.Get(m_refreshBtn).onClick = RefreshBtnClick;
        UIEventListener.Get(mJadeBtn).onPress = JadeBtnPress;
        UIEventListener.Get(mJadeBtn_equip).onPress = JadeEquipBtnPress;
        UIEventListener.Get(mSmithyBtn).onClick = SmithyBtnClick;

        UIEventListener.Get(m_hero_tag.gameObject).onClick = ChangeTypeClick;
        UIEventListener.Get(m_equip_tag.gameObject).onClick = ChangeTypeClick;

        Transform title = transform.FindChild(EncodedStringCache.GetRefreshTitlePath());
        title.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>().SetText(13209);
    }

    void Update()
    {
        // Recomputes each frame the seconds from the server's time of day to the next refresh
        // point, floored at 0. For example, at 13:30:00 (48600 s) with points 43200 and 64800, the
        // next point is 64800, so 16200 s is shown.
        int nextTimePoint = GetNextTimePoint();
        DateTime curDateTime = GameUtility.GetServerTime();
        int time = nextTimePoint - (curDateTime.Hour * 3600 + curDateTime.Minute * 60 + curDateTime.Second);
        if (time < 0)
        {
            time = 0;
        }
        m_refreshTCD.SetText(GameUtility.FormatHoursMinutesSeconds(time));
    }

    //----------------------------注册网络事件--------------------------------
    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_MysShopBuyItem_ResponseID, OnRecBuyGoodsMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_MysShopRefresh_ResponseID, OnRecRefreshGoodsMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_MysShopUpdateCountNotifyID, OnRecRefreshCountNotify);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_MysShopUpdateInfoNotifyID, OnRecStoreInfosNotify);
    }

    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_MysShopBuyItem_ResponseID, OnRecBuyGoodsMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_MysShopRefresh_ResponseID, OnRecRefreshGoodsMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_MysShopUpdateCountNotifyID, OnRecRefreshCountNotify);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_MysShopUpdateInfoNotifyID, OnRecStoreInfosNotify);
        // The tab resets to HERO on every enable, before the first Show.
        m_current_type = TagType.HERO;

        
        // Currency labels are filled here and filled again by ShowRefreshInfos and by successful
        // buy responses.
        m_restSoulJadeAmount.SetText(GameContext.GetInstance().GetPlayerData().GetSoulJadeNum().ToString());

        mRestEquipJade_label.SetText(GameContext.GetInstance().GetPlayerData().GetEquipJadeNum().ToString());

        Show(m_current_type);

        EndLogic();
    }


    /// <summary>
    /// Toggles the tab whichever tag was clicked. From HERO it shows the equip button group, hides
    /// the equip tag and shows the hero tag, and from EQUIP it does the reverse, so only the tag
    /// for the other tab is visible. Any other value changes nothing but still redraws.
    /// </summary>
    void ChangeTypeClick(GameObject go)
    {
        if (m_current_type == TagType.HERO)
        {
            transform.FindChild(EncodedStringCache.GetHeroBtnsPath()).gameObject.SetActive(false);
            transform.FindChild(EncodedStringCache.GetEquipBtnsPath()).gameObject.SetActive(true);
            m_equip_tag.gameObject.SetActive(false);
            m_hero_tag.gameObject.SetActive(true);
            m_current_type = TagType.EQUIP;
        }
        else if (m_current_type == TagType.EQUIP)
        {
            transform.FindChild(EncodedStringCache.GetHeroBtnsPath()).gameObject.SetActive(true);
            transform.FindChild(EncodedStringCache.GetEquipBtnsPath()).gameObject.SetActive(false);
            m_equip_tag.gameObject.SetActive(true);
            m_hero_tag.gameObject.SetActive(false);
            m_current_type = TagType.HERO;
        }
        Show(m_current_type);
	}

    /// <summary>
    /// The parameter is not read; both steps use m_current_type, which every caller passes anyway.
    /// </summary>
    void Show(TagType type)
    {
        ShowRefreshInfos(m_current_type);
        ShowGoods(m_current_type);
    }

    /// <summary>
    /// Picks one of three labels on the refresh button, in the same priority as RefreshBtnClick:
    /// free refreshes (TotalBuyCount) above zero, then refresh props above zero, then money. The
    /// money price comes from CaculateRefreshCost, using GoodsId as the used count on the hero tab
    /// and DailyBuyCount on the equip tab.
    /// </summary>
    void ShowRefreshInfos(TagType type)
    {
        int freeTimes = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().TotalBuyCount;


        Transform freeLable = m_refreshBtn.transform.FindChild(EncodedStringCache.GetFreeLabelPath());
        Transform itemLable = m_refreshBtn.transform.FindChild(EncodedStringCache.GetItemLabelPath());
        Transform moneyLable = m_refreshBtn.transform.FindChild(EncodedStringCache.GetMoneyLabelPath());
        if (freeTimes > 0)
        {
            freeLable.gameObject.SetActive(true);
            itemLable.gameObject.SetActive(false);
            moneyLable.gameObject.SetActive(false);
        }
        else if (RestRefreshPropAmount > 0)
        {
            freeLable.gameObject.SetActive(false);
            itemLable.gameObject.SetActive(true);
            moneyLable.gameObject.SetActive(false);
            // Shows the config's iRefreshNum as the prop cost, not the number of props owned.
            int itemCost = QMConfigCenter.Instance.MysteriousStoreRefreshConfigMgr.GetConfig((int)m_current_type).iRefreshNum;
            itemLable.FindChild(EncodedStringCache.GetTextLabelPath()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetString365() + itemCost.ToString());
        }
        else
        {
            freeLable.gameObject.SetActive(false);
            itemLable.gameObject.SetActive(false);
            moneyLable.gameObject.SetActive(true);
            ShowMoneyIcon();
            int refreshUseCount = 0;
            if (m_current_type == TagType.HERO)
            {
                refreshUseCount = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().GoodsId;
            }
            else if (m_current_type == TagType.EQUIP)
            {
                refreshUseCount = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().DailyBuyCount;
            }

            int moneyCost =  CaculateRefreshCost(refreshUseCount);
            moneyLable.FindChild(EncodedStringCache.GetTextLabelPath()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetString365() + moneyCost.ToString());
        }




        // The remaining-count line shows free refreshes (text 13217) while any are left. Otherwise
        // it shows the refresh prop count (text 13203), even when the button itself shows a money
        // price.
        if (freeTimes > 0)
        {
            m_restRefreshCount.SetText(LocalizedText2.GetTextByIdFormat(13217, new object[] { GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().TotalBuyCount }));
        }
        else
        {
            m_restRefreshCount.SetText(LocalizedText2.GetTextByIdFormat(13203, new object[] { RestRefreshPropAmount }));
        }

        m_restSoulJadeAmount.SetText(GameContext.GetInstance().GetPlayerData().GetSoulJadeNum().ToString());

        mRestEquipJade_label.SetText(GameContext.GetInstance().GetPlayerData().GetEquipJadeNum().ToString());
    }

    /// <summary>
    /// Sets the refresh button's currency sprite from the tab's refresh config. Currencies outside
    /// the four handled types leave the sprite as it was.
    /// </summary>
    void ShowMoneyIcon()
    {
        GameConfig.QMMysteriousStoreRefreshConfig otherConfig = QMConfigCenter.Instance.MysteriousStoreRefreshConfigMgr.GetConfig((int)this.m_current_type);
        ECONOMY_RESOURCE_TYPE moneyType = ConfigTypeConverter.ConvertResourceType(otherConfig.iMoneyType);

        UISprite sprite = m_refreshBtn.transform.FindChild(EncodedStringCache.GetMoneyIconPath()).GetComponent<UISprite>();
        if (moneyType == ECONOMY_RESOURCE_TYPE.GOLD)
        {
            sprite.spriteName = EncodedStringCache.GetGoldIconName();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.DIAMOND)
        {
            sprite.spriteName = EncodedStringCache.GetDiamondIconName();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.SOUL)
        {
            sprite.spriteName = EncodedStringCache.GetTalismanIconName();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.EQUIP_MONEY)
        {
            sprite.spriteName = EncodedStringCache.GetEquipJadeIconName();
        }
    }

    /// <summary>
    /// Sizes the table to the slot count, then binds the rows. With 3 children and 5 slots, nothing
    /// is hidden and 2 clones are added; with 7 children and 5 slots, children 5 and 6 are hidden
    /// and none are created. Clones are parented last, so GetChild(i) reaches them for every i
    /// below the slot count.
    /// </summary>
    void ShowGoods(TagType type)
    {
        // This empty dictionary stays when type is neither HERO nor EQUIP, which gives zero slots
        // and hides every row.
        Dictionary<int, MysteriousStoreItem> slotList = new Dictionary<int, MysteriousStoreItem>();
        if (type == TagType.HERO)
        {
            slotList = GameContext.GetInstance().GetPlayerData().GetHeroSlotList();
        }
        else if (type == TagType.EQUIP)
        {
            slotList = GameContext.GetInstance().GetPlayerData().GetEquipSlotList();
        }
        int slotCount = slotList.Keys.Count;

        //多余的物品栏隐藏掉
        int curChildCount = m_table.childCount;
        for (int i = slotCount; i < curChildCount; i++)
        {
            m_table.GetChild(i).gameObject.SetActive(false);
        }
        //不足的物品栏实例化出来
        for (int i = 0; i < slotCount - curChildCount; i++)
        {
            GameObject go = UnityMiddleWare.InstantiateGameObject(m_demo);
            go.name = mDemoName + i.ToString();
            // Clones start inactive, with scale reset to one after parenting, and the binding loop
            // below activates them.
            go.SetActive(false);
            go.transform.parent = m_table;
            go.transform.localScale = Vector3.one;
        }
        //显示所有物品栏
        List<int> slotIdList = new List<int>();
        // Slot keys are taken in the dictionary's enumeration order, and row i gets the i-th key,
        // not the key i.
        foreach (int slotID in slotList.Keys)
        {
            slotIdList.Add(slotID);
        }
        for (int i = 0; i < slotCount; i++)
        {
            GameObject go = m_table.GetChild(i).gameObject;
            go.SetActive(true);
            go.GetComponent<MysteiousStoreItem>().SetID(slotIdList[i], (int)m_current_type);
        }
    }

    void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MianScreen, SCREEN_TYPE.INVALID);
        // OpenNeedOpenScreen then opens whatever screen was set to follow this one closing.
        OpenNeedOpenScreen();
    }

    void SmithyBtnClick(GameObject go)
    {
        if (this.mNeedOpenOnClose == SCREEN_TYPE.SmithyScreen)      // 铁匠铺传进来的，则不用再有需要到铁匠铺的操作了.
        {
            this.mNeedOpenOnClose = SCREEN_TYPE.INVALID;
        }
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MianScreen, SCREEN_TYPE.SmithyScreen);
        GameObject curSmithy = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SmithyScreen);

        // The smithy is set to open the main screen when it is disabled.
        curSmithy.GetComponent<SmithyScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.MianScreen);
    }

    /// <summary>
    /// Tries free, then prop, then money, and stops at the first path that sends a request. Each
    /// path sends the same request carrying only the tab type, so the resource to spend is not
    /// chosen here.
    /// </summary>
    void RefreshBtnClick(GameObject go)
    {
        // 免费刷新
        if (RefreshByFree())
            return;

        // 刷新道具
        if (RefreshByProp())
            return;

        // 货币刷新
        if (RefreshByMoney())
            return;
    }

    bool RefreshByFree()
    {
        bool bSuccess = false;
        // 免费刷新次数够
        int freeTimes = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().TotalBuyCount;
        if (freeTimes > 0)
        {
            MysteryShopRefreshRequest.Send((int)m_current_type);
            bSuccess = true;
        }
        return bSuccess;
    }

    bool RefreshByProp()
    {
        bool bSuccess = false;

        if (RestRefreshPropAmount > 0)
        {
            MysteryShopRefreshRequest.Send((int)m_current_type);
            bSuccess = true;
        }
        return bSuccess;
    }

    /// <summary>
    /// costMoney is the player's balance in the tab's refresh currency, and needRefreshMoney is the
    /// tier price for the refreshes used so far. When no tier matches, the price is 0, so any
    /// balance sends the request.
    /// </summary>
    bool RefreshByMoney()
    {
        bool bSuccess = false;
        int refreshUseCount = 0;
        int costMoney = 0;

        if (m_current_type == TagType.HERO)
        {
            refreshUseCount = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().GoodsId;
        }
        else if (m_current_type == TagType.EQUIP)
        {
            refreshUseCount = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().DailyBuyCount;
        }
        costMoney = GetCostMoneyByResourceType();

        int needRefreshMoney = CaculateRefreshCost(refreshUseCount);

        if (costMoney >= needRefreshMoney)
        {
            MysteryShopRefreshRequest.Send((int)m_current_type);

            bSuccess = true;
        }
        else                // 货币不够
        {
            GameConfig.QMMysteriousStoreRefreshConfig otherConfig = QMConfigCenter.Instance.MysteriousStoreRefreshConfigMgr.GetConfig((int)m_current_type);
            ECONOMY_RESOURCE_TYPE moneyType = ConfigTypeConverter.ConvertResourceType(otherConfig.iMoneyType);

            // Gold shows notice 15031 and diamond opens the VIP screen. Any other currency opens
            // the prompt screen, whose link here is chosen by tab (EQUIP gives EquipJade), not by
            // currency.
            if (moneyType == ECONOMY_RESOURCE_TYPE.GOLD)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 15031, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
            else if (moneyType == ECONOMY_RESOURCE_TYPE.DIAMOND)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.VIPScreen);
            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PromptTowardFunctionScreen);

                GameObject curScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PromptTowardFunctionScreen);
                if (curScreen != null)
                {
                    PromptTarget linkType = PromptTarget.Jade;
                    if (m_current_type == TagType.EQUIP)
                    {
                        linkType = PromptTarget.EquipJade;
                    }

                    curScreen.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.QM_NOTENOUGH_JADEAndEQUIPJADE, linkType);
                }
            }
            return bSuccess;
        }
        return bSuccess;
    }

    /// <summary>
    /// Returns the player's balance in the refresh currency, not a cost. Unhandled currencies give
    /// 0.
    /// </summary>
    int GetCostMoneyByResourceType()
    {
        int costMoney = 0;
        GameConfig.QMMysteriousStoreRefreshConfig otherConfig = QMConfigCenter.Instance.MysteriousStoreRefreshConfigMgr.GetConfig((int)this.m_current_type);
        ECONOMY_RESOURCE_TYPE moneyType = ConfigTypeConverter.ConvertResourceType(otherConfig.iMoneyType);
        if (moneyType == ECONOMY_RESOURCE_TYPE.GOLD)
        {
            costMoney = GameContext.GetInstance().GetPlayerData().GetGold();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.DIAMOND)
        {
            costMoney = GameContext.GetInstance().GetPlayerData().GetDiamond();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.SOUL)
        {
            costMoney = GameContext.GetInstance().GetPlayerData().GetSoulJadeNum();
        }
        else if (moneyType == ECONOMY_RESOURCE_TYPE.EQUIP_MONEY)
        {
            costMoney = GameContext.GetInstance().GetPlayerData().GetEquipJadeNum();
        }
        return costMoney;
    }

    /// <summary>
    /// Tier bounds are 1-based and inclusive, while useCount is a 0-based count of refreshes
    /// already used, hence the -1 on both bounds. Only the first iMoneyNum tiers are checked, and
    /// the first match wins. With tiers 1–3 at 10 and 4–10 at 20, useCount 2 gives 10, useCount 3
    /// gives 20 and useCount 10 gives 0.
    /// </summary>
    int CaculateRefreshCost(int useCount)
    {
        int curCount = useCount;
        GameConfig.QMMysteriousStoreRefreshConfig otherConfig = QMConfigCenter.Instance.MysteriousStoreRefreshConfigMgr.GetConfig((int)this.m_current_type);

        for (int i = 0; i < otherConfig.iMoneyNum; i++)
        {
            if (otherConfig.astMoneyList[i].iLimitBuyCount_Min - 1 <= curCount && curCount <= otherConfig.astMoneyList[i].iLimitBuyCount_Max - 1)
            {
                return otherConfig.astMoneyList[i].iPrice;
            }
        }
        return 0;
    }

    /// <summary>
    /// Builds the tip from text 132604 and passes the press state to TipsManager, since this
    /// handler receives both the press and the release.
    /// </summary>
    void JadeBtnPress(GameObject go, bool isPressed)
    {
        StringBuilder contentBuilder = new StringBuilder();
        contentBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(132604));
        TipsManager.GetInstance().Show(go, isPressed, new LocalizedText2(contentBuilder.ToString(), ColorTag.Tone1), 22, 500);
    }

    void JadeEquipBtnPress(GameObject go, bool isPressed)
    {
        StringBuilder contentBuilder = new StringBuilder();
        contentBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(132605));
        TipsManager.GetInstance().Show(go, isPressed, new LocalizedText2(contentBuilder.ToString(), ColorTag.Tone1), 22, 500);
    }

    /// <summary>
    /// Result 0 means success: the currency labels update and the row whose Id equals the
    /// response's slot id re-checks its cover. foreach walks children in sibling order, so the
    /// active rows at the front are checked before hidden surplus rows. A non-zero result is popped
    /// as a notice id.
    /// </summary>
    void OnRecBuyGoodsMsg(int result, object res)
    {
        if (result == 0)
        {
            Zone_MysShopBuyItem_Response resp = (Zone_MysShopBuyItem_Response)res;

            m_restSoulJadeAmount.SetText(GameContext.GetInstance().GetPlayerData().GetSoulJadeNum().ToString());

            mRestEquipJade_label.SetText(GameContext.GetInstance().GetPlayerData().GetEquipJadeNum().ToString());

            foreach (Transform child in m_table)
            {
                MysteiousStoreItem itemUI = child.GetComponent<MysteiousStoreItem>();
                if (itemUI.Id == resp.iSlotId)
                {
                    itemUI.BoughtSuccess();
                    break;
                }
            }
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(17832), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// A successful refresh redraws both the refresh info and the rows for the current tab from
    /// player data.
    /// </summary>
    void OnRecRefreshGoodsMsg(int result, object res)
    {
        if (result == 0)
        {
            Show(m_current_type);
            NoticeManager.Instance.PopNotice(string.Empty, 13215, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// A count change redraws only the refresh button and labels, and the rows stay as they are.
    /// </summary>
    void OnRecRefreshCountNotify(int result, object res)
    {
        ShowRefreshInfos(m_current_type);
    }

    void OnRecStoreInfosNotify(int result, object res)
    {
        Show(m_current_type);
    }

    /// <summary>
    /// Returns the first configured point, in list order, that is later than the current second of
    /// the day. When none is later, or the list is empty, it returns 86400, the next midnight. At
    /// 23:00 (82800 s) with points 43200 and 64800, the countdown is therefore 3600 s.
    /// </summary>
    int GetNextTimePoint()
    {
        int minTimePoint = 0;
        DateTime curDateTime = GameUtility.GetServerTime();
        int curSeconds = curDateTime.Hour * 3600 + curDateTime.Minute * 60 + curDateTime.Second;
        List<int> timePointList = QMConfigCenter.Instance.MysterStoreRefreshTimeConfigMgr.GetTimePointList();
        for (int i = 0; i < timePointList.Count; i++)
        {
            int timePoint = timePointList[i];
            if (curSeconds < timePoint)
            {
                minTimePoint = timePoint;
                break;
            }
        }
        if(minTimePoint == 0)
        {
            minTimePoint = 24 * 3600;
        }
        return minTimePoint;
    }
}
