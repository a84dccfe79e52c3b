// Stand-in for NGUI's controls (UITable, UIDraggablePanel, UIScrollBar, UIDragPanelContents, UIInput, UICheckbox,
// UISlider, UISpriteAnimation, ActiveAnimation) and iTween's easing names: they keep their state and call their
// listeners; a table places its children in order, a dragged panel moves, glides and springs back into its clip.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public delegate void OnReposition();
    public int columns;
    public Vector2 padding = Vector2.zero;
    public bool sorted, hideInactive = true, repositionNow;
    public OnReposition onReposition;

    public List<Transform> children
    {
        get
        {
            List<Transform> list = new List<Transform>();
            foreach (Transform t in transform) if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
            if (sorted) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
            return list;
        }
    }
    void LateUpdate() { if (repositionNow) { repositionNow = false; Reposition(); } }
    public void Reposition()
    {
        int x = 0, y = 0;
        foreach (Transform t in children)
        {
            // Each child lands on a fixed grid with padding as the step between cells, while
            // NGUI's table lays children out by their widget bounds and uses padding as the gap
            // around them.
            t.localPosition = new Vector3(x * padding.x, -y * padding.y, t.localPosition.z);
            if (++x >= columns && columns > 0) { x = 0; ++y; }
            if (columns == 0) { x = 0; ++y; }
        }
        onReposition?.Invoke();
    }
}

public class UIDraggablePanel : IgnoreTimeScale
{
    public enum DragEffect { MomentumAndSpring }
    public delegate void OnDragFinished();

    public bool restrictWithinPanel = true, disableDragIfFits, smoothDragStart = true, iOSDragEmulation = true;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public Vector3 scale = Vector3.one;
    public float scrollWheelFactor, momentumAmount = 35f;
    public Vector2 relativePositionOnReset = Vector2.zero;
    public UIScrollBar horizontalScrollBar, verticalScrollBar;
    public OnDragFinished onDragFinished;

    protected Transform mTrans;
    protected UIPanel mPanel;
    protected Plane mPlane;
    protected Vector3 mLastPos, mMomentum = Vector3.zero;
    protected bool mPressed, mCalculatedBounds, mShouldMove, mDragStarted;
    protected float mScroll;
    protected Bounds mBounds;
    protected int mDragID = -10;
    protected Vector2 mDragStartOffset = Vector2.zero;

    public UIPanel panel { get { return mPanel; } }
    public Vector3 currentMomentum { get { return mMomentum; } set { mMomentum = value; } }

    // Widget bounds relative to the panel (a widget's size is its local scale, as in NGUI 2).
    public Bounds bounds
    {
        get
        {
            if (mCalculatedBounds) return mBounds;
            mCalculatedBounds = true;
            bool any = false;
            foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
            {
                Vector3 c = mTrans.InverseTransformPoint(w.transform.position), e = w.transform.localScale * 0.5f;
                if (!any) { mBounds = new Bounds(c, Vector3.zero); any = true; }
                mBounds.Encapsulate(c - e); mBounds.Encapsulate(c + e);
            }
            if (!any) mBounds = new Bounds(Vector3.zero, Vector3.zero);
            return mBounds;
        }
    }
    protected bool shouldMove
    {
        get
        {
            if (!disableDragIfFits) return true;
            Bounds b = bounds; Vector4 cr = mPanel.clipRange;
            return b.size.x > cr.z || b.size.y > cr.w;
        }
    }

    protected virtual void Awake() { mTrans = transform; mPanel = GetComponent<UIPanel>(); }

    public void DisableSpring() { SpringPanel sp = Peek<SpringPanel>(); if (sp != null) sp.enabled = false; }
    public void MoveRelative(Vector3 relative)
    {
        mTrans.localPosition += relative;
        Vector4 cr = mPanel.clipRange; cr.x -= relative.x; cr.y -= relative.y; mPanel.clipRange = cr;
        UpdateScrollbars(false);
    }
    public void MoveAbsolute(Vector3 absolute) { MoveRelative(mTrans.InverseTransformPoint(absolute) - mTrans.InverseTransformPoint(Vector3.zero)); }

    public virtual bool RestrictWithinBounds(bool instant)
    {
        Vector3 constraint = mPanel.CalculateConstrainOffset(bounds.min, bounds.max);
        if (constraint.magnitude <= 0.001f) return false;
        if (!instant) SpringPanel.Begin(mPanel.gameObject, mTrans.localPosition + constraint, 13f);
        else { MoveRelative(constraint); mMomentum = Vector3.zero; mScroll = 0f; }
        return true;
    }

    public virtual void ResetPosition()
    {
        mCalculatedBounds = false;
        SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, false);
        SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, true);
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        DisableSpring();
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y) return;
        Vector4 cr = mPanel.clipRange;
        float hx = cr.z * 0.5f, hy = cr.w * 0.5f;
        float left = b.min.x + hx, right = b.max.x - hx, bottom = b.min.y + hy, top = b.max.y - hy;
        float ox = Mathf.Lerp(left, right, x), oy = Mathf.Lerp(top, bottom, y);
        if (!updateScrollbars)
        {
            Vector3 pos = mTrans.localPosition;
            if (scale.x != 0f) pos.x += cr.x - ox;
            if (scale.y != 0f) pos.y += cr.y - oy;
            mTrans.localPosition = pos;
        }
        if (scale.x != 0f) cr.x = ox;
        if (scale.y != 0f) cr.y = oy;
        mPanel.clipRange = cr;
    }

    /// <summary>
    /// Only clears the cached bounds in this stub, while NGUI also updates the attached scroll
    /// bars' values and sizes.
    /// </summary>
    public void UpdateScrollbars(bool recalculateBounds) { if (recalculateBounds) mCalculatedBounds = false; }

    public virtual void Press(bool pressed)
    {
        if (!enabled || !NGUITools.GetActive(gameObject)) return;
        if (!pressed && mDragID == UICamera.currentTouchID) mDragID = -10;
        mCalculatedBounds = false;
        mShouldMove = shouldMove;
        if (!mShouldMove) return;
        mPressed = pressed;
        if (pressed)
        {
            mMomentum = Vector3.zero; mScroll = 0f; mDragStarted = false;
            DisableSpring();
            mLastPos = UICamera.lastHit.point;
            mPlane = new Plane(mTrans.rotation * Vector3.back, mLastPos);
        }
        else
        {
            if (restrictWithinPanel && mPanel.clipping != UIDrawCall.Clipping.None) RestrictWithinBounds(false);
            onDragFinished?.Invoke();
        }
    }

    public virtual void Drag()
    {
        // iOSDragEmulation is never read in this stub, while NGUI slows a drag that pulls the
        // contents past the panel's edge.
        if (!enabled || !NGUITools.GetActive(gameObject) || !mShouldMove) return;
        if (mDragID == -10) mDragID = UICamera.currentTouchID;
        UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
        if (smoothDragStart && !mDragStarted) { mDragStarted = true; mDragStartOffset = UICamera.currentTouch.totalDelta; }
        Ray ray = UICamera.currentCamera.ScreenPointToRay(smoothDragStart ? UICamera.currentTouch.pos - mDragStartOffset : UICamera.currentTouch.pos);
        float dist;
        if (!mPlane.Raycast(ray, out dist)) return;
        Vector3 point = ray.GetPoint(dist), offset = point - mLastPos;
        mLastPos = point;
        if (offset.x != 0f || offset.y != 0f) { offset = mTrans.InverseTransformDirection(offset); offset.Scale(scale); offset = mTrans.TransformDirection(offset); }
        mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
        MoveAbsolute(offset);
    }

    public void Scroll(float delta) { if (enabled && NGUITools.GetActive(gameObject) && scrollWheelFactor != 0f) { DisableSpring(); mShouldMove = shouldMove; mScroll += delta * scrollWheelFactor; } }

    // Momentum after release: glide and slow down, then keep within the panel.
    void LateUpdate()
    {
        float delta = UpdateRealTimeDelta();
        if (mPressed || mPanel == null) return;
        mMomentum += scale * (-mScroll * 0.05f);
        if (mMomentum.magnitude <= 0.0001f) { mScroll = 0f; return; }
        mScroll = Mathf.Lerp(mScroll, 0f, delta * 20f);
        Vector3 offset = Vector3.zero;
        for (int i = Mathf.RoundToInt(Mathf.Min(delta, 1f) * 1000f); i > 0; --i) { offset += mMomentum * 0.06f; mMomentum *= 0.991f; }
        MoveAbsolute(offset);
        if (restrictWithinPanel && mPanel.clipping != UIDrawCall.Clipping.None) RestrictWithinBounds(false);
    }
}

public class UIScrollBar : MonoBehaviour
{
    public delegate void OnDragFinished();
    public OnDragFinished onDragFinished;
}

public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;
    void Awake() { if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject); }
}

public class UIInput : MonoBehaviour
{
    public delegate void OnSubmit(string inputString);
    public UILabel label;
    /// <summary>
    /// Never invoked in this stub, since no typing or submit key is handled, unlike NGUI's input
    /// field.
    /// </summary>
    public OnSubmit onSubmit;
    string mText = "", mDefaultText = "";

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; if (label != null) label.text = mText.Length > 0 ? mText : mDefaultText; }
    }
    public string defaultText { get { return mDefaultText; } set { mDefaultText = value; if (label != null && mText.Length == 0) label.text = value; } }
}

public class UICheckbox : MonoBehaviour
{
    public delegate void OnStateChange(bool state);
    public bool startsChecked = true;
    public Transform radioButtonRoot;
    public OnStateChange onStateChange;
    bool mChecked = true, mStarted;

    public bool isChecked { get { return mChecked; } set { if (radioButtonRoot == null || value || !mStarted) Set(value); } }
    void Awake() { mChecked = !startsChecked; }
    void Start() { mChecked = !startsChecked; mStarted = true; Set(startsChecked); }
    void OnClick() { if (enabled) isChecked = !isChecked; }

    void Set(bool state)
    {
        if (!mStarted) { mChecked = state; startsChecked = state; return; }
        if (mChecked == state) return;
        if (radioButtonRoot != null && state)
            foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
                if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false);
        mChecked = state;
        onStateChange?.Invoke(mChecked);
    }
}

public class UISlider : IgnoreTimeScale
{
    float mValue = 1f;
    /// <summary>
    /// Only clamps the value in this stub, while NGUI's slider also moves its foreground and thumb
    /// and notifies listeners.
    /// </summary>
    public float sliderValue { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public string namePrefix = "";
    public bool loop = true;
    List<string> mSpriteNames = new List<string>();
    int mIndex;
    float mDelta;
    bool mActive = true;

    void Start() { RebuildSpriteList(); }
    void Update()
    {
        UISprite sprite = GetComponent<UISprite>();
        if (!mActive || mSpriteNames.Count < 2 || framesPerSecond <= 0 || sprite == null) return;
        mDelta += Time.deltaTime;
        float rate = 1f / framesPerSecond;
        if (rate >= mDelta) return;
        mDelta = rate > 0f ? mDelta - rate : 0f;
        if (++mIndex >= mSpriteNames.Count) { mIndex = 0; mActive = loop; }
        // NGUI also calls MakePixelPerfect on the sprite after switching frames, which this stub
        // leaves out.
        if (mActive) sprite.spriteName = mSpriteNames[mIndex];
    }
    public void RebuildSpriteList()
    {
        UISprite sprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (sprite != null && sprite.atlas != null)
            foreach (UIAtlas.Sprite s in sprite.atlas.spriteList)
                if (string.IsNullOrEmpty(namePrefix) || s.name.StartsWith(namePrefix)) mSpriteNames.Add(s.name);
        mSpriteNames.Sort();
    }
    public void Reset() { mActive = true; mIndex = 0; UISprite sprite = GetComponent<UISprite>(); if (sprite != null && mSpriteNames.Count > 0) sprite.spriteName = mSpriteNames[0]; }
}

public enum AnimPlayMode { Forward = 1 }
public enum AnimSetting { DoNotDisable = 0 }
public enum AnimDirection { ChangeTransform }

// NGUI's ActiveAnimation: plays a legacy Animation clip forward or back.
public class ActiveAnimation : MonoBehaviour
{
    public static ActiveAnimation Play(Animation anim, string clipName, AnimPlayMode playDirection, AnimSetting setting, AnimDirection direction)
    {
        if (anim == null) return null;
        ActiveAnimation aa = anim.Peek<ActiveAnimation>() ?? anim.gameObject.AddComponent<ActiveAnimation>();
        // Plays the clip forward through Animation.Play and ignores playDirection, setting and
        // direction, while NGUI can play it in reverse and act on the object when it ends.
        if (string.IsNullOrEmpty(clipName)) anim.Play(); else anim.Play(clipName);
        return aa;
    }
}

// Stand-in for the iTween plug-in's easing names (the files only name them).
public class iTween : MonoBehaviour
{
    public enum EaseType { linear }
}
