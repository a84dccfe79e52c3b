using System;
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

// The login job from the login scene's own classes (LoginRootUI, LoginScreen, BaseLogin) against the server stand-in.
[Collection("Network")]
public class LoginFlowTests : IDisposable
{
    private readonly ZoneServer m_server = ZoneServer.Start(0);
    private readonly string m_tables = Path.Combine(Path.GetTempPath(), "login-flow-" + Guid.NewGuid().ToString("N"));
    private GameObject m_root;
    private GameObject m_box;
    private GameObject m_push;
    private object m_player_before;
    private static readonly FieldInfo s_self_player = typeof(GameContext).GetField("m_self_player", BindingFlags.Instance | BindingFlags.NonPublic);

    public void Dispose()
    {
        TcpConnectionManager.GetInstance().ShutdownAll();
        m_server.Stop();
        BaseLogin.mHasLoginAccountServer = false;
        GameContext.GetInstance().SetLoginFinished(false);
        GameContext.GetInstance().SetNetBroken(false);
        GameContext.GetInstance().SetAllowReconnect(true);
        s_self_player.SetValue(GameContext.GetInstance(), m_player_before);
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
        // a fresh self player, as ResetGameState makes it before a login (heroes other tests left would need their tables)
        m_player_before = s_self_player.GetValue(GameContext.GetInstance());
        s_self_player.SetValue(GameContext.GetInstance(), new Traps.PlayerData());
        ConfigTableFile.Write(m_tables, "QMGeneralConfig", ConfigTableFile.GeneralConfig("127.0.0.1", m_server.Port));
        ConfigTableFile.Write(m_tables, "QMFightPowerConfig", new GameConfig.QMFightPowerConfig());
        ConfigTableFile.Write(m_tables, "QMLoadingSceneTipsConfig", new GameConfig.QMLoadingSceneTipsConfig());
        ConfigTableFile.Write(m_tables, "QMChatParamsConfig", new GameConfig.QMChatParamsConfig { iChannalType = (int)GameConfig.QMChatChannalType.PRIVATE });
        // the friends' daily refresh time (the schedule row, read out of its declaration order, laid out by hand) and the
        // default profile icon
        ConfigTableFile.Write(m_tables, "QMModuleResetTimeConfig", new GameConfig.QMModuleResetTimeConfig
            { iIFunctionID = 31, iIFuncType = (int)GameConfig.QMTrigFuncType.QMTrigFuncType_CommonScene_FriendRefresh });
        byte[] schedule = new byte[4 + 128 + 12 + 4 * 128];
        BitConverter.GetBytes(31).CopyTo(schedule, 0);
        BitConverter.GetBytes(1).CopyTo(schedule, 140);
        System.Text.Encoding.ASCII.GetBytes("05:00:00").CopyTo(schedule, 144);
        ConfigTableFile.Write(m_tables, "QMScheduleConfig", schedule);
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

    // A timed-out link opens the relogin prompt; its button reconnects to the zone and the relogin answer closes it.
    [Fact]
    public void ReloginAfterATimeoutReconnectsAndClosesThePrompt()
    {
        LogIn();
        // a prompt another test left open is put away first, as the program does once its link is whole again
        GameContext.GetInstance().SetNetBroken(false);
        RootUIManager.Instance.ReleaseReloginScreen();

        TcpConnectionManager.GetInstance().HandleNetTimeout();
        Assert.True(GameContext.GetInstance().IsNetBroken());
        Transform prompt = ((GameObject)typeof(RootUIManager).GetField("mReloginScreen", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(RootUIManager.Instance)).transform;
        Assert.True(prompt.gameObject.activeSelf);
        Click(prompt.Find("ReloginPanel"));

        Assert.True(Pump(() => !prompt.gameObject.activeSelf));
        Assert.True(m_server.WasAsked(ProtocolMsgID.MSGID_ZONE_RELOGIN_REQUEST));
        Assert.Equal(1u, GameContext.GetInstance().GetRoleId());
    }

    // Logged in, the main UI's profile icon opens the player's info screen, which shows the role the server's answers gave.
    [Fact]
    public void MainUIProfileIconOpensThePlayersInfoWithTheLoggedInRole()
    {
        LogIn();
        foreach (string name in new[] { EncodedStringCache.GetDefaultRootName(), EncodedStringCache.GetFlatRootName(), EncodedStringCache.GetWideRootName(),
            EncodedStringCache.GetNarrowRootName(), EncodedStringCache.GetTallRootName(), EncodedStringCache.GetCompactRootName() })
            if (GameObject.Find(name) == null) new GameObject(name);
        RootUIManager ui = RootUIManager.Instance;
        ui.Init();
        ui.ScreenRootInject();
        Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI));
        GameObject main = ui.GetPageGameObjectByType(SCREEN_TYPE.MAINUI);
        try
        {
            // the prefabs' part: the screen classes, and the info screen's parts its editor fields name
            main.AddComponent<MainUIScreen>();
            Click(main.transform.Find(PrefabPath.PROFILE_ICON));
            GameObject page = ui.GetPageGameObjectByType(SCREEN_TYPE.MODIFY_NICK_AND_ICON_SCREEN);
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
}
