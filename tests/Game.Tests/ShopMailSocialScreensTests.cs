using System;
using System.Collections.Generic;
using System.Linq;
using Battle2;
using Display;
using Game.Tests;
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using Strings;
using UnityEngine;
using Xunit;

// Screens and UI: mail, sign-in, buddies, the diamond mall, guild store, black market and chat, each through its screen class
// on the page object RootUIManager loaded; what a button sends is read back by a loopback listener.
[Collection("Engine")]
public class ShopMailSocialScreensTests : IDisposable
{
    readonly LoopbackZone m_zone;

    public ShopMailSocialScreensTests()
    {
        HandlerRegistry.GetInstance().RegisterAllHandlers();
        m_zone = new LoopbackZone(Level.Low, Level.High);
    }

    public void Dispose()
    {
        m_zone.Dispose();
    }

    // The messages of this id the client wrote.
    List<ProtocolCSMsg> Sent(ProtocolMsgID id)
    {
        return m_zone.Sent().FindAll(m => m.m_stMsgHead.m_uiMsgID == id);
    }

    // A server answer through its registered handler.
    static void Answer(ProtocolMsgID id, Action<CSMsgBody> fill)
    {
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(id, fill));
    }

    // The config tables the screens read, loaded by QMConfigCenter over the shipped ones.
    static void LoadTables((int, string)[] texts, Action<string> more, params (string name, tsf4g_csharp_interface row)[] tables)
    {
        ConfigTableFile.Load(dir =>
        {
            // texts (id, 512 bytes); the buddy refresh schedule BuddyManager reads (id 31, one trigger time)
            ConfigTableFile.Write(dir, "QMTextEnglishConfig", texts.Select(t => Row(516, Fields(t.Item1, t.Item2, 4))).ToArray());
            ConfigTableFile.Write(dir, "QMScheduleConfig", Row(4 + 128 + 12 + 4 * 128, Fields(31, "05:00:00", 144, 140)));
            more?.Invoke(dir);
            ConfigTableFile.Write(dir, "QMModuleResetTimeConfig", new QMModuleResetTimeConfig { iIFunctionID = 31, iIFuncType = (int)QMTrigFuncType.QMTrigFuncType_CommonScene_FriendRefresh });
            foreach (var table in tables.GroupBy(t => t.name))
            {
                ConfigTableFile.Write(dir, table.Key, table.Select(t => t.row).ToArray());
            }
        });
    }

    // Rows whose load reads fixed-size strings out of declaration order are laid out by hand.
    static object Row(int unit, Action<byte[]> fill)
    {
        byte[] row = new byte[unit];
        fill(row);
        return row;
    }

    static Action<byte[]> Fields(int id, string text, int textAt, int oneAt = 0)
    {
        return row => { BitConverter.GetBytes(1).CopyTo(row, oneAt); BitConverter.GetBytes(id).CopyTo(row, 0); System.Text.Encoding.ASCII.GetBytes(text).CopyTo(row, textAt); };
    }

    // The layer roots ScreenRootInject finds by name, a fresh screen registry and a self player.
    static RootUIManager Ui()
    {
        return ScreensTests.LayerRoots();
    }

    // The prefab's part: the screen class on the page object RootUIManager loaded.
    static GameObject Open<T>(RootUIManager ui, SCREEN_TYPE type) where T : Component
    {
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, type));
        GameObject page = ui.GetPageGameObjectByType(type);
        page.AddComponent<T>();
        return page;
    }

    static void Click(Transform button)
    {
        button.gameObject.SendMessage("OnClick");
    }

    [Fact]
    public void MailScreenListsTheFetchedMailsAndClaimsAllAttachments()
    {
        LoadTables(new (int, string)[0], null, ("QMMailParams", new QMMailParams { iStayTime_HasRewards = 7 * 86400 }));
        RootUIManager ui = Ui();
        OneMail mail = new OneMail { iMailId = 31, strTitle = "screens-mail", stMailAttachment = new GameProtocol.MailAttachment(),
            iSendDateTime = (int)(GameUtility.GetServerTime().AddHours(-8) - new DateTime(1970, 1, 1)).TotalSeconds };
        mail.stMailAttachment.stAttachments.Add(new OneAttachment { iDropType = (int)enResourceType.EN_RESOURCE_COINS, iDropNum = 50 });
        Answer(ProtocolMsgID.MSGID_ZONE_FETCHMAILLIST_RESPONSE, b => b.m_stZone_FetchMailList_Response = new Zone_FetchMailList_Response { stMailList = { mail } });

        GameObject page = Open<MailScreen>(ui, SCREEN_TYPE.MAILSCREEN);
        // as the main scene's mail building does after the switch
        page.GetComponent<MailScreen>().Init();
        Assert.True(ScreensTests.Shows(page, "screens-mail"));

        Transform bg = page.transform.FindChild(EncodedStringCache.GetString5332() + "/" + EncodedStringCache.GetString987());
        Click(bg.FindChild(EncodedStringCache.GetString1550() + "/" + EncodedStringCache.GetString3782()));
        ProtocolCSMsg claim = Sent(ProtocolMsgID.MSGID_ZONE_RECVATTACHMENTS_REQUEST).Single();
        Assert.Contains(31, claim.m_stMsgBody.m_stZone_RecvAttachments_Request.iMailIds);
    }

    [Fact]
    public void SignInScreenShowsTheSignedDaysAndAMissedDaySendsItsRepairSignIn()
    {
        GameContext context = GameContext.GetInstance();
        uint offset = context.ServerTimeOffset();
        if (GameUtility.GetServerTime().Day == 1)
        {
            context.ServerTimeOffset(86400u); // a missed day must exist
        }
        try
        {
            int today = GameUtility.GetServerTime().Day, missed = today - 1;
            QMRewardBoxConfig box = new QMRewardBoxConfig { iId = 501, iRewardBoxItemCount = 1 };
            box.astRewardBoxItemList[0].iType = (int)enResourceType.EN_RESOURCE_COINS;
            box.astRewardBoxItemList[0].iItemCount = 100;
            LoadTables(new[] { (21003, "signed:" + EncodedStringCache.aeS()) }, null, ("QMRewardBoxConfig", box),
                ("QMSignInConfig", new QMSignInConfig { iDayIndex = missed, iChestId = 501 }), ("QMSignInConfig", new QMSignInConfig { iDayIndex = today, iChestId = 501 }),
                ("QMRepairSignInConfig", new QMRepairSignInConfig { iCountIndex = 1, iItemType = (int)enResourceType.EN_RESOURCE_COINS, iAmount = 20 }));
            RootUIManager ui = Ui();
            // as the login answer and the resource notify give: two other days signed, 1234 coins
            App.Smithy.SignInData.SetSignedInDays(Enumerable.Range(1, 31).Where(d => d != today && d != missed).Take(2).ToList());
            App.Smithy.SignInData.SetRepairSignedInCount(0);
            Answer(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, b => b.m_stZone_ResourceChange_Notify = new Zone_ResourceChange_Notify { iResType = (int)enResourceType.EN_RESOURCE_COINS, iNewResNum = 1234 });

            GameObject page = Open<SignInScreen>(ui, SCREEN_TYPE.SIGNINSCREEN);
            Assert.True(ScreensTests.Shows(page, "signed:" + LocalizedText2.ApplyColor("2", ColorTag.Tone11)));

            // The missed day's row opens the repair page; its confirm button sends the repair sign-in.
            page.GetComponentsInChildren<SignInRewardItem>().Single(r => r.GetComponentsInChildren<QMUILabelExtend>().Any(l => l.GetText() == missed.ToString())).gameObject.SendMessage("OnClick");
            Transform repair = ui.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN_DIALOG).transform;
            Click(repair.FindChild(EncodedStringCache.aIV() + "/" + EncodedStringCache.oV() + "/" + EncodedStringCache.jE()));
            Zone_GetReward_Request sign = Sent(ProtocolMsgID.MSGID_ZONE_GETREWARD_REQUEST).Single().m_stMsgBody.m_stZone_GetReward_Request;
            Assert.Equal((int)QMRewardModule.MOD_SIGN_IN, sign.iRewardType);
            Assert.Equal(new[] { missed, 1 }, new[] { sign.iRewardParam, sign.iRewardParamB });
        }
        finally
        {
            context.ServerTimeOffset(offset);
        }
    }

    [Fact]
    public void BuddyListShowsTheBuddyCountSendAllSendsEnergyToEachBuddyAndABuddyWhoDeletesThePlayerLeavesIt()
    {
        QMGeneralConfig general = ConfigTableFile.GeneralConfig("127.0.0.1", 9100);
        general.iFuncOnOff = 111111111; // the buddy function (digit 8) open
        LoadTables(new (int, string)[0], null, ("QMGeneralConfig", general), ("QMBuddyEnergyLimitConfig", new QMBuddyEnergyLimitConfig { iMaxBuddyCount = 30, iTotalFightCount = 20 }));
        RootUIManager ui = Ui();
        BuddyManager.Instance.ResetState();
        Answer(ProtocolMsgID.MSGID_ZONE_HANDLEAPPLYADDFRIEND_NOTIFY, b =>
            b.m_stZone_HandleApplyAddFriend_Notify = new Zone_HandleApplyAddFriend_Notify { stFriendInfo = new ONEFRIENDINFO { iRoleId = 77 } });

        GameObject page = Open<PlayerBuddyScreen>(ui, SCREEN_TYPE.FRIENDLISTSCREEN);
        // the friend list tab the prefab holds under the screen
        Transform list = page.transform.FindChild("PlayerBuddyList");
        list.GetComponent<PlayerBuddyList>();
        Assert.True(ScreensTests.Shows(page, "1/30"));

        Click(list.FindChild("Message/Button_AllSend"));
        Assert.Equal(77, Sent(ProtocolMsgID.MSGID_ZONE_SENDENERGY_REQUEST).Single().m_stMsgBody.m_stZone_SendEnergy_Request.iRoleId);

        // Buddy 77 then deletes the player: the server's delete notice takes him off the tab's count.
        EngineHost.Advance(0.3f); // the tab builds its table after 0.2 s
        Answer(ProtocolMsgID.MSGID_ZONE_DELFRIEND_NOTIFY, b => b.m_stZone_DelFriend_Notify = new Zone_DelFriend_Notify { iRoleId = 77 });
        Assert.True(ScreensTests.Shows(page, "0/30"));
    }

    [Fact]
    public void DiamondMallShowsTheRechargePacksAndAPackAsksForItsOrder()
    {
        RootUIManager ui = Ui();
        // a recharge pack row (read with fixed 64-byte strings): id 7, name text 900, 60 diamonds, 10 given, price 6
        LoadTables(new[] { (900, "pack-60"), (13606, "give:" + EncodedStringCache.aeS()) }, dir => ConfigTableFile.Write(dir, "QMENClientRechargeConfig", Row(12 * 4 + 128, row =>
        {
            new[] { 7, 900, 0, 0, 0, 60, 0, 10, 0 }.SelectMany(BitConverter.GetBytes).Concat(BitConverter.GetBytes(6f)).ToArray().CopyTo(row, 0);
        })));
        GameObject page = Open<DiamondMallScreen>(ui, SCREEN_TYPE.DiamondMallScreen);
        EngineHost.Frames(5);
        Assert.True(ScreensTests.Shows(page, "pack-60") && ScreensTests.Shows(page, "give:10"));

        Click(page.GetComponentsInChildren<Transform>(true).First(t => t.name == "good1"));
        Zone_FetchOrderID_Request order = Sent(ProtocolMsgID.MSGID_FETCHORDERID_REQUEST).Single().m_stMsgBody.m_stZone_FetchOrderID_Request;
        Assert.Equal("7", order.strItemId);
        Assert.Equal(60, order.iGameCoin);
    }

    [Fact]
    public void GuildStoreAsksForItsGoodsShowsTheRefreshPriceAndRefreshesOnlyOnAffordableConfirm()
    {
        // the guild shop's row: refreshes 1 to 99 cost 2 VIP card uses, on the buddy schedule (31)
        QMShopsBaseConfig shop = new QMShopsBaseConfig { iShoptype = (int)QMRandShopType.GUILD_STORE, iFreshScheduleId = 31, iCostLoft = 1 };
        shop.astCostLoftList[0] = new QMShopsReFreshLoft { iTimesMin = 1, iTimesMax = 99, iCount = 2 };
        LoadTables(new (int, string)[0], null, ("QMShopsBaseConfig", shop));
        RootUIManager ui = Ui();
        Traps.PlayerData player = GameContext.GetInstance().GetPlayerData();
        player.SetFuncBuyCount(QMFuncType.FUNCTION_ADDITIONAL_REFRESH_NUM, 1);

        // as guild main's store button does; with no goods yet it asks for them, and the answer shows the price
        GameObject page = Open<GuildStoreScreen>(ui, SCREEN_TYPE.SCREEN_UI_GUILD_STORE);
        Assert.Single(Sent(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPLOAD_REQUEST));
        Answer(ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE, b => b.m_stZone_Guild_ShopLoad_Response = new Zone_Guild_ShopLoad_Response { iShopType = (int)QMRandShopType.GUILD_STORE, stShopInfo = new GuildShopInfo() });
        Assert.True(ScreensTests.Shows(page, Tags.STR_GUILD_REFRESH_PRICE + "2"));

        // One VIP card use left: refused with its notice. Two: the common tip's confirm sends the refresh.
        Click(page.transform.FindChild(Tags.GuildShopRefreshNode));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.COMMONTIP));
        Assert.Equal(LocalizedText2.GetTextById(136140), ScreensTests.LastNotice().GetContent().GetText());
        player.SetFuncBuyCount(QMFuncType.FUNCTION_ADDITIONAL_REFRESH_NUM, 2);
        Click(page.transform.FindChild(Tags.GuildShopRefreshNode));
        Assert.Empty(Sent(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPREFRESH_REQUEST));
        Click(ui.GetPageGameObjectByType(SCREEN_TYPE.COMMONTIP).transform.FindChild(ConstString.SCREEN_CONTENT + "/" + ConstString.CONFIRM_BTN));
        EngineHost.Frames(1); // the closed tip is destroyed at the frame's end, which runs its confirm
        Assert.Single(Sent(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPREFRESH_REQUEST));
        player.SetFuncBuyCount(QMFuncType.FUNCTION_ADDITIONAL_REFRESH_NUM, 0);
    }

    [Fact]
    public void BlackMarketShowsItsRefreshCostAndRefreshesOnlyWhileOpen()
    {
        // forever stay from VIP 99; every refresh costs 30 soul jade
        LoadTables(new (int, string)[0], null, ("BlackMarketBasicConfig", new BlackMarketBasicConfig { iForeverStayNeedVIP = 99, iAutoRefreshScheduleId = 31 }),
            ("BlackMarketCostConfig", new BlackMarketCostConfig { iRefreshCount_Min = 1, iRefreshCount_Max = 99, iMoneyType = (int)enResourceType.EN_RESOURCE_SOULJADE, iCostAmount = 30 }));
        RootUIManager ui = Ui();
        GameContext.GetInstance().GetPlayerData().SetSoulJade(40);
        Activities.BlackMarketState.Reset(); // closed, as before the server's open notice

        GameObject page = Open<BlackMarketScreen>(ui, SCREEN_TYPE.BLACKMARKET);
        Transform refresh = page.transform.FindChild(UIName.mMoneyNumber + "/" + UIName.mBtns + "/" + UIName.mRefreshBtn);
        Assert.Equal("30", refresh.FindChild(UIName.mRefreshMoney).GetComponent<QMUILabelExtend>().GetText());
        Click(refresh);
        Assert.Equal(LocalizedText2.GetTextById(29204), ScreensTests.LastNotice().GetText());
        Assert.Empty(Sent(ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_REQUEST));

        Activities.BlackMarketState.SetOpenEndTime(GameUtility.GetServerTimestamp() + 600);
        Click(refresh);
        Assert.Single(Sent(ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_REQUEST));
        // the server's goods notice: the first goods bought once, the second not yet
        Answer(ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_NOTIFY, b => b.m_stZone_UpdateBlackMarket_Notify = new Zone_UpdateBlackMarket_Notify { stBlackMarketShop =
            new MYSTERIOUS_SHOP { iMissTime = GameUtility.GetServerTimestamp() + 600, stShopItems = { new MYSTERIOUS_SHOPITEM { iShopItemId = 1, iBuyTimes = 1 }, new MYSTERIOUS_SHOPITEM { iShopItemId = 2 } } } });
        Assert.True(Activities.BlackMarketState.IsGoodsBought(0));
        Assert.False(Activities.BlackMarketState.IsGoodsBought(1));
        Activities.BlackMarketState.Reset();
    }

    [Fact]
    public void BlackMarketRefreshPricedInDiamondsIsPaidFromDiamondsNotGold()
    {
        // every refresh costs 30 diamonds; the player has 40 diamonds and no gold
        LoadTables(new (int, string)[0], null, ("BlackMarketBasicConfig", new BlackMarketBasicConfig { iForeverStayNeedVIP = 99, iAutoRefreshScheduleId = 31 }),
            ("BlackMarketCostConfig", new BlackMarketCostConfig { iRefreshCount_Min = 1, iRefreshCount_Max = 99, iMoneyType = (int)enResourceType.EN_RESOURCE_DIAMOND, iCostAmount = 30 }));
        RootUIManager ui = Ui();
        Traps.PlayerData player = GameContext.GetInstance().GetPlayerData();
        player.SetDiamond(40);
        player.SetGold(0);
        Activities.BlackMarketState.Reset();
        Activities.BlackMarketState.SetOpenEndTime(GameUtility.GetServerTimestamp() + 600);

        GameObject page = Open<BlackMarketScreen>(ui, SCREEN_TYPE.BLACKMARKET);
        Click(page.transform.FindChild(UIName.mMoneyNumber + "/" + UIName.mBtns + "/" + UIName.mRefreshBtn));
        Assert.Single(Sent(ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_REQUEST));
        Activities.BlackMarketState.Reset();
    }

    [Fact]
    public void BlackMarketBuyAnswerShowsItsNoticeOnlyFromTheBoughtSlotsItem()
    {
        LoadTables(new (int, string)[0], null, ("BlackMarketBasicConfig", new BlackMarketBasicConfig { iForeverStayNeedVIP = 99, iAutoRefreshScheduleId = 31 }),
            ("BlackMarketCostConfig", new BlackMarketCostConfig { iRefreshCount_Min = 1, iRefreshCount_Max = 99, iMoneyType = (int)enResourceType.EN_RESOURCE_SOULJADE, iCostAmount = 30 }));
        RootUIManager ui = Ui();
        Activities.BlackMarketState.Reset();
        Activities.BlackMarketState.SetOpenEndTime(GameUtility.GetServerTimestamp() + 600);
        GameObject page = Open<BlackMarketScreen>(ui, SCREEN_TYPE.BLACKMARKET);
        Answer(ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_NOTIFY, b => b.m_stZone_UpdateBlackMarket_Notify = new Zone_UpdateBlackMarket_Notify { stBlackMarketShop =
            new MYSTERIOUS_SHOP { iMissTime = GameUtility.GetServerTimestamp() + 600, stShopItems = { new MYSTERIOUS_SHOPITEM { iShopItemId = 1 }, new MYSTERIOUS_SHOPITEM { iShopItemId = 2 } } } });

        // the second slot's goods item (two of its goods: on the placeholder its amount badge is the item itself), as its items
        // group inits it (the placeholder prefab's group lists no items)
        BlackMarketGoodsItem second = page.transform.FindChild("Goods2").gameObject.AddComponent<BlackMarketGoodsItem>();
        second.Init(1, new BlackMarketGoodsConfig { iGoodsId = 2, iItemAmount = 2 });
        // the first slot bought: the second slot's item shows no notice of it
        Answer(ProtocolMsgID.MSGID_ZONE_BUYBLACKMARKET_RESPONSE, b => b.m_stZone_BuyBlackMarket_Response = new Zone_BuyBlackMarket_Response { iSlotId = 0 });
        Assert.True(Activities.BlackMarketState.IsGoodsBought(0));
        Assert.NotEqual(LocalizedText2.GetTextById(17832), ScreensTests.LastNotice()?.GetText());
        // the bought slot's own item shows it
        BlackMarketGoodsItem first = page.transform.FindChild("Goods1").gameObject.AddComponent<BlackMarketGoodsItem>();
        first.Init(0, new BlackMarketGoodsConfig { iGoodsId = 1, iItemAmount = 2 });
        Answer(ProtocolMsgID.MSGID_ZONE_BUYBLACKMARKET_RESPONSE, b => b.m_stZone_BuyBlackMarket_Response = new Zone_BuyBlackMarket_Response { iSlotId = 0 });
        Assert.Equal(LocalizedText2.GetTextById(17832), ScreensTests.LastNotice().GetText());
        first.gameObject.SetActive(false);
        second.gameObject.SetActive(false);
        Activities.BlackMarketState.Reset();
    }

    [Fact]
    public void MallBuysAPackWithRoomInThePropBagAndRefusesItWithNone()
    {
        // the mall's package goods 61: one prop 7005 (a common prop) for 10 diamonds
        LoadTables(new (int, string)[0], null, ("QMPropConfig", new QMPropConfig { iProp_id = 7005, iProp_type = (int)PROP_TYPE.COMMON }),
            ("QMStoreConfig", new QMStoreConfig { iGoodsID = 61, iGoodsTagType = (int)QMStoreTagType.PACKS, iActualItemID = 7005, iActualItemAmount = 1, iOriginPrice = 10 }));
        RootUIManager ui = Ui();
        Traps.PlayerData player = GameContext.GetInstance().GetPlayerData();
        player.SetDiamond(10);
        // The prop bag as the login's item notify makes it, full: the buy is refused with its notice.
        player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_PROP, 0, 0);
        int held = player.GetBagManager().GetBag(QMBagType.EN_BAG_TYPE_PROP).Items().Count;
        player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_PROP, held, 0);

        // as the main UI's shop button does; it opens on the package goods
        GameObject page = Open<StoreScreen>(ui, SCREEN_TYPE.SHOPSCREEN);
        Transform buy = page.GetComponentsInChildren<StoreGoods>(true).Single(g => g.GoodsID == 61).canBuyGO.transform;
        Click(buy);
        Assert.Contains("13218", ScreensTests.LastNotice().GetText());
        BuyGoodsPopPackage pop = page.GetComponent<StoreScreen>().m_buyGoodsPop_Package.GetComponent<BuyGoodsPopPackage>();
        Assert.Equal(0, pop.GoodsID);

        // One free slot: the pack's popup is given the goods and its confirm sends the buy.
        player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_PROP, held + 1, 0);
        Click(buy);
        Assert.Equal(61, pop.GoodsID);
        EngineHost.Advance(2.5f); // the popup takes no confirm within two seconds of the game's start
        Click(pop.m_confirmBtn.transform);
        Zone_MallBuyItem_Request request = Sent(ProtocolMsgID.MSGID_ZONE_MALLBUYITEM_REQUEST).Single().m_stMsgBody.m_stZone_MallBuyItem_Request;
        Assert.Equal(61, request.iShopItemId);
        player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_PROP, 20, 0);
        PageManager.GetInstance().ClearPages();
    }

    [Fact]
    public void WorldChatShowsItsCostAndSendsTheTypedText()
    {
        // the chat module's open row (read with fixed 128-byte strings): its type at byte 4, open from level 0
        LoadTables(new (int, string)[0], dir => ConfigTableFile.Write(dir, "QMModuleOpenConfig", Row(312, row => BitConverter.GetBytes((int)QMModuleType.LITTLE_SPEAKER).CopyTo(row, 4))),
            ("QMChatParamsConfig", new QMChatParamsConfig { iChannalType = (int)QMChatChannalType.WORLD, iDiamondCost = 5 }));
        RootUIManager ui = Ui();
        Answer(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, b => b.m_stZone_ResourceChange_Notify = new Zone_ResourceChange_Notify { iResType = (int)enResourceType.EN_RESOURCE_DIAMOND, iNewResNum = 50 });

        // as the main UI's chat button does
        GameObject page = Open<ChatScreen>(ui, SCREEN_TYPE.ChatScreen);
        page.GetComponent<ChatScreen>().EnterThisChatChannal(QMChatChannalType.WORLD);
        // the world channel's input, which the prefab holds two levels under the page
        Transform input = page.transform.FindChild("Inputs/World");
        input.GetComponent<WorldChatInput>();
        Assert.True(ScreensTests.Shows(page, UIConstString.PLUG + "5"));

        // A blank text is refused (the input is cleared) and nothing is sent.
        Transform keyboard = input.FindChild(EncodedStringCache.Iv());
        UIInput text = keyboard.FindChild(EncodedStringCache.IW()).GetComponent<UIInput>();
        text.text = "  ";
        Click(keyboard.FindChild(EncodedStringCache.IX()));
        Assert.Empty(Sent(ProtocolMsgID.MSGID_ZONE_TALKMSG_REQUEST));
        Assert.Equal(string.Empty, text.text);
        text.text = "screens-hello";
        Click(keyboard.FindChild(EncodedStringCache.IX()));
        Zone_TalkMsg_Request talk = Sent(ProtocolMsgID.MSGID_ZONE_TALKMSG_REQUEST).Single().m_stMsgBody.m_stZone_TalkMsg_Request;
        Assert.Equal((int)QMChatChannalType.WORLD, talk.iChannal);
        Assert.Equal("screens-hello", talk.strMsg);
    }
}
