using GameConfig;

namespace Activities
{
    /// <summary>
    /// The client's run-time switches: how far the function guide has come (the step the server
    /// last saved and the guide that comes next), and whether the game has started after login.
    /// The channel, pvp, level-loading, extra-mine, handbook and team-level-up switches are asked
    /// for but nothing in the program turns them on, so they stay off.
    /// </summary>
    public class FeatureSwitches
    {
        private static FeatureSwitches sInstance;

        private int mCurGuideStep;
        private int mNextGuideId = -1;
        private bool mGuideComplete;
        private bool mGameStarted;

        public static FeatureSwitches GetInstance()
        {
            if (sInstance == null)
            {
                sInstance = new FeatureSwitches();
            }
            return sInstance;
        }

        public static FeatureSwitches Instance() { return GetInstance(); }

        public static FeatureSwitches GetGuideSystem() { return GetInstance(); }

        public void SetGuideStep(int step) { SetCurGameGuide(step); }

        public void SetCurrentGuideStep(int step) { SetCurGameGuide(step); }

        public void SetStep(int guideId) { SetNextGameGuideID(guideId); }

        public void SetNextGuideId(int guideId) { SetNextGameGuideID(guideId); }

        public bool IsTriggerGuide() { return IsGuiding(); }

        public bool IsInitialized() { return IsGuiding(); }

        public void HandleScreen(SCREEN_TYPE type) { ExecuteEvent(type); }

        public void SetCurGameGuide(int step)
        {
            mCurGuideStep = step;
        }

        /// <summary>-1 when no guide follows the saved step.</summary>
        public void SetNextGameGuideID(int guideId)
        {
            mNextGuideId = guideId;
        }

        public void CheckAndMarkGameGuideAsComplete()
        {
            mGuideComplete = mNextGuideId == -1;
        }

        public bool IsGuiding()
        {
            return !mGuideComplete && mNextGuideId != -1;
        }

        public bool IsShowGuide()
        {
            return IsGuiding();
        }

        /// <summary>The screen the next guide step belongs to; UNKNOW with no guide pending.</summary>
        public SCREEN_TYPE GetCurrentGuideScreen()
        {
            QMGameGuideConfig config = mNextGuideId == -1 ? null : QMConfigCenter.Instance.GameGuideConfigMgr.GetGameGuideConfigByID(mNextGuideId);
            return config == null ? SCREEN_TYPE.UNKNOW : (SCREEN_TYPE)config.iBeloneScreen;
        }

        /// <summary>
        /// These three drive the guide's overlay (arrow and hint) on the screens; no class of the
        /// program draws that overlay, so they change nothing.
        /// </summary>
        public void ExecuteEvent(SCREEN_TYPE type)
        {
        }

        public void ShowSelf()
        {
        }

        public void HideSelf()
        {
        }

        /// <summary>Back to the state before login.</summary>
        public void Clear()
        {
            mCurGuideStep = 0;
            mNextGuideId = -1;
            mGuideComplete = false;
            mGameStarted = false;
        }

        public bool IsGameStarted()
        {
            return mGameStarted;
        }

        public void EndLogin()
        {
            mGameStarted = true;
        }

        public bool IsLoadingLevel()
        {
            return false;
        }

        public bool IsThirdPartyChannel()
        {
            return false;
        }

        public bool isPvp()
        {
            return false;
        }

        public bool IfNeedOpenteamLevelUp()
        {
            return false;
        }

        public bool IsExtraMineEnabled()
        {
            return false;
        }

        public bool IsBaodian()
        {
            return false;
        }
    }
}
