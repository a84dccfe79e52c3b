using UnityEngine;
using System.Reflection;
using System.Collections.Generic;
using System;

#if UNITY_EDITOR
using UnityEditor;
#endif
[ExecuteInEditMode()]
[AddComponentMenu("QMComponent/QMTable")]
[System.Reflection.Obfuscation( Exclude= true)]
public class QMTable : MonoBehaviour
{
    private int columns = 0;                
    private Direction direction;            
    private bool sorted = false;            
    public bool repositionNow = false;      
    private bool keepWithinPanel;           
    public Vector2 padding = new Vector2(100f, 0f);
    public OnReposition onReposition;

    private bool hideInactive = true;

    public enum PaddingType
    {
        BonudsSize,
        CenterPoint
    }

    public PaddingType mPaddingType = PaddingType.CenterPoint;
    
    private UIPanel mPanel;
    private UIDraggablePanel mDrag;
    private bool mStarted = false;                              // Helps avoid unnecessary re-repositioning


    public static int SortByName (Transform a, Transform b) { return string.Compare(a.name, b.name); }

    List<Transform> mChildren = new List<Transform>();

    public delegate void OnReposition ();

    private enum Direction
    {
        Down,
        Up
    }

    public List<Transform> children
    {
        get
        {
            if (mChildren.Count == 0)
            {
                Transform myTrans = transform;
                mChildren.Clear();
                for (int i = 0; i < myTrans.childCount; ++i)
                {
                    Transform child = myTrans.GetChild(i);
                    if (child && child.gameObject)
                        if (!hideInactive || NGUITools.GetActive(child.gameObject))
                            mChildren.Add(child);
                }
                if (sorted) mChildren.Sort(SortByName);
            }
            return mChildren;
        }
    }

    void RepositionVariableSize(List<Transform> children)
    {
        float xOffset = 0f;
        float yOffset = 0f;

        int cols = (columns > 0) ? children.Count / columns + 1 : 1;
        int rows = (columns > 0) ? columns : children.Count;

        Bounds[,] bounds = new Bounds[cols, rows];
        Bounds[] boundsRowHeight = new Bounds[rows];
        Bounds[] boundsColWidth = new Bounds[cols];
        int x = 0, y = 0;
        for (int i = 0, imax = children.Count; i < imax; ++i)
        {
            Transform t = children[i];
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t);
            Vector3 scale = t.localScale;
            b.min = Vector3.Scale(b.min, scale);
            b.max = Vector3.Scale(b.max, scale);
            bounds[y, x] = b;
            boundsRowHeight[x].Encapsulate(b);
            boundsColWidth[y].Encapsulate(b);

            if (++x >= columns && columns > 0) 
            { 
                x = 0; 
                ++y; 
            }
        }

        x = 0;
        y = 0;
        if (mPaddingType == PaddingType.BonudsSize)
        {
            for (int i = 0, imax = children.Count; i < imax; ++i)
            {
                Transform t = children[i];
                Bounds b = bounds[y, x];
                Bounds br = boundsRowHeight[x];
                Bounds bc = boundsColWidth[y];
                Vector3 pos = t.localPosition;
                pos.x = xOffset + b.extents.x - b.center.x;
                pos.x += b.min.x - br.min.x + padding.x;

                if (direction == Direction.Down)
                {
                    pos.y = -yOffset - b.extents.y - b.center.y;
                    pos.y += (b.max.y - b.min.y - bc.max.y + bc.min.y) * 0.5f - padding.y;
                }
                else
                {
                    pos.y = yOffset + b.extents.y - b.center.y;
                    pos.y += (b.max.y - b.min.y - bc.max.y + bc.min.y) * 0.5f - padding.y;
                }

                xOffset += br.max.x - br.min.x + padding.x * 2f;
                t.localPosition = pos;

                if (++x >= columns && columns > 0)
                {
                    x = 0;
                    ++y;

                    xOffset = 0f;

                    yOffset += bc.size.y + padding.y * 2f;
                }
            }
        }
        else
        {
            for (int i = 0, imax = children.Count; i < imax; ++i)
            {
                Transform t = children[i];
                Bounds b = bounds[y, x];

                Bounds bc = boundsColWidth[y];

                QMDragContant qmCom = t.GetComponentInChildren<QMDragContant>();

                {
                    Vector3 pos = t.localPosition;
                    if (i == 0)
                    {
                        pos.x = 0;
                        pos.x += xOffset + padding.x / 2f;
                    }
                    else
                    {
                        pos.x = xOffset + padding.x;
                    }


                    if (direction == Direction.Down)
                    {
                        pos.y = -yOffset - b.extents.y - b.center.y;
                        pos.y += (b.max.y - b.min.y - bc.max.y + bc.min.y) * 0.5f - padding.y;
                    }
                    else
                    {
                        pos.y = yOffset + b.extents.y - b.center.y;
                        pos.y += (b.max.y - b.min.y - bc.max.y + bc.min.y) * 0.5f - padding.y;
                    }
                    pos.y = 0;

                    xOffset = pos.x;

                    t.localPosition = pos;
                    if (qmCom != null)
                    {
                        qmCom.ContantIndex = i;
                    }
                }
            }
        }
    }

    #region create content

    public void Reposition()
    {
        if (mStarted)
        {
            mChildren.Clear();
            List<Transform> ts = children;
            if (ts.Count > 0) RepositionVariableSize(ts);
            if (onReposition != null)
               onReposition();
        }
        else repositionNow = true;
    }

    #endregion
     

    void Start ()
    {
        mStarted = true;
        transform.localPosition = Vector3.zero;
        if (keepWithinPanel)
        {
        }

        Reposition();
    }

    void LateUpdate()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public void ClearAllChild()
    {
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (t != null)
            {
                DestroyImmediate(t.gameObject);
                i -- ;
            }
        }
    }
}
