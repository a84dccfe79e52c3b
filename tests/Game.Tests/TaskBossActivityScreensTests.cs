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

// Screens and UI: the smithy, the world boss, the guild levels and the dig (Activities/), each through its screen
// class on the page object RootUIManager loaded; what a button sends is read back by a loopback listener. (Daily tasks
// and the activity screen build their rows from the prefab's template row, which a placeholder table lacks: not tested.)
[Collection("Engine")]
public class TaskBossActivityScreensTests : IDisposable
{
    readonly LoopbackZone m_zone;
    readonly List<SCREEN_TYPE> m_opened = new List<SCREEN_TYPE>();

    public TaskBossActivityScreensTests()
    {
        HandlerRegistry.GetInstance().RegisterAllHandlers();
        m_zone = new LoopbackZone(Level.Low, Level.High);
    }

    public void Dispose()
    {
        // The program's close of each opened screen, so none of them answers another test's messages.
        m_opened.ForEach(type => RootUIManager.Instance.SwitchTargetScreen(type, SCREEN_TYPE.INVALID));
        m_zone.Dispose();
    }

    // A server message through its registered handler.
    static void Answer(ProtocolMsgID id, Action<CSMsgBody> fill)
    {
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(id, fill));
    }

    // The config tables the screens read, loaded by QMConfigCenter over the shipped ones.
    static void LoadTables(params (string name, object row)[] tables)
    {
        ConfigTableFile.Load(dir => tables.GroupBy(t => t.name).ToList().ForEach(table => ConfigTableFile.Write(dir, table.Key, table.Select(t => t.row).ToArray())));
    }

    // A text row (id, 512-byte text) whose text names its id, so a notice shows which text it is.
    static QMTextEnglishConfig Text(int id)
    {
        QMTextEnglishConfig row = new QMTextEnglishConfig { iText_id = id };
        System.Text.Encoding.ASCII.GetBytes("text" + id).CopyTo(row.szText_english_string, 0);
        return row;
    }

    // The layer roots ScreenRootInject finds by name and a self player (as ScreensTests.Ui).
    static RootUIManager Ui()
    {
        return ScreensTests.LayerRoots();
    }

    // The prefab's part: the screen class added to the page object RootUIManager loaded for the type.
    T Open<T>(SCREEN_TYPE type) where T : Component
    {
        RootUIManager ui = Ui();
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, type));
        m_opened.Add(type);
        return ui.GetPageGameObjectByType(type).AddComponent<T>();
    }

    static void Click(Component screen, string path)
    {
        screen.transform.FindChild(path).gameObject.SendMessage("OnClick");
    }

    [Fact]
    public void SmithyDecomposeRefusesAnEmptyChoicePreviewsTheAddedHeroAndDecomposesIt()
    {
        LoadTables(("QMHeroAttributeConfig", new QMHeroAttributeConfig { iHero_Class_ID = 101, iBase_hp = 500 }),
            ("QMHeroUnlockConfig", new QMHeroUnlockConfig { iHero_id = 101, iBase_stars = 1, iDecompose_res_amount = 10 }), ("QMTextEnglishConfig", Text(13250)));
        Ui();
        // hero 101 at index 9, as the server's new hero notice adds it
        Answer(ProtocolMsgID.MSGID_ZONE_ADDHERO_NOTIFY, b => b.m_stZone_AddHero_Notify = new Zone_AddHero_Notify { stOneHeroInfo = new OneHeroInfo { iHeroIndex = 9, uHeroID = 101, uStarGrade = 1, iFosterLevel = 1 } });
        SmithyItemsManager.ClearSelectedData();
        SmithyScreen smithy = Open<SmithyScreen>(SCREEN_TYPE.SmithyScreen);
        // the decompose tab's sub-screen, which the prefab holds on the tab's child
        DecomposeScreen decompose = smithy.m_decomposeScreen.AddComponent<DecomposeScreen>();
        Assert.True(decompose.gameObject.activeSelf && !smithy.m_reliveScreen.activeSelf);
        m_zone.Sent(1000);

        const string content = "kProbeNodeNameForContent/";
        Click(decompose, content + "kProbeNodeName_DecomposeBtnInDecomposeScr");
        Assert.Contains("text13250", ScreensTests.LastNotice().GetContent().GetText());
        Assert.Empty(m_zone.Sent(1000));

        Click(decompose, content + "kProbeNodeName_AddDecomposeHeroBtnInDecomposeScr");
        // the preview asks for as many items as the prefab's add buttons show (this placeholder lists none)
        Zone_ResDecompose_Request preview = Assert.Single(m_zone.Sent(1000)).m_stMsgBody.m_stZone_ResDecompose_Request;
        Assert.Equal(1, preview.iReqType);
        Assert.Empty(preview.stDecompseResList);

        Click(decompose, content + "kProbeNodeName_DecomposeBtnInDecomposeScr");
        Zone_ResDecompose_Request request = Assert.Single(m_zone.Sent(1000)).m_stMsgBody.m_stZone_ResDecompose_Request;
        Assert.Equal(2, request.iReqType);
        Assert.Equal(9, Assert.Single(request.stDecompseResList).iResSlotId);
    }

    // The world boss screen (big level 8001, its activity row on schedule 41: a daily loop at 12:00) opened; it asks for
    // the boss, and this answer comes back.
    WorldBossEnterScreen OpenWorldBoss(Zone_EnterWorldBoss_Response boss, params (string name, object row)[] tables)
    {
        // the schedule row laid out as load reads it: id, 128-byte open time, open type, params, trigger count, then
        // 128-byte trigger times
        byte[] schedule = new byte[4 + 128 + 12 + 4 * 128];
        new[] { (0, 41), (132, (int)QMCalendarType.DAILY_LOOP), (140, 1) }.ToList().ForEach(f => BitConverter.GetBytes(f.Item2).CopyTo(schedule, f.Item1));
        System.Text.Encoding.ASCII.GetBytes("12:00:00").CopyTo(schedule, 144);
        LoadTables(tables.Concat(new (string, object)[] { ("QMBigLevelConfig", new QMBigLevelConfig { iIPinstanceID = 8001, iIType = (int)QMBigLevelType.QMBLT_FOR_WORLD_BOSS }),
            ("QMActivityBigLevelConfig", new QMActivityBigLevelConfig { iBigLevID = 8001, iScheduleID = 41 }), ("QMScheduleConfig", schedule) }).ToArray());
        Ui();
        // as the zone login answer's handler does
        App.Smithy.WorldBossManager.Instance().RefreshBossSchedule();
        App.Smithy.WorldBossManager.Instance().SetPendingValue(0);
        m_zone.Sent(1000);

        WorldBossEnterScreen screen = Open<WorldBossEnterScreen>(SCREEN_TYPE.WORLDBOSS_INFO);
        EngineHost.Frames(3);
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_ENTER_WORLDBOSS_REQUEST, Assert.Single(m_zone.Sent(1000)).m_stMsgHead.m_uiMsgID);
        Answer(ProtocolMsgID.MSGID_ZONE_ENTER_WORLDBOSS_RESPONSE, b => b.m_stZone_EnterWorldBoss_Response = boss);
        return screen;
    }

    [Fact]
    public void WorldBossAsksForTheBossAndShowsItsHealthAndTheOwnDamage()
    {
        WorldBossEnterScreen screen = OpenWorldBoss(new Zone_EnterWorldBoss_Response { iBossCurBlood = 600, iBossMaxBlood = 1000, iBossLv = 30, iHurt = 1234, iHurtIdx = 5 });
        Transform fight = screen.transform.FindChild(EncodedStringCache.GetString4574());
        Assert.True(fight.gameObject.activeSelf);
        Assert.Equal("600" + EncodedStringCache.GetString46() + "1000", fight.FindChild(EncodedStringCache.GetString4577()).GetComponent<QMUILabelExtend>().GetText());
        Assert.Equal("1234", fight.FindChild(EncodedStringCache.GetString4595()).GetComponent<QMUILabelExtend>().GetText());
    }

    // A rank notify changes the own rank without a refresh; the clear-CD dialog, closed, has the screen refreshed, which
    // then shows the new rank.
    [Fact]
    public void WorldBossClearCDDialogClosesToARefreshedScreen()
    {
        WorldBossEnterScreen screen = OpenWorldBoss(new Zone_EnterWorldBoss_Response { iBossCurBlood = 600, iBossMaxBlood = 1000, iHurtIdx = 5 },
            ("QMWorldBossParamConfig", new QMWorldBossParamConfig { iClearCDCostValue = 20 }), ("QMWorldBossClearCDTimeConfig", new QMWorldBossClearCDTimeConfig { iClearTimes = 1, iCostCount = 20 }));
        QMUILabelExtend rank = screen.transform.FindChild(EncodedStringCache.GetString4574()).FindChild(EncodedStringCache.GetString4596()).GetComponent<QMUILabelExtend>();
        Answer(ProtocolMsgID.MSGID_ZONE_RANK_WORLDBOSS_NOTIFY, b => b.m_stZone_WorldBossRank_Notify = new Zone_WorldBossRank_Notify { iHurtIdx = 2 });
        Assert.Equal("5", rank.GetText());
        // the dialog's script on the screen's child, as the prefab holds it
        WorldBossClearCD dialog = screen.transform.FindChild(EncodedStringCache.GetString4586()).gameObject.AddComponent<WorldBossClearCD>();

        GameObject cancel = dialog.transform.FindChild("Cancel").gameObject;
        UIEventListener.Get(cancel).onClick(cancel);
        Assert.False(dialog.gameObject.activeSelf);
        Assert.Equal("2", rank.GetText());
    }

    [Fact]
    public void GuildLevelsAskForTheCrossesShowTheirDamageAndOpenOrResetOnlyWhatTheGuildCanPay()
    {
        // Two guild levels: 501 (reset costs 500) and 502 after it (opening costs 100); position 1 may open levels; the
        // guild module open from level 0 (its row laid out as load reads it, the module type at offset 4).
        byte[] guildModule = new byte[312];
        BitConverter.GetBytes((int)QMModuleType.QM_MODLUE_TYPE_GUILD).CopyTo(guildModule, 4);
        // the open pop's cost line, its first marker standing for the cost
        QMTextEnglishConfig openCost = Text(136133);
        System.Text.Encoding.ASCII.GetBytes("text136133 " + EncodedStringCache.aeS()).CopyTo(openCost.szText_english_string, 0);
        LoadTables(("QMModuleOpenConfig", guildModule), ("QMGuildLevelsConfig", new QMGuildLevelsConfig { iCrossID = 501, iResetCost = 500 }),
            ("QMGuildLevelsConfig", new QMGuildLevelsConfig { iCrossID = 502, iPreGuildCrossID = 501, iOpenCost = 100 }),
            ("QMSmallLevelConfig", new QMSmallLevelConfig { iICrossID = 501, iICrossGroupID = 61, iIPinstanceID = 9001 }),
            ("QMSmallLevelConfig", new QMSmallLevelConfig { iICrossID = 502, iICrossGroupID = 61, iIPinstanceID = 9001 }),
            ("QMSmallLevelGroupConfig", new QMSmallLevelGroupConfig { iGroupID = 61, iDareCount = 3 }),
            ("QMBigLevelConfig", new QMBigLevelConfig { iIPinstanceID = 9001 }),
            ("QMGuildPositionConfig", new QMGuildPositionConfig { iPositionID = 1, iLevelOpen = 1 }), ("QMTextEnglishConfig", Text(136137)), ("QMTextEnglishConfig", Text(136127)), ("QMTextEnglishConfig", openCost));
        Ui();
        Answer(ProtocolMsgID.MSGID_ZONE_FETCHGUILD_RESPONSE, b => b.m_stZone_FetchGuildInfo_Response = new Zone_FetchGuildInfo_Response { iGuildId = 7, strGuildName = "g", iSelfPosition = 1, iActiveVal = 200 });
        m_zone.Sent(1000);

        GuildLevelsListScreen screen = Open<GuildLevelsListScreen>(SCREEN_TYPE.SCREEN_GUILD_LEVELS);
        Assert.Contains(m_zone.Sent(1000), m => m.m_stMsgHead.m_uiMsgID == ProtocolMsgID.MSGID_ZONE_GUILDCROSS_REQUEST);

        // 501 not beaten yet: 502 is locked behind it and, with no normal level before it, names none
        Answer(ProtocolMsgID.MSGID_ZONE_GUILDCROSS_RESPONSE, b => b.m_stZone_GuildCross_Response = new Zone_GuildCross_Response { stGuildCrossList = { new OneGuildCross { iCrossId = 501, iHurt = 400, iBlood = 1000 } } });
        Assert.Equal("text136127", screen.transform.FindChild("List/Grid/Item 1/LastTimesLabel").GetComponent<QMUILabelExtend>().GetText());

        // 501 beaten (1000 of 1000), 502 not opened yet
        Answer(ProtocolMsgID.MSGID_ZONE_GUILDCROSS_RESPONSE, b => b.m_stZone_GuildCross_Response = new Zone_GuildCross_Response { stGuildCrossList = { new OneGuildCross { iCrossId = 501, iHurt = 1000, iBlood = 1000, iPassed = 1 } } });
        Transform first = screen.transform.FindChild("List/Grid/Item 0"), second = screen.transform.FindChild("List/Grid/Item 1");
        Assert.Equal(1f, first.FindChild("ProgressBg").GetComponent<UISlider>().sliderValue);
        Assert.Equal(0f, second.FindChild("ProgressBg").GetComponent<UISlider>().sliderValue);
        Transform pop = screen.transform.FindChild("ResetPop");

        // resetting 501 costs more than the guild's 200: the pop refuses it
        first.FindChild("ResetButton").gameObject.SendMessage("OnClick");
        EngineHost.Frames(1);
        pop.FindChild(GUILDHALL_UI_CONST.S_OK_BTN_NAME).gameObject.SendMessage("OnClick");
        Assert.Contains("text136137", ScreensTests.LastNotice().GetContent().GetText());
        Assert.Empty(m_zone.Sent(1000));

        // opening 502 (its predecessor passed) costs 100: the pop shows that cost and sends it
        second.FindChild("ResetButton").gameObject.SendMessage("OnClick");
        EngineHost.Frames(1);
        Assert.Equal("text136133 100", pop.FindChild(GUILDHALL_UI_CONST.S_DETAIL_LAB_2_NAME).GetComponent<QMUILabelExtend>().GetText());
        pop.FindChild(GUILDHALL_UI_CONST.S_OK_BTN_NAME).gameObject.SendMessage("OnClick");
        Assert.Equal(502, Assert.Single(m_zone.Sent(1000)).m_stMsgBody.m_stZone_OpenGuildCross_Request.iCrossId);
        // out of the guild again, as a fetch answer without a guild leaves the player
        Answer(ProtocolMsgID.MSGID_ZONE_FETCHGUILD_RESPONSE, b => b.m_stZone_FetchGuildInfo_Response = new Zone_FetchGuildInfo_Response());
    }

    [Fact]
    public void ArchaeologyDigIsSentWhenTheBagHoldsItsDropsThoughFewerSlotsThanItsCost()
    {
        // The hero dig (module open from vip 0, its row laid out as load reads it): one dig costs 5 of the weekly list's
        // first prop (7001) and brings one drop; boxes 31 and 32 hold the weekly and daily lists.
        byte[] archModule = new byte[312];
        BitConverter.GetBytes((int)QMModuleType.Archaeology).CopyTo(archModule, 4);
        LoadTables(("QMModuleOpenConfig", archModule), ("QMArchaeologyBasicConfig", new QMArchaeologyBasicConfig { iArchaeologyType = (int)QM_ARCHAEOLOGY_TYPE.HERO, iOperateOnceCost = 5, iOperateTenCost = 50 }),
            ("QMPVPRandomRewardConfig", new QMPVPRandomReward { iBoxID = 31, iItemType = (int)enResourceType.EN_RESOURCE_PROPS, iItemID = 7001, iItemCount = 1 }),
            ("QMPVPRandomRewardConfig", new QMPVPRandomReward { iBoxID = 32, iItemType = (int)enResourceType.EN_RESOURCE_PROPS, iItemID = 7001, iItemCount = 1 }),
            ("QMPropConfig", new QMPropConfig { iProp_id = 7001, iIs_stack = 1 }));
        RootUIManager ui = Ui();
        SingleArchInfo boxes = new SingleArchInfo { iWeekID = 31, iDailyID = 32 };
        Answer(ProtocolMsgID.MSGID_ZONE_ARCHINFO_NOTIFY, b => b.m_stZone_ArchaeologyInfo_Notify = new Zone_ArchaeologyInfo_Notify { stHero = boxes, stEquip = boxes });
        // a prop bag of 3 slots, one holding the 5 props: 2 slots free, fewer than the cost of 5
        GameContext.GetInstance().GetPlayerData().GetBagManager().SetBag(QMBagType.PROP, 3, 0);
        Answer(ProtocolMsgID.MSGID_ZONE_UPDATEITEM_NOTIFY, b => (b.m_stZone_Items_Notify = new Zone_Items_Notify()).stUpdateSingleItem.Add(new Zone_UpdateSingleItem { iItemSlotId = 11, stItemInfo = new ItemInfo { eType = enItemType.ITEM_NORMAL, iItemID = 7001, iItemNum = 5 } }));
        Assert.Equal(2, GameContext.GetInstance().GetPlayerData().GetFreeBagSpace());

        // the prefab's part: the hero sub-screen on the dig page, its type set in the inspector before it wakes
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ARCHAEOLOGY));
        m_opened.Add(SCREEN_TYPE.ARCHAEOLOGY);
        GameObject tab = ui.GetPageGameObjectByType(SCREEN_TYPE.ARCHAEOLOGY).transform.FindChild("Hero").gameObject;
        tab.SetActive(false);
        ArchaeologySubScreen dig = tab.AddComponent<ArchaeologySubScreen>();
        dig.ArchaeologyType = QM_ARCHAEOLOGY_TYPE.HERO;
        tab.SetActive(true);
        m_zone.Sent(1000);

        dig.mArchaeologyOneBtn.SendMessage("OnClick");
        Zone_ArchExtract_Request request = Assert.Single(m_zone.Sent(1000)).m_stMsgBody.m_stZone_ArchExtract_Request;
        Assert.Equal(1, request.iExtractCount);
    }
}
