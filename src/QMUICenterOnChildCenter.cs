/*
 * Keeps an NGUI draggable panel snapped to one of this object's active children. When the
 * component is enabled or a drag ends, Recenter picks the child nearest the panel's clip center,
 * shifted by leftover momentum. It reports that child's index through onCenterDragFinished and
 * springs the panel so the child sits at the center. MoveToTargetIndex springs to a child chosen
 * by index, and JumpToTargetIndex moves there at once by shifting the panel's local position and
 * clip range in opposite directions. Children are gathered on each call and sorted by position
 * along the scroll axis, so indices follow screen order. The draggable panel is found and cached
 * only by Recenter, so both index methods do nothing until Recenter has run once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("QMComponent/QMUICenterOnChildCenter")]
[System.Reflection.Obfuscation(Exclude = true)]
public class QMUICenterOnChildCenter : MonoBehaviour
{
    /// <summary>
    /// 是否是垂直滚动
    /// </summary>
    public bool IsY = false;
    /// <summary>
    /// 回弹结束的回调事件
    /// </summary>
    public SpringPanel.OnFinished onFinished;

    /// <summary>
    /// Receives the index Recenter settled on: the child's position in the sorted list, or the
    /// number parsed from its name when a page name prefix is set.
    /// </summary>
    public delegate void OnCenterDragFinished(int index);

    /// <summary>
    /// 拖动结束的回调事件
    /// </summary>
    public OnCenterDragFinished onCenterDragFinished;

    /// <summary>
    /// Cached by the first Recenter call that finds one among the parents; while null,
    /// MoveToTargetIndex and JumpToTargetIndex return early.
    /// </summary>
    UIDraggablePanel mDrag;
    GameObject mCenteredObject;

    /// <summary>
    /// Spring strength used by Recenter only; MoveToTargetIndex passes a fixed 18 instead.
    /// </summary>
    public float springStrength = 8f;
    /// <summary>
    /// Buffer refilled by GetChildren on every call; its order defines the indices used by
    /// Recenter, MoveToTargetIndex and JumpToTargetIndex.
    /// </summary>
    List<Transform> mChildren = new List<Transform>();
    /// <summary>
    /// Empty means indices come from sorted order; otherwise they come from the digits after this
    /// prefix in a child's name, and targets are looked up by prefix plus index.
    /// </summary>
    string mPageName = string.Empty;
    /// <summary>
    /// Currently centered object.
    /// </summary>

    [System.Reflection.Obfuscation(Exclude = true)]
    public GameObject centeredObject { get { return mCenteredObject; } }

    /// <summary>
    /// Recenter the draggable list on the center-most child.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    void OnEnable() { Recenter(); }

    /// <summary>
    /// Hooked to the panel's and scroll bars' drag-finished events by Recenter; the enabled check
    /// lets a disabled component stay subscribed without moving the panel.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    void OnDragFinished()
    {
        if (enabled) Recenter();
    }

    /// <summary>
    /// Recenter the draggable list on the center-most child.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public void Recenter()
    {
        // Runs only until a panel is found: locates it and hooks its drag-finished events so later
        // drags recenter automatically.
        if (mDrag == null)
        {
            mDrag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);

            if (mDrag == null)
            {
                Debug.LogWarning(GetType() + Strings.EncodedStringCache.GetString262() + typeof(UIDraggablePanel) + Strings.EncodedStringCache.GetString263(), this);
                // Without a draggable panel nothing can be centered, so the component turns itself
                // off; enabling it again runs OnEnable and searches again.
                enabled = false;
                return;
            }
            else
            {
                // Reached once, because mDrag stays cached afterwards, so each event source is
                // hooked a single time.
                mDrag.onDragFinished += OnDragFinished;

                if (mDrag.horizontalScrollBar != null) mDrag.horizontalScrollBar.onDragFinished += OnDragFinished;
                if (mDrag.verticalScrollBar != null) mDrag.verticalScrollBar.onDragFinished += OnDragFinished;
            }
        }

        if (mDrag.panel == null) return;

        // Calculate the panel's center in world coordinates
        Vector4 clip = mDrag.panel.clipRange;
        Transform dt = mDrag.panel.cachedTransform;
        Vector3 panelCenter = dt.localPosition;
        // The clip range's x and y are the clip center relative to the panel, so adding them to
        // the panel's local position gives the visible center in the parent's space before it is
        // converted to world space.
        panelCenter.x += clip.x;
        panelCenter.y += clip.y;
        panelCenter = dt.parent.TransformPoint(panelCenter);

        // Offset this value by the momentum
        Vector3 momentumOffset = panelCenter - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
        // Clearing the momentum stops inertial motion from competing with the spring started
        // below.
        mDrag.currentMomentum = Vector3.zero;

        // Find the closest child
        float min = float.MaxValue;
        Transform closest = null;
        GetChildren();

        // Stay 0 and empty if no active child is found; without a prefix the callback then still
        // fires with index 0, and with a prefix the length check fails and it does not fire.
        int resultIndex = 0;
        string resultName = string.Empty;
        for (int i = 0, imax = mChildren.Count; i < imax; ++i)
        {
            Transform t = mChildren[i];

            if (!t.gameObject.activeSelf)
                continue;
            // Squared distance keeps the same ordering as true distance without a square root;
            // ties keep the earlier child because of the strict less-than.
            float sqrDist = Vector3.SqrMagnitude(t.position - momentumOffset);

            if (sqrDist < min)
            {
                min = sqrDist;
                closest = t;
                resultIndex = i;
                resultName = t.name;
            }
        }

        if (onCenterDragFinished != null)
        {
            // Example: with prefix "page" and closest child "page3", the remaining "3" parses to 3
            // and is reported; a remainder that does not parse suppresses the callback.
            if (String.IsNullOrEmpty(mPageName))
            {
                onCenterDragFinished.Invoke(resultIndex);
            }
            else
            {
                int index = 0;
                // The length check keeps Substring from throwing when the name is shorter than the
                // prefix.
                if (resultName.Length >= mPageName.Length && int.TryParse(resultName.Substring(mPageName.Length), out index))
                    onCenterDragFinished.Invoke(index);
            }
        }

        // If a child was found, center it
        if (closest != null)
        {
            mCenteredObject = closest.gameObject;

            // Figure out the difference between the chosen child and the panel's center in local coordinates
            Vector3 cp = dt.InverseTransformPoint(closest.position);
            Vector3 cc = dt.InverseTransformPoint(panelCenter);
            Vector3 localOffset = cp - cc;

            // Offset shouldn't occur if panel can't be scrolled on that axis
            if (mDrag.scale.x == 0f) localOffset.x = 0f;
            if (mDrag.scale.y == 0f) localOffset.y = 0f;
            if (mDrag.scale.z == 0f) localOffset.z = 0f;

            // Spring the panel to this calculated position
            SpringPanel.Begin(mDrag.gameObject, dt.localPosition - localOffset, springStrength).onFinished = onFinished;
        }
        else mCenteredObject = null;
    }

    /// <summary>
    /// Springs to the child at index in sorted order, or to the direct child named prefix plus
    /// index; an out-of-range index or missing name clears centeredObject and leaves the panel
    /// where it is.
    /// </summary>
    public void MoveToTargetIndex(int index)
    {
        if (mDrag == null || mDrag.panel == null)
            return;

        // Calculate the panel's center in world coordinates
        Vector4 clip = mDrag.panel.clipRange;
        Transform dt = mDrag.panel.cachedTransform;
        Vector3 panelCenter = dt.localPosition;
        panelCenter.x += clip.x;
        panelCenter.y += clip.y;
        panelCenter = dt.parent.TransformPoint(panelCenter);

        Transform target = null;
        if (string.IsNullOrEmpty(mPageName))
        {
            GetChildren();
            if (mChildren != null && 0 <= index && index < mChildren.Count)
                target = mChildren[index];
        }
        else
            target = this.transform.FindChild(mPageName + index);

        // If a child was found, center it
        if (target != null)
        {
            mCenteredObject = target.gameObject;
            Vector3 cp = dt.InverseTransformPoint(target.position);
            Vector3 cc = dt.InverseTransformPoint(panelCenter);
            Vector3 localOffset = cp - cc;

            // Offset shouldn't occur if panel can't be scrolled on that axis
            if (mDrag.scale.x == 0f) localOffset.x = 0f;
            if (mDrag.scale.y == 0f) localOffset.y = 0f;
            if (mDrag.scale.z == 0f) localOffset.z = 0f;

            // Spring the panel to this calculated position
            SpringPanel.Begin(mDrag.gameObject, dt.localPosition - localOffset, 18).onFinished = OnSpringFinish;
        }
        else mCenteredObject = null;
    }


    /// <summary>
    /// Moves the panel instantly instead of springing, changing only the axis chosen by IsY; unlike
    /// MoveToTargetIndex it does not set centeredObject when a target is found.
    /// </summary>
    public void JumpToTargetIndex(int index)
    {
        if (mDrag == null || mDrag.panel == null)
            return;
        // Calculate the panel's center in world coordinates
        Vector4 clip = mDrag.panel.clipRange;
        Transform dt = mDrag.panel.cachedTransform;
        Vector3 panelCenter = dt.localPosition;
        panelCenter.x += clip.x;
        panelCenter.y += clip.y;
        panelCenter = dt.parent.TransformPoint(panelCenter);

        Transform target = null;
        if (string.IsNullOrEmpty(mPageName))
        {
            GetChildren();
            if (mChildren != null && 0 <= index && index < mChildren.Count)
                target = mChildren[index];
        }
        else
            target = this.transform.FindChild(mPageName + index);

        // If a child was found, center it
        if (target != null)
        {            
            // On the scroll axis the panel's new local coordinate becomes minus this value, and
            // tltaPos records how far that moves the panel.
            Vector3 localOffset = UnityMiddleWare.WorldToLocalPoint(dt, target.position);

            Vector4 cr = mDrag.panel.clipRange;

            //lp为相对于父节点的，局部坐标
            Vector3 lp = dt.localPosition;
            //tltaPos是增量
            Vector3 tltaPos = Vector3.zero;

            if (IsY)
            {
                tltaPos.y = -lp.y - localOffset.y;
                lp.y = -localOffset.y;
            }

            else
            {
                tltaPos.x = -lp.x - localOffset.x;
                lp.x = -localOffset.x;
            }

            dt.localPosition = lp;

            // The clip range moves by the opposite amount so the visible window stays put while
            // the content moves; if the panel goes from x=0 to x=-300, tltaPos.x is -300 and clip
            // x rises by 300.
            cr.x -= tltaPos.x;
            cr.y -= tltaPos.y;
            mDrag.panel.clipRange = cr;
        }
        else mCenteredObject = null;
    }

    /// <summary>
    /// 弹性阻尼动画完成后的回调方法
    /// </summary>
    void OnSpringFinish()
    {
        // Re-running Recenter after the spring settles reports the child that was reached through
        // onCenterDragFinished.
        Recenter();
    }

    /// <summary>
    /// Rebuilds mChildren from active direct children, ordered top to bottom when IsY and left to
    /// right otherwise; List.Sort is unstable, so children at equal positions may swap.
    /// </summary>
    private List<Transform> GetChildren()
    {
        Transform myTrans = transform;

        mChildren.Clear();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform child = myTrans.GetChild(i);
            if (child && child.gameObject && NGUITools.GetActive(child.gameObject))
                mChildren.Add(child);
        }

        mChildren.Sort(new Comparison<Transform>(CompareTranformPos));

        return mChildren;
    }

    /// <summary>
    /// Descending local y for vertical lists, ascending local x otherwise; children at y = 0, -100,
    /// -200 get indices 0, 1, 2.
    /// </summary>
    private int CompareTranformPos(Transform left, Transform right)
    {
        if (IsY)
        {
            if (left.localPosition.y > right.localPosition.y)
            {
                return -1;
            }

            if (left.localPosition.y < right.localPosition.y)
            {
                return 1;
            }

            return 0;
        }
        else
        {
            if (left.localPosition.x < right.localPosition.x)
            {
                return -1;
            }

            if (left.localPosition.x > right.localPosition.x)
            {
                return 1;
            }

            return 0;
        }
    }

    /// <summary>
    /// Passing an empty string returns to position-based indices.
    /// </summary>
    public void SetPageStartName(string str)
    {
        mPageName = str;
    }
}
