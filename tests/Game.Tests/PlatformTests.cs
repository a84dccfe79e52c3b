/*
 * Tests the client's platform and media code through the program's own classes: voice codecs and
 * compression, version checks against a version list served over HTTP, the login scene's update
 * windows, the login queue, SDK login and recharge orders, push settings, the quit dialog, pause
 * and resume, and push reminder scheduling. Zone requests go out through TcpConnectionManager to a
 * LoopbackZone, which accepts the client's connection and decodes each frame it reads. Version
 * lists come from LoopbackFiles, which serves a temp folder. Engine-bound steps are stepped by
 * RunFramesUntil, and CaptureLog collects console output to check logged calls such as
 * Application.Quit.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using A;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using ProgressRequests;
using Sdk;
using Strings;
using UnityEngine;
using Xunit;
using ZoneRequests;

// Platform and media: voice, resource update, platform login and recharge, push settings, quit and app events.
[Collection("Engine")]
public class PlatformTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every test and each one starts
    /// with the config managers present.
    /// </summary>
    public PlatformTests()
    {
        // the config managers exist (empty: no table files here) as after the login's config load
        Game.Tests.ConfigTableFile.LoadNoneIfUnloaded();
    }

    // ---------- voice ----------

    static short[] Tone(int n, double amp)
    {
        // Gives n samples of a 300 Hz sine at an 8000 Hz sample rate, scaled by amp. For example,
        // i = 0 gives 0, and a peak of about amp falls near i = 6.7. The cast to short drops the
        // fraction, and an amp of 3000 stays well inside the short range.
        return Enumerable.Range(0, n).Select(i => (short)(amp * Math.Sin(2 * Math.PI * 300 * i / 8000.0))).ToArray();
    }

    [Fact]
    public void AdpcmCodec_EncodeDecode_TracksInput()
    {
        var codec = new AdpcmCodec();
        short[] pcm = Tone(801, 3000);
        byte[] packed = codec.Encode(pcm);
        // The encoder packs two samples into each byte, so 801 samples need ceil(801 / 2) = 401
        // bytes.
        Assert.Equal(401, packed.Length);
        // Decoding gives two samples per byte, so the 401 bytes come back as 802 samples.
        short[] back = codec.Decode(packed);
        // the odd count decodes one extra sample from the zero high nibble
        Assert.Equal(802, back.Length);
        // The mean absolute error is taken over indices 100 to 799 only, which leaves out the
        // first hundred samples and the last sample and its padding.
        double err = Enumerable.Range(100, 700).Average(i => Math.Abs(back[i] - pcm[i]));
        Assert.True(err < 150, "mean error " + err);
    }

    [Fact]
    public void PcmConverter_ScalesBy3267AndClamps()
    {
        // 0.5 × 3267 = 1633.5 comes out as 1633, so the fraction is dropped rather than rounded; 2
        // and -7 lie outside ±1 and clamp to ±3267.
        Assert.Equal(new short[] { 1633, 3267, -3267, 0 }, PcmConverter.FloatToShort(new[] { 0.5f, 2f, -7f, 0f }));
        // ShortToFloat divides by 3267: 3267 gives 1, and -1633 gives about -0.49985, which rounds
        // to -0.5 at three places.
        Assert.Equal(new[] { 1f, -0.5f }, PcmConverter.ShortToFloat(new short[] { 3267, -1633 }).Select(f => (float)Math.Round(f, 3)));
    }

    [Fact]
    public void QMRecCompressor_RoundTripsThroughGzip_AndPlaysBackAsClip()
    {
        // Dividing by 3267, the converter's full scale, puts the tone within about ±0.918 (3000 /
        // 3267).
        float[] samples = Tone(4000, 3000).Select(s => s / 3267f).ToArray();
        byte[] zipped = QMRecCompressor.Compress(samples);
        // 0x1f and 0x8b are the two gzip header bytes that any gzip stream starts with.
        Assert.Equal(0x1f, zipped[0]);
        Assert.Equal(0x8b, zipped[1]);
        // 4000 samples, which would take 8000 bytes as shorts, must pack into fewer than 2000
        // bytes.
        Assert.True(zipped.Length < 2000);
        float[] back = QMRecCompressor.Decompress(zipped);
        Assert.Equal(samples.Length, back.Length);
        Assert.True(Enumerable.Range(100, 3800).Average(i => Math.Abs(back[i] - samples[i])) < 0.05);

        // DecodeToClip turns the same gzip bytes into a clip with one sample per float, and gives
        // null for null input.
        AudioClip clip = VoiceRecorder.DecodeToClip(zipped);
        Assert.Equal(samples.Length, clip.samples);
        Assert.Null(VoiceRecorder.DecodeToClip(null));
    }

    [Fact]
    public void SoundChatRequest_GoesOutToTheZoneServer()
    {
        // Constructing the LoopbackZone resets the client's connections and links the high-level
        // zone connection to it, so the request below reaches zone.Read.
        using (var zone = new LoopbackZone())
        {
            SoundChatRequest.Send(QMChatChannalType.PRIVATE, 42);
            ProtocolCSMsg msg = zone.Read();
            Assert.Equal(ProtocolMsgID.MSGID_ZONE_CHATSOUND_REQUEST, msg.m_stMsgHead.m_uiMsgID);
            Assert.Equal((int)QMChatChannalType.PRIVATE, msg.m_stMsgBody.m_stZone_SoundChat_Request.iChannal);
            Assert.Equal(42, msg.m_stMsgBody.m_stZone_SoundChat_Request.iSoundid);
        }
    }

    // ---------- resource update ----------

    [Fact]
    public void ResourceUpdater_ReadsVersionListFromLoopback_AndTakesErrorBranch()
    {
        // Each run gets its own temp folder. The using declaration inside the try stops the HTTP
        // server before the finally block deletes the folder.
        string dir = Directory.CreateTempSubdirectory("platform-res-").FullName;
        try
        {
            using var files = new LoopbackFiles(dir);
            // client 1.0 is older than the forced 1.1 in the server's list
            File.WriteAllText(Path.Combine(dir, "version.xml"),
                "<r><" + EncodedStringCache.aae() + " " + EncodedStringCache.aAX() + "=\"1.0\" " + EncodedStringCache.aaF() + "=\"false\"/>" +
                "<" + EncodedStringCache.aae() + " " + EncodedStringCache.aAX() + "=\"1.1\" " + EncodedStringCache.aaF() + "=\"true\"/></r>");
            // Version 1.0 is older than the forced 1.1 in the list, which is what leads to
            // APP_FORCE.
            ApplicationConfigLoader.ClientVersion = "1.0";

            ApplicationConfigLoader.ResourceUrl = files.Url + "version.xml";
            Assert.Equal(ResourceUpdater.UPDATE_TYPE.APP_FORCE, RunUpdate());

            // a broken download of the version list
            ApplicationConfigLoader.ResourceUrl = files.Url + "missing.xml";
            // No file name is a prefix of "missing.xml", so LoopbackFiles answers 404 and the
            // updater reports NET_ERROR.
            Assert.Equal(ResourceUpdater.UPDATE_TYPE.NET_ERROR, RunUpdate());
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Resets the updater singleton so that one run's state does not carry into the next. It then
    /// starts an update with a fresh UpdateScreen as the progress sink and steps frames until the
    /// result callback fires. The assert fails if no answer comes within RunFramesUntil's 500
    /// frames.
    /// </summary>
    static ResourceUpdater.UPDATE_TYPE RunUpdate()
    {
        ResourceUpdater.UPDATE_TYPE? got = null;
        ResourceUpdater updater = ResourceUpdater.GetInstance();
        updater.ResetState();
        UpdateScreen screen = Placeholder().AddComponent<UpdateScreen>();
        updater.StartUpdate(screen.ShowLoadProcess, t => got = t);
        Assert.True(RunFramesUntil(() => got != null));
        return got.Value;
    }

    [Fact]
    public void UpdateScreen_ShowsDownloadProgress()
    {
        GameObject go = Placeholder();
        UpdateScreen screen = go.AddComponent<UpdateScreen>();
        screen.ShowLoadProcess(false, 0.5f, 2f);
        // A progress of 0.5 out of 2 sets the slider to 0.25, which is checked to three decimal
        // places.
        Assert.Equal(0.25f, go.transform.FindChild(EncodedStringCache.Ng()).GetComponent<UISlider>().sliderValue, 3);
        Assert.True(go.transform.FindChild(EncodedStringCache.NH()).gameObject.activeSelf);
        // A finished download, with true and 2 of 2, hides the child that was shown while loading.
        screen.ShowLoadProcess(true, 2f, 2f);
        Assert.False(go.transform.FindChild(EncodedStringCache.NH()).gameObject.activeSelf);
    }

    // The login scene's version check, answered by a version list on 127.0.0.1, reaches the update screen's windows
    // and their buttons (forced: the update window; optional: the version window; no list: the no-network window);
    // the same version as the client's goes on to the config load, whose progress the update screen's notice shows.
    [Fact]
    public void LoginRootUI_UpdateAnswersAndConfigProgressReachTheUpdateScreen()
    {
        string dir = Directory.CreateTempSubdirectory("platform-login-").FullName;
        try
        {
            using var files = new LoopbackFiles(dir);
            ApplicationConfigLoader.ClientVersion = "1.0";
            // The plist element points at app.plist on the same loopback server, and the asserts
            // below expect that URL to be opened.
            string plist = "<" + EncodedStringCache.aad() + " " + EncodedStringCache.aaE() + "=\"" + files.Url + "app.plist\"/>";
            Func<bool, string> versions = force => "<r>" + plist + "<" + EncodedStringCache.aae() + " " + EncodedStringCache.aAX() + "=\"1.0\" " + EncodedStringCache.aaF() + "=\"false\"/>" +
                "<" + EncodedStringCache.aae() + " " + EncodedStringCache.aAX() + "=\"1.1\" " + EncodedStringCache.aaF() + "=\"" + (force ? "true" : "false") + "\"/></r>";
            File.WriteAllText(Path.Combine(dir, "force.xml"), versions(true));
            File.WriteAllText(Path.Combine(dir, "optional.xml"), versions(false));
            // The single entry equals the client's 1.0, so this list leads on to the config load
            // instead of a window.
            File.WriteAllText(Path.Combine(dir, "same.xml"), "<r><" + EncodedStringCache.aAw() + " " + EncodedStringCache.aAX() + "=\"1.0\"/></r>");

            string log = CaptureLog(() => LoginScene(files.Url + "force.xml", EncodedStringCache.NL()));
            log += CaptureLog(() => LoginScene(files.Url + "optional.xml", EncodedStringCache.Nn(), EncodedStringCache.NO()));
            // Splitting on the logged OpenURL call and taking one from the piece count counts its
            // occurrences: the forced run and the optional run together open the plist URL twice.
            Assert.Equal(2, log.Split("Application.OpenURL(" + files.Url + "app.plist)").Length - 1);
            // With no list to download, the no-network window's button ends in Application.Quit.
            log += CaptureLog(() => LoginScene(files.Url + "missing.xml", EncodedStringCache.Nm()));
            Assert.Contains("Application.Quit()", log);
            Assert.DoesNotContain("has no receiver", log);

            // the localized texts are hidden strings, so the progress notice holds only the config file's name
            Assert.Equal("/GameConfig.ftl", LoginScene(files.Url + "same.xml"));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    // The login scene (the root and its blank children, as the engine loads it) until its version check has answered
    // with the given buttons' handlers, which are clicked; with none, until its config load is over. Gives the update
    // screen's notice.
    static string LoginScene(string versionUrl, params string[] buttons)
    {
        // The version URL is set before the script is added, since the scene's version check reads
        // it.
        ApplicationConfigLoader.ResourceUrl = versionUrl;
        // The test adds the script to the loaded resource object itself and destroys that object
        // in the finally block.
        GameObject scene = (GameObject)Resources.Load("LoginRootUI");
        try
        {
            scene.AddComponent<LoginRootUI>();
            Transform update = scene.transform.Find("UpdateScreen");
            Func<string, GameObject> button = path => update.FindChild(path).gameObject;
            // When buttons are given, the loop waits until every one of them has an onClick
            // handler. With none, it waits for the config center's InitOver.
            Assert.True(RunFramesUntil(() => buttons.Length == 0 ? QMConfigCenter.Instance.InitOver : buttons.All(b => UIEventListener.Get(button(b)).onClick != null)));
            // The buttons are clicked in the order the caller lists them.
            foreach (string b in buttons) Click(button(b));
            return update.FindChild(EncodedStringCache.NA()).GetComponent<QMUILabelExtend>().GetText();
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(scene);
        }
    }

    // A full server's zone login answer puts the login in the queue; its box's button, with 3 s or more left to wait,
    // asks the zone to cancel and hands the login back to the login scene's UI root, whose loading part closes.
    [Fact]
    public void LoginQueue_CancelAsksTheZoneAndReachesTheLoginScreen()
    {
        // Registering every handler lets the dispatched responses below reach the login's queue
        // handling.
        HandlerRegistry.GetInstance().RegisterAllHandlers();
        MessageBox box = Placeholder().AddComponent<MessageBox>();
        // the login scene's UI root with its script, as the scene holds it
        GameObject scene = (GameObject)Resources.Load("LoginRootUI");
        // The UI root's name is the login scene name followed by its UI name.
        GameObject ui = scene.transform.Find(GameConst.LoginSceneName + GameConst.LoginSceneUIName).gameObject;
        ui.AddComponent<LoginScreen>();
        try
        {
            using (var zone = new LoopbackZone())
            {
                // A login response with EZONE_RET_SERVER_FULL puts the login into the queue.
                HandlerRegistry.GetInstance().DispatchMessage(global::LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_LOGINSERVER_RESPONSE,
                    b => b.m_stZone_LoginServer_Response = new Zone_LoginServer_Response { iResult = (int)ErrorCodeDefine.eZoneRet.EZONE_RET_SERVER_FULL }));
                // The queue notice gives a 30 s wait, which is above the 3 s the cancel path
                // needs, and it shows the loading part.
                HandlerRegistry.GetInstance().DispatchMessage(global::LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_LINEUPINFO_NOTIFY,
                    b => b.m_stZone_LineUpInfo_Notify = new Zone_LineUpInfo_Notify { iLineRoleNum = 4, iWaitSeconds = 30 }));
                Assert.True(ui.transform.Find("Loading").gameObject.activeSelf);

                // The box's OK button is the queue's cancel. Its click should send the cancel
                // request and close the loading part.
                string log = CaptureLog(() => Click(box.ok_btn_trans.gameObject));
                Assert.Equal(ProtocolMsgID.MSGID_ZONE_CANCELLINEUP_REQUEST, zone.Read().m_stMsgHead.m_uiMsgID);
                Assert.False(ui.transform.Find("Loading").gameObject.activeSelf);
                Assert.DoesNotContain("has no receiver", log);
            }
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(scene);
            // The object named by Login_LoginScriptObject is destroyed too, so later tests do not
            // find it left behind.
            UnityEngine.Object.DestroyImmediate(GameObject.Find(StringDefine.Login_LoginScriptObject));
        }
    }

    // ---------- platform login and recharge ----------

    [Fact]
    public void PlatformLogin_HandsTheSdkAccountToTheLogin()
    {
        ChargeReporter.ShowPlatformAccountLogin();
        // LoginSdk stores the SDK's values under the login's names
        Assert.Equal(PlatformSdk.UserId, GameContext.Instance().UserName());
        // The values cross over by name: the SDK token is read back as ServerAddress, and the SDK
        // status as UserToken.
        Assert.Equal(PlatformSdk.Token, GameContext.Instance().ServerAddress());
        Assert.Equal(PlatformSdk.Status, GameContext.Instance().UserToken());
    }

    [Fact]
    public void Recharge_OrderGoesOut_AndTheUnpaidAnswerIsShown()
    {
        using (var zone = new LoopbackZone())
        {
            // The arguments are the item id, the price and the game coins; the checks below read
            // the item id and the coins from the frame.
            FetchOrderIdRequest.Send("7", 6f, 60);
            ProtocolCSMsg sent = zone.Read();
            Assert.Equal("7", sent.m_stMsgBody.m_stZone_FetchOrderID_Request.strItemId);
            Assert.Equal(60, sent.m_stMsgBody.m_stZone_FetchOrderID_Request.iGameCoin);
        }

        // the shop row, loaded from the recharge table file by the program's config load
        var config = new QMClientRechargeConfig { iShopID = 7, fShopPrice = 6f };
        // Only the first byte of the server shop id is set; the rest of the array stays zero.
        config.szServerShopID[0] = 0x73;
        // The row is written to a table file and loaded through the config load, so the handler
        // can find item 7.
        Game.Tests.ConfigTableFile.Load(dir => Game.Tests.ConfigTableFile.Write(dir, "QMENClientRechargeConfig", config));
        var answer = new ProtocolCSMsg { m_stMsgHead = new CSMsgHead(), m_stMsgBody = new CSMsgBody() };
        answer.m_stMsgBody.m_stZone_FetchOrderID_Response = new Zone_FetchOrderID_Response { iResult = 0, strOrderid = "order-1", strItemId = "7" };

        // The handler is called directly, without the registry, and its console output is
        // captured.
        string log = CaptureLog(() => new FetchOrderIDProtocolHandler().OnRecvProtoMsg(answer));
        Assert.Equal("order-1", PlatformSdk.LastOrderId);
        Assert.Contains("order-1 for item 7 not paid", log);
    }

    // ---------- push settings ----------

    [Fact]
    public void PushSettings_LocalChoicesKeptInPlayerPrefs_ServerOnesOnlyInMemory()
    {
        PushSettingsStore.SetPushState(PushType.MORNING_EXERCISE, false);
        Assert.False(PushSettingsStore.IsPushOn(PushType.MORNING_EXERCISE));
        // stored inverted: 1 is off, 0 is on
        Assert.Equal(1, PlayerPrefs.GetInt(StringKeysWapper.kSTR_Push_MorningExcercie));
        PushSettingsStore.SetPushState(PushType.MORNING_EXERCISE, true);
        Assert.Equal(0, PlayerPrefs.GetInt(StringKeysWapper.kSTR_Push_MorningExcercie));

        // GuildPush is not a locally stored push, so its state lives only in memory.
        Assert.False(PushSettingsStore.IsLocallyStoredPush(PushType.GuildPush));
        PushSettingsStore.SetPushState(PushType.GuildPush, true);
        Assert.True(PushSettingsStore.IsPushOn(PushType.GuildPush));
    }

    [Fact]
    public void PushSettingItem_ClickFlipsALocalPush_AndAsksTheServerForAServerPush()
    {
        PushSettingsStore.SetPushState(PushType.LOSS_OF_ENERGY, true);
        GameObject local = PushRow(PushType.LOSS_OF_ENERGY);
        // A local push flips at once on a click: PlayerPrefs changes and the button background
        // switches to the closed sprite.
        Click(local.GetComponent<PushSettingItem>().mBtn);
        Assert.False(PushSettingsStore.IsPushOn(PushType.LOSS_OF_ENERGY));
        Assert.Equal(1, PlayerPrefs.GetInt(StringKeysWapper.kSTR_PUSH_LossOfEnergy));
        Assert.Equal(StringKeysWapper.kSTR_PushItemClose, local.GetComponent<PushSettingItem>().mBtnBg.spriteName);

        using (var zone = new LoopbackZone())
        {
            // Registering the handler lets the CLOSEXINGE response dispatched below update the
            // store and the row.
            new SetPushStateProtocolHandler().RegisterHandler();
            PushSettingsStore.SetPushState(PushType.GuildPush, true);
            GameObject server = PushRow(PushType.GuildPush);
            Click(server.GetComponent<PushSettingItem>().mBtn);
            Assert.Equal(ProtocolMsgID.MSGID_ZONE_CLOSEXINGE_REQUEST, zone.Read().m_stMsgHead.m_uiMsgID);
            // a server push changes only when the server answers, and the row then shows it
            Assert.True(PushSettingsStore.IsPushOn(PushType.GuildPush));
            var answer = new ProtocolCSMsg { m_stMsgHead = new CSMsgHead { m_uiMsgID = ProtocolMsgID.MSGID_ZONE_CLOSEXINGE_RESPONSE }, m_stMsgBody = new CSMsgBody() };
            // A response of type XINGE_ALLIANCE is what switches GuildPush off, as the asserts
            // that follow show.
            answer.m_stMsgBody.m_stZone_CloseXinge_Response = new Zone_CloseXinge_Response { iResult = 0, iType = (int)XINGETYPE.XINGE_ALLIANCE };
            HandlerRegistry.GetInstance().DispatchMessage(answer);
            Assert.False(PushSettingsStore.IsPushOn(PushType.GuildPush));
            Assert.Equal(StringKeysWapper.kSTR_PushItemClose, server.GetComponent<PushSettingItem>().mBtnBg.spriteName);
        }
    }

    /// <summary>
    /// Builds one settings row from a placeholder. The object stays inactive while the component
    /// and its fields are set, because Unity runs a component's Awake and OnEnable only once its
    /// object becomes active, so the script sees its fields already filled.
    /// </summary>
    static GameObject PushRow(PushType type)
    {
        GameObject go = Placeholder();
        go.SetActive(false);
        PushSettingItem item = go.AddComponent<PushSettingItem>();
        item.mPushType = type;
        item.mBtn = go.transform.FindChild("btn").gameObject;
        item.mBtnBg = go.transform.FindChild("bg").GetComponent<UISprite>();
        item.mBtnTip_label = go.transform.FindChild("tip").GetComponent<QMUILabelExtend>();
        item.mTitle_label = go.transform.FindChild("title").GetComponent<QMUILabelExtend>();
        go.SetActive(true);
        return go;
    }

    // ---------- quit and app events ----------

    [Fact]
    public void QuitDialog_AsksBeforeQuitting()
    {
        Placeholder().AddComponent<MessageBox>();
        // A PushNotificationCenter is created here because the quit path below needs one in the
        // scene.
        new GameObject("push").AddComponent<PushNotificationCenter>();
        Transform box = MessageBox.CreateScreen().transform.FindChild(EncodedStringCache.GetString325());

        // Shows the dialog with no callbacks; clicking one button then only hides the box, and
        // nothing logs Application.Quit.
        QuitDialog.Show("quit?", null, null);
        Assert.True(box.gameObject.activeSelf);
        string log = CaptureLog(() => Click(box.FindChild(EncodedStringCache.GetString327()).gameObject));
        Assert.False(box.gameObject.activeSelf);
        Assert.DoesNotContain("Application.Quit()", log);

        bool cancelled = false;
        QuitDialog.Show("quit?", null, () => cancelled = true);
        // Clicking the other button runs the given callback and logs Application.Quit.
        log = CaptureLog(() => Click(box.FindChild(EncodedStringCache.GetString328()).gameObject));
        Assert.True(cancelled);
        Assert.Contains("Application.Quit()", log);
    }

    [Fact]
    public void UnityApplicationListener_PassesPauseAndResume()
    {
        // a fresh self player: the program's own, its data made anew as a relogin does (heroes other tests left would need
        // their tables on resume)
        ScreensTests.SelfPlayer().Init();
        Assert.True(QMConfigCenter.Instance.CheckGenuine());
        UnityApplicationListener listener = UnityApplicationListener.Instance;
        listener.Init();
        // The level and the login flag are saved here and restored in the finally block, so later
        // tests start outside a logged-in game scene.
        string level = Application.loadedLevelName;
        bool loggedIn = GameContext.Instance().IsLoginSuccess();
        try
        {
            using (var zone = new LoopbackZone())
            {
                Application.LoadLevel("platform-main");
                GameContext.Instance().IsLoginSuccess(true);
                // The pause and the resume are sent as engine messages; the first frame the zone
                // reads must be the heartbeat.
                listener.gameObject.SendMessage("OnApplicationPause", true);
                listener.gameObject.SendMessage("OnApplicationPause", false);
                // resuming in the game sends a heartbeat; pausing sent nothing before it
                Assert.Equal(ProtocolMsgID.MSGID_ZONE_HEARTBEAT_REQUEST, zone.Read().m_stMsgHead.m_uiMsgID);
            }
        }
        finally
        {
            // later tests start outside a logged-in game scene again
            GameContext.Instance().IsLoginSuccess(loggedIn);
            Application.LoadLevel(level);
        }
    }

    // ---------- the game-state reset and the pushes on the tables' own members ----------

    [Fact]
    public void GameStateResetAndPushRegistration_ReadTheRowsTheTablesHoldUnderTheirOwnMembers()
    {
        // the daily reset rows under the table's own members only (the opening reward's under the login reward's reset),
        // and the two world bosses' resets at 20:00 and 12:30; the energy windows at 12, 18 and 21 are the shipped ones
        int[] resets = { (int)QMTrigFuncType.RESET_MONTH_CARD, (int)QMTrigFuncType.RESET_WEEK_CARD, (int)QMTrigFuncType.RESET_FOREVER_CARD,
            (int)QMTrigFuncType.RESET_LOGIN_REWARD, (int)QMTrigFuncType.RESET_SIGN_REWARD, (int)QMTrigFuncType.RESET_MASTER_FIGHT,
            (int)QMTrigFuncType.RESET_REFINEGOLD_TIMES, (int)QMTrigFuncType.RESET_FRIEND_OPER, (int)QMTrigFuncType.RESET_WORLDBOSS_WA, (int)QMTrigFuncType.RESET_WORLDBOSS_KAI };
        // Each reset type gets function id 31 + i, and its schedule row below carries the same id.
        Game.Tests.ConfigTableFile.Load(dir =>
        {
            Game.Tests.ConfigTableFile.Write(dir, "QMModuleResetTimeConfig", resets.Select((type, i) => (object)new QMModuleResetTimeConfig { iIFunctionID = 31 + i, iIFuncType = type }).ToArray());
            Game.Tests.ConfigTableFile.Write(dir, "QMScheduleConfig", resets.Select((type, i) =>
            {
                // Each row is 656 bytes: a 4-byte id at offset 0, 128 bytes, 12 more bytes holding
                // the int 1 at offset 140, and 512 bytes whose start at offset 144 holds the time
                // text.
                byte[] row = new byte[4 + 128 + 12 + 4 * 128];
                BitConverter.GetBytes(31 + i).CopyTo(row, 0);
                BitConverter.GetBytes(1).CopyTo(row, 140);
                // The world boss resets get 20:00:00 and 12:30:00, and every other reset gets
                // 05:00:00.
                System.Text.Encoding.ASCII.GetBytes(type == (int)QMTrigFuncType.RESET_WORLDBOSS_WA ? "20:00:00" : type == (int)QMTrigFuncType.RESET_WORLDBOSS_KAI ? "12:30:00" : "05:00:00").CopyTo(row, 144);
                return (object)row;
            }).ToArray());
        });
        // the login scene's start (LoginRootUI.GameInit) makes the game state and its red point timers
        GameContext.GetInstance().ResetGameState();

        PushNotificationCenter center = new GameObject("push-center").AddComponent<PushNotificationCenter>();
        foreach (PushType type in new[] { PushType.GET_ENERGY_MORNING, PushType.GET_ENERGY_NOON, PushType.GET_ENERGY_EVENING, PushType.WORLD_BOSS_EARLY, PushType.WORLD_BOSS_LATE })
        {
            // The five pushes are switched on because registration only schedules pushes the
            // settings turn on.
            PushSettingsStore.SetPushState(type, true);
        }
        string level = Application.loadedLevelName;
        bool loggedIn = GameContext.Instance().IsLoginSuccess();
        try
        {
            Application.LoadLevel("platform-main");
            GameContext.Instance().IsLoginSuccess(true);
            // Registration runs inside the logged-in game level and before the saved level and
            // flag are restored.
            center.RegisterNotification();
        }
        finally
        {
            GameContext.Instance().IsLoginSuccess(loggedIn);
            Application.LoadLevel(level);
        }
        // each reminder five minutes before its time, daily, under the push type the settings turn on
        var scheduled = NotificationService.GetInstance().Scheduled;
        // The second and third entries are the hour and minute five minutes before each time:
        // 12:00 gives 11:55, 18:00 gives 17:55 and 21:00 gives 20:55.
        Assert.Equal(new[] { 13723, 11, 55, 1 }, scheduled[(int)PushType.GET_ENERGY_MORNING]);
        Assert.Equal(new[] { 13723, 17, 55, 1 }, scheduled[(int)PushType.GET_ENERGY_NOON]);
        Assert.Equal(new[] { 13723, 20, 55, 1 }, scheduled[(int)PushType.GET_ENERGY_EVENING]);
        // The world boss reminders follow their resets: 12:30 gives 12:25, and 20:00 gives 19:55.
        Assert.Equal(new[] { 16525, 12, 25, 1 }, scheduled[(int)PushType.WORLD_BOSS_EARLY]);
        Assert.Equal(new[] { 16525, 19, 55, 1 }, scheduled[(int)PushType.WORLD_BOSS_LATE]);
    }

    // ---------- helpers ----------

    static GameObject Placeholder()
    {
        // Each call instantiates a fresh copy of the resource, so tests never share one
        // placeholder.
        return (GameObject)UnityEngine.Object.Instantiate(Resources.Load("platform-test"));
    }

    static void Click(GameObject go)
    {
        // Calls the onClick delegate directly; a button with no handler throws
        // NullReferenceException.
        UIEventListener.Get(go).onClick(go);
    }

    /// <summary>
    /// Steps at most 500 engine frames with a 5 ms sleep after each. It returns the condition's
    /// final value, so callers assert on it.
    /// </summary>
    static bool RunFramesUntil(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            EngineHost.Frame();
            Thread.Sleep(5);
        }
        return done();
    }

    internal static string CaptureLog(Action action)
    {
        // Console.Out is restored in the finally block even when the action throws, and the
        // exception still reaches the test.
        TextWriter old = Console.Out;
        var w = new StringWriter();
        Console.SetOut(w);
        try { action(); }
        finally { Console.SetOut(old); }
        return w.ToString();
    }

    /// <summary>Serves a temp folder on 127.0.0.1; a request names a file by the start of its path.</summary>
    sealed class LoopbackFiles : IDisposable
    {
        readonly HttpListener http = new HttpListener();
        public readonly string Url;

        public LoopbackFiles(string dir)
        {
            // Binding to port 0 lets the system pick a free loopback port. The listener is stopped
            // so HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            http.Prefixes.Add(Url);
            http.Start();
            new Thread(() =>
            {
                while (http.IsListening)
                {
                    HttpListenerContext c;
                    // GetContext throws once Dispose stops the listener, which ends the serving
                    // thread.
                    try { c = http.GetContext(); } catch { return; }
                    string path = Uri.UnescapeDataString(c.Request.Url.AbsolutePath.TrimStart('/'));
                    // Serves the longest file name the path starts with. For example,
                    // "app.plist/x" serves app.plist.
                    string file = Directory.GetFiles(dir).Select(Path.GetFileName).Where(f => path.StartsWith(f)).OrderByDescending(f => f.Length).FirstOrDefault();
                    if (file == null) c.Response.StatusCode = 404;
                    else { byte[] b = File.ReadAllBytes(Path.Combine(dir, file)); c.Response.OutputStream.Write(b, 0, b.Length); }
                    // Closing the response sends it; a 404 is sent with no body.
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { http.Stop(); }
    }

    /// <summary>A zone server end on 127.0.0.1 that reads the client's frames (2-byte length, 20-byte signature, body).</summary>
    sealed class LoopbackZone : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly NetworkStream peer;

        public LoopbackZone()
        {
            listener.Start();
            // The accept is started before the client connects, so the connection is not missed.
            var accept = listener.AcceptTcpClientAsync();
            TcpConnectionManager tcp = TcpConnectionManager.GetInstance();
            tcp.ResetAll();
            tcp.ConnectServer(Level.High, "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, ok => { });
            // Ticks the client, at most 500 times, until the server side has accepted and the
            // client reports the connection up.
            for (int i = 0; i < 500 && !(accept.IsCompleted && tcp.IsServerConnected(Level.High)); i++)
            {
                tcp.Tick();
                Thread.Sleep(5);
            }
            peer = accept.Result.GetStream();
            // A frame that never arrives makes Read throw after 5 s, so the test does not hang.
            peer.ReadTimeout = 5000;
        }

        public ProtocolCSMsg Read()
        {
            byte[] head = ReadN(2);
            // The 2-byte length is big-endian and counts itself. The ushort cast keeps lengths
            // above 32767 positive; for example, a length of 30 leaves 28 bytes to read.
            int length = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(head, 0));
            byte[] rest = ReadN(length - 2);
            // The first 20 of the remaining bytes are the signature, so protobuf decodes what
            // follows them.
            return ProtoBuf.Serializer.Deserialize<ProtocolCSMsg>(new MemoryStream(rest, 20, rest.Length - 20));
        }

        byte[] ReadN(int n)
        {
            byte[] b = new byte[n];
            // A network read can return fewer bytes than asked, so the loop reads until all n have
            // arrived. A read of zero means the client closed.
            for (int o = 0; o < n;)
            {
                int r = peer.Read(b, o, n - o);
                if (r <= 0) throw new IOException("zone connection closed");
                o += r;
            }
            return b;
        }

        public void Dispose()
        {
            // The client's connections are reset before the listener stops.
            TcpConnectionManager.GetInstance().ResetAll();
            listener.Stop();
        }
    }
}
