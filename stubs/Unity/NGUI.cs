// Stand-in for the NGUI plug-in (2.x, global namespace): widgets keep what the code sets (UILabel.text,
// UISprite.spriteName, colors, depth ...); nothing is drawn. Events come from UIEventListener's delegates.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    Color mColor = Color.white;
    public Color color { get { return mColor; } set { mColor = value; } }
    public float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public int depth { get; set; }
    public Pivot pivot { get; set; } = Pivot.Center;
    public virtual Material material { get; set; }
    public virtual Texture mainTexture { get; set; }
    /// <summary>
    /// The empty body changes nothing in this stub, while NGUI's widget rounds its local position
    /// and scale to whole units.
    /// </summary>
    public virtual void MakePixelPerfect() { }
}

public class UISprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled }
    public UIAtlas atlas { get; set; }
    public string spriteName { get; set; }
    public virtual Type type { get; set; }
    public float fillAmount { get; set; } = 1f;
    public UIAtlas.Sprite sprite { get { return atlas?.GetSprite(spriteName); } }
    // NGUI 2 sizes a widget by its scale: pixel-perfect is the sprite's size in the atlas.
    public override void MakePixelPerfect()
    {
        UIAtlas.Sprite s = sprite;
        if (s != null) transform.localScale = new Vector3(Mathf.Round(s.outer.width), Mathf.Round(s.outer.height), 1f);
    }
}
public class UISlicedSprite : UISprite { public override Type type { get { return Type.Sliced; } } }
public class UIFilledSprite : UISprite { public override Type type { get { return Type.Filled; } } }

public class UILabel : UIWidget
{
    public enum Effect { None, Outline }
    public string text { get; set; } = "";
    public UIFont font { get; set; }
    public int lineWidth { get; set; }
    public int maxLineCount { get; set; }
    public Effect effectStyle { get; set; }
    public Color effectColor { get; set; } = Color.black;
    /// <summary>
    /// Returns text unchanged in this stub, while NGUI gives the text after wrapping it to
    /// lineWidth and maxLineCount.
    /// </summary>
    public string processedText { get { return text; } }
}

public class UITexture : UIWidget
{
    public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
    public Shader shader { get; set; }
}

public class UIAtlas : MonoBehaviour
{
    public class Sprite
    {
        public string name = "Unity Bug";
        public Rect outer = new Rect(0f, 0f, 1f, 1f);
    }
    List<Sprite> mSprites = new List<Sprite>();
    public List<Sprite> spriteList { get { return mSprites; } set { mSprites = value; } }
    public Material spriteMaterial { get; set; }
    public Sprite GetSprite(string name) { return mSprites.Find(s => s.name == name); }
}

public class UIFont : MonoBehaviour
{
    public int size { get; set; } = 16;
    public int verticalSpacing { get; set; }
    public Font dynamicFont { get; set; }
    public int dynamicFontSize { get; set; } = 16;
    public FontStyle dynamicFontStyle { get; set; }
}

public class UIPanel : MonoBehaviour
{
    public UIDrawCall.Clipping clipping { get; set; }
    public Vector4 clipRange { get; set; }
    public Vector2 clipSoftness { get; set; }
    public float alpha { get; set; } = 1f;
    public Transform cachedTransform { get { return transform; } }
    // The offset that brings the [min, max] area back inside the clipped area (NGUI's rule).
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = clipRange;
        Vector2 minArea = new Vector2(cr.x - cr.z * 0.5f, cr.y - cr.w * 0.5f), maxArea = new Vector2(cr.x + cr.z * 0.5f, cr.y + cr.w * 0.5f);
        if (clipping == UIDrawCall.Clipping.SoftClip) { minArea += clipSoftness; maxArea -= clipSoftness; }
        return NGUIMath.ConstrainRect(min, max, minArea, maxArea);
    }
    /// <summary>
    /// Only checks that the widget is active in this stub, while NGUI also tests whether the widget
    /// lies inside the panel's clipped area.
    /// </summary>
    public bool IsVisible(UIWidget w) { return w != null && w.gameObject.activeInHierarchy; }
}

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping { None, SoftClip }
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight { get; set; } = 640;
    /// <summary>
    /// Always manualHeight in this stub, while NGUI's pixel-perfect scaling derives it from the
    /// screen height.
    /// </summary>
    public int activeHeight { get { return manualHeight; } }
    public float pixelSizeAdjustment { get { return (float)activeHeight / Screen.height; } }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress, onSelect;
    public VectorDelegate onDrag;

    /// <summary>
    /// Only clicks are forwarded in this stub, so onPress, onSelect and onDrag are never raised,
    /// while NGUI's listener forwards press, select and drag messages too.
    /// </summary>
    void OnClick() { onClick?.Invoke(gameObject); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}

public class UICamera : MonoBehaviour
{
    public enum ClickNotification { Always, BasedOnDelta }
    public class MouseOrTouch
    {
        public Vector2 pos, delta, totalDelta;
        public ClickNotification clickNotification = ClickNotification.Always;
    }
    static readonly Dictionary<int, MouseOrTouch> touches = new Dictionary<int, MouseOrTouch>();
    public static int currentTouchID = -1;
    public static MouseOrTouch currentTouch;
    public static Camera currentCamera;
    public static RaycastHit lastHit;
    public LayerMask eventReceiverMask = -1;
    public static MouseOrTouch GetTouch(int id)
    {
        if (!touches.TryGetValue(id, out MouseOrTouch t)) touches[id] = t = new MouseOrTouch();
        return t;
    }
}

public class UIAnchor : MonoBehaviour
{
    public Camera uiCamera;
}

public class UICenterOnChild : MonoBehaviour { }

// Widget bounds from positions and local scales (a widget's size is its scale, as in NGUI 2); the spring helpers.
public static class NGUIMath
{
    public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
    {
        Bounds b = new Bounds(trans.position, Vector3.zero);
        bool any = false;
        foreach (UIWidget w in trans.GetComponentsInChildren<UIWidget>())
        {
            // Each widget is treated as centred on its transform with its scale as its size, so
            // the pivot is ignored, while NGUI offsets the bounds by the widget's pivot.
            Vector3 c = w.transform.position, e = Vector3.Scale(w.transform.lossyScale, Vector3.one * 0.5f);
            if (!any) { b = new Bounds(c, Vector3.zero); any = true; }
            b.Encapsulate(c - e); b.Encapsulate(c + e);
        }
        return b;
    }
    public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans); }
    public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
    {
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        bool any = false;
        foreach (UIWidget w in child.GetComponentsInChildren<UIWidget>())
        {
            Vector3 c = root.InverseTransformPoint(w.transform.position), e = w.transform.localScale * 0.5f;
            if (!any) { b = new Bounds(c, Vector3.zero); any = true; }
            b.Encapsulate(c - e); b.Encapsulate(c + e);
        }
        return b;
    }
    public static float SpringLerp(float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        int ms = Mathf.RoundToInt(deltaTime * 1000f);
        float cumulative = 0f;
        for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp(cumulative, 1f, strength * 0.001f);
        return cumulative;
    }
    public static float SpringLerp(float from, float to, float strength, float deltaTime) { return Mathf.Lerp(from, to, SpringLerp(strength, deltaTime)); }
    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime) { return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime)); }
    public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        float dampening = 1f - strength * 0.001f;
        Vector3 offset = Vector3.zero;
        for (int i = Mathf.RoundToInt(deltaTime * 1000f); i > 0; --i) { offset += velocity * 0.06f; velocity *= dampening; }
        return offset;
    }
    public static Vector2 SpringDampen(ref Vector2 velocity, float strength, float deltaTime)
    {
        Vector3 v = velocity;
        Vector3 offset = SpringDampen(ref v, strength, deltaTime);
        velocity = v;
        return offset;
    }
    public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
    {
        Vector2 offset = Vector2.zero;
        for (int i = 0; i < 2; i++)
        {
            float diff = (maxRect[i] - minRect[i]) - (maxArea[i] - minArea[i]);
            if (diff > 0f) { minArea[i] -= diff; maxArea[i] += diff; }
            if (minRect[i] < minArea[i]) offset[i] += minArea[i] - minRect[i];
            if (maxRect[i] > maxArea[i]) offset[i] -= maxRect[i] - maxArea[i];
        }
        return offset;
    }
}

public class IgnoreTimeScale : MonoBehaviour
{
    float mRealTime, mDelta;
    protected virtual void OnEnable() { mRealTime = Time.realtimeSinceStartup; }
    protected float UpdateRealTimeDelta()
    {
        float now = Time.realtimeSinceStartup;
        mDelta = Mathf.Max(0f, now - mRealTime);
        mRealTime = now;
        return mDelta;
    }
}

public static class NGUITools
{
    public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go ? go.transform : null; t != null; t = t.parent) { T c = t.Peek<T>(); if (c != null) return c; }
        return null;
    }
    public static void SetLayer(GameObject go, int layer) { go.layer = layer; foreach (Transform c in go.transform) SetLayer(c.gameObject, layer); }
    public static BoxCollider AddWidgetCollider(GameObject go)
    {
        // An existing or new collider is returned without being sized, while NGUI fits the
        // collider to the widget's bounds.
        return (BoxCollider)go.FindComponent(typeof(BoxCollider)) ?? go.AddComponent<BoxCollider>();
    }
}
