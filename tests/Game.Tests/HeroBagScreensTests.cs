using System;
using System.Collections;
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

// Screens and UI: the main UI's gold, level, name and fight power; bag item, hero (train, star), equipment
// (strengthen, refine), settings and nickname screens, each through its screen class on the page object RootUIManager loaded.
[Collection("Engine")]
public class HeroBagScreensTests
{
    // The config tables below, the handlers, the self player's init (no items, bags or heroes an earlier test left: these tests
    // read whole bags), then as ScreensTests.Ui: the layer roots, a fresh screen registry.
    static RootUIManager Ui()
    {
        LoadTables();
        HandlerRegistry.GetInstance().RegisterAllHandlers();
        ScreensTests.SelfPlayer().Init();
        return ScreensTests.LayerRoots();
    }

    // Tables as the loader reads them (ConfigTableFile). Fight power = hp; prop 7001 (also the rename card); rename cost 50 diamonds or one card;
    // equipment 3001 (attack 10; its assign mark, which it gives as its item id, 3001), two strengthen levels, its first refine from equipment level 2 (70 gold by the equipment's own consume row); VIP 0 (one paid alchemy, 20 diamonds); hero 101 (hp 500, up to 5 stars), two train levels, the first costing
    // one 7001; the first star up (aptitude 3) costs 100 gold from team level 10; profile icon 1 (the main UI's default).
    static void LoadTables()
    {
        QMPropConfig prop = new QMPropConfig { iProp_id = 7001, iIs_stack = 1, iIs_sell = 1, iIs_use = 1, iNeeded_level = 1 };
        QMHeroTrainConfig train = new QMHeroTrainConfig { iLevel = 1 };
        train.astConsumeItemList[0].iId = 7001;
        train.astConsumeItemList[0].iCount = 1;
        QMHeroStarsConfig star = new QMHeroStarsConfig { iHero_aptitude = 3, iStar_level = 1, iTeam_level_limit = 10, iItem_count = 1 };
        star.astConsumeItemList[0].iType = (int)enResourceType.EN_RESOURCE_COINS;
        star.astConsumeItemList[0].iCount = 100;
        // hero 102's first star up (aptitude 4) costs one more hero 102
        QMHeroStarsConfig twin = new QMHeroStarsConfig { iHero_aptitude = 4, iStar_level = 1, iItem_count = 1 };
        twin.astConsumeItemList[0].iType = (int)enResourceType.EN_RESOURCE_HERO;
        twin.astConsumeItemList[0].iCount = 1;
        QMProfileIconConfig icon = new QMProfileIconConfig { iIconID = 1 };
        icon.szIconName[0] = (byte)'i';
        QMEquipRefineConsumeConfig refineGold = new QMEquipRefineConsumeConfig { iEquipId = 3001, iRefineLevel = 1, iConsumeCount = 1 };
        refineGold.astConsumeItemList[0].iType = (int)enResourceType.EN_RESOURCE_COINS;
        refineGold.astConsumeItemList[0].iCount = 70;
        // prop 7009 shows icon "p"
        QMPropConfig iconProp = new QMPropConfig { iProp_id = 7009 };
        iconProp.szIcon[0] = (byte)'p';
        // team talents 1 to 3, free; talents 1 and 3 each give defense 7, attack 8 and hp 9
        QMTeamTalentConfig talent = new QMTeamTalentConfig { iTalentIndex = 1, iRewardAttributeCount = 3 }, last = new QMTeamTalentConfig { iTalentIndex = 3, iRewardAttributeCount = 3 };
        int[] bonus = { (int)AttributeType.PHY_DEFFENCE_INT, 7, (int)AttributeType.ATTACK_INT, 8, (int)AttributeType.HP_INT, 9 };
        for (int i = 0; i < 6; i++)
        {
            (i < 3 ? talent : last).astRewardAttributeList[i % 3].iAttributeType = bonus[2 * (i % 3)];
            (i < 3 ? talent : last).astRewardAttributeList[i % 3].iAttributeValue = bonus[2 * (i % 3) + 1];
        }
        ConfigTableFile.Load(dir =>
        {
            ConfigTableFile.Write(dir, "QMFightPowerConfig", new QMFightPowerConfig { fFactor = 1, fHpFac = 1 });
            ConfigTableFile.Write(dir, "QMPropConfig", prop, new QMPropConfig { iProp_id = 7002, iProp_type = (int)PROP_TYPE.MATERIAL },
                new QMPropConfig { iProp_id = 7003, iProp_type = (int)PROP_TYPE.MATERIAL_COMPOSE, iProp_use_count = 9, iProp_use_param = 7002 },
                new QMPropConfig { iProp_id = 7004, iProp_type = (int)PROP_TYPE.EQUIP_COMPOSE, iProp_use_count = 2, iProp_use_param = 3001 },
                new QMPropConfig { iProp_id = 7007, iIs_use = 1, iProp_use_type = (int)QMFuncType.FUNCTYPE_LUCKYCHEST, iProp_use_param = 1 },
                new QMPropConfig { iProp_id = 7008 }, iconProp);
            ConfigTableFile.Write(dir, "QMPropBoxLuckValueConfig", new QMPropBoxLuckValueConfig { iBox_param = 1, iBox_id = 7007, iKey_id = 7008, iKey_count = 1 });
            ConfigTableFile.Write(dir, "QMChangeNickNameCostConfig", new QMChangeNickNameCostConfig { iCostResourceType = (int)enResourceType.EN_RESOURCE_DIAMOND, iCostAmount = 50 },
                new QMChangeNickNameCostConfig { iCostResourceType = (int)ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_QUANMING_COIN, iCostAmount = 1, iResourceID = 7001 });
            ConfigTableFile.Write(dir, "EquipmentConfig", new QMEquipmentConfig { iEquipment_id = 3001, iAssign_mark = 3001, iStars = 1, iInit_attack = 10 });
            ConfigTableFile.Write(dir, "QMJewelryQualityTrainConfig", new QMJewelryQualityTrainConfig());
            ConfigTableFile.Write(dir, "QMJewelryConfig", new QMJewelryConfig { iJewelry_id = 4001, iIs_sell = 1 });
            ConfigTableFile.Write(dir, "QMEquipmentRefineConfig", new QMEquipmentRefineConfig { iRefineLevel = 1, iLevelLimit = 2 });
            ConfigTableFile.Write(dir, "QMEquipRefineConsumeConfig", refineGold);
            ConfigTableFile.Write(dir, "QMEquipmentStrengthenConfig", new QMEquipmentStrengthenConfig { iLevel = 1 }, new QMEquipmentStrengthenConfig { iLevel = 2 });
            ConfigTableFile.Write(dir, "QMVipConfig", new QMVipConfig { iPay_alchemy_count = 1 });
            ConfigTableFile.Write(dir, "AlchemyExpendConfig", new QMAlchemyExpendConfig { iStart_num = 1, iAlchemy_price = 20 });
            ConfigTableFile.Write(dir, "QMPosyExtraConfig", new QMPosyExtraConfig());
            ConfigTableFile.Write(dir, "QMHeroAttributeConfig", new QMHeroAttributeConfig { iHero_Class_ID = 101, iBase_hp = 500 }, new QMHeroAttributeConfig { iHero_Class_ID = 102, iBase_hp = 500 });
            ConfigTableFile.Write(dir, "QMHeroUnlockConfig", new QMHeroUnlockConfig { iHero_id = 101, iStars = 5, iAptitude = 3 },
                new QMHeroUnlockConfig { iHero_id = 102, iStars = 5, iAptitude = 4, iBase_stars = 1 });
            ConfigTableFile.Write(dir, "QMHeroTrainConfig", train, new QMHeroTrainConfig { iLevel = 2 });
            ConfigTableFile.Write(dir, "QMHeroStarsConfig", star, twin);
            ConfigTableFile.Write(dir, "QMProfileIconConfig", icon);
            ConfigTableFile.Write(dir, "QMTeamTalentConfig", talent, new QMTeamTalentConfig { iTalentIndex = 2 }, last);
        });
    }

    internal static void Dispatch(ProtocolMsgID id, Action<CSMsgBody> fill)
    {
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(id, fill));
    }

    // The server's item notice, through its handler.
    internal static void Items(int slot, ItemInfo info)
    {
        Player.GetBagManager().SetBag(QMBagType.PROP, 20, 0);
        Dispatch(ProtocolMsgID.MSGID_ZONE_UPDATEITEM_NOTIFY, b => (b.m_stZone_Items_Notify = new Zone_Items_Notify()).stUpdateSingleItem.Add(new Zone_UpdateSingleItem { iItemSlotId = slot, stItemInfo = info }));
    }

    // The server's new hero notice, through its handler.
    static void AddHero(int index, uint id) => Dispatch(ProtocolMsgID.MSGID_ZONE_ADDHERO_NOTIFY, b => b.m_stZone_AddHero_Notify = new Zone_AddHero_Notify { stOneHeroInfo = new OneHeroInfo { iHeroIndex = index, uHeroID = id, uStarGrade = 1, iFosterLevel = 1 } });

    // hero 101 at index 1
    static void AddHero() => AddHero(1, 101);

    static readonly ItemInfo s_props = new ItemInfo { eType = enItemType.ITEM_NORMAL, iItemID = 7001, iItemNum = 3 };

    static Traps.PlayerData Player => GameContext.GetInstance().GetPlayerData();

    static GameObject Open(RootUIManager ui, SCREEN_TYPE type)
    {
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, type));
        return ui.GetPageGameObjectByType(type);
    }

    static void Click(GameObject button) => button.SendMessage("OnClick");

    // The team talent screen at the given talent with the prefab's five slots left to right: a click on its middle slot (the
    // next talent) sends the unlock, the server's answer unlocks that talent and the unlock plays out.
    static GameObject UnlockNextTalent(RootUIManager ui, int talentIndex)
    {
        Player.SetTeamTalentIndex(talentIndex);
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            GameObject page = Open(ui, SCREEN_TYPE.SCREEN_TEAM_TALENT_SCREEN);
            Transform row = page.transform.FindChild(ComponentName.ItemTrans);
            for (int i = 0; i < 5; i++)
            {
                row.GetChild(i).localPosition = new Vector3(100 * i, 0, 0);
            }
            page.AddComponent<TeamTalentScreen>();
            Click(row.GetChild(2).gameObject);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_TALENT_ACTIVE_REQUEST }, wire.SentIds());
            Dispatch(ProtocolMsgID.MSGID_TALENT_ACTIVE_RESPONSE, b => b.m_stZone_ActiveTalent_Response = new Zone_ActiveTalent_Response { iTalentId = talentIndex + 1 });
            EngineHost.Advance(2.5f);
            return page;
        }
    }

    [Fact]
    public void MainUIShowsNameLevelGoldAndFightPowerAndRefreshesGoldAndLevelFromTheServer()
    {
        RootUIManager ui = Ui();
        Player.SetNick("screens-hero");
        Player.SetLevel(17);
        Player.SetTeamTalentIndex(0);
        Player.SetGold(300);
        // Hero 101 in the formation: its power (hp 500, by the fight power table) is the player's.
        AddHero();
        Player.SetFightSoldiers(new List<int> { 1 });
        Player.RecalculateFightPower();
        GameObject page = Open(ui, SCREEN_TYPE.MAINUI);
        GameObject goldItem = page.transform.FindChild("gold").gameObject;
        try
        {
            // The prefab's part: the screen class, and its gold item (the inspector's default type).
            page.AddComponent<MainUIScreen>();
            QMUILabelExtend gold = goldItem.AddComponent<ResourceItemUpdate>().m_label;
            QMUILabelExtend level = page.transform.FindChild(PrefabPath.HERO_LEVEL).GetComponent<QMUILabelExtend>();
            Assert.Contains("screens-hero", page.transform.FindChild(PrefabPath.USER_NICKNAME).GetComponent<QMUILabelExtend>().GetText());
            Assert.Contains("17", level.GetText());
            Assert.Equal("300", gold.GetText());
            Assert.Equal("500", page.transform.FindChild(PrefabPath.FIGTHNUMBER).GetComponent<UISpriteNumberGroup>().Text);

            // The server's resource push, through its handler: the label counts up to it.
            Dispatch(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, b => b.m_stZone_ResourceChange_Notify = new Zone_ResourceChange_Notify { iResType = (int)enResourceType.EN_RESOURCE_COINS, iNewResNum = 900 });
            EngineHost.Advance(1.5f);
            Assert.Equal("900", gold.GetText());

            // A level up from a handler (a daily task's reward) reaches the level label.
            Player.SetLevel(5);
            Dispatch(ProtocolMsgID.MSGID_ZONE_GETDAILYTASKREWARD_RESPONSE, b => b.m_stZone_GetDailyTaskReward_Response = new Zone_GetDailyTaskReward_Response { stTeamRewardInfo = new TeamRewardInfo { iNewLevel = 6 } });
            Assert.Contains("6", level.GetText());
        }
        finally
        {
            PageManager.GetInstance().ClearPages();
            MainUIScreen.Instance = null;
            Player.SetFightSoldiers(new List<int>());
            UnityEngine.Object.DestroyImmediate(goldItem);
        }
    }

    [Fact]
    public void ItemDetailShowsTheBagItemAndUseSendsItAndSellingNoJewelrySendsNothing()
    {
        RootUIManager ui = Ui();
        Player.SetLevel(5);
        Items(11, s_props);
        var item = (IntroBehaviours.PropItem)Player.GetBagManager().GetBag(QMBagType.PROP).Items()[0].Item();
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            // As a bag cell's click does.
            ItemDetailScreen detail = Open(ui, SCREEN_TYPE.ITEM_DETAIL_SCREEN).AddComponent<ItemDetailScreen>();
            detail.SetPropInfo(item);
            Assert.Contains("3", detail.countLabel.GetComponent<QMUILabelExtend>().GetText());
            Click(detail.useBtn);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_USEITEM_REQUEST }, wire.SentIds());

            // The jewelry list (two levels under the equipment screen), empty: sell shows its notice only.
            Player.GetBagManager().SetBag(QMBagType.JEWELRY, 20, 0);
            GameObject list = Open(ui, SCREEN_TYPE.EQUIP_ALL_SCREEN).transform.FindChild("Lists/JewelryList").gameObject;
            list.AddComponent<JewelryListView>();
            Click(list.transform.FindChild(IDUtils.Jewelry_SellBtn).gameObject);
            Assert.Contains("13622", ScreensTests.LastNotice().GetText());
            Assert.Empty(wire.SentIds());
        }
    }

    // The login's item notify (2083) makes the prop, material and material chip bags and fills them: the bag screen (as
    // the main UI's bag button opens it) lists each bag's props under its tab.
    [Fact]
    public void BagScreenListsTheLoginItemNotifysPropsUnderItsTabs()
    {
        RootUIManager ui = Ui();
        ITEMDBINFO login = new ITEMDBINFO();
        foreach (QMBagType bag in new[] { QMBagType.EN_BAG_TYPE_PROP, QMBagType.EN_BAG_TYPE_MATRIAL, QMBagType.EN_BAG_TYPE_MATRIALCHIPS })
        {
            login.stBags.Add(new BAGINFO { iBagType = (int)bag, iMaxCapacity = 20 });
        }
        int[] slots = { 41, 42, 43 };
        for (int i = 0; i < 3; i++)
        {
            login.stItems.Add(new ItemInfo { eType = enItemType.ITEM_NORMAL, iItemID = 7001 + i, iItemNum = 6 + i, iSlot = (uint)slots[i] });
        }
        try
        {
            using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
            {
                Dispatch(ProtocolMsgID.MSGID_ZONE_LOGIN_ITEMS_NOTIFY, b => b.m_stLoginItemInfo_Notify = new LoginItemInfo_Notify { stItemInfo = login });
            }
            GameObject main = Open(ui, SCREEN_TYPE.MAINUI);
            main.AddComponent<MainUIScreen>();
            Click(main.transform.FindChild(PrefabPath.BAG_BTN).gameObject);
            GameObject page = ui.GetPageGameObjectByType(SCREEN_TYPE.BAG_SCREEN);
            page.AddComponent<BagScreen>();
            EngineHost.Frames(2);
            Transform tags = page.transform.FindChild("tags");
            // Each tab's cells show the counts of its bag's props: 6 props, 7 materials, 8 material chips; tab 1 (the prop
            // bag) is shown as the screen opens, before any click: marked, its cells filled and its count label set (text
            // 13496; its count markers are hidden strings, so the numbers do not show here).
            Assert.Contains("13496", page.transform.FindChild("Label").GetComponent<QMUILabelExtend>().GetText());
            Assert.True(page.transform.FindChild("tag_1/text").gameObject.activeSelf);
            for (int tab = 1; tab <= 3; tab++)
            {
                if (tab > 1)
                {
                    Click(tags.FindChild("tag_" + tab).gameObject);
                }
                string[] counts = page.GetComponentsInChildren<QMUILabelExtend>().Where(l => l.name == "Label_Num").Select(l => l.GetText()).ToArray();
                Assert.Equal(new[] { new LocalizedText2((5 + tab).ToString(), ColorTag.Tone6).GetText() }, counts);
            }
        }
        finally
        {
            foreach (int slot in slots)
            {
                Items(slot, new ItemInfo { eType = enItemType.ITEM_NORMAL });
            }
            PageManager.GetInstance().ClearPages();
        }
    }

    // The bag screen shows prop 7009's icon; destroyed, it releases that icon, and another screen's icon stays cached.
    [Fact]
    public void DestroyedBagScreenReleasesOnlyItsOwnIcons()
    {
        RootUIManager ui = Ui();
        Items(44, new ItemInfo { eType = enItemType.ITEM_NORMAL, iItemID = 7009, iItemNum = 1 });
        try
        {
            Open(ui, SCREEN_TYPE.BAG_SCREEN).AddComponent<BagScreen>();
            EngineHost.Frames(2);
            // The icon as its cell's loader caches it (no asset server here), and an icon another screen loaded.
            Traps.ResourceManager res = Traps.ResourceManager.Instance();
            res.AddResource(Traps.ResourceType.TextureLow, "p", new Texture2D(2, 2));
            res.AddResource(Traps.ResourceType.TextureLow, "other-screen-icon", new Texture2D(2, 2));
            ui.DestoryScreenByScreenType(SCREEN_TYPE.BAG_SCREEN);
            Assert.False(res.HasResource("p"));
            Assert.True(res.HasResource("other-screen-icon"));
        }
        finally
        {
            Items(44, new ItemInfo { eType = enItemType.ITEM_NORMAL });
            Traps.ResourceManager.Instance().UnloadResources(new List<string> { "p", "other-screen-icon" });
            PageManager.GetInstance().ClearPages();
        }
    }

    // Two chips of equipment 3001 (compose needs two), as a bag cell's click shows them: the compose is refused while the
    // equipment bag is full, and sent once it has room.
    [Fact]
    public void ItemDetailComposesEquipmentChipsOnlyWithRoomInTheEquipmentBag()
    {
        RootUIManager ui = Ui();
        Player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_EQUIPCHIPS, 20, 0);
        Items(51, new ItemInfo { eType = enItemType.ITEM_NORMAL, iItemID = 7004, iItemNum = 2 });
        try
        {
            using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
            {
                ItemDetailScreen detail = Open(ui, SCREEN_TYPE.ITEM_DETAIL_SCREEN).AddComponent<ItemDetailScreen>();
                detail.SetPropInfo((IntroBehaviours.PropItem)Player.GetBagManager().GetBag(QMBagType.EN_BAG_TYPE_EQUIPCHIPS).Items()[0].Item());
                Player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_EQUIP, 0, 0);
                Click(detail.composeBtn);
                Assert.Contains("202038", ScreensTests.LastNotice().GetText());
                Assert.Empty(wire.SentIds());

                Player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_EQUIP, 20, 0);
                Click(detail.composeBtn);
                Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_COMPOSE_REQUEST }, wire.SentIds());
            }
        }
        finally
        {
            Items(51, new ItemInfo { eType = enItemType.ITEM_NORMAL });
            PageManager.GetInstance().ClearPages();
        }
    }

    // A lucky box (7007) opens with its key (7008): without the key its use sends nothing (it asks for the key on its buy
    // prompt); with it the use is sent.
    [Fact]
    public void ItemDetailOpensALuckyBoxOnlyWithItsKey()
    {
        RootUIManager ui = Ui();
        Player.SetLevel(5);
        Items(61, new ItemInfo { eType = enItemType.ITEM_NORMAL, iItemID = 7007, iItemNum = 1 });
        try
        {
            using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
            {
                ItemDetailScreen detail = Open(ui, SCREEN_TYPE.ITEM_DETAIL_SCREEN).AddComponent<ItemDetailScreen>();
                detail.SetPropInfo((IntroBehaviours.PropItem)Player.GetItems()[61]);
                Click(detail.useBtn);
                Assert.Empty(wire.SentIds());

                Items(62, new ItemInfo { eType = enItemType.ITEM_NORMAL, iItemID = 7008, iItemNum = 1 });
                Click(detail.useBtn);
                Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_USEITEM_REQUEST }, wire.SentIds());
            }
        }
        finally
        {
            Items(61, new ItemInfo { eType = enItemType.ITEM_NORMAL });
            if (Player.GetItems().ContainsKey(62))
            {
                Items(62, new ItemInfo { eType = enItemType.ITEM_NORMAL });
            }
            PageManager.GetInstance().ClearPages();
        }
    }

    // Jewelry 4001, unworn, from the server's item notice: it reaches the jewelry bag, so the jewelry list's sell offers it
    // and the sale's confirm sends it.
    [Fact]
    public void JewelryFromTheItemNoticeIsListedAndSold()
    {
        RootUIManager ui = Ui();
        Player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_TRINKET, 20, 0);
        Items(71, new ItemInfo { eType = enItemType.EQUIP_ARMOR, iItemID = 4001, iItemNum = 1, stDetail = new ItemDetail { stEquipDetail = new GameProtocol.EquipDetail { iEquipFormIdx = -1, stEquipStrengthen = new EQUIPSTRENGTHEN() } } });
        try
        {
            using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
            {
                GameObject list = Open(ui, SCREEN_TYPE.EQUIP_ALL_SCREEN).transform.FindChild("Lists/JewelryList").gameObject;
                JewelryListView view = list.AddComponent<JewelryListView>();
                Click(list.transform.FindChild(IDUtils.Jewelry_SellBtn).gameObject);
                Assert.Empty(wire.SentIds());
                Click(view.mAffrimSellPanel.transform.FindChild(EncodedStringCache._mSellBtn()).gameObject);
                Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_SELLUSERITEM_REQUEST }, wire.SentIds());
            }
        }
        finally
        {
            Items(71, new ItemInfo { eType = enItemType.EQUIP_ARMOR });
            PageManager.GetInstance().ClearPages();
        }
    }

    [Fact]
    public void ChangeNickNameShowsThePriceRefusesAnEmptyNameAndSendsANewOne()
    {
        RootUIManager ui = Ui();
        Items(11, s_props);
        Player.SetTeamTalentIndex(0); // as the login answer gives
        GameObject main = Open(ui, SCREEN_TYPE.MAINUI);
        main.AddComponent<MainUIScreen>();
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            ChangeNickNameScreen screen = Open(ui, SCREEN_TYPE.SCREEN_CHANGENICKNAME).AddComponent<ChangeNickNameScreen>();
            Assert.Contains("50", screen.mTip1.FindChild(EncodedStringCache.GetString5359()).GetComponent<QMUILabelExtend>().GetText());

            screen.mInput.GetComponent<UIInput>().text = "  ";
            Click(screen.mConfirmBtn);
            Assert.Contains("13593", ScreensTests.LastNotice().GetText());
            Assert.Empty(wire.SentIds());

            // A new name (digits: the forbidden set is a hidden string here), paid by the rename card.
            screen.mInput.GetComponent<UIInput>().text = "12345";
            Click(screen.mConfirmBtn);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_CHANGENICKNAME_REQUEST }, wire.SentIds());

            // The answer's handler keeps the new name and the main UI shows it.
            Dispatch(ProtocolMsgID.MSGID_ZONE_CHANGENICKNAME_RESPONSE, b => b.m_stZone_ChangeNickName_Response = new Zone_ChangeNickName_Response { strName = "12345" });
            Assert.Contains("12345", main.transform.FindChild(PrefabPath.USER_NICKNAME).GetComponent<QMUILabelExtend>().GetText());
        }
        MainUIScreen.Instance = null;
    }

    [Fact]
    public void SettingsShowTheAccountTheMusicButtonTogglesAndTheGiftCodeIsSent()
    {
        RootUIManager ui = Ui();
        SettingScreen settings = Open(ui, SCREEN_TYPE.SETTINGSCREEN).AddComponent<SettingScreen>();
        Assert.Equal(Player.GetPlayerId().ToString(), settings.mAccountId.GetText());

        bool music = AudioController.Instance.IsBgmOn;
        Click(settings.m_bgmControlBtn);
        Assert.NotEqual(music, AudioController.Instance.IsBgmOn);
        Click(settings.m_bgmControlBtn);
        Assert.Equal(music, AudioController.Instance.IsBgmOn);

        // The prefab's gift code panel sends the code typed in.
        Click(settings.m_giftExchangeBtn);
        GiftExchangeView gift = settings.m_giftExchangeScreen.AddComponent<GiftExchangeView>();
        gift.m_input.transform.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>().SetText("CODE7");
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            Click(gift.m_confirmBtn);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_USEGIFTCDK_REQUEST }, wire.SentIds());
        }
    }

    [Fact]
    public void EquipStrengthenShowsTheLevelAndSendsTheStrengthen()
    {
        RootUIManager ui = Ui();
        Player.SetLevel(5);
        // Equipment 3001 at strengthen level 1 in slot 21.
        Items(21, new ItemInfo { eType = enItemType.EQUIP_ARMOR, iItemID = 3001, iItemNum = 1, stDetail = new ItemDetail { stEquipDetail = new GameProtocol.EquipDetail { stEquipStrengthen = new EQUIPSTRENGTHEN { iLevel = 1 } } } });
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            GameObject page = Open(ui, SCREEN_TYPE.SCREEN_EQUIPMENT_STRENGTHEN);
            page.AddComponent<EquipStrengthenScreen>().Init((Buffs.NormalEquipment)Player.GetItems()[21]);
            Assert.Contains(EncodedStringCache.LevelPrefix() + "1", page.transform.FindChild(EncodedStringCache.BoxAttributForStrength() + "/" + EncodedStringCache.Level1()).GetComponent<QMUILabelExtend>().GetText());

            Click(page.transform.FindChild(EncodedStringCache.BtnStrengthen()).gameObject);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_EQUIPSTRENGTHEN_REQUEST }, wire.SentIds());
        }
        Items(21, new ItemInfo { eType = enItemType.EQUIP_ARMOR }); // the slot emptied again
    }

    static ItemInfo Equipment(int level) => new ItemInfo { eType = enItemType.EQUIP_ARMOR, iItemID = 3001, iItemNum = 1, stDetail = new ItemDetail { stEquipDetail = new GameProtocol.EquipDetail { stEquipStrengthen = new EQUIPSTRENGTHEN { iLevel = level } } } };

    [Fact]
    public void EquipRefineShowsTheNextRefineRefusesBelowItsLevelAndSendsTheRefine()
    {
        RootUIManager ui = Ui();
        Items(21, Equipment(1));
        try
        {
            using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
            {
                // As the equipment detail's refine button does.
                GameObject page = Open(ui, SCREEN_TYPE.SCREEN_EQUIP_REFINE);
                EquipRefineScreen screen = page.AddComponent<EquipRefineScreen>();
                screen.Init((Buffs.NormalEquipment)Player.GetItems()[21]);
                Assert.Contains(UINameTable.ShengJi + "1", page.transform.FindChild(UINameTable.EquipRefineUserLvInfo + "/" + UINameTable.EquipRefineAddInfo + "/" + UINameTable.RefineAddLvLabel).GetComponent<QMUILabelExtend>().GetText());

                GameObject refine = page.transform.FindChild(UINameTable.EquipRefineRefineBtn).gameObject;
                Click(refine);
                Assert.Equal(new LocalizedText2(13105, ColorTag.Tone8, UINameTable.ShengJi + "1", "2").GetText(), ScreensTests.LastNotice().GetContent().GetText());
                Assert.Empty(wire.SentIds());
                Items(21, Equipment(2));
                screen.Init((Buffs.NormalEquipment)Player.GetItems()[21]);
                Click(refine);
                Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_NEWEQUIPREFINE_REQUEST }, wire.SentIds());
            }
        }
        finally
        {
            Items(21, new ItemInfo { eType = enItemType.EQUIP_ARMOR });
        }
    }

    [Fact]
    public void EquipRefineShowsTheGoldOfTheEquipmentsOwnConsumeRowInItsPrice()
    {
        RootUIManager ui = Ui();
        Items(21, Equipment(2));
        try
        {
            // As the equipment detail's refine button does.
            GameObject page = Open(ui, SCREEN_TYPE.SCREEN_EQUIP_REFINE);
            page.AddComponent<EquipRefineScreen>().Init((Buffs.NormalEquipment)Player.GetItems()[21]);
            Transform came = page.transform.FindChild(UINameTable.EquipRefineConsumeInfo + "/" + UINameTable.EquipRefineConsumeInfoCame);
            Assert.Contains(UINameTable.mony + "70", came.FindChild(UINameTable.RefineInfoCameLabel).GetComponent<QMUILabelExtend>().GetText());
        }
        finally
        {
            Items(21, new ItemInfo { eType = enItemType.EQUIP_ARMOR });
        }
    }

    [Fact]
    public void AlchemyPaysItsDiamondPriceFromDiamondsNotGold()
    {
        RootUIManager ui = Ui();
        Player.SetDiamond(20);
        Player.SetGold(0);
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            // As the gold-getting screen's alchemy entry does; no free attempts at VIP 0, so this one is paid.
            GameObject page = Open(ui, SCREEN_TYPE.ALCHEMY);
            page.AddComponent<AlchemyScreen>();
            Click(page.transform.FindChild(EncodedStringCache.CenterTransform() + "/" + EncodedStringCache.AlchemyBtn()).gameObject);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_REFINEGOLD_REQUEST }, wire.SentIds());
        }
        Player.SetDiamond(0);
    }

    // The equipment genuine check GenuineGuard runs on focus: the server's equipment updates keep the bag's stat sign, a
    // stat changed in place (past the bag) breaks it.
    [Fact]
    public void EquipmentGenuineCheckPassesServerUpdatesAndCatchesAStatChangedInPlace()
    {
        Ui();
        ((GameObject)Resources.Load("MessageBox")).AddComponent<MessageBox>(); // the prefab the failed check's box shows
        Player.GetBagManager().SetBag(QMBagType.EQUIP_BAG, 20, 0);
        ItemInfo spare = Equipment(1);
        spare.stDetail.stEquipDetail.iEquipFormIdx = -1; // worn by no hero
        Items(31, spare);
        try
        {
            Assert.True(Player.GetEquipmentManager().CheckGenuine());
            ((TupleClass<int>)((Buffs.NormalEquipment)Player.GetItems()[31]).ItemCount()[SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTACK]).Value1 += 1000;
            Assert.False(Player.GetEquipmentManager().CheckGenuine());
        }
        finally
        {
            Items(31, new ItemInfo { eType = enItemType.EQUIP_ARMOR });
        }
    }

    [Fact]
    public void HeroTrainShowsTheNextLevelAndTrainSendsTheRequest()
    {
        RootUIManager ui = Ui();
        Player.SetLevel(5);
        Items(11, s_props);
        AddHero();
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            GameObject page = Open(ui, SCREEN_TYPE.SCREEN_TYPE_HERO_TRAIN);
            page.AddComponent<HeroTrainScreen>().Init(Player.GetHero(1));
            Assert.Contains("2", page.transform.FindChild("TrainExplain/NextLevelLabel").GetComponent<QMUILabelExtend>().GetText());
            // The current column: the hero's HP (500) under the HP heading, not under the output one.
            Assert.Contains("500", page.transform.FindChild("TrainExplain/CurrentHPLabel").GetComponent<QMUILabelExtend>().GetText());
            Assert.DoesNotContain("500", page.transform.FindChild("TrainExplain/CurrentOutLabel").GetComponent<QMUILabelExtend>().GetText());
            Click(page.transform.FindChild("TraceBtn").gameObject);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_FOSTERHERO_REQUEST }, wire.SentIds());
        }
    }

    [Fact]
    public void HeroStarShowsItsGoldCostRefusesBelowItsTeamLevelAndSendsTheStarUp()
    {
        RootUIManager ui = Ui();
        Player.SetLevel(5);
        Player.SetGold(300);
        AddHero();
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            // As the hero list row's star button does.
            GameObject page = Open(ui, SCREEN_TYPE.SCREEN_TYPE_HERO_STAR);
            page.AddComponent<HeroStarScreen>().Init(Player.GetHero(1));
            Assert.Contains("x100", page.transform.FindChild("Right/ConsumeCoin/LabelNumber").GetComponent<QMUILabelExtend>().GetText());

            GameObject star = page.transform.FindChild("HaloSoldieInfo/HaloBtnStar").gameObject;
            Click(star);
            Assert.EndsWith("10" + LocalizedText2.GetTextById(202127), ScreensTests.LastNotice().GetText());
            Assert.Empty(wire.SentIds());
            Player.SetLevel(10);
            Click(star);
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_STARUPHERO_REQUEST }, wire.SentIds());
        }
    }

    // Hero 102's star up spends one more hero 102: with none it names the missing hero and sends nothing; with a second
    // one (index 12) the star up is sent with it as the hero spent.
    [Fact]
    public void HeroStarSpendsADuplicateOfTheHero()
    {
        RootUIManager ui = Ui();
        Player.SetLevel(5);
        AddHero(11, 102);
        using (LoopbackZone wire = new LoopbackZone(Level.Low, Level.High))
        {
            GameObject page = Open(ui, SCREEN_TYPE.SCREEN_TYPE_HERO_STAR);
            page.AddComponent<HeroStarScreen>().Init(Player.GetHero(11));
            GameObject star = page.transform.FindChild("HaloSoldieInfo/HaloBtnStar").gameObject;
            Click(star);
            Assert.Contains("135802", ScreensTests.LastNotice().GetText());
            Assert.Empty(wire.SentIds());

            AddHero(12, 102);
            page.GetComponent<HeroStarScreen>().Init(Player.GetHero(11));
            Click(star);
            Assert.Equal(new[] { 12 }, wire.Sent().Single().m_stMsgBody.m_stZone_StarUpHero_Request.stMatrialInfo.iNeedHeroIdx);
        }
    }

    // Jewelry 4001 (attack 10, flat attack growth 15 a level, strengthenable) at strengthen level 4, from the server's
    // item notice: like percent growth, flat growth counts the levels above the first, so its attack is 10 + 3 * 15.
    [Fact]
    public void JewelryFlatGrowthCountsTheLevelsAboveTheFirst()
    {
        Ui();
        QMJewelryConfig jewelry = new QMJewelryConfig { iJewelry_id = 4001, iInit_attribute_count = 1, iGrow_attribute_type = (int)AttributeType.ATTACK_INT, iGrow_attribute_value = 15 };
        jewelry.astInit_attribute_list[0].iAttributeType = (int)AttributeType.ATTACK_INT;
        jewelry.astInit_attribute_list[0].iAttributeValue = 10;
        ConfigTableFile.Load(dir =>
        {
            ConfigTableFile.Write(dir, "QMJewelryQualityTrainConfig", new QMJewelryQualityTrainConfig { iIsCanStrengthen = 1 });
            ConfigTableFile.Write(dir, "QMJewelryConfig", jewelry);
            ConfigTableFile.Write(dir, "QMJewelryExperienceConfig", Enumerable.Range(1, 4).Select(level => new QMJewelryExperienceConfig { iLevel = level }).ToArray());
        });
        Player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_TRINKET, 20, 0);
        Items(71, new ItemInfo { eType = enItemType.EQUIP_ARMOR, iItemID = 4001, iItemNum = 1, stDetail = new ItemDetail { stEquipDetail = new GameProtocol.EquipDetail { iEquipFormIdx = -1, stEquipStrengthen = new EQUIPSTRENGTHEN { iLevel = 4 } } } });
        try
        {
            Assert.Equal(55, ((Buffs.JewelryItem2)Player.GetItems()[71]).IsEquipped()[SOLDIER_ATTRIBUTE_TYPE.ATTACK]);
        }
        finally
        {
            Items(71, new ItemInfo { eType = enItemType.EQUIP_ARMOR });
        }
    }

    // Jewelry 4001 with an hp bonus unlocked at strengthen level 3, in the jewelry detail: the strengthen list's first row
    // names the bonus on its name label (its background is only the row's stripe, hidden on that row).
    [Fact]
    public void JewelryDetailNamesTheStrengthenBonusOnItsRow()
    {
        RootUIManager ui = Ui();
        QMJewelryConfig jewelry = new QMJewelryConfig { iJewelry_id = 4001, iStrengthen_attribute_count = 1 };
        jewelry.astStrengthen_attribute_list[0].iLevel = 3;
        jewelry.astStrengthen_attribute_list[0].iAttributeType = (int)AttributeType.HP_INT;
        jewelry.astStrengthen_attribute_list[0].iAttributeValue = 100;
        QMTextEnglishConfig hp = new QMTextEnglishConfig { iText_id = 11001 };
        System.Text.Encoding.ASCII.GetBytes("Hp").CopyTo(hp.szText_english_string, 0);
        ConfigTableFile.Load(dir =>
        {
            ConfigTableFile.Write(dir, "QMJewelryQualityTrainConfig", new QMJewelryQualityTrainConfig());
            ConfigTableFile.Write(dir, "QMJewelryConfig", jewelry);
            ConfigTableFile.Write(dir, "QMTextEnglishConfig", hp);
        });
        Player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_TRINKET, 20, 0);
        Items(71, new ItemInfo { eType = enItemType.EQUIP_ARMOR, iItemID = 4001, iItemNum = 1, stDetail = new ItemDetail { stEquipDetail = new GameProtocol.EquipDetail { iEquipFormIdx = -1, stEquipStrengthen = new EQUIPSTRENGTHEN { iLevel = 1 } } } });
        try
        {
            GameObject page = Open(ui, SCREEN_TYPE.SCREEN_TYPE_JEWELRY_DETAIL);
            page.AddComponent<JewelryDetail>().InitDetail((Buffs.JewelryItem2)Player.GetItems()[71], DetailMode.Preview);
            EngineHost.Frames(2);
            Transform row = page.transform.FindChild(ProtoTable.ItemName.STRING_STRENGTHEN_ADD + "/" + ProtoTable.ItemName.STRING_GRID).GetChild(0);
            Assert.Contains("Hp", row.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>().GetText());
        }
        finally
        {
            Items(71, new ItemInfo { eType = enItemType.EQUIP_ARMOR });
            PageManager.GetInstance().ClearPages();
        }
    }

    // A level up (5 to 6, from a daily task's reward) that unlocks a module with a screen to go to, the level-up page as the
    // page queue shows it in the main scene: the new-module popup's ok sends the main UI to that module's screen. Another
    // module unlocked at 6 has only a line in the level-up text, no screen.
    [Fact]
    public void TeamLevelUpsNewModuleOkOpensTheUnlockedModulesScreen()
    {
        RootUIManager ui = Ui();
        Dictionary<QMModuleType, QMModuleOpenConfig> modules = QMModuleUnlockConfigManager.Configs;
        modules[QMModuleType.QM_MODLUE_TYPE_LEVELUP] = new QMModuleOpenConfig { iIModuleNameType = (int)QMModuleType.QM_MODLUE_TYPE_LEVELUP, iIModuleOpenLevel = 1 };
        modules[QMModuleType.QM_MODLUE_TYPE_DRAWCARD] = new QMModuleOpenConfig { iIModuleNameType = (int)QMModuleType.QM_MODLUE_TYPE_DRAWCARD, iIModuleOpenLevel = 6, iIModuleNameID = 15361 };
        modules[QMModuleType.QM_MODLUE_TYPE_ARENA] = new QMModuleOpenConfig { iIModuleNameType = (int)QMModuleType.QM_MODLUE_TYPE_ARENA, iIModuleOpenLevel = 6, iIModuleNameID = 15362,
            iIIfShow = 1, iNeedOpenScreen = (int)QMScreenType.BIG_LEVEL_SCREEN };
        App.Smithy.ModuleUnlockManager.GetInstance().RebuildUnlockConfigs();
        string level = Application.loadedLevelName;
        Application.LoadLevel(EncodedStringCache.Ob());
        try
        {
            Player.SetLevel(5);
            Dispatch(ProtocolMsgID.MSGID_ZONE_GETDAILYTASKREWARD_RESPONSE, b => b.m_stZone_GetDailyTaskReward_Response = new Zone_GetDailyTaskReward_Response { stTeamRewardInfo = new TeamRewardInfo { iNewLevel = 6 } });
            PageManager.GetInstance().TryShowNextScreen();
            GameObject page = ui.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TEAM_LEVELUP);
            EngineHost.Advance(2.5f);
            Click(page.transform.FindChild("shadow").gameObject);
            EngineHost.Advance(2f);
            Click(page.transform.FindChild("NewUnlockPop_go/ok_btn").gameObject);

            Assert.Equal(SCREEN_TYPE.PVE_BIG_LEVEL_SCREEN, ui.LoadMainUINeedOpen);
        }
        finally
        {
            ui.LoadMainUINeedOpen = SCREEN_TYPE.INVALID;
            PageManager.GetInstance().ClearPages();
            Application.LoadLevel(level);
            modules.Remove(QMModuleType.QM_MODLUE_TYPE_LEVELUP);
            modules.Remove(QMModuleType.QM_MODLUE_TYPE_DRAWCARD);
            modules.Remove(QMModuleType.QM_MODLUE_TYPE_ARENA);
            App.Smithy.ModuleUnlockManager.GetInstance().RebuildUnlockConfigs();
        }
    }

    // The snatch records screen, opened as the snatch player list opens it, asks the server for the history its list waits
    // for; the history answer turns the list's camera and input back on.
    [Fact]
    public void SnatchRecordsScreenAsksForTheHistoryAndItsAnswerTurnsTheListBackOn()
    {
        RootUIManager ui = Ui();
        using (LoopbackZone wire = new LoopbackZone(Level.High))
        {
            try
            {
                // the prefab's part: the screen class (its records list gets its manager)
                Open(ui, SCREEN_TYPE.PLAYER_EVENT).AddComponent<SnatchRecordsScreen>();
                Transform list = ui.GetPageGameObjectByType(SCREEN_TYPE.PLAYER_EVENT).transform.FindChild(EncodedStringCache.Baq()).FindChild(EncodedStringCache.Ie());
                Assert.Equal(0, list.GetComponent<Camera>().cullingMask);
                Assert.Equal(new[] { ProtocolMsgID.MSGID_WRESTHISTORY_REQUEST }, wire.SentIds());

                Dispatch(ProtocolMsgID.MSGID_WRESTHISTORY_RESPONSE, b => b.m_stZone_WrestHistory_Response = new Zone_WrestHistory_Response { stHistory = new RoleWrestHistory() });
                Assert.NotEqual(0, list.GetComponent<Camera>().cullingMask);
                Assert.NotEqual(0, (int)list.GetComponent<UICamera>().eventReceiverMask);
            }
            finally
            {
                PageManager.GetInstance().ClearPages();
            }
        }
    }

    // The server's item notice with a new slot of an equipment the equipment table lacks, then a prop: the client makes no
    // item of the first and still takes the prop.
    [Fact]
    public void AnItemNoticeSkipsEquipmentMissingFromTheTableAndTakesTheRest()
    {
        Ui();
        Player.GetBagManager().SetBag(QMBagType.PROP, 20, 0);
        Dispatch(ProtocolMsgID.MSGID_ZONE_UPDATEITEM_NOTIFY, b =>
        {
            b.m_stZone_Items_Notify = new Zone_Items_Notify();
            b.m_stZone_Items_Notify.stUpdateSingleItem.Add(new Zone_UpdateSingleItem { iItemSlotId = 81, stItemInfo = new ItemInfo { eType = enItemType.EQUIP_ARMOR, iItemID = 3999, iItemNum = 1 } });
            b.m_stZone_Items_Notify.stUpdateSingleItem.Add(new Zone_UpdateSingleItem { iItemSlotId = 82, stItemInfo = s_props });
        });
        Assert.Null(Player.GetItemBySlotId(81));
        Assert.Equal(3, Player.GetItemCount(7001));
        Items(82, new ItemInfo { eType = enItemType.ITEM_NORMAL });
    }

    // The server's answer to a team change that puts hero 101 (index 1) in the first position while the team screen's copy of
    // the team is still empty: the team screen opens the new hero's panel on its equipment.
    [Fact]
    public void TeamChangeThatGrowsTheTeamOpensTheNewHeroOnItsEquipment()
    {
        RootUIManager ui = Ui();
        AddHero();
        Player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_EQUIP, 20, 0);
        Player.GetBagManager().SetBag(QMBagType.EN_BAG_TYPE_TRINKET, 20, 0);
        HeroTeamScreen screen = Open(ui, SCREEN_TYPE.HEROTEAMSCREEN).AddComponent<HeroTeamScreen>();
        ScreenTeamMessage team = screen.transform.FindChild("TeamMassagePrefab").gameObject.AddComponent<ScreenTeamMessage>();
        team.mParent = screen; // as the prefab links the team panel to its screen
        HeroFormGame form = new HeroFormGame();
        form.stHeroFormInfos.Add(new OneHeroFormGame { iHeroIndex = 1 });
        Dispatch(ProtocolMsgID.MSGID_ZONE_SETFIGHTFORM_RESPONSE, b => b.m_stZone_SetFightForm_Response = new Zone_SetFightForm_Response { stForm = form });
        Transform hero = screen.GetHeroMessage().transform;
        Assert.True(hero.FindChild("ContentEquipScreen").gameObject.activeSelf);
        Assert.False(hero.FindChild("ContentPosyScreen").gameObject.activeSelf);

        // The second position is empty: an equipment answer while its panel shows leaves it as it is.
        team.OnFightItemClick(FIGHT_EQUIP_INDEX.SECOND);
        Dispatch(ProtocolMsgID.MSGID_ZONE_HEROEQUIPOPERA_RESPONSE, b => b.m_stZone_HeroEquip_Response = new Zone_HeroEquip_Response());
    }

    [Fact]
    public void TeamTalentUnlockFliesUpEachBonusUnderItsOwnAttributeName()
    {
        RootUIManager ui = Ui();
        UnlockNextTalent(ui, 0);
        Dictionary<string, string> names = ScreensTests.LastNotice().GetPicTexts().ToDictionary(r => r[1].name, r => r[0].name);
        Assert.Equal(StringDefine.JIAN_FANG_YU, names["7"]);
        Assert.Equal(StringDefine.JIAN_GONG_JI, names["8"]);
        Assert.Equal(StringDefine.JIAN_XUE_LABEL, names["9"]);
        PageManager.GetInstance().ClearPages();
    }

    // Unlocking the last talent (3) adds its defense to the total (7 + 7) and lets the next click tell that every talent is unlocked.
    [Fact]
    public void TeamTalentUnlockOfTheLastTalentRefreshesTheTotalsAndTheNextClickTellsAllAreUnlocked()
    {
        RootUIManager ui = Ui();
        GameObject page = UnlockNextTalent(ui, 2);
        Assert.Contains("14", page.transform.FindChild(ComponentName.AttributeInfo + "/" + ComponentName.DefenseValueLabel).GetComponent<QMUILabelExtend>().GetText());
        Click(page.transform.FindChild(ComponentName.ItemTrans).GetChild(2).gameObject);
        Assert.Contains("202171", ScreensTests.LastNotice().GetText());
        PageManager.GetInstance().ClearPages();
    }

    // Hero 101 comes with the server's skill 1001 (a skill its bank, empty here, does not give); a teach swaps it for 1002, which
    // the copy the hero screens preview with keeps.
    [Fact]
    public void AHeroKeepsTheServersSkillsAndItsCopyTheTaughtOne()
    {
        Ui();
        OneHeroInfo info = new OneHeroInfo { iHeroIndex = 1, uHeroID = 101, uStarGrade = 1, iFosterLevel = 1 };
        info.stSkills.Add(new GameProtocol.HeroSkill { iSkillID = 1001 });
        Dispatch(ProtocolMsgID.MSGID_ZONE_ADDHERO_NOTIFY, b => b.m_stZone_AddHero_Notify = new Zone_AddHero_Notify { stOneHeroInfo = info });
        Assert.NotNull(Player.GetHero(1).FindSkill(1001));
        Dispatch(ProtocolMsgID.MSGID_ZONE_UPGRADESKILL_RESPONSE, b => b.m_stZone_UpgradeSkill_Response = new Zone_UpgradeSkill_Response { iHeroIdx = 1, iOldSkillID = 1001, iNewSkillID = 1002 });
        Assert.NotNull(Player.GetHero(1).Clone().FindSkill(1002));
    }
}
