using UnityEngine;
using System.Collections.Generic;
using System.Collections.Generic;
using System;

#if UNITY_EDITOR
using UnityEditor;
#endif
[System.Reflection.Obfuscation( Exclude= true)]
public class QMUICameraCenterOnChild : MonoBehaviour {
    public bool IsY = false;
    public float springStrength = 8;
    public QMUIDraggableCamera mDragCamera;
    int mIndex;
    SpringPosition mSp;
    List<Transform> mChildren = new List<Transform>();
    public MoveToTargetIndex OnMoveIndex;
    private List<Transform> GetChildren()
    {
        Transform myTrans = transform;
        mChildren.Clear();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform child = myTrans.GetChild(i);
            if (child && child.gameObject)
                if (NGUITools.GetActive(child.gameObject))
                    mChildren.Add(child);
        }
        mChildren.Sort(CompareTranformPos);

        return mChildren;
    }

    int CompareTranformPos(Transform left, Transform right)
    {
        if (IsY == true)
        {
            if (left.localPosition.y > right.localPosition.y)
            {
                return -1;
            }
            else if (left.localPosition.y < right.localPosition.y)
            {
                return 1;
            }

            else return 0;
        }
        else
        {
            if (left.localPosition.x < right.localPosition.x)
            {
                return -1;
            }
            else if (left.localPosition.x > right.localPosition.x)
            {
                return 1;
            }

            else return 0;
        }
    }

    void Awake()
    {
        if (mDragCamera != null)
        {
            mDragCamera.OnFinished += OnFinished;
        }

        Transform myTrans = transform;
        mChildren.Clear();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform child = myTrans.GetChild(i);
            if (child && child.gameObject)
                if (NGUITools.GetActive(child.gameObject))
                    mChildren.Add(child);
        }
        mIndex = 0;

    }

    void OnEnable()
    {
        Transform myTrans = transform;
        mChildren.Clear();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform child = myTrans.GetChild(i);
            if (child && child.gameObject)
                if (NGUITools.GetActive(child.gameObject))
                    mChildren.Add(child);
        }
    }

    void OnFinished()
    {
        if (enabled) Recenter();
    }

    public void Recenter()
    {
        if (mDragCamera != null)
        {
            GetChildren();

            Vector3 point = Vector3.zero;
            float minDis = 1000000;
            for (int i = 0; i < mChildren.Count; i++)
            {
                Vector3 pos = UnityMiddleWare.WorldToLocalPoint(transform.parent, mChildren[i].position);
                
                if (minDis > Vector3.Distance(mDragCamera.transform.localPosition, pos))
                {
                    minDis = Vector3.Distance(mDragCamera.transform.localPosition, pos);
                    point =  pos;

                    mIndex = i;
                }
            }

            mSp = SpringPosition.Begin(mDragCamera.gameObject, point, 13f);
            mSp.ignoreTimeScale = true;
            mSp.worldSpace = false;
            mSp.onFinished += OnOnChildFinished;
        }
    }

    void OnOnChildFinished(SpringPosition spring)
    {
        mSp.onFinished -= OnOnChildFinished;
        if (OnMoveIndex != null)
        {
            OnMoveIndex(mIndex);
        }
    }

    public void MoveToIndex(int index)
    {
        GetChildren();

        if(index < 0 || index >= mChildren.Count)
        {
            return;
        }

        mIndex = index;

        mSp = GetComponent<SpringPosition>();

        if(mSp != null)
        {
            mSp.enabled = false;
        }

        mSp = SpringPosition.Begin(mDragCamera.gameObject, UnityMiddleWare.WorldToLocalPoint(transform.parent, mChildren[mIndex].position), 33f);

        mSp.ignoreTimeScale = true;
        mSp.worldSpace = false;
        mSp.onFinished += OnOnChildFinished;
    }
    /// <summary>
    /// 慢拖走完成移动后通知
    /// </summary>
    public delegate void MoveToTargetIndex(int index);
}
