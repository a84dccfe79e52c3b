/*
 * Keeps one persistent Unity object that ticks the TCP connection manager every frame and forwards
 * application focus, pause and quit events to the game context, a genuineness check, connection
 * shutdown and analytics. The instance is created lazily and survives scene loads. Init resets
 * every connection and marks the app focused, and IsFocus drops repeated focus reports.
 */
using UnityEngine;
using Strings;
using Display;
using Battle2;
using Activities;
using Game.Requests;

[System.Reflection.Obfuscation(Exclude = true)]
public class UnityApplicationListener : MonoBehaviour {

    private static UnityApplicationListener m_instance = null;

    /// <summary>
    /// DontDestroyOnLoad keeps the created object, and so Update's ticking, alive across scene
    /// changes.
    /// </summary>
    public static UnityApplicationListener Instance {

        get {

            if (null == m_instance) {

                GameObject g = UnityMiddleWare.AddGameObject(EncodedStringCache.GetListenerObjectName());
                DontDestroyOnLoad(g);
                m_instance = g.AddComponent<UnityApplicationListener>();
            }

            return m_instance;
        }
    }

    public void Init() {
        
        TcpConnectionManager.GetInstance().ResetAll();
        IsFocus = true;
    }

    private bool IsFocus {
        get;
        set;
    }

    private void Update() {
        TcpConnectionManager.GetInstance().Tick();
    }

    private void OnApplicationFocus(bool focus) {

        // Do not duplicate
        if (focus == IsFocus) {
            return;
        }

        GenuineGuard.CheckGenuine(focus);
        GameContext.GetInstance().SetApplicationFocus(focus);
        IsFocus = focus;
    }

    private void OnApplicationQuit() {

        // 退出到桌面回到初始界面
        UnityMiddleWare.Log(EncodedStringCache.GetQuitLogMessage());

        TcpConnectionManager.GetInstance().CloseEveryConnect();

        AnalyticsManager.Instance().Shutdown();
    }

    private void OnApplicationPause(bool pause_status) {

        // Do not duplicate
        if (IsFocus == pause_status) {

            // A mismatch means focus changed: pausing while focused (true == true) reports
            // unfocused, and resuming while unfocused reports focused.
            GenuineGuard.CheckGenuine(!pause_status);
            GameContext.GetInstance().SetApplicationFocus(!pause_status);
            IsFocus = !pause_status;
        }
        
        // resume at the game -> send a heartbeat
        if (!pause_status && Application.loadedLevelName != EncodedStringCache.GetString39() && GameContext.GetInstance().IsLoggedIn()) {
            // Sent only on resume while logged in and outside the scene named by the cached
            // string.
            HeartBeatRequest.SendHeartBeat();
        }

        if (pause_status) {
            // A full collection runs only on pause, never on resume.
            System.GC.Collect();
        }
	}

}
