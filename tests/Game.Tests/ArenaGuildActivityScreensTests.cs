using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Battle2;
using Display;
using Game.Tests;
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using Strings;
using UnityEngine;
using Xunit;

// Screens and UI: the qualifying (arena family), guild creation, tailor and hero journey screens, each on
// the page object RootUIManager loaded, show client state and config rows and send their requests from their buttons.
[Collection("Engine")]
public class ArenaGuildActivityScreensTests : IDisposable
{
    readonly LoopbackZone m_zone;
    static readonly List<SCREEN_TYPE> s_opened = new List<SCREEN_TYPE>();

    public ArenaGuildActivityScreensTests()
    {
        LoadTables();
        Assert.Equal(0, HandlerRegistry.GetInstance().RegisterAllHandlers());
        m_zone = new LoopbackZone(Level.High);
    }

    public void Dispose()
    {
        // The program's close of each opened screen, so no screen of this test answers another test's messages.
        s_opened.ForEach(type => RootUIManager.Instance.SwitchTargetScreen(type, SCREEN_TYPE.INVALID));
        s_opened.Clear();
        m_zone.Dispose();
    }

    // The config tables these screens read, loaded by QMConfigCenter over the shipped ones.
    static void LoadTables()
    {
        if (QMConfigCenter.Instance.QualifyingConfigManager?.GetQualifyingConfig()?.iRefreshPriceValue == 20)
        {
            return;
        }
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Null);
        try
        {
            ConfigTableFile.Load(dir =>
            {
                ConfigTableFile.Write(dir, "QMQualifyingConfig", new QMQualifyingConfig { iRefreshPriceValue = 20 });
                ConfigTableFile.Write(dir, "QMTailorConfig", new QMTailorConfig { iDailyTailorLimitCount = 3, iRefreshStuffCostAmount = 50 });
                ConfigTableFile.Write(dir, "QMTailorGraphStuffConfig", new QMTailorGraphStuffConfig { iTailorLevel = 1, iDailyPaperCount = 5, iJewelryRewardCount = 5, iPaperRewardCount = 5, iStuffRewardCount = 5 });
                ConfigTableFile.Write(dir, "QMConquestTowerSmallLevelConfig", new QMConquestTowerSmallLevelConfig { iLayerIndex = 50 });
                ConfigTableFile.Write(dir, "QMArenaStoreRefreshConfig", new QMArenaStoreRefreshConfig());
                ConfigTableFile.Write(dir, "QMVipConfig", new QMVipConfig());
                ConfigTableFile.Write(dir, "QMProfileIconConfig", new QMProfileIconConfig { iIconID = 1 });
                ConfigTableFile.Write(dir, "QMConquestTowerConfig", new QMConquestTowerConfig { iEachLayerDareCount = 3, iMopUpTime = 30, iMopUpConsumeMoneyValue = 10 });
                ConfigTableFile.Write(dir, "QMGuildConfig", new QMGuildConfig { iCreateCostCount = 300, iAddAuctionTimes = 20 });
                ConfigTableFile.Write(dir, "QMQualifyingDivisionConfig", new QMQualifyingDivisionConfig { iScore = 3000, iDivisionNameId = 3 },
                    new QMQualifyingDivisionConfig { iScore = 0, iDivisionNameId = 1 }, new QMQualifyingDivisionConfig { iScore = 1500, iDivisionNameId = 2 });
                // the daily result time the qualifying screen reads (text 11645)
                QMTextEnglishConfig resultTime = new QMTextEnglishConfig { iText_id = 11645 };
                System.Text.Encoding.ASCII.GetBytes("21:00:00").CopyTo(resultTime.szText_english_string, 0);
                ConfigTableFile.Write(dir, "QMTextEnglishConfig", resultTime);
            });
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    // The scene's layer roots as ScreenRootInject finds them by name and a self player (as ScreensTests.Ui).
    static RootUIManager Ui()
    {
        return ScreensTests.LayerRoots();
    }

    // The prefab's part: the screen class added to the page object RootUIManager loaded for the type.
    static T Open<T>(SCREEN_TYPE type) where T : Component
    {
        RootUIManager ui = Ui();
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, type));
        s_opened.Add(type);
        return ui.GetPageGameObjectByType(type).AddComponent<T>();
    }

    static void Click(Component screen, string path)
    {
        screen.transform.FindChild(path).gameObject.SendMessage("OnClick");
    }

    static string Text(Component screen, string path)
    {
        return screen.transform.FindChild(path).GetComponent<QMUILabelExtend>().GetText();
    }

    [Fact]
    public void CreateGuildShowsTheCostRefusesAnEmptyNameAndSendsANamedOne()
    {
        CreateGuildScreen screen = Open<CreateGuildScreen>(SCREEN_TYPE.GUILDCREATE);
        GameContext.GetInstance().GetPlayerData().SetDiamond(500);
        Assert.Equal("300", Text(screen, EncodedStringCache.aIy() + "/" + EncodedStringCache.aid()));
        m_zone.Sent(); // whatever an earlier screen sent

        Click(screen, EncodedStringCache.aIZ());
        Assert.Equal(LocalizedText2.GetTextById(17307), ScreensTests.LastNotice().GetContent().GetText());
        Assert.Empty(m_zone.Sent());

        screen.transform.FindChild(EncodedStringCache.aIY() + "/" + EncodedStringCache.aIz()).GetComponent<UIInput>().text = "Qux77";
        Click(screen, EncodedStringCache.aIZ());
        ProtocolCSMsg sent = Assert.Single(m_zone.Sent());
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_GUILD_CREATE_REQUEST, sent.m_stMsgHead.m_uiMsgID);
        Assert.Equal("Qux77", sent.m_stMsgBody.m_stZone_CreateGuild_Request.strGuildName);
    }

    [Fact]
    public void QualifyingAsksForItsDataShowsTheAnswerAndRefreshesOpponentsOnlyForItsPrice()
    {
        QualifyingMainScreen screen = Open<QualifyingMainScreen>(SCREEN_TYPE.SCREEN_167);
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_QUALIFYINGINFO_REQUEST, Assert.Single(m_zone.Sent()).m_stMsgHead.m_uiMsgID);

        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_QUALIFYINGINFO_RESPONSE,
            body => body.m_stZone_QualifyingInfo_Response = new Zone_QualifyingInfo_Response { iScore = 1320 }));
        Assert.Equal("1320", Text(screen, "Rank/My/Integral"));
        Assert.Equal("180", Text(screen, "Rank/Other/NotMax/Integral"));
        Assert.Equal("20", Text(screen, "FreshEnemyList/CostWindows/Price"));

        GameContext.GetInstance().GetPlayerData().SetDiamond(19);
        Click(screen, "RefreshFightListBtn");
        Assert.Empty(m_zone.Sent());
        GameContext.GetInstance().GetPlayerData().SetDiamond(20);
        Click(screen, "RefreshFightListBtn");
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_REFRSHQUALIFYINGINFO_REQUEST, Assert.Single(m_zone.Sent()).m_stMsgHead.m_uiMsgID);
    }

    [Fact]
    public void TailorShowsItsCountAndCostAndRefreshesStuffsOnlyWhileCountsRemain()
    {
        // The four drawings of the day and no stuffs as the tailor data notify loads them, one of three tailorings used.
        Activities.TailorData.LoadDrawings(new List<TAILORMATRIAL> { new TAILORMATRIAL(), new TAILORMATRIAL(), new TAILORMATRIAL(), new TAILORMATRIAL() });
        Activities.TailorData.LoadStuffs(new List<TAILORMATRIAL>());
        Activities.TailorData.SetUsedTailorCount(1);
        Ui();
        GameContext.GetInstance().GetPlayerData().SetTailorLevel(1);
        TailorScreen screen = Open<TailorScreen>(SCREEN_TYPE.SCREEN_134);
        Assert.Equal(EncodedStringCache.GetString365() + "50", Text(screen, "ConsumeInfo/CostDiamondAmount_Lab"));
        string count = Text(screen, "ConsumeInfo/RestTailorCount");
        Assert.Contains(LocalizedText2.ApplyColor("2", ColorTag.Tone22), count);
        Assert.EndsWith(EncodedStringCache.GetTailorCountSeparator() + "3", count);

        GameContext.GetInstance().GetPlayerData().SetGold(50);
        Click(screen, "ConsumeInfo/RefreshBtn");
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_REFRESHTAILORMATRIAL_REQUEST, Assert.Single(m_zone.Sent()).m_stMsgHead.m_uiMsgID);

        Activities.TailorData.SetUsedTailorCount(3);
        Click(screen, "ConsumeInfo/RefreshBtn");
        Assert.Empty(m_zone.Sent());
    }

    [Fact]
    public void HeroJourneyShowsItsCrossesAndRefreshesOnlyWhileRefreshesLeft()
    {
        // The journey state as its handler passes it on: 2 refreshes left, cross 4 of 15.
        App.Smithy.HeroJourneyManager journey = App.Smithy.HeroJourneyManager.GetInstance();
        journey.UpdateJourneyState(2, 4, 15, 0, null, null, 4);
        // the resource relations the login scene loads before any screen loads art
        Traps.ResourceManager.Instance().ReloadPersistentResources();
        QMModuleUnlockConfigManager.Configs[QMModuleType.QM_MODLUE_TYPE_EXTEND_129] = new QMModuleOpenConfig { iIModuleNameType = (int)QMModuleType.QM_MODLUE_TYPE_EXTEND_129 };
        HerosJourneyMainScreen screen = Open<HerosJourneyMainScreen>(SCREEN_TYPE.SCREEN_129);
        EngineHost.Frames(5);
        Assert.StartsWith(LocalizedText2.ApplyColor("3", ColorTag.Tone9), Text(screen, HerosJourney.STEP_LABEL_NAME));
        Assert.Contains(EncodedStringCache.GetString46() + "15", Text(screen, HerosJourney.STEP_LABEL_NAME));
        Assert.Equal(LocalizedText2.ApplyColor("2", ColorTag.Tone22), Text(screen, HerosJourney.TOP_PART_NAME));

        Click(screen, HerosJourney.BOTTOM_PART_NAME + "/" + HerosJourney.RESTART_BTN_NAME);
        Click(screen, HerosJourney.RESET_PANEL_NAME + "/Btn_Ok");
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_RESETANABASIS_REQUEST, Assert.Single(m_zone.Sent()).m_stMsgHead.m_uiMsgID);

        journey.UpdateJourneyState(0, 4, 15, 0, null, null, 4);
        Click(screen, HerosJourney.BOTTOM_PART_NAME + "/" + HerosJourney.RESTART_BTN_NAME);
        Assert.Equal(LocalizedText2.GetTextById(17619), ScreensTests.LastNotice().GetContent().GetText());
        Assert.Empty(m_zone.Sent());
    }

    [Fact]
    public void TheArenaListScrollsToThePlayersOwnEntryOnceTheGameHasStarted()
    {
        Activities.FeatureSwitches.GetInstance().EndLogin(); // as the main scene's start marks it
        GameContext.GetInstance().GetPlayerData().SetTeamTalentIndex(0); // as the login answer gives
        QMModuleUnlockConfigManager.Configs[QMModuleType.QM_MODLUE_TYPE_ARENA] = new QMModuleOpenConfig { iIModuleNameType = (int)QMModuleType.QM_MODLUE_TYPE_ARENA };
        ArenaScreen screen = Open<ArenaScreen>(SCREEN_TYPE.ARENASCREEN);
        Assert.Contains(ProtocolMsgID.MSGID_ZONE_FRESHFIGHTLIST_REQUEST, m_zone.SentIds());

        // Five players around the own entry, which is the last of them (order 5).
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_FRESHFIGHTLIST_RESPONSE, body =>
        {
            body.m_stZone_FreshFightList_Response = new Zone_FreshFightList_Response();
            for (int order = 1; order <= 5; order++)
            {
                body.m_stZone_FreshFightList_Response.stInfo.Add(new FightInfo { iIndex = order, iRoleID = order == 5 ? (int)GameContext.Instance().RoleInfo.GetRoleId() : 900 + order });
            }
        }));
        EngineHost.Advance(0.2f);
        // The camera has left the row's start (the left limit: the table's x plus half the view's width).
        Transform camera = screen.m_playerList.transform.FindChild("CameraForArenaPlayerList");
        float leftLimit = screen.m_playerList.m_table.position.x + camera.GetComponent<Camera>().orthographicSize * Screen.width / Screen.height;
        Assert.True(camera.position.x > leftLimit + 0.01f, camera.position.x + " <= " + leftLimit);
    }

    [Fact]
    public void TheArenasRecordsButtonAsksForTheFightHistoryAndItsAnswerShowsTheRecords()
    {
        // The scene's popup layers the records popup moves to and takes its camera from.
        foreach (string name in new[] { "Escape_Menu", "Popup_Box" })
        {
            if (GameObject.Find(name) == null)
            {
                new GameObject(name);
            }
        }
        QMModuleUnlockConfigManager.Configs[QMModuleType.QM_MODLUE_TYPE_ARENA] = new QMModuleOpenConfig { iIModuleNameType = (int)QMModuleType.QM_MODLUE_TYPE_ARENA };
        ArenaScreen screen = Open<ArenaScreen>(SCREEN_TYPE.ARENASCREEN);
        // The prefab's part: the records popup is hidden, its view camera takes no input until the records are shown.
        BattleRecordsScreen records = screen.m_battleRecordScreen;
        records.gameObject.SetActive(false);
        UICamera view = records.transform.FindChild("ViewCamera").GetComponent<UICamera>();
        view.eventReceiverMask = 0;
        m_zone.Sent();

        screen.m_battleRecordBtn.SendMessage("OnClick");
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_PVPHISTORY_REQUEST, Assert.Single(m_zone.Sent()).m_stMsgHead.m_uiMsgID);
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_PVPHISTORY_RESPONSE, body =>
        {
            body.m_stZone_PVPHistory_Response = new Zone_PVPHistory_Response();
            body.m_stZone_PVPHistory_Response.stPvpInfo.Add(new PvpHistoryInfo());
        }));
        Assert.Equal(1, records.m_table.childCount);
        Assert.Equal(1 << LayerMask.NameToLayer("Popup_Box"), (int)view.eventReceiverMask);
        Assert.Empty(m_zone.Sent());
    }

    [Fact]
    public void ConquestTowerAsksForTheTowerShowsItsFloorAndRefusesAResetOnTheGroundFloorWhileMopUpsRemain()
    {
        Traps.ConquestTower.Instance.IsFinished = false;
        ConquestTowerScreen screen = Open<ConquestTowerScreen>(SCREEN_TYPE.SCREEN_TYPE_COLOSSUS);
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_ENTERCONQTOWER_REQUEST, Assert.Single(m_zone.Sent()).m_stMsgHead.m_uiMsgID);

        // The tower as the answer's handler stores it (ground floor, two mop-ups left), shown when the screen opens again;
        // the floor view then loads the first fight hero's model, which this test's player lacks.
        Traps.ConquestTower tower = Traps.ConquestTower.Instance;
        tower.IsFinished = true;
        tower.CurrentLayer = 0;
        tower.MopUpStartTime = 0;
        tower.MopUpCount = 2;
        screen.gameObject.SetActive(false);
        screen.gameObject.SetActive(true);
        Assert.Contains(LocalizedText2.GetTextByIdColored(13778, ColorTag.Tone12) + "1",
            Text(screen, EncodedStringCache.GetString3533() + "/" + EncodedStringCache.GetString3534() + "/" + EncodedStringCache.GetString595()));

        Click(screen, EncodedStringCache.GetString3520());
        Assert.Contains(LocalizedText2.GetTextById(202072), ScreensTests.LastNotice().GetContent().GetText());
        Assert.Empty(m_zone.Sent());
    }

    [Fact]
    public void TheMopUpPromptPaysToFinishTheMopUpAndItsAnswerPutsTheTowerOnTheHighestFloor()
    {
        Traps.ConquestTower.Instance.IsFinished = false;
        ConquestTowerScreen screen = Open<ConquestTowerScreen>(SCREEN_TYPE.SCREEN_TYPE_COLOSSUS);
        m_zone.Sent(); // the tower's enter request
        // The prefab's part: the mop-up prompt the finish button opens.
        GameObject prompt = screen.transform.FindChild(EncodedStringCache.GetString3527()).gameObject;
        prompt.SetActive(false);
        prompt.AddComponent<ConquestTowerMopUpPanel>();

        // A mop-up just started on floor 4 of the highest 10: finishing it costs 6 floors at 10.
        Traps.ConquestTower tower = Traps.ConquestTower.Instance;
        tower.CurrentLayer = 4;
        tower.HighestLayer = 10;
        tower.MopUpStartTime = GameUtility.GetServerTimestamp();
        GameContext.GetInstance().GetPlayerData().SetGold(60);
        Click(screen, EncodedStringCache.GetString3521());
        Click(prompt.GetComponent<ConquestTowerMopUpPanel>(), EncodedStringCache.AffirmButtonNode());
        ProtocolCSMsg sent = Assert.Single(m_zone.Sent());
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_CONQTOWERRESET_REQUEST, sent.m_stMsgHead.m_uiMsgID);
        Assert.Equal((int)eReset.EN_IMMED_SWEEP, sent.m_stMsgBody.m_stZone_ConqTowerReset_Request.iType);

        // The answer echoes the reset type, as the server does.
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_CONQTOWERRESET_RESPONSE,
            body => body.m_stZone_ConqTowerReset_Response = new Zone_ConqTowerReset_Response { iType = sent.m_stMsgBody.m_stZone_ConqTowerReset_Request.iType }));
        Assert.Equal(10, tower.CurrentLayer);
        Assert.Equal(0, tower.MopUpStartTime);
    }
}
