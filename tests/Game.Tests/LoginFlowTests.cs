using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Battle2;
using Display;
using Game.Tests;
using GameProtocol;
using Strings;
using UnityEngine;
using Xunit;

// The login from the login scene's own classes (LoginRootUI, LoginScreen, BaseLogin) against the stub zone server.
[Collection("Network")]
public class LoginFlowTests : IDisposable
{
    private readonly ZoneServer m_server = ZoneServer.Start(0);
    private readonly string m_tables = Path.Combine(Path.GetTempPath(), "login-flow-" + Guid.NewGuid().ToString("N"));
    private GameObject m_root;
    private GameObject m_box;
    private GameObject m_push;

    public void Dispose()
    {
        TcpConnectionManager.GetInstance().ShutdownAll();
        m_server.Stop();
        BaseLogin.mHasLoginAccountServer = false;
        // later tests start outside a logged-in game
        GameContext.GetInstance().SetLoginFinished(false);
        UnityEngine.Object.DestroyImmediate(m_root);
        UnityEngine.Object.DestroyImmediate(m_box);
        UnityEngine.Object.DestroyImmediate(m_push);
        Directory.Delete(m_tables, true);
    }

    private static bool Pump(Func<bool> done, int seconds = 15)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            EngineHost.Frame();
            Thread.Sleep(5);
        }
        return done();
    }

    private static void Click(Transform button)
    {
        UIEventListener.Get(button.gameObject).onClick(button.gameObject);
    }

    // The login scene up to its login screen, with the account typed in.
    private Transform OpenLoginScene()
    {
        // a fresh process has no heroes: the player data other tests left is made anew, as the relogin handler does
        GameContext.GetInstance().GetPlayerData()?.Init();
        // the shipped tables (the energy windows and reset times the game-state reset reads, the friends' refresh), the
        // account server here; fight power = hp, hero 101 (hp 500, front row); the default profile icon
        ConfigTableFile.WriteShipped(m_tables);
        ConfigTableFile.Write(m_tables, "QMGeneralConfig", ConfigTableFile.GeneralConfig("127.0.0.1", m_server.Port));
        ConfigTableFile.Write(m_tables, "QMFightPowerConfig", new GameConfig.QMFightPowerConfig { fFactor = 1, fHpFac = 1 });
        ConfigTableFile.Write(m_tables, "QMHeroAttributeConfig", new GameConfig.QMHeroAttributeConfig { iHero_Class_ID = 101, iBase_hp = 500, iPvp_stance = 1 });
        ConfigTableFile.Write(m_tables, "QMHeroUnlockConfig", new GameConfig.QMHeroUnlockConfig { iHero_id = 101, iStars = 5, iAptitude = 3 });
        ConfigTableFile.Write(m_tables, "QMPosyExtraConfig", new GameConfig.QMPosyExtraConfig());
        ConfigTableFile.Write(m_tables, "QMLoadingSceneTipsConfig", new GameConfig.QMLoadingSceneTipsConfig());
        ConfigTableFile.Write(m_tables, "QMChatParamsConfig", new GameConfig.QMChatParamsConfig { iChannalType = (int)GameConfig.QMChatChannalType.PRIVATE });
        ConfigTableFile.Write(m_tables, "QMProfileIconConfig", new GameConfig.QMProfileIconConfig { iIconID = 1 });
        ConfigTableFile.Load(m_tables);

        // the message box prefab, with the parts its script is given in the editor
        m_box = (GameObject)Resources.Load("MessageBox");
        m_box.SetActive(false);
        MessageBox box = m_box.AddComponent<MessageBox>();
        box.msg_label = m_box.transform.Find("Label").GetComponent<QMUILabelExtend>();
        box.ok_btn_trans = m_box.transform.Find("OK");
        box.cancel_btn_trans = m_box.transform.Find("Cancel");
        m_box.SetActive(true);

        m_root = (GameObject)Resources.Load("LoginRootUI");
        Transform screen = m_root.transform.Find("LoginScreen");
        UIInput account = screen.Find("LoginPanel/Input_Account").gameObject.AddComponent<UIInput>();
        UIInput password = screen.Find("LoginPanel/Input_Pwd").gameObject.AddComponent<UIInput>();
        screen.gameObject.AddComponent<LoginScreen>();
        LoginRootUI root = m_root.AddComponent<LoginRootUI>();
        // The version check and the config load read the update server and the data root through hidden-string URLs:
        // the test stands in for both (the update server's "no update", the config load above), and the scene goes on
        // where the program's config load ends.
        root.enabled = false;
        typeof(ResourceUpdater).GetMethod("SetUpdateType", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ResourceUpdater.GetInstance(), new object[] { ResourceUpdater.UPDATE_TYPE.NO_NEED });
        typeof(LoginRootUI).GetMethod("ConfigInitFinish", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(root, null);

        account.text = "player_01";
        password.text = "secret";
        return screen;
    }

    // From the login button to the main scene, as the player does it; the zone's answers fill the player's data.
    private void LogIn()
    {
        int levels = EngineHost.LoadedLevels.Count;
        Transform screen = OpenLoginScene();
        // the main scene's push centre, which the login starts once that scene is loaded
        m_push = new GameObject("PushNotificationCenter");
        m_push.AddComponent<PushNotificationCenter>();

        Click(screen.Find("LoginPanel/LoginButton"));
        Assert.True(Pump(() => BaseLogin.mHasLoginAccountServer && BaseLogin.m_server_list.Count == 1));
        Click(screen.Find("_UICamera/StartUI/Button"));
        Assert.True(Pump(() => EngineHost.LoadedLevels.Count > levels));
    }

    [Fact]
    public void LoginGoesFromTheAccountServerThroughTheZoneLoginToTheMainScene()
    {
        LogIn();

        Assert.Equal(EncodedStringCache.GetReloginSceneName(), EngineHost.LoadedLevels.Last());
        Assert.Equal(1u, GameContext.GetInstance().GetUin());
        Assert.Equal(1u, GameContext.GetInstance().GetRoleId());
        Assert.True(GameContext.GetInstance().IsLoginSuccess());
        // the password kept in the preferences at the role server's connect is not the typed one in plain text
        Assert.NotEqual("secret", PlayerPrefs.GetString("IDS_I24_2103"));
    }

    [Fact]
    public void AWrongAccountAnswerShowsTheProgramsMessageBox()
    {
        m_server.AnswerWithResult(ProtocolMsgID.MSGID_REGAUTH_AUTHACCOUNT_RESPONSE, NetStatus.ErrorCodeBetaAlt);
        Transform screen = OpenLoginScene();
        m_box.SetActive(false);

        Click(screen.Find("LoginPanel/LoginButton"));

        Assert.True(Pump(() => m_box.activeSelf));
        Assert.False(BaseLogin.mHasLoginAccountServer);
    }

    // The heartbeat goes out when the game comes back to the front; its answer is heard by the request record, so a
    // minute later nothing is left waiting to time out.
    [Fact]
    public void HeartbeatOnResumeIsAnsweredAndLeavesNothingToTimeOut()
    {
        LogIn();
        GameContext.GetInstance().SetNetBroken(false);
        GameObject listener = UnityApplicationListener.Instance.gameObject;

        listener.SendMessage("OnApplicationPause", true);
        listener.SendMessage("OnApplicationPause", false);

        Assert.True(Pump(() => m_server.WasAsked(ProtocolMsgID.MSGID_ZONE_HEARTBEAT_REQUEST)));
        Pump(() => false, 1);
        GameContext.GetInstance().ServerTimeOffset(61);
        EngineHost.Advance(1f);
        GameContext.GetInstance().ServerTimeOffset(0);
        Assert.False(GameContext.GetInstance().IsNetBroken());
    }

    // The relogin prompt as RootUIManager places it: under the battle story root's camera.
    private static Transform ReloginPrompt()
    {
        return BattleStoryManager.Instance.RootObj.GetComponentInChildren<Camera>().transform.Find(EncodedStringCache.GetReloginScreenPath());
    }

    // A timed-out link opens the relogin prompt; its button reconnects to the zone and the relogin answer closes it and
    // ends the broken state, so a second lost connection relogins the same way (no way back to the login scene).
    [Fact]
    public void TwoTimeoutsInARowEachReloginAndThePromptHides()
    {
        LogIn();
        // a prompt another test left open is put away first, as the program does once its link is whole again
        GameContext.GetInstance().SetNetBroken(false);
        RootUIManager.Instance.ReleaseReloginScreen();
        int levels = EngineHost.LoadedLevels.Count;

        for (int i = 0; i < 2; i++)
        {
            TcpConnectionManager.GetInstance().HandleNetTimeout();
            Assert.True(GameContext.GetInstance().IsNetBroken());
            Transform prompt = ReloginPrompt();
            Assert.True(prompt.gameObject.activeSelf);
            Click(prompt.Find("ReloginPanel"));

            Assert.True(Pump(() => !prompt.gameObject.activeSelf));
            Assert.False(GameContext.GetInstance().IsNetBroken());
        }
        Assert.True(m_server.WasAsked(ProtocolMsgID.MSGID_ZONE_RELOGIN_REQUEST));
        Assert.Equal(levels, EngineHost.LoadedLevels.Count);
        Assert.Equal(1u, GameContext.GetInstance().GetRoleId());
    }

    // Logged in, the main UI's profile icon opens the player's info screen, which shows the role the server's answers gave.
    [Fact]
    public void MainUIProfileIconOpensThePlayersInfoWithTheLoggedInRole()
    {
        LogIn();
        GameObject main = OpenMainUI();
        try
        {
            // the prefabs' part: the info screen's class, and its parts its editor fields name
            Click(main.transform.Find(PrefabPath.PROFILE_ICON));
            GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MODIFY_NICK_AND_ICON_SCREEN);
            page.SetActive(false);
            PlayerInfoScreen info = page.AddComponent<PlayerInfoScreen>();
            foreach (FieldInfo field in typeof(PlayerInfoScreen).GetFields().Where(f => typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType)))
            {
                Transform part = page.transform.Find(field.Name);
                field.SetValue(info, field.FieldType == typeof(GameObject) ? part.gameObject : field.FieldType == typeof(Transform) ? part : part.GetComponent(field.FieldType));
            }
            page.SetActive(true);

            Assert.Equal("1", info.mAccountId.GetText());
        }
        finally
        {
            MainUIScreen.Instance = null;
        }
    }

    // The main UI after the login: the scene's layer roots, the screen registry, the page and its class (the prefab's part).
    private static GameObject OpenMainUI()
    {
        foreach (string name in new[] { EncodedStringCache.GetDefaultRootName(), EncodedStringCache.GetFlatRootName(), EncodedStringCache.GetWideRootName(),
            EncodedStringCache.GetNarrowRootName(), EncodedStringCache.GetTallRootName(), EncodedStringCache.GetCompactRootName() })
            if (GameObject.Find(name) == null) new GameObject(name);
        RootUIManager ui = RootUIManager.Instance;
        ui.Init();
        ui.ScreenRootInject();
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI));
        GameObject main = ui.GetPageGameObjectByType(SCREEN_TYPE.MAINUI);
        main.AddComponent<MainUIScreen>();
        return main;
    }

    // The login's end settles the lineup: the server's answer to a lineup change recomputes the fight power, which the
    // main UI shows.
    [Fact]
    public void ALineupAnswerAfterTheLoginChangesTheMainUIsFightPower()
    {
        LogIn();
        GameObject main = OpenMainUI();
        try
        {
            UISpriteNumberGroup power = main.transform.FindChild(PrefabPath.FIGTHNUMBER).GetComponent<UISpriteNumberGroup>();
            Assert.Equal("0", power.Text);
            // the server's new hero (101 at index 1), then its answer to the lineup that puts it in
            HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_ADDHERO_NOTIFY, b => b.m_stZone_AddHero_Notify =
                new Zone_AddHero_Notify { stOneHeroInfo = new OneHeroInfo { iHeroIndex = 1, uHeroID = 101, uStarGrade = 1, iFosterLevel = 1 } }));
            HeroFormGame form = new HeroFormGame();
            form.stHeroFormInfos.Add(new OneHeroFormGame { iHeroIndex = 1 });
            HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_SETFIGHTFORM_RESPONSE, b => b.m_stZone_SetFightForm_Response =
                new Zone_SetFightForm_Response { stForm = form }));

            Assert.Equal("500", power.Text);
        }
        finally
        {
            MainUIScreen.Instance = null;
        }
    }

    // A zone login answer of success without login info is the net error the handler logs: the handler ends without
    // throwing.
    [Fact]
    public void ASuccessfulZoneLoginAnswerWithoutLoginInfoEndsWithoutThrowing()
    {
        OpenLoginScene();
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_LOGINSERVER_RESPONSE, b => b.m_stZone_LoginServer_Response =
            new Zone_LoginServer_Response { iResult = ErrorCodeDefine.Success }));
    }

    // At the login screen, before any login, a config row changed after its load fails the genuine check on resume: the
    // check's message shows, and the game quits.
    [Fact]
    public void AFailedGenuineCheckAtTheLoginScreenShowsItsMessageAndQuits()
    {
        OpenLoginScene();
        m_box.SetActive(false);
        GameConfig.QMFightPowerConfig row = QMConfigCenter.Instance.FightPowerConfigManager.GetFightPowerConfig();
        row.fFactor = 7;
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        try
        {
            Console.SetOut(log);
            GameObject listener = UnityApplicationListener.Instance.gameObject;
            listener.SendMessage("OnApplicationPause", true);
            listener.SendMessage("OnApplicationPause", false);
            Assert.True(m_box.activeSelf);
            EngineHost.Advance(2.5f);
        }
        finally
        {
            Console.SetOut(console);
            row.fFactor = 1;
        }
        Assert.Contains("Application.Quit()", log.ToString());
    }

    // The login screen's own account: an empty name is refused (notice 5001249) with nothing sent and the login panel
    // back; the typed name and password are what the account request carries.
    [Fact]
    public void TheTypedAccountAndPasswordAreWhatTheAccountRequestCarriesAndAnEmptyNameIsRefused()
    {
        Transform screen = OpenLoginScene();
        UIInput account = screen.Find("LoginPanel/Input_Account").GetComponent<UIInput>();
        using (LoopbackZone zone = new LoopbackZone(Level.Low))
        {
            account.text = "";
            Click(screen.Find("LoginPanel/LoginButton"));
            Assert.Empty(zone.Sent());
            Assert.True(screen.Find("LoginPanel").gameObject.activeSelf);

            account.text = "player_01";
            Click(screen.Find("LoginPanel/LoginButton"));
            RegAuth_AuthAccount_Request request = zone.Sent().Single().m_stMsgBody.m_stRegAuth_AuthAccount_Request;
            Assert.Equal("player_01", request.stAccountID.strAccount);
            Assert.Equal("secret", request.strPassword);
        }
    }
}
