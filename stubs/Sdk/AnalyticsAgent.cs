// Stands in for the analytics SDK (a data-report agent and its account/event/level/log classes,
// whose names reach the game obfuscated as A.n, A.S, A.R, A.Q, A.r, A.O). Plain stand-in: the
// calls are accepted and nothing is sent anywhere.
public class DCAgent
{
    static DCAgent instance = new DCAgent();
    public static DCAgent getInstance() { return instance; }
    public static void setUploadInterval(uint seconds) { }
    public static void setReportMode(A.O mode) { }
    public static void onKillProcessOrExit() { }
    public static void reportError(string title, string error) { }
    public void initWithAppIdAndChannelId(string appId, string channelId) { }
}

namespace A
{
    /// <summary>Report mode of the agent.</summary>
    public enum O { a }

    /// <summary>Default event tag.</summary>
    public static class r { public const string A = "r.A"; }

    /// <summary>Account calls.</summary>
    public static class n
    {
        public static void A(string accountId, string server) { }
        public static void A(int level) { }
        public static void B(string key, string value) { }
        public static void a(string key, string value) { }
    }

    /// <summary>Event calls.</summary>
    public static class S
    {
        public static void A(string eventId) { }
        public static void A(string eventId, string tag) { }
    }

    /// <summary>Level begin/fail calls.</summary>
    public static class R
    {
        public static void A(string levelId) { }
        public static void a(string levelId) { }
        public static void A(string levelId, string reason) { }
    }

    /// <summary>Log call.</summary>
    public static class Q
    {
        public static void A(string text) { }
    }
}
