// Stand-in for the Unity engine's static services: Time (advances with EngineHost frames), Debug (prints to the
// console), Application (LoadLevel records and logs the level), PlayerPrefs (in memory), Screen, Input, SystemInfo.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // Unity's Mono runtime serves the Windows code pages (936 and the like); .NET serves them once registered.
    static class CodePages
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register() { System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance); }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        // Game time and real time both follow the frames, so a run is the same every time.
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        internal static void Tick(float frame)
        {
            frameCount++;
            unscaledDeltaTime = frame; unscaledTime += frame;
            deltaTime = frame * timeScale; time += deltaTime;
        }
    }

    public static class Debug
    {
        public static bool isDebugBuild { get { return true; } }
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork = 2 }
    public enum UserAuthorization { Microphone = 2 }

    public static class Application
    {
        static readonly string root = Path.Combine(Path.GetTempPath(), "unity-standin");
        public static string loadedLevelName { get; private set; } = "";
        // Paths the host may point elsewhere before the start.
        public static string dataPath { get; set; } = Path.Combine(root, "Data");
        public static string persistentDataPath { get; set; } = Path.Combine(root, "persistent");
        /// <summary>
        /// Settable here, unlike Unity, where internetReachability is read-only.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        // Scenes are engine files: a level asked for is recorded and logged, nothing is loaded or unloaded.
        static void Record(string call, string name)
        {
            EngineHost.LoadedLevels.Add(name);
            loadedLevelName = name;
            Debug.Log("Application." + call + "(" + name + ")");
        }
        public static void LoadLevel(string name) { Record("LoadLevel", name); }
        public static void LoadLevel(int index) { Record("LoadLevel", "level" + index); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { Record("LoadLevelAdditiveAsync", name); return new AsyncOperation(); }
        /// <summary>
        /// Only logs the URL, while Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL(" + url + ")"); }
        /// <summary>
        /// Only logs and the program keeps running, unlike a Unity player, which Quit closes.
        /// </summary>
        public static void Quit() { Debug.Log("Application.Quit()"); }
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return new AsyncOperation(); }
        /// <summary>
        /// Always false and no prompt is shown, so any authorization reads as refused.
        /// </summary>
        public static bool HasUserAuthorization(UserAuthorization mode) { return false; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { prefs.Remove(key); }
        public static void DeleteAll() { prefs.Clear(); }
        /// <summary>
        /// Writes nothing: the values live only in memory and are gone when the process ends,
        /// unlike Unity, which stores them on disk.
        /// </summary>
        public static void Save() { }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed values that can be set, while Unity reports the real screen size read-only.
        /// </summary>
        public static int width { get; set; } = 960;
        public static int height { get; set; } = 640;
        public static int sleepTimeout { get; set; }
    }
    public static class SleepTimeout { public const int NeverSleep = -1; }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        /// <summary>
        /// Always false, so no click or key press ever arrives.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
    }

    // Immediate-mode GUI: nothing is drawn and no button is ever pressed.
    public static class GUI
    {
        public static void Label(Rect position, string text) { }
        public static string TextField(Rect position, string text) { return text; }
        public static bool Button(Rect position, string text) { return false; }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Fixed strings instead of the values of a real device.
        /// </summary>
        public static string deviceModel { get { return "stand-in"; } }
        public static string deviceUniqueIdentifier { get { return "stand-in-device"; } }
    }
}
