/*
 * Tests RootUIManager's screen switching, its layers, the module lock and PageManager's queue,
 * then screens opened the way their callers open them: item detail, mail detail, the function
 * prompt, a jewelry icon and obtained items. Ui, LayerRoots and SelfPlayer build the shared state:
 * a player, the named layer roots and the screen registry. RequestHandlerTests and other test
 * classes reuse these helpers, along with Shows and LastNotice. Tests that need their own config
 * tables write them first, then register handlers, then call LayerRoots. The "Engine" collection
 * keeps these tests from running in parallel with one another, since they share singletons.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using Strings;
using UnityEngine;
using Xunit;

// Screens and UI: RootUIManager's layers, the module lock and PageManager's queue.
[Collection("Engine")]
public class ScreensTests
{
    // The last notice shown. Read from NoticeManager's list: its parent and start message are hidden strings, so no notice reaches a label, and it has no public member giving the text.
    internal static App.Smithy.NoticeData LastNotice()
    {
        // The private field is looked up by its name as a string. If it is renamed, GetField
        // returns null and this line throws at run time instead of failing to compile.
        IList notices = (IList)typeof(NoticeManager).GetField("m_listNotices", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(NoticeManager.Instance);
        // Returns null when no notice is queued, so a caller that reads the prompt fails with a
        // null reference rather than an assertion message.
        return notices.Count == 0 ? null : (App.Smithy.NoticeData)notices[notices.Count - 1];
    }

    // The scene's layer roots as ScreenRootInject finds them by name, a fresh screen registry and a self player.
    static RootUIManager Ui()
    {
        // This table step is the only difference between Ui and LayerRoots. Tests that write their
        // own tables call LayerRoots after writing them.
        Game.Tests.ConfigTableFile.LoadNoneIfUnloaded();
        return LayerRoots();
    }

    // The layer roots, a fresh screen registry and a self player; the other screen tests share it.
    internal static RootUIManager LayerRoots()
    {
        SelfPlayer();
        // A root is made only when the scene has no object by that name. Repeated calls across
        // tests reuse the same roots, so GameObject.Find never has to choose between duplicates.
        foreach (string name in new[] { EncodedStringCache.GetDefaultRootName(), EncodedStringCache.GetFlatRootName(), EncodedStringCache.GetWideRootName(),
            EncodedStringCache.GetNarrowRootName(), EncodedStringCache.GetTallRootName(), EncodedStringCache.GetCompactRootName() })
        {
            if (GameObject.Find(name) == null)
            {
                new GameObject(name);
            }
        }
        // The roots must exist before ScreenRootInject looks them up by name, which is why the
        // loop runs first and Init comes before the inject.
        RootUIManager ui = RootUIManager.Instance;
        ui.Init();
        ui.ScreenRootInject();
        return ui;
    }

    // The self player as the program makes it when there is none: its game-state reset (the login scene's start).
    internal static Traps.PlayerData SelfPlayer()
    {
        Game.Tests.ConfigTableFile.MakeGameStateIfNone();
        return GameContext.GetInstance().GetPlayerData();
    }

    [Fact]
    public void SwitchOpensTheTargetOnItsLayerAndClosesWhatThatLayerHeld()
    {
        RootUIManager ui = Ui();
        // Both switches start from INVALID, so MAINUI and AUTOBATTLE are both open before the
        // switch below.
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.AUTOBATTLE);
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.AUTOBATTLE));

        // SHOPSCREEN shares the Tall layer with AUTOBATTLE: both AUTOBATTLE and the MAINUI it leaves close.
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.MAINUI, SCREEN_TYPE.SHOPSCREEN));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SHOPSCREEN));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.AUTOBATTLE));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.MAINUI));
        // Assert.Same compares by reference: the page must hang directly under the Tall root
        // object found in the scene.
        Assert.Same(GameObject.Find(EncodedStringCache.GetTallRootName()).transform, ui.GetPageGameObjectByType(SCREEN_TYPE.SHOPSCREEN).transform.parent);
    }

    [Fact]
    public void ALockedModuleIsRefusedWithItsPromptAndOpensOnceReached()
    {
        RootUIManager ui = Ui();
        // Writes the arena's unlock entry straight into the static config dictionary: open at
        // level 30, no VIP level, lock prompt text 4242. The entry stays for later tests in the
        // same process.
        QMModuleUnlockConfigManager.Configs[QMModuleType.QM_MODLUE_TYPE_ARENA] = new QMModuleOpenConfig
        {
            iIModuleNameType = (int)QMModuleType.QM_MODLUE_TYPE_ARENA, iIModuleOpenLevel = 30, iIModuleOpenVip = 0, iILockTipTextID = 4242
        };
        Traps.PlayerData player = GameContext.GetInstance().GetPlayerData();
        // Level 5 is below the open level of 30, so the switch below must be refused.
        player.SetLevel(5);
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);

        // A refused switch returns false, opens nothing and leaves the source screen MAINUI open.
        Assert.False(ui.SwitchTargetScreen(SCREEN_TYPE.MAINUI, SCREEN_TYPE.ARENASCREEN));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.ARENASCREEN));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.MAINUI));
        App.Smithy.NoticeData prompt = LastNotice();
        Assert.Equal(EncodedStringCache.GetModuleLockedTitle(), prompt.GetFromName());
        Assert.Equal(LocalizedText2.GetTextById(4242), prompt.GetText());

        // At exactly level 30 the switch succeeds, so the open level is inclusive.
        player.SetLevel(30);
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.MAINUI, SCREEN_TYPE.ARENASCREEN));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.ARENASCREEN));
    }

    [Fact]
    public void CloseAllScreenButOneKeepsOnlyTheOneNamed()
    {
        RootUIManager ui = Ui();
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.BAG);
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SHOPSCREEN);
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SETTINGSCREEN);

        // Of the four screens opened above, only BAG is expected to stay open.
        ui.CloseAllScreenButOne(SCREEN_TYPE.BAG);
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.BAG));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.MAINUI));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SHOPSCREEN));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SETTINGSCREEN));
    }

    [Fact]
    public void PageManagerShowsQueuedPagesInOrder()
    {
        RootUIManager ui = Ui();
        // The current scene name is saved so the finally block can reload it after the test.
        string level = Application.loadedLevelName;
        // The queue is tested in the scene this name gives. The finally block empties the queue
        // and reloads the saved scene so later tests start clean.
        Application.LoadLevel(EncodedStringCache.Ob());
        try
        {
            PageManager pages = PageManager.GetInstance();
            pages.EnqueuePage(SCREEN_TYPE.SCREEN_TYPE_ACTIVITY_ENTRANCE, null);
            pages.EnqueuePage(SCREEN_TYPE.SCREEN_TYPE_HOMECITY, null);
            // Two pages are queued, but a single TryShowNextScreen opens only the head,
            // ACTIVITY_ENTRANCE.
            pages.TryShowNextScreen();
            Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_ACTIVITY_ENTRANCE));
            Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_HOMECITY));

            // A completion for a page that is not at the head does not move the queue.
            pages.CompletePage(SCREEN_TYPE.SCREEN_TYPE_HOMECITY);
            Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_HOMECITY));
            // Completing the head removes it from the queue and opens the next page, HOMECITY.
            pages.CompletePage(SCREEN_TYPE.SCREEN_TYPE_ACTIVITY_ENTRANCE);
            Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_HOMECITY));
            Assert.False(pages.HasPage(SCREEN_TYPE.SCREEN_TYPE_ACTIVITY_ENTRANCE));
        }
        finally
        {
            PageManager.GetInstance().ClearPages();
            Application.LoadLevel(level);
        }
    }

    // Screens the code switches to or queues.
    static readonly SCREEN_TYPE[] s_screensOpened =
    {
        SCREEN_TYPE.TAVERN, SCREEN_TYPE.MineScreen, SCREEN_TYPE.SCREEN_FORMATION, SCREEN_TYPE.GUILD_LAUNCH_SCREEN, SCREEN_TYPE.PVE_REWARD,
        SCREEN_TYPE.SCREEN_EQUIP_SELL_AFFIRM_POP, SCREEN_TYPE.EQUIP_DETAIL, SCREEN_TYPE.POP2_SKILL_DETAIL_SCREEN, SCREEN_TYPE.POP_REPORT_PROBLEM_SCREEN, SCREEN_TYPE.SCREEN_ITEM_GET,
        SCREEN_TYPE.SCREEN_SHORTCUT_USE_RES_PROP, SCREEN_TYPE.SCR_ACTBIGLEVEL, SCREEN_TYPE.HALL_SCRENN, SCREEN_TYPE.PROMPTTOWARDSFUNCTION, SCREEN_TYPE.SCR_DIFFICULTYSELECTION,
        SCREEN_TYPE.CHALLENGEGOLDORE, SCREEN_TYPE.POP_CHANGE_PROFILE_ICON_SCREEN, SCREEN_TYPE.SCREEN_TYPE_JEWELRY_DETAIL, SCREEN_TYPE.ST_JEWELRY_STRENGTHEN, SCREEN_TYPE.SCREEN_JEWELRY_REFINE,
        SCREEN_TYPE.SCREEN_SNATCH_PLAYER, SCREEN_TYPE.POP_READY_TO_SNATCH_SCREEN, SCREEN_TYPE.SNATCH_VALUE_DISPLAY, SCREEN_TYPE.HeroEquipEquipment, SCREEN_TYPE.POP_HERO_DEGREE_SCREEN,
        SCREEN_TYPE.ITEM_SELECT_SCREEN, SCREEN_TYPE.BIG_LEVEL_REWARD, SCREEN_TYPE.POP2_REWARDBOX_DETAIL_SCREEN, SCREEN_TYPE.OFFICIAL_ACTIVITY_SCREEN, SCREEN_TYPE.SCREEN_ARENA_BESTORDER_REWARD,
        SCREEN_TYPE.ATLAS_SHOW_VIEW_SCREEN, SCREEN_TYPE.ROAM_PVP_SCREEN, SCREEN_TYPE.POP_BEAUTY_GIFT_SCREEN, SCREEN_TYPE.SCREEN_MAIL_DETAIL, SCREEN_TYPE.TAILOR_REWARDS_SCREEN,
        SCREEN_TYPE.WORLDBOSSSHOP, SCREEN_TYPE.POP_WORLD_BOSS_DEAD_NOTICE, SCREEN_TYPE.POP_CONQUEST_TOWER_REWARD_PREWARD_SCREEN, SCREEN_TYPE.ONE_CONQUEST_TOWER_MYSTERY_MAIN, SCREEN_TYPE.ST_HERO_STAR_SUCCESS,
        SCREEN_TYPE.POP_HERO_UNLOCK_SKILL_SCREEN, SCREEN_TYPE.POP_ITEM_SOURCE_SCREEN, SCREEN_TYPE.FIGHT_MASTER_ORDER, SCREEN_TYPE.POP_FIGHT_MASTER_RECORD_SCREEN, SCREEN_TYPE.REWARD_PREVIEW,
        SCREEN_TYPE.ADVANCE_LOTTERY, SCREEN_TYPE.POP_MOP_UP_SCREEN, SCREEN_TYPE.SCREEN_102_VIP_SHOW_CHANGED, SCREEN_TYPE.eScreenGuildCenter, SCREEN_TYPE.POP_GUILD_HALL_SCREEN,
        SCREEN_TYPE.SCREEN_UI_GUILD_MEMBERS, SCREEN_TYPE.GUILD_SET_NOTICE_SCREEN, SCREEN_TYPE.POP_WORSHIP_SCREEN, SCREEN_TYPE.POP_GUILD_LEVEL_HURT_RANK_SCREEN, SCREEN_TYPE.SCREEN_COURAGE_TRIAL_DETAIL,
        SCREEN_TYPE.ExpStorageScreen, SCREEN_TYPE.HEROJOURNEY_AWARDLISTPOP, SCREEN_TYPE.ST_HERO_DETAIL, SCREEN_TYPE.SCREEN_ZHULU, SCREEN_TYPE.SPRING_FEST_SCREEN,
        SCREEN_TYPE.WORLD_EXCHANGE
    };

    [Fact]
    public void EveryScreenTheCodeOpensLoadsAPageOnItsLayer()
    {
        RootUIManager ui = Ui();
        foreach (SCREEN_TYPE type in s_screensOpened)
        {
            // The type name is the assertion message, so a failure names the screen that did not
            // load.
            Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, type), type.ToString());
            Assert.True(ui.GetIsPageOpen(type), type.ToString());
            GameObject page = ui.GetPageGameObjectByType(type);
            // The page's parent must be the root the registry assigns to that screen type.
            Assert.Same(ui.GetRootOfScreen(type), page.transform.parent);
        }
    }

    internal static bool Shows(GameObject page, string text)
    {
        // Inactive labels are included because of the true argument. Prefixing "" turns a null
        // text into an empty string. The match is a substring, so "10" also matches a label
        // reading "100".
        return page.GetComponentsInChildren<QMUILabelExtend>(true).Any(l => ("" + l.GetText()).Contains(text));
    }

    // The bag as the server's item notice (1359) fills it, through its handler.
    static IntroBehaviours.PropItem BagProp(int slot, int propId, int count)
    {
        HeroBagScreensTests.Items(slot, new GameProtocol.ItemInfo { eType = GameProtocol.enItemType.ITEM_NORMAL, iItemID = propId, iItemNum = count });
        // The cast throws InvalidCastException if the slot holds something other than a prop.
        return (IntroBehaviours.PropItem)GameContext.GetInstance().GetPlayerData().GetItemBySlotId(slot);
    }

    // As a bag cell's click does; the prefab's part: the screen class.
    static ItemDetailScreen OpenItemDetail(RootUIManager ui)
    {
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ITEM_DETAIL_SCREEN));
        // Each call adds a fresh ItemDetailScreen to the page object the registry returns.
        return ui.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAIL_SCREEN).AddComponent<ItemDetailScreen>();
    }

    [Fact]
    public void ItemDetailOpensTheEquipmentAndHeroDetailOfAFragmentAndTheKeyPromptOfABox()
    {
        // Props: an equipment fragment (of equipment 3001), a hero fragment (of hero 101), a lucky box (box 9) and its key,
        // whose shortcut buy is goods 501 at 77.
        Game.Tests.ConfigTableFile.Load(dir =>
        {
            Game.Tests.ConfigTableFile.Write(dir, "QMPropConfig",
                new QMPropConfig { iProp_id = 7101, iProp_type = (int)PROP_TYPE.PROP_TYPE_EQUIPMENT, iProp_use_param = 3001, iIs_stack = 1 },
                new QMPropConfig { iProp_id = 7102, iProp_type = (int)PROP_TYPE.PROP_TYPE_POSTION, iProp_use_param = 101, iIs_stack = 1 },
                new QMPropConfig { iProp_id = 7103, iProp_use_type = (int)QMFuncType.QMF_VALUE_BOX, iProp_use_param = 9, iIs_stack = 1, iIs_use = 1 },
                new QMPropConfig { iProp_id = 7104, iIs_stack = 1 });
            Game.Tests.ConfigTableFile.Write(dir, "EquipmentConfig", new QMEquipmentConfig { iEquipment_id = 3001, iStars = 1, iInit_attack = 10 });
            Game.Tests.ConfigTableFile.Write(dir, "QMHeroAttributeConfig", new QMHeroAttributeConfig { iHero_Class_ID = 101, iBase_hp = 500 });
            Game.Tests.ConfigTableFile.Write(dir, "QMHeroUnlockConfig", new QMHeroUnlockConfig { iHero_id = 101, iStars = 5, iAptitude = 37 });
            // Box 7103 needs one key 7104. The key's buy id SILVER_CHEST matches the shortcut row
            // below, whose goods 501 sells at the discount price 77 from the store row.
            Game.Tests.ConfigTableFile.Write(dir, "QMPropBoxLuckValueConfig", new QMPropBoxLuckValueConfig
            {
                iBox_param = 9, iBox_id = 7103, iBox_buy_id = (int)PromptId.GOLD_CHEST, iKey_id = 7104, iKey_count = 1, iKey_buy_id = (int)PromptId.SILVER_CHEST
            });
            Game.Tests.ConfigTableFile.Write(dir, "QMShortcutBuyConfig", new QMShortcutBuyConfig { iType = (int)PromptId.SILVER_CHEST, iProp_id = 7104, iGoods_id = 501 });
            Game.Tests.ConfigTableFile.Write(dir, "QMStoreConfig", new QMStoreConfig { iGoodsID = 501, iIfDiscount = 1, iDiscountPrice = 77 });
        });
        // Handlers are registered again after the tables are written; the result is not checked
        // here.
        HandlerRegistry.GetInstance().RegisterAllHandlers();
        RootUIManager ui = LayerRoots();

        // The fragment's view button: the item detail closes and the equipment detail shows equipment 3001.
        ItemDetailScreen detail = OpenItemDetail(ui);
        detail.SetPropInfo(BagProp(11, 7101, 3));
        // For a fragment, cancelBtn is the view button. SendMessage("OnClick") calls the same
        // method a UI click does.
        detail.cancelBtn.SendMessage("OnClick");
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.ITEM_DETAIL_SCREEN));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.ST_EQUIPMENT_DETAIL));
        EngineHost.Advance(0.5f); // its fill waits for the opening animation
        // "10" is equipment 3001's iInit_attack from the table row above.
        Assert.True(Shows(ui.GetPageGameObjectByType(SCREEN_TYPE.ST_EQUIPMENT_DETAIL), "10"));

        // The hero fragment's: the hero detail of hero 101 (aptitude 37).
        detail = OpenItemDetail(ui);
        detail.SetPropInfo(BagProp(12, 7102, 3));
        detail.cancelBtn.SendMessage("OnClick");
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.ST_HERO_DETAIL));
        // "37" is hero 101's aptitude from the unlock row.
        Assert.True(Shows(ui.GetPageGameObjectByType(SCREEN_TYPE.ST_HERO_DETAIL), "37"));

        // The box without its key: use opens the key's buy prompt at its price.
        detail = OpenItemDetail(ui);
        detail.SetPropInfo(BagProp(13, 7103, 1));
        // The bag holds the box in slot 13 but no key 7104, so use opens the key's buy prompt
        // instead of opening the box.
        detail.useBtn.SendMessage("OnClick");
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.ST_PROP_DETAIL));
        // "77" is the key's discounted price, traced from key 7104 through SILVER_CHEST and goods
        // 501.
        Assert.True(Shows(ui.GetPageGameObjectByType(SCREEN_TYPE.ST_PROP_DETAIL), "77"));
    }

    [Fact]
    public void MailDetailAndTheFunctionPromptOpenFromTheirCallers()
    {
        // The stay time for mail with rewards is 7 days in seconds: 7 × 86400 = 604800.
        Game.Tests.ConfigTableFile.Load(dir => Game.Tests.ConfigTableFile.Write(dir, "QMMailParams", new QMMailParams { iStayTime_HasRewards = 7 * 86400 }));
        HandlerRegistry.GetInstance().RegisterAllHandlers();
        RootUIManager ui = LayerRoots();
        // The loopback zone captures what the client writes. It is disposed at the end of the
        // block, before the bag checks.
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            // The mail list's row: the click sends the read and opens the mail in the detail screen,
            // which shows a text longer than 512 bytes whole.
            string body = string.Concat(Enumerable.Repeat("long mail text. ", 40));
            // The send date is one hour before server time, counted in seconds since the Unix
            // epoch.
            HeroBagScreensTests.Dispatch(ProtocolMsgID.MSGID_ZONE_FETCHMAILLIST_RESPONSE, b => b.m_stZone_FetchMailList_Response = new Zone_FetchMailList_Response
            {
                stMailList = { new OneMail { iMailId = 41, strTitle = "screens-mail-detail", strContent = body, stMailAttachment = new GameProtocol.MailAttachment(), iSendDateTime = (int)(GameUtility.GetServerTime().AddHours(-1) - new System.DateTime(1970, 1, 1)).TotalSeconds } }
            });
            Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAILSCREEN));
            GameObject mails = ui.GetPageGameObjectByType(SCREEN_TYPE.MAILSCREEN);
            mails.AddComponent<MailScreen>().Init();
            // Single requires exactly one row, so a mail list left over from another test fails
            // here.
            mails.GetComponentsInChildren<MailItem>().Single().gameObject.SendMessage("OnClick");
            // Exactly one message is expected on the wire: the read request for this mail.
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_READMAIL_REQUEST }, wire.SentIds());
            Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.MAILSCREEN));
            // The detail opens over the list: both pages are open at once.
            Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_MAIL_DETAIL));
            Assert.True(Shows(ui.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_MAIL_DETAIL), "screens-mail-detail"));
            Assert.True(Shows(ui.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_MAIL_DETAIL), body));
        }

        // A full hero bag: the prompt toward the function that frees it; its close button closes it.
        GameContext.GetInstance().GetPlayerData().GetBagManager().SetBag(QMBagType.FORMATION, 0, 0);
        // The prompt is expected to be open right after, with no switch made by the test.
        Assert.True(GameContext.GetInstance().GetPlayerData().GetBagManager().IsHeroBagFull());
        GameObject prompt = ui.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION));
        // The close button is found by the literal child name "Btn_Close".
        prompt.transform.FindChild("Btn_Close").gameObject.SendMessage("OnClick");
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION));

        // A reward of heroes that just fills the bag's free places is let through, with no prompt; one more is not.
        IntroBehaviours.BagManager bags = GameContext.GetInstance().GetPlayerData().GetBagManager();
        // With H heroes owned, a bag of H + 2 leaves 2 free places. A drop of 2 fits and returns
        // false; a drop of 3 returns true and opens the prompt.
        bags.SetBag(QMBagType.FORMATION, GameContext.GetInstance().GetPlayerData().GetAllHeroes().Count + 2, 0);
        SingleDropInfo heroes = new SingleDropInfo { iDropType = (int)enResourceType.EN_RESOURCE_HERO, iDropID = 101, iDropAmt = 2 };
        Assert.False(bags.CheckDropOverflow(new System.Collections.Generic.List<SingleDropInfo> { heroes }));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION));
        heroes.iDropAmt = 3;
        Assert.True(bags.CheckDropOverflow(new System.Collections.Generic.List<SingleDropInfo> { heroes }));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION));
    }

    [Fact]
    public void AJewelryIconOpensTheJewelryDetailNotTheEquipmentDetail()
    {
        Game.Tests.ConfigTableFile.Load(dir =>
        {
            Game.Tests.ConfigTableFile.Write(dir, "QMJewelryQualityTrainConfig", new QMJewelryQualityTrainConfig());
            // Only jewelry 3101 is defined, alongside an empty quality-train row.
            Game.Tests.ConfigTableFile.Write(dir, "QMJewelryConfig", new QMJewelryConfig { iJewelry_id = 3101 });
        });
        RootUIManager ui = LayerRoots();
        // The prefab's part: an icon on an open page, as the item-get rows carry it.
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ITEM_GET));
        QuaAndIconAttach icon = ui.GetPageGameObjectByType(SCREEN_TYPE.ITEM_GET).transform.FindChild("icon").gameObject.AddComponent<QuaAndIconAttach>();
        // The icon is set up as an equipment resource, yet id 3101 is in the jewelry table, so the
        // jewelry detail must open.
        icon.Init(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIPMENT, 3101, QuaAndIconAttach.CheckType.PREVIEW);
        icon.gameObject.SendMessage("OnClick");
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_JEWELRY_DETAIL));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.EQUIP_DETAIL));
    }

    [Fact]
    public void TheItemsGotStayWhenTheDetailOpenedFromOneOfThemReturns()
    {
        Game.Tests.ConfigTableFile.Load(dir => Game.Tests.ConfigTableFile.Write(dir, "EquipmentConfig", new QMEquipmentConfig { iEquipment_id = 3001, iStars = 1, iInit_attack = 10 }));
        HandlerRegistry.GetInstance().RegisterAllHandlers();
        RootUIManager ui = LayerRoots();
        // The prefab's part: the small panel's row template.
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.OBTAINITEM));
        GameObject got = ui.GetPageGameObjectByType(SCREEN_TYPE.OBTAINITEM);
        ((GameObject)Object.Instantiate(Resources.Load("GetItem"))).transform.parent = got.transform.FindChild(EncodedStringCache.ItemGetScreen_SmallPanel() + "/" + EncodedStringCache.GetString_1698());
        // A level-up reward of 47 pieces of equipment 3001, dispatched through its handler, fills
        // the panel's row.
        HeroBagScreensTests.Dispatch(ProtocolMsgID.MSGID_ZONE_GETREWARD_RESPONSE, b => (b.m_stZone_GetReward_Response = new Zone_GetReward_Response { iRewardType = (int)QMRewardModule.QM_LEVEL_UP_REWARD, iRewardParam = 6, stDropList = new DropInfoList() })
            .stDropList.stSingleDropInfo.Add(new SingleDropInfo { iDropType = (int)enResourceType.EN_RESOURCE_EQUIPMENT, iDropID = 3001, iDropAmt = 47 }));
        Assert.True(Shows(got, "47"));

        // The row opens the equipment's detail in the items' place; its close button goes back to the same items.
        got.GetComponentsInChildren<GetItem>().Single().gameObject.SendMessage("OnClick");
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.EQUIP_DETAIL));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.OBTAINITEM));
        // Half a second is advanced, as with the equipment detail above, before its close button
        // is used.
        EngineHost.Advance(0.5f);
        ui.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_DETAIL).transform.FindChild(EncodedStringCache.GetString938()).gameObject.SendMessage("OnClick");
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.EQUIP_DETAIL));
        // Closing the detail reopens the items page, and it still shows the 47 from the same
        // reward.
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.OBTAINITEM));
        Assert.True(Shows(ui.GetPageGameObjectByType(SCREEN_TYPE.OBTAINITEM), "47"));
    }
}
