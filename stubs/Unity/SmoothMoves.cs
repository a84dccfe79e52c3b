// Stand-in for the SmoothMoves bone-animation plug-in (the lite build the files use): BoneAnimation plays its
// clips by name (a clip lasts AnimationClipSM_Lite.length seconds of game time) and, unless TriggerClose is set,
// calls the registered user-trigger delegates when a trigger frame of the playing clip is reached (30 frames/s).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SmoothMoves
{
    public delegate void UserTriggerDelegate(UserTriggerEvent triggerEvent);

    public class UserTriggerEvent
    {
        public string animationName;
        public int frame;
        public string tag;
    }

    public class TriggerFrameBone
    {
    }

    public class TriggerFrame
    {
        public int animationClipIndex;
        public int frame;
        public string tag;
        public void RebuildTriggerFrameBones(List<TriggerFrameBone> reusedTriggerFrameBones) { }
    }

    public class AnimationClipSM_Lite
    {
        public string animationName;
        public float length = 1f;
        public WrapMode wrapMode = WrapMode.Once;
        public void BuildBoneDict() { }
    }

    public class AnimationStateSM
    {
        public string name;
        public float speed = 1f;
        public float time;
        public float length = 1f;
        public WrapMode wrapMode;
    }

    public class BoneSource
    {
        public string boneName;
        public Transform boneTransform;
    }

    public class BoneAnimation : MonoBehaviour, IEnumerable
    {
        public AnimationClipSM_Lite[] mAnimationClips = new AnimationClipSM_Lite[0];
        public TriggerFrame[] triggerFrames = new TriggerFrame[0];
        public BoneSource[] mBoneSource = new BoneSource[0];
        public Color mMeshColor = Color.white;
        public bool TriggerClose;
        public WrapMode wrapMode = WrapMode.Default;
        public bool playAutomatically = true;
        readonly Dictionary<string, AnimationStateSM> states = new Dictionary<string, AnimationStateSM>();
        readonly List<UserTriggerDelegate> triggers = new List<UserTriggerDelegate>();
        readonly Queue<string> queued = new Queue<string>();
        readonly HashSet<TriggerFrame> fired = new HashSet<TriggerFrame>();
        AnimationStateSM current;

        public bool isPlaying { get { return current != null; } }
        public AnimationStateSM this[string name] { get { return State(name); } }
        public AnimationStateSM this[int clipIndex] { get { return State(AnimationClipExists(clipIndex) ? mAnimationClips[clipIndex].animationName : "#" + clipIndex); } }
        AnimationStateSM State(string name)
        {
            if (!states.TryGetValue(name, out AnimationStateSM s))
            {
                int i = GetAnimationClipIndex(name);
                states[name] = s = new AnimationStateSM { name = name, length = i >= 0 ? mAnimationClips[i].length : 1f, wrapMode = i >= 0 ? mAnimationClips[i].wrapMode : WrapMode.Default };
            }
            return s;
        }
        public IEnumerator GetEnumerator()
        {
            foreach (AnimationClipSM_Lite c in mAnimationClips ?? new AnimationClipSM_Lite[0]) if (c != null) yield return State(c.animationName);
        }

        public void InitBoneAnimation() { }
        public void SetMeshColor(Color color) { mMeshColor = color; }
        public int GetClipCount() { return mAnimationClips == null ? 0 : mAnimationClips.Length; }
        public int GetAnimationClipIndex(string animationName)
        {
            for (int i = 0; i < GetClipCount(); i++) if (mAnimationClips[i] != null && mAnimationClips[i].animationName == animationName) return i;
            return -1;
        }
        public bool AnimationClipExists(string animationName) { return GetAnimationClipIndex(animationName) >= 0; }
        public bool AnimationClipExists(int clipIndex) { return clipIndex >= 0 && clipIndex < GetClipCount(); }
        public Transform GetBoneTransform(string boneName)
        {
            foreach (BoneSource b in mBoneSource) if (b.boneName == boneName) return b.boneTransform;
            return transform.Find(boneName);
        }

        public void RegisterUserTriggerDelegate(UserTriggerDelegate triggerDelegate) { if (!triggers.Contains(triggerDelegate)) triggers.Add(triggerDelegate); }
        public void UnregisterUserTriggerDelegate(UserTriggerDelegate triggerDelegate) { triggers.Remove(triggerDelegate); }

        public void Play() { if (GetClipCount() > 0) Play(mAnimationClips[0].animationName); }
        public void Play(PlayMode mode) { Play(); }
        public void Play(string animationName) { queued.Clear(); Begin(animationName); }
        /// <summary>
        /// Switches to the clip at once with no blend and clears the queue, as Play does, where a
        /// cross fade blends the clips over time.
        /// </summary>
        public void CrossFade(string animationName) { Play(animationName); }
        public AnimationStateSM PlayQueued(string animationName)
        {
            if (current == null) Begin(animationName); else queued.Enqueue(animationName);
            return State(animationName);
        }
        /// <summary>
        /// fadeLength and queue are ignored: the clip starts at once only when nothing is playing
        /// and otherwise waits in the queue.
        /// </summary>
        public AnimationStateSM CrossFadeQueued(string animationName, float fadeLength, QueueMode queue) { return PlayQueued(animationName); }
        public void Stop() { current = null; queued.Clear(); }
        public void Stop(string animationName) { if (current != null && current.name == animationName) Stop(); }
        public bool IsPlaying(string animationName) { return current != null && current.name == animationName; }

        void Begin(string animationName)
        {
            current = State(animationName);
            current.time = 0f;
            fired.Clear();
        }

        void Update()
        {
            if (current == null) return;
            AnimationStateSM s = current;
            s.time += Time.deltaTime * s.speed;
            int clip = GetAnimationClipIndex(s.name);
            if (!TriggerClose && triggerFrames != null)
                foreach (TriggerFrame f in triggerFrames)
                    if (f.animationClipIndex == clip && s.time * 30f >= f.frame && fired.Add(f))
                        foreach (UserTriggerDelegate d in triggers.ToArray())
                            d(new UserTriggerEvent { animationName = s.name, frame = f.frame, tag = f.tag });
            if (s.time < s.length) return;
            WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
            if (mode == WrapMode.Loop) { s.time -= s.length; fired.Clear(); }
            else if (queued.Count > 0) Begin(queued.Dequeue());
            else if (mode != WrapMode.ClampForever) current = null;
        }
    }
}
