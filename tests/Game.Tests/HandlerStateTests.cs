/*
 * Tests that push server answers and notifies through the handler registry, then check the client
 * state those handlers own. Each test first writes the config tables it needs through LoadTables,
 * which hands ConfigTableFile.Load a callback that writes each named table into the given
 * directory. It then sends a built message through Dispatch, which registers a listener for that
 * message id, dispatches, removes the listener and returns what the listener heard. The registry,
 * the self player, the chat history, the player detail cache and the guild manager are singletons
 * shared across tests. Tests read them as state that earlier tests may have left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Battle2;
using Display;
using Game.Tests;
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using Xunit;

// Answers and notifies that change the client state their handlers own, read
// against config tables written as the records' load reads them.
[Collection("Network")]
public class HandlerStateTests
{
    /// <summary>
    /// A singleton, so callbacks added here outlive the test instance unless removed, which is why
    /// Dispatch removes its listener again.
    /// </summary>
    private readonly HandlerRegistry m_registry = HandlerRegistry.GetInstance();
    /// <summary>
    /// The object the handlers update; the tests assert on it directly rather than on the
    /// callbacks.
    /// </summary>
    private readonly Traps.PlayerData m_player;

    public HandlerStateTests()
    {
        // The constructor runs before every test, so registering all handlers again on an
        // already-filled registry must still return 0.
        Assert.Equal(0, m_registry.RegisterAllHandlers());
        // The same self player that ScreensTests uses, so the heroes, counts and shop data set
        // here stay on it after the test.
        m_player = ScreensTests.SelfPlayer();
    }

    // The shipped tables plus the given ones, loaded by the program's config center.
    private static void LoadTables(params (string name, tsf4g_csharp_interface[] rows)[] tables)
    {
        // Each (name, rows) pair becomes one table file; LoadTables() with no arguments writes
        // nothing extra and loads only the shipped tables.
        ConfigTableFile.Load(dir => tables.ToList().ForEach(table => ConfigTableFile.Write(dir, table.name, table.rows)));
    }

    private static (string, tsf4g_csharp_interface[]) Table(string name, params tsf4g_csharp_interface[] rows)
    {
        // Lets call sites list rows through params instead of building an array, while still
        // giving LoadTables a uniform tuple.
        return (name, rows);
    }

    private static ProtocolCSMsg Answer(ProtocolMsgID id, Action<CSMsgBody> fill)
    {
        // Builds the message with LoopbackZone.Message and passes true as its third argument,
        // unlike the two-argument call in HeroBagScreensTests.Dispatch.
        return LoopbackZone.Message(id, fill, true);
    }

    // Dispatches through the registry; returns what listeners got as (result, param).
    private List<(int, object)> Dispatch(ProtocolMsgID id, Action<CSMsgBody> fill)
    {
        // Collects every (result, param) pair the handler reports for this one dispatch.
        List<(int, object)> heard = new List<(int, object)>();
        // Kept in a local variable so that RemoveProtocolCallback receives the same delegate
        // instance that was added.
        ProtocolHandlerBase.ProtocolDelegate listener = (result, param) => heard.Add((result, param));
        // Added just before the dispatch and removed just after it, so the list never picks up
        // callbacks from other tests' dispatches.
        m_registry.AddProtocolCallback(id, listener);
        m_registry.DispatchMessage(Answer(id, fill));
        m_registry.RemoveProtocolCallback(id, listener);
        return heard;
    }

    [Fact]
    public void AddedHeroJoinsThePlayerWithItsServerValues()
    {
        // Hero class 301 must be in the table for the notify's uHeroID 301 to resolve.
        LoadTables(Table("QMHeroAttributeConfig", new QMHeroAttributeConfig { iHero_Class_ID = 301 }));
        var heard = Dispatch(ProtocolMsgID.MSGID_ZONE_ADDHERO_NOTIFY, b => b.m_stZone_AddHero_Notify = new Zone_AddHero_Notify
        {
            enSourceType = (int)SourceType.SOURCE_RECUIT,
            stOneHeroInfo = new OneHeroInfo { iHeroIndex = 41, uHeroID = 301, uStarGrade = 2, iBlood = 150, iMineBlood = 80 },
        });
        // Single() also proves the handler called back exactly once; Item1 0 is the result code.
        Assert.Equal(0, heard.Single().Item1);
        Traps.Hero hero = m_player.GetHero(41);
        Assert.Equal(301, hero.ConfigId());
        Assert.Equal(2, hero.Star());
        // The attack rate is the blood percentage; the defense rate is the mine blood as sent.
        Assert.Equal(1.5f, hero.AttackBonusRate());
        Assert.Equal(80f, hero.DefenseBonusRate());

        // A second notify for the same hero index keeps the hero the player has.
        Dispatch(ProtocolMsgID.MSGID_ZONE_ADDHERO_NOTIFY, b => b.m_stZone_AddHero_Notify = new Zone_AddHero_Notify
            { stOneHeroInfo = new OneHeroInfo { iHeroIndex = 41, uHeroID = 301, uStarGrade = 5 } });
        // Same checks reference identity, so the second notify, even with star 5, did not replace
        // the hero object.
        Assert.Same(hero, m_player.GetHero(41));
    }

    [Fact]
    public void UsedItemSetsTheCountItsPropNamesAndPassesOtherDrops()
    {
        // 10001 is a PVP-times prop and 10002 has no use type, so the two responses take different
        // paths.
        LoadTables(Table("QMPropConfig",
            new QMPropConfig { iProp_id = 10001, iProp_use_type = (int)QMFuncType.FUNC_PVPTIMES, iSource_count = 5 },
            new QMPropConfig { iProp_id = 10002, iSource_count = 5 }));
        var heard = Dispatch(ProtocolMsgID.MSGID_ZONE_USEITEM_RESPONSE, b => b.m_stZone_UseItem_Response = new Zone_UseItem_Response { iItemId = 10001, iPVPFightCount = 4 });
        Assert.Equal(0, heard.Single().Item1);
        // The rest PVP count comes from the response's iPVPFightCount (4), not from the prop's
        // iSource_count (5).
        Assert.Equal(4, m_player.RestPvpChallengeCount());

        // A box passes its drops to listeners instead of the reply.
        heard = Dispatch(ProtocolMsgID.MSGID_ZONE_USEITEM_RESPONSE, b =>
        {
            b.m_stZone_UseItem_Response = new Zone_UseItem_Response { iItemId = 10002, stDropList = new DropInfoList() };
            b.m_stZone_UseItem_Response.stDropList.stSingleDropInfo.Add(new SingleDropInfo { iDropID = 10001, iDropAmt = 2 });
        });
        // The listener's param carries the drop list itself, so it is cast to
        // List<SingleDropInfo>; its one drop has amount 2.
        Assert.Equal(2, ((List<SingleDropInfo>)heard.Single().Item2).Single().iDropAmt);
    }

    [Fact]
    public void MallBuyStoresBothBuyCounts()
    {
        // Goods 501 resolves to item 10001 through the store table, and the prop table supplies
        // 10001 for the dropped item.
        LoadTables(Table("QMStoreConfig", new QMStoreConfig { iGoodsID = 501, iActualItemID = 10001, iActualItemAmount = 2, iPriceAreasCount = 48 }),
            Table("QMPropConfig", new QMPropConfig { iProp_id = 10001, iSource_count = 5 }));
        var heard = Dispatch(ProtocolMsgID.MSGID_ZONE_MALLBUYITEM_RESPONSE, b =>
        {
            b.m_stZone_MallBuyItem_Response = new Zone_MallBuyItem_Response { iShopItemId = 501, iDailyBuyTimes = 1, iBuyTimes = 3, stDropList = new DropInfoList() };
            b.m_stZone_MallBuyItem_Response.stDropList.stSingleDropInfo.Add(new SingleDropInfo { iDropID = 10001, iDropAmt = 1 });
        });
        Assert.Equal(0, heard.Single().Item1);
        // Store info is keyed by goods id; the daily count is iDailyBuyTimes (1) and the total is
        // iBuyTimes (3).
        Assert.Equal(1, m_player.GetStoreInfos()[501].DailyBuyCount);
        Assert.Equal(3, m_player.GetStoreInfos()[501].TotalBuyCount);
    }

    // Both shops answer through the guild shop messages, telling them apart by the shop type the
    // screens send (QUALIFYING_SHOP, GUILD_STORE). Goods are kept by their slot in the answer; a
    // goods id missing from the shop's table is dropped.
    private void LoadShop(QMRandShopType type, params int[] goods_ids)
    {
        // Fails the test unless the shop load produced exactly one callback with result 0.
        Assert.Equal(0, Dispatch(ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE, b =>
        {
            b.m_stZone_Guild_ShopLoad_Response = new Zone_Guild_ShopLoad_Response { iShopType = (int)type, stShopInfo = new GuildShopInfo { iRefreshCount = 2 } };
            foreach (int id in goods_ids)
            {
                // Each goods id goes in at the next slot, so its index in goods_ids is the slot
                // that the later asserts use.
                b.m_stZone_Guild_ShopLoad_Response.stShopInfo.stGoods.Add(new GuildGoodInfo { iGoodId = id, iHas = 1 });
            }
        }).Single().Item1);
    }

    private object BuyInShop(QMRandShopType type, int slot)
    {
        return Dispatch(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPBUY_RESPONSE, b =>
            b.m_stZone_Guild_ShopBuy_Response = new Zone_Guild_ShopBuy_Response { iShopType = (int)type, iGoodId = slot }).Single().Item2;
    }

    [Fact]
    public void QualifyingInfoAndShopAnswersFillTheQualifyingData()
    {
        // Division rows at scores 100 and 0: score 150 reaches both, and the highest reached is
        // the 100 row.
        LoadTables(Table("QMQualifyingDivisionConfig", new QMQualifyingDivisionConfig { iScore = 100, iItemTotal = 5 }, new QMQualifyingDivisionConfig { iScore = 0, iItemTotal = 5 }),
            Table("QMShopsQualifyingConfig", new QMShopsQualifyingConfig { iGoodsId = 61 }));
        Traps.QualifyingData qualifying = m_player.GetQualifyingData();
        Dispatch(ProtocolMsgID.MSGID_ZONE_QUALIFYINGINFO_RESPONSE, b =>
        {
            b.m_stZone_QualifyingInfo_Response = new Zone_QualifyingInfo_Response { iScore = 150, iRank = 9 };
            b.m_stZone_QualifyingInfo_Response.stPlyInfoList.Add(new PlayerSummaryInfo
                { stBasicPlySummary = new BasicPlayerSummary { iWorldId = 3, iRoleId = 88 }, stHeroFormSummary = new HeroFormSummary { stForms = new HeroFormGame() } });
        });
        Assert.Equal(150, qualifying.Integration());
        Assert.Equal(9, qualifying.RankStage());
        // The division is the highest one the score reaches.
        Assert.Equal(100, qualifying.DivisionConfig().iScore);
        // The enemy entry keeps the summary's role id (88) as Value2.
        Assert.Equal(88, qualifying.FightEnemies().Single().Value2);

        // Goods 999 at slot 0 is not in QMShopsQualifyingConfig and is dropped; goods 61 at slot 1
        // stays, so the list is {1}.
        LoadShop(QMRandShopType.QUALIFYING_SHOP, 999, 61);
        Assert.Equal(new List<int> { 1 }, qualifying.MGoodsList);
        Assert.Equal(61, qualifying.GetQualifyingGoodsIndex(1));
        Assert.False(qualifying.IsQualifyingGoodsBought(1));
        // A buy reports the bought slot back to listeners and marks only that slot as bought.
        Assert.Equal(1, BuyInShop(QMRandShopType.QUALIFYING_SHOP, 1));
        Assert.True(qualifying.IsQualifyingGoodsBought(1));
    }

    [Fact]
    public void GuildShopAnswersStoreAndMarkTheGoodsBySlot()
    {
        // The base table's SHOP_GUILD row sits beside the guild goods 71 and 72.
        LoadTables(Table("QMShopsGuildConfig", new QMShopsGuildConfig { iGoodsId = 71 }, new QMShopsGuildConfig { iGoodsId = 72 }),
            Table("QMShopsBaseConfig", new QMShopsBaseConfig { iShoptype = (int)QMRandShopType.SHOP_GUILD }));
        Activities.GuildManager guild = Activities.GuildManager.GetInstance();
        LoadShop(QMRandShopType.GUILD_STORE, 71, 999, 72);
        // 71 at slot 0 and 72 at slot 2 are kept; 999 at slot 1 is dropped, leaving {0, 2}.
        Assert.Equal(new List<int> { 0, 2 }, guild.GetGoodsIds());
        // The refresh count is the answer's iRefreshCount (2).
        Assert.Equal(2, guild.GetStoreRefreshTimes());
        // The goods screen looks its config up by the goods id kept for the slot.
        Assert.Equal(72, guild.GetGoodsPrice(2));
        Assert.False(guild.IsGoodsBought(2));
        Assert.Equal(2, BuyInShop(QMRandShopType.GUILD_STORE, 2));
        Assert.True(guild.IsGoodsBought(2));
        // Buying slot 2 leaves slot 0 unbought.
        Assert.False(guild.IsGoodsBought(0));
    }

    [Fact]
    public void ChatAnswerKeepsEachChannelWithinItsLimit()
    {
        // The world channel keeps one message; private and society keep 50 each.
        LoadTables(Table("QMChatParamsConfig",
            new QMChatParamsConfig { iChannalType = (int)QMChatChannalType.WORLD, iChatHistoryLimit = 1 },
            new QMChatParamsConfig { iChannalType = (int)QMChatChannalType.PRIVATE, iChatHistoryLimit = 50 },
            new QMChatParamsConfig { iChannalType = (int)QMChatChannalType.SOCIETY, iChatHistoryLimit = 50 }),
            Table("QMProfileIconConfig", new QMProfileIconConfig { iIconID = 1 }));
        // Used to build one private message addressed to this player and one between two other
        // ids.
        int self = (int)m_player.GetPlayerId();
        // Chat history is static and may hold earlier tests' private messages, so the count is
        // taken as a baseline.
        int privates = Activities.ChatHistory.GetMessagesByChannel(QMChatChannalType.PRIVATE).Count;
        Dispatch(ProtocolMsgID.MSGID_ZONE_TALKMSG_RESPONSE, b =>
        {
            b.m_stZone_TalkMsg_Response = new Zone_TalkMsg_Response { stInfo = new TalkMsgList() };
            List<TalkInfo> infos = b.m_stZone_TalkMsg_Response.stInfo.stInfo;
            infos.Add(new TalkInfo { iChannal = (int)QMChatChannalType.WORLD, strSenderName = "older", strMsg = "a" });
            // With the world limit at 1, this later message pushes out "older".
            infos.Add(new TalkInfo { iChannal = (int)QMChatChannalType.WORLD, strSenderName = "newer", strMsg = "b" });
            // A private message is kept only when this player sent or receives it.
            infos.Add(new TalkInfo { iChannal = (int)QMChatChannalType.PRIVATE, iSenderId = self + 1, iRecieverId = self, strMsg = "c" });
            // Neither sender nor receiver is this player, so this message is not kept.
            infos.Add(new TalkInfo { iChannal = (int)QMChatChannalType.PRIVATE, iSenderId = self + 1, iRecieverId = self + 2, strMsg = "d" });
        });
        Assert.Equal("newer", Activities.ChatHistory.GetMessagesByChannel(QMChatChannalType.WORLD).Single().SenderName());
        // Only message "c" was added to the baseline.
        Assert.Equal(privates + 1, Activities.ChatHistory.GetMessagesByChannel(QMChatChannalType.PRIVATE).Count);
    }

    // A player's detail answer whose formations part is absent still builds the profile, stores
    // it and hands it to the view that asked for it.
    [Fact]
    public void PlayerDetailAnswerWithoutFormationsReachesTheViewThatAsked()
    {
        LoadTables();
        PlayerDetailInfoCache cache = PlayerDetailInfoCache.Instance();
        // Cleared so that a profile for 77 cached by an earlier test cannot answer Load without a
        // request.
        cache.ClearAll();
        PlayerDetailInfo got = null;
        // The zone is disposed before the answer is dispatched, so only the request that Load
        // sends is recorded here.
        using (LoopbackZone wire = new LoopbackZone(Level.High))
        {
            // The callback stores the profile in got when the answer arrives; until then got stays
            // null.
            cache.Load(77, info => got = info, RobotType.enCOMMON);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_QUERYPLAYERBYID_REQUEST }, wire.SentIds());
        }
        // HeroFormSummary is present but has no stForms, which is the case this test covers.
        Dispatch(ProtocolMsgID.MSGID_ZONE_QUERYPLAYERBYID_RESPONSE, b => b.m_stZone_QueryPlayerById_Response = new Zone_QueryPlayerById_Response
            { stPlySummaryInfo = new PlayerSummaryInfo { stBasicPlySummary = new BasicPlayerSummary { iRoleId = 77 }, stHeroFormSummary = new HeroFormSummary() } });
        Assert.Equal(77, got.PlayerId());
        // The profile handed to the view is the same instance the cache stores.
        Assert.Same(got, cache.Get(77));
    }

    [Fact]
    public void AWonRaidOnACrossNoLongerSearchedStillReachesTheFight()
    {
        LoadTables();
        // The searched group holds only cross 1.
        Dispatch(ProtocolMsgID.MSGID_ZONE_SEARCHTREASURE_RESPONSE, b => b.m_stZone_SearchTreasure_Response = new Zone_SearchTreasure_Response
            { stList = { new RobCross { iCrossid = 1 } } });
        // A win on a cross of the group marks it taken; a win on a cross the group no longer holds
        // still reaches the fight's listener, so the raid ends.
        Assert.Single(Dispatch(ProtocolMsgID.MSGID_ZONE_FINROBTREASURE_RESPONSE, b => b.m_stZone_FinRobTreasure_Response = new Zone_FinRobTreasure_Response { iFightResult = 1, iCrossid = 1 }));
        // The win on cross 1 sets its state to 1.
        Assert.Equal(1, Activities.MineTreasureManager.CurrentCrossGroup.GetCross(1).iState);
        // Cross 2 is not in the group, yet the listener still gets exactly one callback.
        Assert.Single(Dispatch(ProtocolMsgID.MSGID_ZONE_FINROBTREASURE_RESPONSE, b => b.m_stZone_FinRobTreasure_Response = new Zone_FinRobTreasure_Response { iFightResult = 1, iCrossid = 2 }));
    }

    // An exchange entry (two coin costs, limit 5) stays available, and its red dot lit, until it
    // has been exchanged as often as its limit allows.
    [Fact]
    public void AnExchangeEntryStaysAvailableUntilItsExchangeLimit()
    {
        LoadTables();
        // Start 60 s ago and end an hour from now, so the activity is current when the list
        // arrives.
        int now = GameUtility.GetServerTimestamp();
        ACTIVITY_DATA exchange = new ACTIVITY_DATA { iBatchid = 9301, iActId = 1, iBatchType = (int)SQMActivityType.ACT_EXCHANGE, iStartTime = now - 60, iEndTime = now + 3600, stDetial = new ACTIVITY_DETIAL() };
        exchange.stDetial.stReward.Add(new ACTIVITY_REWARD { iRewardId = 1, iConditonParam = 5, stRewardList = {
            new ONE_REWARD_ITEM { iDropType = (int)enResourceType.EN_RESOURCE_COINS, iDropAmt = 10 },
            new ONE_REWARD_ITEM { iDropType = (int)enResourceType.EN_RESOURCE_COINS, iDropAmt = 10 },
            new ONE_REWARD_ITEM { iDropType = (int)enResourceType.EN_RESOURCE_DIAMOND, iDropAmt = 1 } } });
        Dispatch(ProtocolMsgID.MSGID_ZONE_ACTIVITYLIST_RESPONSE, b => b.m_stZone_ActivityList_Response = new Zone_ActivityList_Response { stActivityList = { exchange } });
        // the exchange dot, as a prefab holds it
        UnityEngine.GameObject dotObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("exchange-dot"));
        dotObject.SetActive(false);
        // The component is added while the object is inactive, so m_noticeType is already set when
        // activation runs its Unity start-up callbacks.
        dotObject.AddComponent<QMRedPointPop>().m_noticeType = App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_CONVERT;
        dotObject.SetActive(true);
        // The dot is the child named by the red point name, inside the prefab instance.
        UnityEngine.GameObject dot = dotObject.transform.FindChild(Strings.EncodedStringCache.GetRedPointName()).gameObject;

        // At 2 exchanges, below the limit 5, the dot is lit; at 5 it is off.
        foreach ((int exchanged, bool lit) in new[] { (2, true), (5, false) })
        {
            Dispatch(ProtocolMsgID.MSGID_ZONE_ACTEXCHANGEINFO_NOTIFY, b => b.m_stZone_ActExchangeInfo_Notify = new Zone_ActExchangeInfo_Notify
                { stExchangeInfo = new ACT_EXCHANGE_INFO { iBatchId = 9301, iExchangeId = 1, iExchangeAmt = exchanged } });
            // The dot is checked after this coin notify; 100 coins cover the two 10-coin costs at
            // both exchange counts.
            Dispatch(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, b => b.m_stZone_ResourceChange_Notify = new Zone_ResourceChange_Notify { iResType = (int)enResourceType.EN_RESOURCE_COINS, iNewResNum = 100 });
            Assert.Equal(lit, dot.activeSelf);
        }

        // The dot object is destroyed before the end notify is dispatched.
        UnityEngine.Object.DestroyImmediate(dotObject);
        // the activity ended, as the server's notify removes it
        exchange.iEndTime = now - 1;
        Dispatch(ProtocolMsgID.MSGID_ZONE_ACTIVITY_NOTIFY, b => b.m_stZone_Activity_Notify = new Zone_Activity_Notify { stActivity = exchange });
    }
}
