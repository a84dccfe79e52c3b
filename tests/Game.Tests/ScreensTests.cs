using System.Collections;
using System.Reflection;
using Battle2;
using Display;
using GameConfig;
using Strings;
using UnityEngine;
using Xunit;

// Screens and UI (issue 8): RootUIManager's layers, the module lock and PageManager's queue.
[Collection("Engine")]
public class ScreensTests
{
    // The scene's layer roots as ScreenRootInject finds them by name, a fresh screen registry and a self player.
    static RootUIManager Ui()
    {
        Game.Tests.ConfigTableFile.LoadNoneIfUnloaded();
        return LayerRoots();
    }

    // The layer roots, a fresh screen registry and a self player; the other screen tests share it.
    internal static RootUIManager LayerRoots()
    {
        SelfPlayer();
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

    // The self player as the program makes it when there is none: its game-state reset (the login scene's start), over
    // the shipped tables when the loaded ones lack the energy windows it reads.
    internal static Traps.PlayerData SelfPlayer()
    {
        if (GameContext.GetInstance().GetPlayerData() == null)
        {
            if (QMConfigCenter.Instance.GetEnergyConfigMgr?.GetGetEnergyConfig(QMDailyGetEnergyType.LUNCH_GETENERGY) == null) Game.Tests.ConfigTableFile.Load(dir => { });
            GameContext.GetInstance().ResetGameState();
        }
        return GameContext.GetInstance().GetPlayerData();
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
}
