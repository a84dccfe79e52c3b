/*
 * Recycles a pool of child objects along a horizontal list scrolled by a QMUIDraggableCamera.
 * StartManager creates or reuses the children and starts one UITable layout pass.
 * OnUITableReposition then sorts them by position and fills each through the ResetDragObjContent
 * callback. After each camera drag ends, OnFinished splits the children into those left and right
 * of the camera. When too few remain on the side the camera moved toward, it moves children from
 * the other side to that end, one measured gap apart, and has the callback refill them with a new
 * data index. Only the horizontal layout subscribes to drag ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class QMUIDragCameraManager : MonoBehaviour
{
    /// <summary>
    /// Called with a data index and the pooled object that should now display it.
    /// </summary>
    public delegate void ResetDragObjContent(int index, GameObject go);
    /// <summary>
    /// 是否是Y轴上的滑动
    /// </summary>
    public bool IsY = false;
    public QMUIDraggableCamera mDraggableCamera;
    /// <summary>
    /// Minimum children to keep left of the camera after a right-to-left drag; BottonCount is the
    /// same for the right side after a left-to-right drag.
    /// </summary>
    public int TopCount;
    public int BottonCount;
    /// <summary>
    /// Lower bound for index in the right-to-left branch is GameObjectCount - 1, and the index
    /// passed to the callback there is index - GameObjectCount + 1.
    /// </summary>
    public int GameObjectCount;
    public ResetDragObjContent OnResetDragobjContent;
    private int index;
    private float childDistance;
    private List<GameObject> childList = new List<GameObject>();
    /// <summary>
    /// Upper bound for index in the left-to-right branch: it stops at count - 1, so 49.
    /// </summary>
    private int count = 50;
    private bool isManager;
    /// <summary>
    /// Camera position at the previous OnFinished; the x difference gives the drag direction.
    /// </summary>
    private Vector3 mCameraLocPos = Vector3.zero;
    private UITable mUITable;

    private void OnEnable()
    {
        if (mDraggableCamera != null)
        {
            mUITable = GetComponent<UITable>();
        }
    }

    void OnDisable()
    {
        if (mDraggableCamera != null)
        {
            mDraggableCamera.OnFinished -= OnFinished;
        }
    }

    /// <summary>
    /// 启动管理类
    /// </summary>
    /// <param name="messageCount">启动放置obj的数量</param>
    public void StartManager(int messageCount, ResetDragObjContent rdoc)
    {
        OnResetDragobjContent = rdoc;
        if(OnResetDragobjContent == null)
        {
            Debug.LogError(Strings.EncodedStringCache.GetMissingResetCallbackMessage());
            return;
        }
        childList.Clear();
        isManager = true;
        // Supplies messageCount children under this transform; their layout comes from the UITable
        // pass started below.
        childList = Display.GameUtility.GetOrCreateChildObjects(transform, messageCount);
        if (mUITable == null)
        {
            mUITable = GetComponent<UITable>();
        }

        // The callback must be set before Reposition so sorting and filling happen after the table
        // has placed the children.
        mUITable.onReposition = OnUITableReposition;
        mUITable.Reposition();
    }

    /// <summary>
    /// UITable重排完成后回调该方法
    /// </summary>
    private void OnUITableReposition()
    {
        // Turning the table off keeps it from laying the children out again while OnFinished moves
        // them by hand.
        mUITable.enabled = false;
        if (isManager)
        {
            if (IsY)
            {
                childList.Sort(Compare);
            }
            else
            {
                // Removing before adding keeps repeated StartManager calls from subscribing
                // OnFinished twice.
                childList.Sort(CompareX);
                mDraggableCamera.OnFinished -= OnFinished;
                mDraggableCamera.OnFinished += OnFinished;
            }
        }

        // Initial fill: the i-th child in sorted order gets data index i.
        for (int i = 0; i < childList.Count; i++)
        {
            if(OnResetDragobjContent != null)
            {
                OnResetDragobjContent(i, childList[i]);
            }
        }
    }

    /// <summary>
    /// 每次拖拽完成后回调
    /// </summary>
    void OnFinished()
    {
        // Gap measured between the first two entries of childList, so at least two children are
        // required.
        childDistance = Vector3.Distance(childList[0].transform.localPosition, childList[1].transform.localPosition);

        List<GameObject> tempDirList = new List<GameObject>();
        List<GameObject> tempOppositeList = new List<GameObject>();
        //获取相机位置
        Vector3 localPos = mDraggableCamera.transform.localPosition;

        for (int i = 0; i < childList.Count; i++)
        {
            // Each child is converted into the parent's local space before its x is compared with
            // the camera's local position.
            Vector3 obtainPos = UnityMiddleWare.WorldToLocalPoint(transform.parent, childList[i].transform.position);
            if (obtainPos.x < localPos.x)
            {
                tempDirList.Add(childList[i]);
            }
            else
            {
                tempOppositeList.Add(childList[i]);
            }
        }
        // Positive means the camera moved right since the last drag end, e.g. from x=0 to x=250
        // gives 250; zero moves nothing.
        float curXPos = localPos.x - mCameraLocPos.x;
        mCameraLocPos = localPos;

        if (curXPos > 0)
        {
            //左->右拖动
            if (tempOppositeList.Count < BottonCount)
            {
                // Children to wrap from the left side to the right end; BottonCount 3 with 1 child
                // on the right wraps 2.
                int dirOppList = BottonCount - tempOppositeList.Count;
                if (index == count - 1)
                    return;
                for (int i = 0; i < dirOppList; i++)
                {
                    index += 1;
                    if (index > count - 1)
                    {
                        index = count - 1;
                        return;
                    }
                    //处理左边最后一个还在屏幕内
                    Vector3 lastValue;
                    if (tempOppositeList.Count != 0)
                    {
                        // The new child goes one gap beyond the last entry of tempOppositeList;
                        // appending it makes the next wrapped child go further still.
                        lastValue = tempOppositeList[tempOppositeList.Count - 1].transform.localPosition;
                    }
                    else
                    {
                        // With no child right of the camera, re-sorting childList by x finds the
                        // rightmost child of all.
                        childList.Sort(CompareX);
                        lastValue = childList[childList.Count - 1].transform.localPosition;
                    }
                    tempDirList[i].transform.localPosition = new Vector3(lastValue.x + childDistance, lastValue.y, lastValue.z);
                    OnResetDragobjContent(index, tempDirList[i]);
                    tempOppositeList.Add(tempDirList[i]);
                }
                if (index > count - 1)
                    index = count - 1;
            }
        }
        else if (curXPos < 0)
        {
            //右->左拖动
            if (tempDirList.Count < TopCount)
            {
                int oppDirList = TopCount - tempDirList.Count;
                if (index == GameObjectCount - 1)
                    return;
                // Walks tempOppositeList from its end, moving oppDirList children to the left end.
                for (int i = tempOppositeList.Count - 1; i > tempOppositeList.Count - 1 - oppDirList; i--)
                {
                    index -= 1;
                    // Same test as index < GameObjectCount - 1: stop at the lower bound.
                    if (index - GameObjectCount + 1 < 0)
                    {
                        index = GameObjectCount - 1;
                        return;
                    }
                    //处理右边第一个还在屏幕内
                    Vector3 firstValue;
                    if (tempDirList.Count != 0)
                    {
                        firstValue = tempDirList[0].transform.localPosition;
                    }
                    else
                    {
                        childList.Sort(CompareX);
                        firstValue = childList[0].transform.localPosition;
                    }
                    // Placed one gap left of the first entry of tempDirList; inserting it at the
                    // front makes it the reference for the next one.
                    tempOppositeList[i].transform.localPosition = new Vector3(firstValue.x - childDistance, firstValue.y, firstValue.z);
                    // The reported data index is shifted so that index GameObjectCount - 1 maps to
                    // 0; with GameObjectCount 5, index 6 reports 2.
                    OnResetDragobjContent(index - GameObjectCount + 1, tempOppositeList[i]);
                    tempDirList.Insert(0, tempOppositeList[i]);
                }
                if (index < GameObjectCount - 1)
                    index = GameObjectCount - 1;
            }
        }
    }

    /// <summary>
    /// Vertical order: higher local y first.
    /// </summary>
    private int Compare(GameObject left, GameObject right)
    {
        if (left.transform.localPosition.y > right.transform.localPosition.y)
        {
            return -1;
        }
        else if (left.transform.localPosition.y == right.transform.localPosition.y)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Ascending local x, so a sorted childList runs left to right.
    /// </summary>
    private int CompareX(GameObject left, GameObject right)
    {
        if (left.transform.localPosition.x > right.transform.localPosition.x)
        {
            return 1;
        }
        else if (left.transform.localPosition.x == right.transform.localPosition.x)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }
}
