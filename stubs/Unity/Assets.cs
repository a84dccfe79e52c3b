// Stand-in for the Unity engine's assets and loading: Resources (a prefab loads as a blank placeholder object, a
// texture-folder path as a blank texture), WWW (reads file:// paths and loopback http URLs), AssetBundle (mainAsset
// is a TextAsset with the file's bytes),
// TextAsset, Texture/Texture2D, Material, Shader, AudioClip (keeps its samples), AnimationClip, Font (no glyphs),
// Microphone (none).
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Resources
    {
        // A load from a texture folder (e.g. "UITexture/x") is a blank texture; anything else a placeholder prefab.
        public static Object Load(string path)
        {
            // Never null in this stub, unlike Unity's Resources.Load, which gives null for a path
            // with no asset. A folder with "Texture" in its name gives a blank 2×2 texture, and
            // any other path gives a placeholder named after the file. For example, "UI/Panel"
            // gives a placeholder named "Panel".
            return (Path.GetDirectoryName(path) ?? "").IndexOf("Texture", StringComparison.OrdinalIgnoreCase) >= 0
                ? new Texture2D(2, 2) { name = Path.GetFileName(path) } : (Object)GameObject.Placeholder(Path.GetFileName(path));
        }
        public static Object Load(string path, Type systemTypeInstance)
        {
            return typeof(GameObject).IsAssignableFrom(systemTypeInstance) || systemTypeInstance == typeof(Object)
                ? Load(path) : (Object)Activator.CreateInstance(systemTypeInstance, true);
        }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] data) { this.data = data; }
        public byte[] bytes { get { return data; } }
        public string text { get { return Encoding.UTF8.GetString(data); } }
    }

    public sealed class AssetBundle : Object
    {
        internal byte[] data;
        public Object mainAsset { get { return new TextAsset(data) { name = name }; } }
        // Every name is the bundle's one asset: a prefab asked for is a blank placeholder, other types its bytes or nothing.
        public bool Contains(string name) { return true; }
        public Object Load(string name, Type type)
        {
            return type == typeof(GameObject) ? GameObject.Placeholder(name) : type.IsInstanceOfType(mainAsset) ? mainAsset : null;
        }
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public class WWW : IDisposable
    {
        readonly Task<byte[]> task;
        public WWW(string url)
        {
            this.url = url;
            try
            {
                Uri uri = new Uri(url);
                if (uri.IsFile) task = Task.FromResult(File.ReadAllBytes(uri.LocalPath));
                else if (uri.IsLoopback && (uri.Scheme == "http" || uri.Scheme == "https")) { task = Fetch(uri); ((IAsyncResult)task).AsyncWaitHandle.WaitOne(10000); }
                else error = "stand-in: only file:// and loopback URLs are read: " + url;
            }
            catch (Exception e) { error = e.Message; }
        }
        static async Task<byte[]> Fetch(Uri uri)
        {
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage r = await client.GetAsync(uri);
                r.EnsureSuccessStatusCode();
                return await r.Content.ReadAsByteArrayAsync();
            }
        }
        public string url { get; private set; }
        string failure;
        public string error
        {
            get { if (failure == null && task != null && task.IsFaulted) failure = task.Exception.GetBaseException().Message; return failure; }
            private set { failure = value; }
        }
        public bool isDone { get { return task == null || task.IsCompleted; } }
        public byte[] bytes { get { return task != null && task.IsCompletedSuccessfully ? task.Result : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public AssetBundle assetBundle { get { return error != null ? null : new AssetBundle { data = bytes, name = Path.GetFileNameWithoutExtension(url) }; } }
        /// <summary>
        /// Always a new blank 2×2 texture in this stub. The downloaded bytes are not decoded,
        /// unlike Unity, which builds the texture from the image data.
        /// </summary>
        public Texture2D texture { get { return new Texture2D(2, 2); } }
        public void Dispose() { }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }
    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        /// <summary>
        /// Only "_MainTex" is kept in this stub, and other property names are dropped. Unity's
        /// Material stores a texture under any property name.
        /// </summary>
        public void SetTexture(string propertyName, Texture texture) { if (propertyName == "_MainTex") mainTexture = texture; }
    }
    public sealed class Shader : Object
    {
        /// <summary>
        /// Never null in this stub: any name gives a new Shader carrying that name. Unity's
        /// Shader.Find gives null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }
    // Keeps the samples written into it.
    public sealed class AudioClip : Object
    {
        float[] data = new float[0];
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 8000;
        public int samples { get { return data.Length / channels; } }
        public float length { get { return (float)samples / frequency; } }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
        {
            return new AudioClip { name = name, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
        }
        public bool SetData(float[] values, int offsetSamples) { System.Array.Copy(values, 0, data, offsetSamples * channels, System.Math.Min(values.Length, data.Length - offsetSamples * channels)); return true; }
        public bool GetData(float[] values, int offsetSamples) { System.Array.Copy(data, offsetSamples * channels, values, 0, System.Math.Min(values.Length, data.Length - offsetSamples * channels)); return true; }
    }
    public enum FontStyle { }
    public struct CharacterInfo { public float width; }
    // No glyphs exist here: every character is reported missing.
    public sealed class Font : Object
    {
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style) { info = default(CharacterInfo); return false; }
        // No glyph texture here: a request renders nothing.
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
    }
    // No microphone here: no devices, nothing recorded.
    public static class Microphone
    {
        public static string[] devices { get { return new string[0]; } }
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) { return null; }
        public static void End(string deviceName) { }
        public static bool IsRecording(string deviceName) { return false; }
    }
    public sealed class AnimationClip : Object { public float length { get; set; } }
}
