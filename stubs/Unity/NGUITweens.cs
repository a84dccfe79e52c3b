// Stand-in for NGUI's tweens and springs (UITweener, TweenPosition/Alpha/Scale/Rotation/Color, SpringPosition,
// SpringPanel): they really move their values frame by frame and report when finished.
using UnityEngine;

public abstract class UITweener : IgnoreTimeScale
{
    public enum Method { Linear, EaseInOut, BounceIn }
    public enum Style { Once, PingPong }
    public delegate void OnFinished(UITweener tween);

    public OnFinished onFinished;
    public Method method = Method.Linear;
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;

    bool mStarted;
    float mStartTime, mDuration, mAmountPerDelta = 1f, mFactor;

    public float amountPerDelta
    {
        get { if (mDuration != duration) { mDuration = duration; mAmountPerDelta = Mathf.Abs(duration > 0f ? 1f / duration : 1000f) * Mathf.Sign(mAmountPerDelta); } return mAmountPerDelta; }
    }

    protected virtual void Start() { Update(); }

    void Update()
    {
        float delta = ignoreTimeScale ? UpdateRealTimeDelta() : Time.deltaTime;
        float time = ignoreTimeScale ? Time.realtimeSinceStartup : Time.time;
        if (!mStarted) { mStarted = true; mStartTime = time + delay; }
        if (time < mStartTime) return;
        mFactor += amountPerDelta * delta;
        if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 1f - (mFactor - Mathf.Floor(mFactor)); mAmountPerDelta = -mAmountPerDelta; }
            else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= Mathf.Floor(mFactor); mAmountPerDelta = -mAmountPerDelta; }
        }
        if (style == Style.Once && (mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            onFinished?.Invoke(this);
        }
        else Sample(mFactor, false);
    }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseInOut) { val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI); }
        else if (method == Method.BounceIn) val = BounceLogic(val);
        OnUpdate(val, isFinished);
    }
    static float BounceLogic(float val)
    {
        if (val < 0.363636f) return 7.5685f * val * val;
        if (val < 0.727272f) { val -= 0.545454f; return 7.5625f * val * val + 0.75f; }
        if (val < 0.909090f) { val -= 0.818181f; return 7.5625f * val * val + 0.9375f; }
        val -= 0.9545454f; return 7.5625f * val * val + 0.984375f;
    }

    public void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        enabled = true;
        Update();
    }
    public void Reset() { mStarted = false; mFactor = mAmountPerDelta < 0f ? 1f : 0f; Sample(mFactor, false); }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = (T)go.FindComponent(typeof(T)) ?? go.AddComponent<T>();
        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.onFinished = null;
        comp.enabled = true;
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public Vector3 position { get { return transform.localPosition; } set { transform.localPosition = value; } }
    protected override void OnUpdate(float factor, bool isFinished) { position = from * (1f - factor) + to * factor; }
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.position; comp.to = pos;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    public Vector3 scale { get { return transform.localScale; } set { transform.localScale = value; } }
    protected override void OnUpdate(float factor, bool isFinished) { scale = from * (1f - factor) + to * factor; }
    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.scale; comp.to = scale;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;
    protected override void OnUpdate(float factor, bool isFinished) { transform.localRotation = Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor); }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    UIWidget mWidget;
    UIPanel mPanel;
    void Awake() { mWidget = GetComponentInChildren<UIWidget>(); if (mWidget == null) mPanel = Peek<UIPanel>(); }
    public float alpha
    {
        get { return mWidget != null ? mWidget.alpha : mPanel != null ? mPanel.alpha : 1f; }
        set { if (mWidget != null) mWidget.alpha = value; else if (mPanel != null) mPanel.alpha = value; }
    }
    protected override void OnUpdate(float factor, bool isFinished) { alpha = Mathf.Lerp(from, to, factor); }
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.alpha; comp.to = alpha;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white, to = Color.white;
    UIWidget mWidget;
    /// <summary>
    /// Only a child widget is looked up here, so without one the colour reads as white and setting
    /// it changes nothing; NGUI's TweenColor falls back to a renderer's material or a light.
    /// </summary>
    void Awake() { mWidget = GetComponentInChildren<UIWidget>(); }
    public Color color
    {
        get { return mWidget != null ? mWidget.color : Color.white; }
        set { if (mWidget != null) mWidget.color = value; }
    }
    protected override void OnUpdate(float factor, bool isFinished) { color = Color.Lerp(from, to, factor); }
    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = Begin<TweenColor>(go, duration);
        comp.from = comp.color; comp.to = color;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

public class SpringPosition : IgnoreTimeScale
{
    public delegate void OnFinished(SpringPosition spring);
    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public bool worldSpace;
    public bool ignoreTimeScale;
    public OnFinished onFinished;

    void Update()
    {
        float delta = ignoreTimeScale ? UpdateRealTimeDelta() : Time.deltaTime;
        Vector3 pos = worldSpace ? transform.position : transform.localPosition;
        pos = Vector3.Lerp(pos, target, 1f - Mathf.Exp(-strength * delta));
        if ((target - pos).magnitude < 0.01f)
        {
            pos = target;
            enabled = false;
            onFinished?.Invoke(this);
        }
        if (worldSpace) transform.position = pos; else transform.localPosition = pos;
    }

    public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPosition sp = (SpringPosition)go.FindComponent(typeof(SpringPosition)) ?? go.AddComponent<SpringPosition>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}

public class SpringPanel : IgnoreTimeScale
{
    public delegate void OnFinished();
    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    void Update()
    {
        float delta = UpdateRealTimeDelta();
        Vector3 before = transform.localPosition;
        Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * delta));
        if ((target - after).magnitude < 0.01f) { after = target; enabled = false; onFinished?.Invoke(); }
        transform.localPosition = after;
        UIPanel panel = Peek<UIPanel>();
        if (panel != null) { Vector3 o = after - before; Vector4 cr = panel.clipRange; cr.x -= o.x; cr.y -= o.y; panel.clipRange = cr; }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = (SpringPanel)go.FindComponent(typeof(SpringPanel)) ?? go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
