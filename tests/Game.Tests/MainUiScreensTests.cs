using System;
using System.Collections.Generic;
using System.Linq;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using Strings;
using UnityEngine;
using Xunit;

// Screens and UI: the screens the main scene leads to (athletics and its modes, smithy and its
// mysterious store, guild main, world boss, both rankings) load through RootUIManager on their layer under the main UI;
// the PVE ranking asks for its board and lists the answer.
[Collection("Engine")]
public class MainUiScreensTests : IDisposable
{
    readonly LoopbackZone m_zone;

    public MainUiScreensTests()
    {
        Game.Tests.ConfigTableFile.LoadNoneIfUnloaded();
        m_zone = new LoopbackZone(Level.High);
    }

    public void Dispose()
    {
        RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.MAINUI);
        m_zone.Dispose();
    }

    // The scene's layer roots as ScreenRootInject finds them by name and a self player (as ScreensTests.Ui).
    static RootUIManager Ui()
    {
        return ScreensTests.LayerRoots();
    }

    static void Click(GameObject page, string button)
    {
        page.transform.FindChild(button).gameObject.SendMessage("OnClick");
    }

    [Fact]
    public void MainUIButtonsOpenTheirScreensOnTheirLayerAndTheMainUIStays()
    {
        // the profile icon table the main UI's head reads, loaded by QMConfigCenter over the shipped tables
        QMProfileIconConfig icon = new QMProfileIconConfig { iIconID = 1 };
        icon.szIconName[0] = 0x69;
        Game.Tests.ConfigTableFile.Load(dir => Game.Tests.ConfigTableFile.Write(dir, "QMProfileIconConfig", icon));
        RootUIManager ui = Ui();
        // the talent button's own lock, reached (a player with no first recharge gets the first-recharge offer)
        QMModuleUnlockConfigManager.Configs.TryGetValue(QMModuleType.QM_GODS_HAND, out QMModuleOpenConfig talentLock);
        QMModuleUnlockConfigManager.Configs[QMModuleType.QM_GODS_HAND] = new QMModuleOpenConfig { iIModuleNameType = (int)QMModuleType.QM_GODS_HAND };
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        GameObject main = ui.GetPageGameObjectByType(SCREEN_TYPE.MAINUI);
        try
        {
            main.AddComponent<MainUIScreen>();
            foreach ((string button, SCREEN_TYPE type, string layer) in new[] {
                (PrefabPath.HERO_BTN, SCREEN_TYPE.HERO_SCREEN, EncodedStringCache.GetFlatRootName()),
                (PrefabPath.PROFESSIONAL_SKILL_BTN, SCREEN_TYPE.PROFESSIONAL_SKILL_SCREEN, EncodedStringCache.GetFlatRootName()),
                (PrefabPath.TALENT, SCREEN_TYPE.ADVANCED_SCREEN, EncodedStringCache.GetFlatRootName()),
                (PrefabPath.RISING_BTN, SCREEN_TYPE.FRIEND_INVITATION_SCREEN, EncodedStringCache.GetCompactRootName()),
                (PrefabPath.RECHARGE_BTN, SCREEN_TYPE.FIRSTBUY_SCREEN, EncodedStringCache.GetCompactRootName()),
                (PrefabPath.OPEN_BOX, SCREEN_TYPE.POPTHREEOPENCHESTSCREEN, EncodedStringCache.GetCompactRootName()),
                (PrefabPath.MORE_BTN, SCREEN_TYPE.MORESCREEN, EncodedStringCache.GetCompactRootName()),
                (PrefabPath.TEMP_BTN, SCREEN_TYPE.AccuFundScreen, EncodedStringCache.GetCompactRootName()) })
            {
                Click(main, button);
                Assert.True(ui.GetIsPageOpen(type));
                Assert.Same(GameObject.Find(layer).transform, ui.GetPageGameObjectByType(type).transform.parent);
                Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.MAINUI));
            }
        }
        finally
        {
            MainUIScreen.Instance = null;
            QMModuleUnlockConfigManager.Configs.Remove(QMModuleType.QM_GODS_HAND);
            if (talentLock != null)
            {
                QMModuleUnlockConfigManager.Configs[QMModuleType.QM_GODS_HAND] = talentLock;
            }
        }
    }

    [Fact]
    public void MainSceneScreensOpenOnTheirLayerAndTheAthleticsHubLeadsToItsModes()
    {
        RootUIManager ui = Ui();
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        Transform flat = GameObject.Find(EncodedStringCache.GetFlatRootName()).transform;
        // The names their openers use (main scene buildings, login notices, the PVE map), opened as those openers do.
        foreach (SCREEN_TYPE type in new[] { SCREEN_TYPE.SMITHY_SCREEN, SCREEN_TYPE.MysteriousStoreScreen, SCREEN_TYPE.BOSSSCREEN,
            SCREEN_TYPE.RANKING_GAME_SCREEN, SCREEN_TYPE.PVE_RANKING_SCREEN, SCREEN_TYPE.SCREEN_ATHLETICS })
        {
            Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, type));
            Assert.True(ui.GetIsPageOpen(type));
            Assert.Same(flat, ui.GetPageGameObjectByType(type).transform.parent);
        }
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SMITHY_SCREEN)); // the layer holds one screen
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.MAINUI));

        // The prefab's part: the hub's class on its page; its buttons open each mode's page with that mode's screen class.
        Func<GameObject> hub = () => ui.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ATHLETICS).GetComponent<AthleticsScreen>().gameObject;
        Click(hub(), "mFightMasterBtn");
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_FIGHT_MASTER));
        Assert.NotNull(ui.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_FIGHT_MASTER).GetComponent<FightMasterScreen>());

        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SCREEN_ATHLETICS);
        Click(hub(), "mSnatchBtn");
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_ATHLETICS));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_SNATCH_CHIP_SELECTION));
        Assert.NotNull(ui.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_SNATCH_CHIP_SELECTION).GetComponent<SnatchChipSlectionScreen>());

        // The hub's close button names only the hub: it leaves it and opens nothing.
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SCREEN_ATHLETICS);
        Click(hub(), "mCloseBtn");
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_ATHLETICS));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.MAINUI));
    }

    [Fact]
    public void JoiningAGuildLeavesTheHallAndOpensGuildMainWhichAsksForItsData()
    {
        RootUIManager ui = Ui();
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        Activities.GuildManager guild = Activities.GuildManager.GetInstance();
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SCREEN_CREATE_GUILD);
        m_zone.SentIds(); // whatever an earlier test sent

        HandlerRegistry.GetInstance().RegisterAllHandlers();
        try
        {
            // the create answer through its handler, as when the player's new guild is made
            HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_GUILD_CREATE_RESPONSE,
                b => b.m_stZone_CreateGuild_Response = new Zone_CreateGuild_Response { iGuildId = 77 }));
            Assert.Equal(77, guild.GetSelfGuildId());
            Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_CREATE_GUILD));
            Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_GUILD_MAIN));
            GameObject page = ui.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_GUILD_MAIN);
            Assert.Same(GameObject.Find(EncodedStringCache.GetFlatRootName()).transform, page.transform.parent);

            // The prefab's part: guild main asks for the worship info at creation, then (not yet in the guild) its own guild.
            page.AddComponent<GuildMainScreen>();
            Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_WORSHIPINFO_REQUEST, ProtocolMsgID.MSGID_ZONE_FETCHGUILD_REQUEST }, m_zone.SentIds());
        }
        finally
        {
            // the guild left again, as the quit answer's handler does
            HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_GUILD_QUIT_RESPONSE,
                b => b.m_stZone_QuitGuild_Response = new Zone_QuitGuild_Response()));
        }
    }

    [Fact]
    public void PveRankingAsksForItsBoardAndListsTheAnsweredPlayers()
    {
        RootUIManager ui = Ui();
        App.Smithy.RankBoards.InitRanks(); // as the game state's reset at login does
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        m_zone.SentIds(); // whatever an earlier test sent

        // The prefab's part: the screen class on its page; it asks for the own rank and the board's first page.
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PVE_RANKING_SCREEN));
        GameObject page = ui.GetPageGameObjectByType(SCREEN_TYPE.PVE_RANKING_SCREEN);
        page.AddComponent<PveRankingScreen>();
        Assert.Equal(new[] { ProtocolMsgID.MSGID_ZONE_SELFRANK_REQUEST, ProtocolMsgID.MSGID_ZONE_RANKLIST_REQUEST }, m_zone.SentIds());

        // The board's answer through its handler fills one row per player.
        ProtocolCSMsg answer = new ProtocolCSMsg { m_stMsgHead = new CSMsgHead { m_uiMsgID = ProtocolMsgID.MSGID_ZONE_RANKLIST_RESPONSE }, m_stMsgBody = new CSMsgBody() };
        answer.m_stMsgBody.m_stZone_RankList_Response = new Zone_RankList_Response { iRankType = (int)RankType.enRankType_PVECROSS, iRankFrom = 1 };
        answer.m_stMsgBody.m_stZone_RankList_Response.stPlyInfoList.Add(new BasicPlayerSummary { iRoleId = 77, strNickName = "ranked-77" });
        HandlerRegistry.GetInstance().DispatchMessage(answer);
        EngineHost.Frames(2);
        Transform row = page.transform.FindChild("GROUP_HERO_ORDER_LIST/Table").GetComponentsInChildren<PveRankingItem>().Single().transform;
        Assert.Contains("ranked-77", row.FindChild("label_item_nick").GetComponent<QMUILabelExtend>().GetText());
    }

    [Fact]
    public void PveRankingOpenedAgainWithinHalfAMinuteListsItsBoardWithoutAsking()
    {
        RootUIManager ui = Ui();
        App.Smithy.RankBoards.InitRanks(); // as the game state's reset at login does
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PVE_RANKING_SCREEN);
        GameObject page = ui.GetPageGameObjectByType(SCREEN_TYPE.PVE_RANKING_SCREEN);
        page.AddComponent<PveRankingScreen>();
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_RANKLIST_RESPONSE, b => b.m_stZone_RankList_Response =
            new Zone_RankList_Response { iRankType = (int)RankType.enRankType_PVECROSS, iRankFrom = 1, stPlyInfoList = { new BasicPlayerSummary { iRoleId = 78, strNickName = "ranked-78" } } }));
        ui.SwitchTargetScreen(SCREEN_TYPE.PVE_RANKING_SCREEN, SCREEN_TYPE.INVALID);
        m_zone.SentIds(); // the first opening's requests

        // Opened again at once: the board its answer filled is fresh, so its row is listed and nothing is asked.
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PVE_RANKING_SCREEN);
        page = ui.GetPageGameObjectByType(SCREEN_TYPE.PVE_RANKING_SCREEN);
        page.AddComponent<PveRankingScreen>();
        Assert.Empty(m_zone.SentIds());
        EngineHost.Frames(2);
        Assert.Single(page.transform.FindChild("GROUP_HERO_ORDER_LIST/Table").GetComponentsInChildren<PveRankingItem>());
    }

    [Fact]
    public void TheUnlockPreviewNamesTheNextModuleToOpen()
    {
        // a module flagged for the preview that opens above the player's level, and its name text
        QMTextEnglishConfig text = new QMTextEnglishConfig { iText_id = 4243 };
        System.Text.Encoding.ASCII.GetBytes("Forge").CopyTo(text.szText_english_string, 0);
        Game.Tests.ConfigTableFile.Load(dir =>
        {
            Game.Tests.ConfigTableFile.Write(dir, "QMModuleOpenConfig",
                new QMModuleOpenConfig { iIModuleNameType = (int)QMModuleType.UNDEFINE, iIModuleOpenLevel = 99, iIfPreviewShow = 1, iIModuleNameID = 4243 });
            Game.Tests.ConfigTableFile.Write(dir, "QMTextEnglishConfig", text);
        });
        RootUIManager ui = Ui();
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);

        // The prefab's part: the preview on the main UI, found as MainUIScreen finds it; it fills itself when enabled.
        Transform preview = ui.GetPageGameObjectByType(SCREEN_TYPE.MAINUI).transform.FindChild(PrefabPath.UnlockModulePreview);
        preview.GetComponent<UnlockModulePreview>();
        Assert.Equal("Forge", preview.FindChild("PreviewItem/module_name_label").GetComponent<QMUILabelExtend>().GetText());
    }
}
