/*
 * Recycles a small fixed pool of UITable children to show a long scrolling list through a
 * UIDraggablePanel. StartManager sets things up: if the data count exceeds Ceil(mViewCount) + 2,
 * it makes only that many items from the template and turns on mIsManager. It then repositions the
 * table once, after which OnReposition sorts the items by position, fills them through the
 * callback, measures their spacing and sets check lines just outside the clip range. From then on,
 * LateUpdate watches the panel; after it moves, CheckYSetPos or CheckXSetPos moves any item that
 * scrolled past a check line to the opposite end and asks the callback to fill it with the next
 * data index. mCurrentIndex stays the data index of the first item in sort order. RefreshTableItem
 * changes the total without restarting.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using Display;

[Obfuscation(Exclude = true)]
[RequireComponent(typeof(UITable))]
public class QMUITableManager : MonoBehaviour 
{
    /// <summary>
    /// The panel whose movement drives the recycling; its start position and clip range are
    /// captured once in SetPanelValues.
    /// </summary>
    public UIDraggablePanel mDragPanel;
    /// <summary>
    /// Number of items that fit in view; it may be fractional. The pool size is its ceiling plus 2.
    /// </summary>
    public float mViewCount;
    /// <summary>
    /// True for a vertical list, false for a horizontal one; it selects the comparer and the check
    /// method.
    /// </summary>
    public bool mIsY;
    /// <summary>
    /// Called with a data index and the item object that should now show that data.
    /// </summary>
    public delegate void ResetGameObjectContent(int index, GameObject go);
    private Transform mTran;
    /// <summary>
    /// Start position and clip range saved once and restored by every StartManager.
    /// </summary>
    private Vector3 mPanelStartPos = Vector3.zero;
    private Vector4 mPanelStartRange = Vector4.zero;

    private Transform mPanelTran;
    private Transform mPanelParent;
    /// <summary>
    /// Panel local positions from the last handled frame and the current one; their difference
    /// gives the scroll direction.
    /// </summary>
    private Vector3 mOldVec = Vector3.zero;
    private Vector3 mNewVec = Vector3.zero;

    private UITable mTabel;

    /// <summary>
    /// Data index shown by mChildList[0], the topmost or leftmost item.
    /// </summary>
    private int mCurrentIndex;
    private int mTotalDataCount;
    /// <summary>
    /// Pool size used when the data count is larger than the view.
    /// </summary>
    private int mTotalItemCount;
    private List<GameObject> mChildList;
    private GameObject mTemplate;

    /// <summary>
    /// Check lines in the local space of the panel's parent, one item distance outside the clip
    /// area on each side.
    /// </summary>
    private float mTopCheckPos;
    private float mBottomCheckPos;
    /// <summary>
    /// Distance between the first two sorted items after layout; used as the step when an item is
    /// moved to the other end.
    /// </summary>
    private float mItemDistance;

    /// <summary>
    /// First and last items in sort order, meaning top and bottom, or left and right.
    /// </summary>
    private Transform mTopTran;
    private Transform mBottomTran;

    private ResetGameObjectContent mOnResetGameObjectContent;
    /// <summary>
    /// True only when recycling is active, meaning data count is greater than pool size.
    /// </summary>
    private bool mIsManager;
    /// <summary>
    /// Keeps LateUpdate from recycling until OnReposition has sorted and measured the items.
    /// </summary>
    private bool mIsResetPosOver;
    /// <summary>
    /// Lets whichever runs first, Awake or StartManager, do the one-time setup.
    /// </summary>
    private bool mIsInitSelf;

    void Awake()
    {
        if (!mIsInitSelf)
        {
            mIsInitSelf = true;
            mTran = transform;
            SetPanelValues();
        }
    }
    private void SetPanelValues()
    {
        if (mDragPanel != null)
        {
            UIPanel panel = mDragPanel.GetComponent<UIPanel>();  //空间面板
            if (panel != null)
                mPanelStartRange = panel.clipRange;  //拖拽 面板大小
            mPanelStartPos = mDragPanel.transform.localPosition;

            // For example, mViewCount 4.5 gives 5 + 2 = 7 pooled items.
            mTotalItemCount = Mathf.CeilToInt(mViewCount) + 2;  //+2表示上下各多一个方便拖拽
            mPanelTran = mDragPanel.transform;
            mPanelParent = mPanelTran.parent;
        }
        mTabel = GetComponent<UITable>();
    }

    public void StartManager(int total, int startIndex, GameObject go, ResetGameObjectContent egoc)
    {
        if (!mIsInitSelf)
        {
            mIsInitSelf = true;
            mTran = transform;
            SetPanelValues();
        }
        this.mOnResetGameObjectContent = egoc;  //一个委托
        mTemplate = go;
        // Without a callback it logs an error and returns before building any items.
        if (this.mOnResetGameObjectContent == null)
        {
            Debug.LogError(QMUIStaticString.LOG_QMUITABLE_MANAGER);
            return;
        }
        mTotalDataCount = total;   //个数

        // Reactivates every child, including items hidden by an earlier RefreshTableItem.
        for (int i = 0; i < mTran.childCount; i++)
        {
            SetGameObjectAndChildsTrue(mTran.GetChild(i).gameObject);
        }
        //重置状态
        if (mIsManager && mDragPanel.panel!=null)
            mDragPanel.ResetPosition();

        //重置位置
        mDragPanel.transform.localPosition = mPanelStartPos;
        //重置窗口口大小、裁剪（拖拽范围）
        if(mDragPanel.panel != null)
            mDragPanel.panel.clipRange = mPanelStartRange;

        if(mTotalDataCount > mTotalItemCount)
        {
            mIsManager = true;
            mChildList = GameUtility.GetOrCreateChildObjectsFromTemplate(mTran, go, mTotalItemCount);
            // Clamps so the pool ends on the last data item. With 100 items, a pool of 7 and
            // startIndex 95, the index becomes 93, so the last item shows 99.
            if (startIndex + mTotalItemCount >= mTotalDataCount)
            {
                this.mCurrentIndex = mTotalDataCount - mTotalItemCount;
            }
            else
            {
                this.mCurrentIndex = startIndex;
            }
        }
        else
        {
            mIsManager = false;
            mChildList = GameUtility.GetOrCreateChildObjectsFromTemplate(mTran, go, mTotalDataCount);
            this.mCurrentIndex = 0;
        }


        // LateUpdate stays idle until the reposition callback below has run.
        mIsResetPosOver = false;

        //排序和赋值重新来
        mTabel.onReposition -= new UITable.OnReposition(this.OnReposition);
        mTabel.onReposition += new UITable.OnReposition(this.OnReposition);
        mTabel.Reposition();
    }

    /// <summary>
    /// 刷新列表数据
    /// </summary>
    /// <param name="total"></param>
    public void RefreshTableItem(int total)
    {
        this.mTotalDataCount = total;   //个数
        if (mTotalDataCount > mTotalItemCount)
        {
            mIsManager = true;
            mChildList = GameUtility.GetOrCreateChildObjects(mTran, mTotalItemCount);
            // Keeps the window inside the new total if the data count shrank.
            if (mCurrentIndex + mTotalItemCount >= mTotalDataCount)
            {
                this.mCurrentIndex = mTotalDataCount - mTotalItemCount;
            }
        }
        else
        {
            mIsManager = false;
            // Surplus items are deactivated and dropped from the list, not destroyed.
            for (int i = mChildList.Count - 1; i >= mTotalDataCount; i--)
            {
                mChildList[i].gameObject.SetActive(false);
                mChildList.RemoveAt(i);
            }
            // Growing makes the missing items from StartManager's template and lays the table out again.
            if (mChildList.Count < mTotalDataCount)
            {
                mChildList = GameUtility.GetOrCreateChildObjectsFromTemplate(mTran, mTemplate, mTotalDataCount);
                mTabel.Reposition();
            }
            // Without recycling, the items show data 0 to total - 1.
            this.mCurrentIndex = 0;
        }
        //重新排序和赋值
        if (this.mIsY)
        {
            // Sorting before the refill makes data indices follow on-screen order.
            mChildList.Sort(this.Compare);
        }
        else
        {
            mChildList.Sort(this.CompareX);
        }
        for (int i = 0; i < mChildList.Count; i++)
        {
            if (this.mOnResetGameObjectContent != null)
                this.mOnResetGameObjectContent(mCurrentIndex + i, mChildList[i]);
        }
    }

    private void OnReposition()
    {
        // A one-shot handler; disabling the table keeps it from laying the items out again over
        // the positions set by recycling.
        this.mTabel.onReposition -= new UITable.OnReposition(this.OnReposition);
        this.mTabel.enabled = false;
        if (mIsY)
        {
            mChildList.Sort(this.Compare);
        }
        else
        {
            mChildList.Sort(this.CompareX);
        }

        for (int i = 0; i < mChildList.Count; i++)
        {
            if (this.mOnResetGameObjectContent != null)
                this.mOnResetGameObjectContent(mCurrentIndex + i, mChildList[i]);
        }
        // Assumes evenly spaced items. With fewer than two items, the earlier distance is kept.
        if (mChildList.Count >= 2)
            mItemDistance = Vector3.Distance(mChildList[0].transform.localPosition, mChildList[1].transform.localPosition);
        if (mIsManager)
        {
            if (mIsY == true)
            {
                // clipRange holds center x, center y, width and height. With y 0, height 400 and a
                // spacing of 100, the lines are at 300 and -300.
                mTopCheckPos = mPanelStartRange.y + mPanelStartRange.w / 2 + mItemDistance;
                mBottomCheckPos = mPanelStartRange.y - mPanelStartRange.w / 2 - mItemDistance;
            }
            else
            {
                // For a horizontal list, the top line is left of the clip area and the bottom line
                // is to its right.
                mTopCheckPos = mPanelStartRange.x - mPanelStartRange.z / 2 - mItemDistance;
                mBottomCheckPos = mPanelStartRange.x + mPanelStartRange.z / 2 + mItemDistance;
            }
            mTopTran = mChildList[0].transform;
            mBottomTran = mChildList[mChildList.Count - 1].transform;

            // Baseline for the movement check in LateUpdate.
            mOldVec = mPanelTran.localPosition;
        }
        mIsResetPosOver = true;
    }

    void LateUpdate()
    {
        if (mIsResetPosOver && mIsManager && mPanelParent != null && mTopTran != null && mBottomTran != null)
        {
            this.mNewVec = mPanelTran.localPosition;
            // Does the work only on frames where the panel actually moved.
            if(Vector3.Distance(mOldVec, mNewVec) != 0)
            {
                if (mIsY)
                {
                    CheckYSetPos();
                }
                else
                {
                    CheckXSetPos();
                }
                mOldVec = mPanelTran.localPosition;
            }
        }
    }

    /// <summary>
    /// 检查Y轴是否过界 若过界 则重新设置物体位置
    /// </summary>
    private void CheckYSetPos()
    {
        int nowCount = 0;
        float topPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mTopTran.position).y;
        float bottomPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mBottomTran.position).y;

        // The panel moving up pushes items upward, so the top item that passes the top line is
        // moved below the bottom item. With mCurrentIndex 10 and a pool of 7, it is filled with
        // data 17 and the index becomes 11.
        if (mNewVec.y - mOldVec.y > 0)
        {
            while (topPos > mTopCheckPos)
            {
                // Moves an item only while data remains after the last item shown.
                if (mCurrentIndex + mTotalItemCount <= mTotalDataCount - 1)
                {
                    Vector3 vecBottom = mBottomTran.localPosition;
                    mTopTran.localPosition = new Vector3(vecBottom.x, vecBottom.y - mItemDistance, vecBottom.z);
                    if (this.mOnResetGameObjectContent != null)
                        this.mOnResetGameObjectContent(mCurrentIndex + mTotalItemCount, mTopTran.gameObject);
                    mCurrentIndex++;
                }
                if (mCurrentIndex + mTotalItemCount >= mTotalDataCount)
                {
                    this.mCurrentIndex = mTotalDataCount - mTotalItemCount;
                }
                // Sorts again so the top and bottom items, and their positions, reflect the move.
                mChildList.Sort(this.Compare);
                mTopTran = mChildList[0].transform;
                mBottomTran = mChildList[mChildList.Count - 1].transform;
                topPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mTopTran.position).y;
                bottomPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mBottomTran.position).y;
                nowCount++;
                // Stops after pool size + 1 passes, which ends the loop at the end of the data,
                // where nothing is moved and topPos stays past the line.
                if (nowCount > mTotalItemCount)
                {
                    break;
                }
            }
        }
        else if (mNewVec.y - mOldVec.y < 0)
        {
            // Moving down mirrors this: the bottom item goes above the top item and shows data
            // mCurrentIndex - 1, until index 0.
            while (bottomPos < mBottomCheckPos)
            {
                if (mCurrentIndex > 0)
                {
                    Vector3 vecTop = mTopTran.localPosition;
                    mBottomTran.localPosition = new Vector3(vecTop.x, vecTop.y + mItemDistance, vecTop.z);
                    if (this.mOnResetGameObjectContent != null)
                        this.mOnResetGameObjectContent(mCurrentIndex - 1, mBottomTran.gameObject);
                    mCurrentIndex--;
                }
                if (mCurrentIndex < 0)
                {
                    this.mCurrentIndex = 0;
                }
                mChildList.Sort(this.Compare);
                mTopTran = mChildList[0].transform;
                mBottomTran = mChildList[mChildList.Count - 1].transform;
                topPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mTopTran.position).y;
                bottomPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mBottomTran.position).y;
                nowCount++;
                if (nowCount > mTotalItemCount)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 检查X轴是否过界 若过界 则重新设置物体位置
    /// </summary>
    private void CheckXSetPos()
    {
        int nowCount = 0;
        float topPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mTopTran.position).x;
        float bottomPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mBottomTran.position).x;

        // Panel x falling means the content moves left; the leftmost item past the left line moves
        // to the right of the rightmost item.
        if (mNewVec.x - mOldVec.x < 0)
        {
            while (topPos < mTopCheckPos)
            {
                if (mCurrentIndex + mTotalItemCount <= mTotalDataCount-1)
                {
                    Vector3 vecBottom = mBottomTran.localPosition;
                    mTopTran.localPosition = new Vector3(vecBottom.x + mItemDistance, vecBottom.y, vecBottom.z);
                    if (this.mOnResetGameObjectContent != null)
                        this.mOnResetGameObjectContent(mCurrentIndex + mTotalItemCount, mTopTran.gameObject);
                    mCurrentIndex++;
                }
                if (mCurrentIndex + mTotalItemCount >= mTotalDataCount)
                {
                    this.mCurrentIndex = mTotalDataCount - mTotalItemCount;
                }
                mChildList.Sort(this.CompareX);
                mTopTran = mChildList[0].transform;
                mBottomTran = mChildList[mChildList.Count - 1].transform;
                topPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mTopTran.position).x;
                bottomPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mBottomTran.position).x;
                nowCount++;
                if (nowCount > mTotalItemCount)
                {
                    break;
                }
            }
        }
        else if(mNewVec.x - mOldVec.x > 0)
        {
            // Panel x rising moves the rightmost item to the left of the leftmost item, showing
            // the previous data index.
            while (bottomPos > mBottomCheckPos)
            {
                if (mCurrentIndex > 0)
                {
                    Vector3 vecTop = mTopTran.localPosition;
                    mBottomTran.localPosition = new Vector3(vecTop.x - mItemDistance, vecTop.y, vecTop.z);
                    if (this.mOnResetGameObjectContent != null)
                        this.mOnResetGameObjectContent(mCurrentIndex - 1, mBottomTran.gameObject);
                    mCurrentIndex--;
                }
                if (mCurrentIndex < 0)
                {
                    this.mCurrentIndex = 0;
                }
                mChildList.Sort(this.CompareX);
                mTopTran = mChildList[0].transform;
                mBottomTran = mChildList[mChildList.Count - 1].transform;
                topPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mTopTran.position).x;
                bottomPos = UnityMiddleWare.WorldToLocalPoint(mPanelParent, mBottomTran.position).x;
                nowCount++;
                if (nowCount > mTotalItemCount)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Sorts by descending local y, so index 0 is the topmost item; missing objects compare equal.
    /// </summary>
    private int Compare(GameObject left, GameObject right)
    {
        if(left != null && right != null && left.transform != null && right.transform != null)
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
        return 0;
    }
    /// <summary>
    /// Sorts by ascending local x, so index 0 is the leftmost item.
    /// </summary>
    private int CompareX(GameObject left, GameObject right)
    {
        if (left != null && right != null && left.transform != null && right.transform != null)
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
        return 0;
    }
 
    /// <summary>
    /// 设置物体及其子物体为显示状态
    /// </summary>
    /// <param name="go"></param>
    private void SetGameObjectAndChildsTrue(GameObject go)
    {
        // Recursively activates the object and every descendant.
        if(go != null)
        {
            go.SetActive(true);
            int childs = go.transform.childCount;
            if(childs > 0)
            {
                for (int i = 0; i < childs; i++)
                {
                    SetGameObjectAndChildsTrue(go.transform.GetChild(i).gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Destroys the items still in the pool; items removed by RefreshTableItem are no longer in the
    /// list.
    /// </summary>
    void OnDestroy()
    {
        if (this.mChildList != null)
        {
            for (int i = 0; i < this.mChildList.Count; i++)
            {
                GameObject.DestroyImmediate(this.mChildList[i]);
            }
            this.mChildList.Clear();
        }
    }
}
