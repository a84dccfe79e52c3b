using System.Collections;
using System.Reflection;
using Battle2;
using Display;
using GameConfig;
using Strings;
using UnityEngine;
using Xunit;

// Screens and UI (issue 8): RootUIManager's layers, the module lock, PageManager's queue and the main UI.
[Collection("Engine")]
public class ScreensTests
{
    // The scene's layer roots as ScreenRootInject finds them by name, a fresh screen registry and a self player.
    static RootUIManager Ui()
    {
        if (QMConfigCenter.Instance.ModuleUnlockConfigMgr == null)
        {
            QMConfigCenter.Instance.Init(() => { }, (i, n) => { }, name => "file:///screens-tests-no-tables/" + name);
        }
        return LayerRoots();
    }

    // The layer roots, a fresh screen registry and a self player; the other screen tests share it.
    internal static RootUIManager LayerRoots()
    {
        if (GameContext.GetInstance().GetPlayerData() == null)
        {
            // the self player as ResetGameState makes it (the rest of that reset needs the real tables)
            typeof(GameContext).GetField("m_self_player", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(GameContext.GetInstance(), new Traps.PlayerData());
        }
        foreach (string name in new[] { EncodedStringCache.GetDefaultRootName(), EncodedStringCache.GetFlatRootName(), EncodedStringCache.GetWideRootName(),
            EncodedStringCache.GetNarrowRootName(), EncodedStringCache.GetTallRootName(), EncodedStringCache.GetCompactRootName() })
        {
            if (GameObject.Find(name) == null)
            {
                new GameObject(name);
            }
        }
        RootUIManager ui = RootUIManager.Instance;
        ui.Init();
        ui.ScreenRootInject();
        return ui;
    }

    [Fact]
    public void SwitchOpensTheTargetOnItsLayerAndClosesWhatThatLayerHeld()
    {
        RootUIManager ui = Ui();
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.AUTOBATTLE);
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.AUTOBATTLE));

        // SHOPSCREEN shares the Tall layer with AUTOBATTLE: both AUTOBATTLE and the MAINUI it leaves close.
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.MAINUI, SCREEN_TYPE.SHOPSCREEN));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SHOPSCREEN));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.AUTOBATTLE));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.MAINUI));
        Assert.Same(GameObject.Find(EncodedStringCache.GetTallRootName()).transform, ui.GetPageGameObjectByType(SCREEN_TYPE.SHOPSCREEN).transform.parent);
    }

    [Fact]
    public void ALockedModuleIsRefusedWithItsPromptAndOpensOnceReached()
    {
        RootUIManager ui = Ui();
        QMModuleUnlockConfigManager.Configs[QMModuleType.QM_MODLUE_TYPE_ARENA] = new QMModuleOpenConfig
        {
            iIModuleNameType = (int)QMModuleType.QM_MODLUE_TYPE_ARENA, iIModuleOpenLevel = 30, iIModuleOpenVip = 0, iILockTipTextID = 4242
        };
        Traps.PlayerData player = GameContext.GetInstance().GetPlayerData();
        player.SetLevel(5);
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);

        Assert.False(ui.SwitchTargetScreen(SCREEN_TYPE.MAINUI, SCREEN_TYPE.ARENASCREEN));
        Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.ARENASCREEN));
        Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.MAINUI));
        IList notices = (IList)typeof(NoticeManager).GetField("m_listNotices", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(NoticeManager.Instance);
        App.Smithy.NoticeData prompt = (App.Smithy.NoticeData)notices[notices.Count - 1];
        Assert.Equal(EncodedStringCache.GetModuleLockedTitle(), prompt.GetFromName());
        Assert.Equal(LocalizedText2.GetTextById(4242), prompt.GetText());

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
        string level = Application.loadedLevelName;
        Application.LoadLevel(EncodedStringCache.Ob());
        try
        {
            PageManager pages = PageManager.GetInstance();
            pages.EnqueuePage(SCREEN_TYPE.SCREEN_TYPE_ACTIVITY_ENTRANCE, null);
            pages.EnqueuePage(SCREEN_TYPE.SCREEN_TYPE_HOMECITY, null);
            pages.TryShowNextScreen();
            Assert.True(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_ACTIVITY_ENTRANCE));
            Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_HOMECITY));

            // A completion for a page that is not at the head does not move the queue.
            pages.CompletePage(SCREEN_TYPE.SCREEN_TYPE_HOMECITY);
            Assert.False(ui.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_HOMECITY));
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

    [Fact]
    public void MainUIShowsThePlayersNameAndLevelAndRefreshesTheLevel()
    {
        RootUIManager ui = Ui();
        Traps.PlayerData player = GameContext.GetInstance().GetPlayerData();
        player.SetNick("screens-hero");
        player.SetLevel(17);
        // what the login answer and the profile icon table give
        player.SetTeamTalentIndex(0);
        ((IDictionary)typeof(QMProfileIconCfgManager).GetField("m_configs", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))[1] =
            new QMProfileIconConfig { iIconID = 1, szIconName = new byte[] { 0x69, 0 } };
        ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        GameObject page = ui.GetPageGameObjectByType(SCREEN_TYPE.MAINUI);
        try
        {
            // The prefab's part: the screen class on the page object RootUIManager loaded.
            page.AddComponent<MainUIScreen>();
            Assert.Contains("screens-hero", page.transform.FindChild(PrefabPath.USER_NICKNAME).GetComponent<QMUILabelExtend>().GetText());
            QMUILabelExtend levelLabel = page.transform.FindChild(PrefabPath.HERO_LEVEL).GetComponent<QMUILabelExtend>();
            Assert.Contains("17", levelLabel.GetText());

            player.SetLevel(23);
            ui.NoticePlayerLevelChange();
            Assert.Contains("23", levelLabel.GetText());
        }
        finally
        {
            MainUIScreen.Instance = null;
        }
    }
}
