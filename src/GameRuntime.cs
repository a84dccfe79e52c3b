using Activities;

namespace A
{
    // The program's side of the platform SDK: starting it, opening its user centre, and the flags the
    // login and the main scene keep about it.
    public static class GameRuntime
    {
        public static bool hasCreateDisposeWaitNode;
        public static bool NeedAuthCode;
        public static bool bko;
        private static bool s_in_main_scene;
        private static bool s_shadow_enabled;
        private static long s_start_time;

        public static void InitWithoutGame()
        {
            LoginSdk.Instance.SetSdkInitialized(true);
        }

        // The login waits for SDK_INIT_OVER before it starts.
        public static void InitWithGame()
        {
            LoginSdk.Instance.InvokeInitLogin();
            ThirdTool_Base.SDK_INIT_OVER = true;
        }

        public static void ShowUserCenter()
        {
            UnityMiddleWare.Log("GameRuntime.ShowUserCenter");
        }

        public static void SetInMainScene(bool in_main_scene)
        {
            s_in_main_scene = in_main_scene;
        }

        public static void SetShadowEnabled(bool enabled)
        {
            s_shadow_enabled = enabled;
        }

        public static void SetStartTime(long start_time)
        {
            s_start_time = start_time;
        }

        public static void AfterFinishNewbieGuide()
        {
            UnityMiddleWare.Log("GameRuntime.AfterFinishNewbieGuide");
        }

        public static void RequestOpenServerRewardInfo(int level)
        {
            UnityMiddleWare.Log("GameRuntime.RequestOpenServerRewardInfo " + level);
        }
    }
}
