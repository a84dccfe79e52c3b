// Stand-in for the Unity engine's built-in components (Camera, colliders, renderers, particles, animation, audio)
// and Physics: they keep what code sets; nothing is drawn, played or simulated.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera[] allCameras { get { return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).ToArray(); } }
        /// <summary>
        /// Returns the Camera of the first active object tagged MainCamera even if that camera is
        /// disabled or there is none, unlike Unity, which gives the first enabled tagged Camera.
        /// </summary>
        public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); } }
        public float orthographicSize { get; set; } = 1f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        /// <summary>
        /// Always maps as an orthographic camera filling the whole screen, whatever the camera's
        /// rect; Unity uses the camera's real projection and viewport.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p) { Vector3 v = transform.InverseTransformPoint(p); return new Vector3((v.x / (orthographicSize * aspect) + 1f) * Screen.width / 2f, (v.y / orthographicSize + 1f) * Screen.height / 2f, v.z); }
        public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.TransformPoint(new Vector3((p.x * 2f / Screen.width - 1f) * orthographicSize * aspect, (p.y * 2f / Screen.height - 1f) * orthographicSize, p.z)); }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), transform.forward); }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Transform transform { get { return collider?.transform; } }
    }

    public static class Physics
    {
        /// <summary>
        /// Raycast and RaycastAll never hit anything here, unlike Unity, which tests the ray
        /// against the scene's colliders.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
        public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }
    public class SkinnedMeshRenderer : Renderer { }
    public class TrailRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool loop { get; set; }
        public float duration { get; set; } = 1f;
        public float startDelay { get; set; }
        public void Play() { }
        public void Play(bool withChildren) { }
        public void Stop() { }
        public void Stop(bool withChildren) { }
        public void Simulate(float t, bool withChildren = true) { }
    }

    public enum WrapMode { Once = 1, Loop = 2, Default = 0, ClampForever = 8 }
    public enum PlayMode { StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0 }

    public sealed class AnimationState
    {
        public AnimationClip clip { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
    }

    // Clips are recorded by name; a played clip lasts its AnimationClip's length of game time (none unless set),
    // unless the wrap mode loops, or until Stop.
    public class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        float playedAt;
        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return playing != null && (wrapMode == WrapMode.Loop || Time.time - playedAt <= State(playing).length); } }
        AnimationState State(string name) { if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState(); return s; }
        public bool Play() { return Play(clip != null ? clip.name : ""); }
        public bool Play(string animation) { playing = animation; playedAt = Time.time; State(animation); return true; }
        public void Stop() { playing = null; }
        public void Stop(string name) { if (playing == name) playing = null; }
        public void AddClip(AnimationClip clip, string newName) { State(newName).clip = clip; }
        public int GetClipCount() { return states.Count; }
        public IEnumerator GetEnumerator() { return new List<AnimationState>(states.Values).GetEnumerator(); }
    }

    public class Animator : Behaviour
    {
        public void SetInteger(string name, int value) { }
    }

    // A clip plays for its length of game time unless it loops, or until Stop.
    public class AudioSource : Behaviour
    {
        bool playing;
        float playedAt;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying { get { return playing && (loop || Time.time - playedAt <= (clip != null ? clip.length : 0f)); } }
        public void Play() { playing = true; playedAt = Time.time; }
        public void Stop() { playing = false; }
        public void Pause() { playing = false; }
    }
}
