/*
 * A Unity screen that prompts the player to use a resource prop of the kind set in m_type, or to
 * buy one. Init(type) or InitFightCount sets the kind, and Init() then fills the panel. It looks
 * up the shortcut-buy entry, the prop entry and the store entry, works out the price and shows the
 * owned count. The buy button runs VIP, money, total and daily limit checks before sending a
 * purchase. The use button sends a use or reset request. The protocol callbacks registered in
 * OnEnable react to the replies: a successful buy re-runs Init to refresh the panel, and a
 * successful use shows a notice or a reward screen and closes this one.
 */
using Display;
using Battle2;
using App.Smithy;
using Game.Requests;
using Traps;
using Strings;
using GameProtocol;
using GameConfig;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using PlayerData = Traps.PlayerData;


[Obfuscation(Exclude = true)]
public class PromptUseResPropScreen : MonoBehaviour
{
    //金宝箱ID
    private const int GOLDCHEST_ID = 93003;
    //银宝箱ID
    private const int SILVERCHEST_ID = 93002;

    Transform mTran;

    PromptId m_type;
    PropConfig m_propConfig;
    QMSmallLevelConfig m_smallConfig;
    QMLevelResetConfig m_resetConfig;
    QMShortcutBuyConfig m_buyConfig;
    /// <summary>
    /// Set by Init() and read by the money check in OnBuyBtnClick, so Init must run before the buy
    /// button is used.
    /// </summary>
    int mBuyPrice;

    void Awake()
    {
        // Button labels and click handlers are set once here; Init only updates the content
        // fields, so reopening the screen does not re-bind the buttons.
        mTran = transform;
        mTran.FindChild("Content/UseBtn/UseLabel").GetComponent<QMUILabelExtend>().SetText(15114, ColorTag.DefaultNoticeText);
        mTran.FindChild("Content/BuyBtn/BuyLabel").GetComponent<QMUILabelExtend>().SetText(15100, ColorTag.DefaultNoticeText);

        UIEventListener.Get(mTran.FindChild("Content/BuyBtn").gameObject).onClick = OnBuyBtnClick;
        UIEventListener.Get(mTran.FindChild("Content/UseBtn").gameObject).onClick = OnUseBtnClick;
        UIEventListener.Get(mTran.FindChild("Content/CloseButton").gameObject).onClick = OnCloseClick;

    }

    void OnDisable()
    {
        // Callbacks are removed on disable and added again on enable, so replies only reach this
        // screen while it is active.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.BUY_GOODS_C2GW_REQ, ShortcutBuySuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.USE_PVE_TOKEN_C2GW_REQ, PvePropUseSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.USE_TOOL_C2GW_REQ, UsePropSuccess);
    }

    void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.BUY_GOODS_C2GW_REQ, ShortcutBuySuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.USE_PVE_TOKEN_C2GW_REQ, PvePropUseSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.USE_TOOL_C2GW_REQ, UsePropSuccess);
    }

    void PvePropUseSuccess(int result, object obj)
    {
        // The result code is turned into a resource type; only the strength type is handled, and
        // any other type leaves the screen open.
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(result);
        // The payload is unboxed as an int, so this handler expects the count as a boxed int.
        int remainCount = (int)obj;

        if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_STRENGTH)
        {
            // The strength notice appears only when the returned count is more than one above the
            // current value from GetEnergy().
            if (remainCount - GameContext.GetInstance().GetSelfPlayerData().GetEnergy() > 1)
            {
                NoticeManager.Instance.PopNotice("", 154191, ColorTag.Tone8, NoticeStyle.DefaultParam);
            }

            // Closes this screen with the same switch the close button uses.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_SHORTCUT_USE_RES_PROP, SCREEN_TYPE.SCREEN_NUMBER);
        }
    }

    void ShortcutBuySuccess(int result, object obj)
    {
        // After a successful purchase, Init() re-reads the configs and the player data, so the
        // price tier and the owned count shown are current.
        if (result == 0)
        {
            Init();
        }
    }

    void UsePropSuccess(int result, object obj)
    {
        // Nothing happens on a non-zero result; the screen stays open.
        if (result == 0)
        {
            // The two chests, the ice chest and the chronosphere each get their own notice. Every
            // other type shows the reward screen instead, and only when the payload is a non-empty
            // SingleDropInfo list.
            if (m_type == PromptId.SILVER_CHEST)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 13560, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            }
            else if (m_type == PromptId.GOLD_CHEST)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 13563, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            }
            else if (m_type == PromptId.ICE_CHEST)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 13452, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            }
            else if (m_type == PromptId.CHRONOSPHERE)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 13818, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            }
            else
            {
                List<GameProtocol.SingleDropInfo> dropInfo = obj as List<GameProtocol.SingleDropInfo>;
                if (dropInfo != null && dropInfo.Count > 0)
                {
                    // The reward screen is opened before this screen is closed at the end of the
                    // success branch.
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NUMBER, SCREEN_TYPE.SCREEN_ITEM_GET);
                    GameObject obj_item = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ITEM_GET);
                    if (obj_item != null)
                    {
                        obj_item.GetComponent<ItemGetScreen>().ChangeTitleAndInit(dropInfo, LocalizedText2.GetTextById(15361), LocalizedText2.GetTextById(202014), null);
                    }
                }
            }

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_SHORTCUT_USE_RES_PROP, SCREEN_TYPE.SCREEN_NUMBER);
        }

    }

    public void Init(PromptId type)
    {
        // m_type must be set before Init(), because Init picks the shortcut-buy entry by this
        // value.
        m_type = type;
        Init();
    }

    public void InitFightCount(QMSmallLevelConfig smallConfig)
    {
        m_type = PromptId.FIGHT_COUNT;
        m_smallConfig = smallConfig;

        //获得重置的配置
        int resetCount = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetResetCount(m_smallConfig.iICrossID);
        // The lookup uses the reset count plus one, so it gets the entry for the next reset. For
        // example, a level that has been reset twice gets entry 3.
        m_resetConfig = QMConfigCenter.Instance.LevelResetConfigManager.GetLevelResetConfig(resetCount + 1);
        Init();
    }

    void Init()
    {
        QMUILabelExtend message = mTran.FindChild("Content/TipBg/Message").GetComponent<QMUILabelExtend>();

        //拿到相应的配置
        m_buyConfig = QMConfigCenter.Instance.ShortcutBuyConfigManager.GetShortcutBuyConfigByType((int)m_type);
        if (m_buyConfig != null)
        {
            m_propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_buyConfig.iProp_id);
        }

        LocalizedText2 prompt = null;
        // Without a prop entry the panel is left unfilled and an error is logged.
        if(m_propConfig != null)
        {
            prompt = GetPromptStr();
        }
        else
        {
            UnityMiddleWare.LogError("需要提示的资源道具没有配置道具config");
            return;
        }


        message.SetText(prompt);

        //道具名称、道具描述、图片、品质
        mTran.FindChild("Content/ResNameLabel").GetComponent<QMUILabelExtend>().SetText(QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP, m_propConfig.PropId));
        mTran.FindChild("Content/DescLabel").GetComponent<QMUILabelExtend>().SetText(m_propConfig.DescribeId, ColorTag.DefaultNoticeText);
        QMUITextureLoader icon = mTran.FindChild("Content/Icon").GetComponent<QMUITextureLoader>();
        icon.StartLoad(ResourceType.TextureLow, m_propConfig.Icon);
        UISprite quality = mTran.FindChild("Content/Bg").GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(quality, m_propConfig.Quality);

        //购买数量 以及相应的货币数量
        mTran.FindChild("Content/InputNum/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15399, ColorTag.DefaultNoticeText));
        UISprite sprite = mTran.FindChild("Content/InputNum/UnitLogo").GetComponent<UISprite>();
        int goodsId = m_buyConfig.iGoods_id;
        // The store entry found through the shortcut-buy goods ID decides both the currency icon
        // and the price.
        QMStoreConfig config = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(goodsId);
        GameConfig.enResourceType type = (GameConfig.enResourceType)config.iMoneyType;

        //设置msg的图标
        if (type == GameConfig.enResourceType.RESOURCE_TYPE_GOLD)
        {
            sprite.spriteName = "r_jinbibig";
        }
        else if (type == GameConfig.enResourceType.RESOURCE_TYPE_CYSTAL)
        {
            sprite.spriteName = "r_zuanshibig";
        }

        // With no discount, the price comes from the store's tier and limit rules. With a discount
        // flag set, the fixed discount price is used and the tiers are skipped.
        if (config.iIfDiscount == 0)
            mBuyPrice = GetPriceAfterIncreasing();
        else
            mBuyPrice = config.iDiscountPrice;

        mTran.FindChild("Content/InputNum/InputPrice").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mBuyPrice.ToString(), ColorTag.Tone9));
        mTran.FindChild("Content/OwnLabel").GetComponent<QMUILabelExtend>().SetText(15183, ColorTag.DefaultNoticeText);
        // The owned count is read fresh on each Init, so it updates after a buy through
        // ShortcutBuySuccess.
        int hasPropNum = GameContext.GetInstance().GetSelfPlayerData().CountItemById(m_propConfig.PropId);
        mTran.FindChild("Content/OwnLabel/HasNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(hasPropNum.ToString(), ColorTag.Tone23));
    }

    LocalizedText2 GetPromptStr()
    {
        // Starts empty, so a prompt type with no case below yields an empty message.
        LocalizedText2 message = new LocalizedText2(string.Empty);
        ColorTag fontColor = ColorTag.DefaultNoticeText;
        switch (m_type)
        {
            case PromptId.EXP_TOKEN:
                // For these two types the message is joined from three parts, and only the prop
                // name in the middle takes the quality-based color.
                fontColor = QMNGUITools.GetFontColorByQuality(m_propConfig.Quality);
                message += new LocalizedText2(15400, ColorTag.DefaultNoticeText);
                message += new LocalizedText2(m_propConfig.NameId, fontColor);
                message += new LocalizedText2(15401, ColorTag.DefaultNoticeText);
                break;
            case PromptId.FIGHT_COUNT:
                fontColor = QMNGUITools.GetFontColorByQuality(m_propConfig.Quality);
                message += new LocalizedText2(15404, ColorTag.DefaultNoticeText);
                message += new LocalizedText2(m_propConfig.NameId, fontColor);
                message += new LocalizedText2(15405, ColorTag.DefaultNoticeText);
                break;
            case PromptId.ICE_CHEST:
                // The ice chest builds one plain string: the prop name is colored by
                // GetColoredName, and the text around it comes from the text table.
                string iceprefixA = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15404);
                string iceresLabel = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP, m_propConfig.PropId);
                string iceprefixB = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13431);
                message = new LocalizedText2(iceprefixA + iceresLabel + iceprefixB, ColorTag.DefaultNoticeText);
                break;
            case PromptId.SILVER_CHEST:
                string silprefix = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13550);
                message = new LocalizedText2(silprefix);
                break;
            case PromptId.GOLD_CHEST:
                string goldprefix = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13554);
                message = new LocalizedText2(goldprefix);
                break;
            case PromptId.CRYSTAL_POINTS:
                message = new LocalizedText2(13003);
                break;
            case PromptId.SILVER_MONTHCARD:
                message = new LocalizedText2(13103);
                break;
            case PromptId.CRYSTAL_POINTS2:
                message = new LocalizedText2(13001);
                break;
            case PromptId.SILVER_MONTHCARD2:
                message = new LocalizedText2(13101);
                break;
            case PromptId.CRYSTAL_POINTS3:
                message = new LocalizedText2(13002);
                break;
            case PromptId.SIVERL_MONTHCARD3:
                message = new LocalizedText2(13102);
                break;
            case PromptId.CHRONOSPHERE:
                string itemPrefix = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP, m_propConfig.PropId);
                // The colored prop name is passed as an argument to text 13817 rather than joined
                // on.
                message = new LocalizedText2(13817, ColorTag.DefaultNoticeText, itemPrefix);
                break;
        }
        return message;
    }

    int GetPriceAfterIncreasing()
    {
        int goodsId = m_buyConfig.iGoods_id;
        QMStoreConfig config = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(goodsId);

        int price = 0;
        // Goods with a total buy limit always cost the original price here; tiered pricing applies
        // only to the other goods.
        if (config.iIfLimitTotalBuyCount == 1)
        {
            price = config.iOriginPrice;
        }
        else
        {
            Dictionary<int, PurchaseRecord> boughtItemMgr = GameContext.GetInstance().GetSelfPlayerData().GetStoreInfos();
            int boughtCount = 0;
            // With no purchase record the count stays 0, which makes the next purchase the first.
            if (boughtItemMgr.ContainsKey(goodsId))
            {
                //判断是否是每日限购的物品
                if (config.iIfLimitDailyBuyCount == 1)
                {
                    boughtCount = boughtItemMgr[goodsId].DailyBuyCount;
                }
                else
                {
                    boughtCount = boughtItemMgr[goodsId].TotalBuyCount;
                }
            }


            // Only goods flagged for VIP limits use the price tiers; the rest cost the original
            // price.
            if (config.iIfVipLimitBuyCount == 1)
            {
                price = GetFinalPriceByHaveCount(boughtCount, config);
            }
            else
            {
                price = config.iOriginPrice;
            }
        }
        return price;

    }

    /// <summary>
    /// Finds the tier whose min–max range holds the number of the next purchase, HaveCount + 1. For
    /// example, with tiers 1–5 at 10 and 6–10 at 20, HaveCount 7 gives purchase 8 and a price of
    /// 20. If no tier matches, as with HaveCount 12, the loop runs to the end and the last tier's
    /// price is used.
    /// </summary>
    int GetFinalPriceByHaveCount(int HaveCount, QMStoreConfig configs)
    {
        int price = 0;

        int i = 0;
        for (i = 0; i < configs.iPriceAreasCount; i++)
        {
            if (HaveCount + 1 >= configs.astPriceAreasInfos[i].iLimitBuyCount_Min
                && HaveCount + 1 <= configs.astPriceAreasInfos[i].iLimitBuyCount_Max)
            {
                price = configs.astPriceAreasInfos[i].iPrice;
                break;
            }
        }
        // The loop index equals the tier count only when no tier matched, because a match breaks
        // out early.
        if (i == configs.iPriceAreasCount)
            price = configs.astPriceAreasInfos[i - 1].iPrice;

        return price;
    }

    void OnBuyBtnClick(GameObject go)
    {
        //检测是否达到了上限
        int goodsId = m_buyConfig.iGoods_id;

        //检测这个道具的vip限购数量
        if (!ControlVipById(goodsId))
            return;

        QMStoreConfig config = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(goodsId);
        // For this money type, a diamond balance below the shown price opens the diamond prompt
        // and stops the purchase.
        if (config.iMoneyType == 206)
        {
            if (GameContext.GetInstance().GetSelfPlayerData().GetDiamond() < mBuyPrice)
            {
                RootUIManager.Instance.OpenDemondPrompt(SCREEN_TYPE.SCREEN_SHORTCUT_USE_RES_PROP);
                return;
            }
        }
        //如果是限购总次数的，但是buyItem里的记录超过了这个上限
        if (config.iIfLimitTotalBuyCount == 1)
        {
            Dictionary<int, PurchaseRecord> boughtItemMgr = GameContext.GetInstance().GetSelfPlayerData().GetStoreInfos();
            if (boughtItemMgr.ContainsKey(goodsId))
            {
                //购买的物品数目
                PurchaseRecord record = boughtItemMgr[goodsId];
                if (record.TotalBuyCount >= config.iTotalLimitBuyCount)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202232), ColorTag.Tone8, NoticeStyle.DefaultParam);
                    return;
                }
            }
        }
        //到这里说明可以购买，并且判断了金钱是否满足购买条件,物品是否可以购买
        if (config.iIfLimitDailyBuyCount == 1)
        {
            int limitCount = 0;
            if (config.iIfVipLimitBuyCount == 1)
            {
                QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().GetSelfPlayerData().GetVipLevel());
                //如果有vip表配置则访问vip表 否则访问本地表
                foreach (var itemVip in vipConfig.astLimitBuyCountItemList)
                {
                    if (itemVip.iLimitedItemID == goodsId)
                    {
                        limitCount = itemVip.iLimitedItemBuyCount;
                        break;
                    }
                }
            }
            else
            {
                limitCount = config.iDailyLimitBuyCount;
            }
            Dictionary<int, PurchaseRecord> boughtItemMgr = GameContext.GetInstance().GetSelfPlayerData().GetStoreInfos();
            // With no record, nothing has been bought today, so the daily check passes.
            if (boughtItemMgr.ContainsKey(goodsId))
            {
                PurchaseRecord record = boughtItemMgr[goodsId];
                if (record.DailyBuyCount >= limitCount)
                {
                    int desID = 0;
                    // Picks a different notice depending on whether GetVipLevel() is below the number of VIP
                    // configs.
                    if (GameContext.GetInstance().GetSelfPlayerData().GetVipLevel() < QMConfigCenter.Instance.VIPConfigManager.GetVIPConfigNums())
                    {
                        desID = 15391;
                    }
                    else
                    {
                        desID = 15437;
                    }
                    NoticeManager.Instance.PopNotice(string.Empty, desID, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    return;
                }
            }
        }
        // Buys exactly one unit. The screen refreshes only when the BUY_GOODS reply reaches
        // ShortcutBuySuccess.
        MallBuyItemRequest.Send(goodsId, 1);
    }

    /// <summary>
    /// 控制是否是VIP礼包到达购买次数上限
    /// </summary>
    bool ControlVipById(int goods_ids)
    {
        // Reads today's purchase count for the goods and looks up its limit in the list for the
        // player's current VIP level. Only the gold and silver chest IDs can be blocked here; all
        // other goods pass.
        PlayerData vipInfoMgr = GameContext.GetInstance().GetSelfPlayerData();
        QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipInfoMgr.GetVipLevel());
        int buyCount = vipInfoMgr.GetStoreDailyBuyCount(goods_ids);
        int limitCount = 0;
        // The loop is bounded by iCountOfLimitedItemKinds, not by the length of the list. An
        // unlisted goods ID leaves the limit at 0.
        for (int i =0;i<vipConfig.iCountOfLimitedItemKinds;i++)
        {
            if (vipConfig.astLimitBuyCountItemList[i].iLimitedItemID == goods_ids)
            {
                limitCount = vipConfig.astLimitBuyCountItemList[i].iLimitedItemBuyCount;
                break;
            }
        }

        if (goods_ids == GOLDCHEST_ID)
        {
            // Blocked when today's count has reached the limit. With a limit of 0, a count of 0 is
            // already blocked.
            if (limitCount <= buyCount)
            {
                // Opens the VIP screen and points it at this chest, so the player sees the bought
                // count against the VIP limit.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NUMBER, SCREEN_TYPE.SCREEN_ACTIVE_VIP);
                GameObject gameobj_vip_screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ACTIVE_VIP);
                if (gameobj_vip_screen != null)
                {
                    gameobj_vip_screen.GetComponent<FuncBuyScreen>().InitChestVipBoughtCount(GOLDCHEST_ID);
                }
                return false;
            }
            else
                return true;
        }
        else if (goods_ids == SILVERCHEST_ID)
        {
            // Same gate as the gold chest, using the silver chest ID.
            if (limitCount <= buyCount)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NUMBER, SCREEN_TYPE.SCREEN_ACTIVE_VIP);
                GameObject gameobj_vip_screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ACTIVE_VIP);
                if (gameobj_vip_screen != null)
                {
                    gameobj_vip_screen.GetComponent<FuncBuyScreen>().InitChestVipBoughtCount(SILVERCHEST_ID);
                }
                return false;
            }
            else
                return true;
        }
        // Any goods other than the two chests are never limited by this method.
        return true;
    }


    void OnUseBtnClick(GameObject go)
    {
        // Does nothing if Init found no prop entry.
        if (m_propConfig != null)
        {
            switch (m_type)
            {
                case PromptId.EXP_TOKEN:
                    // The item is found by prop ID and used one at a time from its slot; no count
                    // check is made beyond finding the item.
                    ItemBase data = GameContext.GetInstance().GetSelfPlayerData().FindItemById(m_propConfig.PropId);

                    if (data != null)
                    {
                        UseItemRequest.SendUseItem(data.SlotId(), 1);
                    }
                    else
                    {
                        // The notice is joined from text parts with the prop name; the same text
                        // is built in each branch where the item is missing.
                        string notice = LocalizedText2.GetTextById(15402) + LocalizedText2.GetTextById(m_propConfig.NameId) + EncodedStringCache.PJ() + LocalizedText2.GetTextById(15403);
                        NoticeManager.Instance.PopNotice("", notice, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    }
                    break;

                case PromptId.FIGHT_COUNT:
                    // Requires both configs, which only InitFightCount sets; if either is missing,
                    // the click does nothing.
                    if (m_smallConfig != null && m_resetConfig != null)
                    {
                        int hasPropNum = GameContext.GetInstance().GetSelfPlayerData().CountItemById(m_propConfig.PropId);

                        //对道具数的判断
                        if(hasPropNum == 0 || hasPropNum< m_resetConfig.iResetPropCount)
                        {
                            //道具数不足
                            string notice = LocalizedText2.GetTextById(15402) + LocalizedText2.GetTextById(m_propConfig.NameId) + EncodedStringCache.PJ() + LocalizedText2.GetTextById(15403);
                            NoticeManager.Instance.PopNotice("", notice, ColorTag.Tone8, NoticeStyle.DefaultParam);
                            return;
                        }

                        //对vip每日限购的判断
                        int resetcount = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetResetCount(m_smallConfig.iICrossID);
                        QMVipConfig configs = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().GetSelfPlayerData().GetVipLevel());
                        // Compares the level's reset count so far with the cap for the player's
                        // current VIP level.
                        if (resetcount >= configs.iLevel_reset_count)
                        {
                            NoticeManager.Instance.PopNotice("", LocalizedText2.GetTextById(202233), ColorTag.Tone8, NoticeStyle.DefaultParam);
                            return;
                        }

                        // Sends the reset and closes the screen straight away, without waiting for
                        // a reply.
                        PveResetRequest.SendPveReset(m_smallConfig.iIPinstanceID, m_smallConfig.iICrossGroupID);
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_SHORTCUT_USE_RES_PROP, SCREEN_TYPE.SCREEN_NUMBER);
                    }
                    break;
                case PromptId.CRYSTAL_POINTS:
                case PromptId.CRYSTAL_POINTS2:
                case PromptId.CRYSTAL_POINTS3:
                case PromptId.SILVER_MONTHCARD:
                case PromptId.SILVER_MONTHCARD2:
                case PromptId.SIVERL_MONTHCARD3:
                    // When GetBagManager().PromptBagFull() is true the use is ignored with no notice shown.
                    if (GameContext.GetInstance().GetSelfPlayerData().GetBagManager().PromptBagFull())
                    {
                        return;
                    }

                    // Unlike the chest branch, this one does not check ItemCount; finding the item
                    // is enough.
                    ItemBase hasPropData = GameContext.GetInstance().GetSelfPlayerData().FindItemById(m_propConfig.PropId);

                    if (hasPropData != null)
                    {
                        UseItemRequest.SendUseItem(hasPropData.SlotId(), 1);
                    }
                    else
                    {
                        string notice = LocalizedText2.GetTextById(15402) + LocalizedText2.GetTextById(m_propConfig.NameId) + EncodedStringCache.PJ() + LocalizedText2.GetTextById(15403);
                        NoticeManager.Instance.PopNotice(string.Empty, notice, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    }
                    break;
                case PromptId.ICE_CHEST:
                case PromptId.SILVER_CHEST:
                case PromptId.GOLD_CHEST:
                case PromptId.CHRONOSPHERE:
                    ItemBase firstPropData = GameContext.GetInstance().GetSelfPlayerData().FindItemById(m_propConfig.PropId);

                    // The chest types also need a positive item count before a use request is
                    // sent.
                    if (firstPropData != null && firstPropData.ItemCount() > 0)
                    {
                        UseItemRequest.SendUseItem(firstPropData.SlotId(), 1);
                    }
                    else
                    {
                        string notice = LocalizedText2.GetTextById(15402) + LocalizedText2.GetTextById(m_propConfig.NameId) + EncodedStringCache.PJ() + LocalizedText2.GetTextById(15403);
                        NoticeManager.Instance.PopNotice(string.Empty, notice, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    }
                    break;
            }
        }
    }

    void OnCloseClick(GameObject go)
    {
        // The screen switch that every close path in this class uses.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_SHORTCUT_USE_RES_PROP, SCREEN_TYPE.SCREEN_NUMBER);
    }
}
