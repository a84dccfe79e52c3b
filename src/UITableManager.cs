/*
 * Runs a scrolling NGUI table of many items on a small pool of row objects, either vertically or
 * horizontally. StartUITableManager sizes the pool to the item count or to GameObjectCount,
 * whichever is smaller, and has UITable lay the rows out once. OnReposition then fills each row
 * with an item index and, when there are more items than rows, attaches a drag-finished handler.
 * After each drag, OnDragYFinished or OnDragXFinished moves rows that passed one clip edge to the
 * opposite end and refills them through OnResetGameObjectContent, while mIndex tracks the item
 * index of the last row. RefreshTableItem refills rows after the item count changes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[System.Reflection.Obfuscation(Exclude = true)]
public class UITableManager : MonoBehaviour
{
    /// <summary>
    /// The panel being dragged; its UIPanel clip range sets the edges that the drag handlers test
    /// rows against.
    /// </summary>
    public UIDraggablePanel draggablePanel;

    /// <summary>
    /// TopCount and BottonCount are how many rows must stay beyond the top or bottom clip edge
    /// after a drag. Any shortfall is made up with rows taken from beyond the opposite edge, as far
    /// as there are any.
    /// </summary>
    public int TopCount;
    public int BottonCount;
    /// <summary>
    /// Size of the row pool in recycling mode. With more items than this, rows are reused instead
    /// of one row being made per item.
    /// </summary>
    public int GameObjectCount;
    /// <summary>
    /// True for a vertical list, with rows ordered top to bottom by y; false for a horizontal list,
    /// ordered left to right by x.
    /// </summary>
    public bool isY = true;

    /// <summary>
    /// Panel position at the end of the previous drag; the next drag compares against it to tell
    /// which way the list moved.
    /// </summary>
    Vector3 mPanelVec = new Vector3();
    /// <summary>
    /// Pooled rows, sorted by position before each use so that index 0 is the top or leftmost row.
    /// </summary>
    List<GameObject> mChildList = new List<GameObject>();
    /// <summary>
    /// Holds the start index until OnReposition runs. From then on, in recycling mode, it is the
    /// zero-based item index of the last (bottom or right) row, and the first row shows mIndex -
    /// GameObjectCount + 1.
    /// </summary>
    int mIndex;
    /// <summary>
    /// Item count; the value 50 lasts only until StartUITableManager sets it.
    /// </summary>
    int mCount = 50;

    /// <summary>
    /// Clip width and height. It stays zero if no UIPanel was found, and then StartUITableManager
    /// skips restoring the clip.
    /// </summary>
    Vector2 mRange = new Vector2();
    /// <summary>
    /// Clip center, used with mRange to find the edges in the drag handlers.
    /// </summary>
    Vector2 mCenter = new Vector2();
    /// <summary>
    /// Spacing between neighbouring rows, measured between the first two sorted rows.
    /// </summary>
    float mChildDistance;

    /// <summary>
    /// Receives the zero-based item index and the row object to fill with that item.
    /// </summary>
    public delegate void ResetGameObjectContent(int index, GameObject go);

    public ResetGameObjectContent OnResetGameObjectContent;

    /// <summary>
    /// True while rows are recycled (more items than GameObjectCount). StartUITableManager reads
    /// the previous value to decide whether to reset the panel.
    /// </summary>
    bool mIsManager = false;

    private Vector3 mPanelStartVec = new Vector3();              // 记录下面板原始位置
    private Vector2 mPanelStartCenter = new Vector2();           // 记录下面板原始的中心点

    private void Awake()
    {
        SetPanelValues();
    }

    /// <summary>
    /// clipRange holds the center in x and y and the width and height in z and w;
    /// StartUITableManager writes it back in the same order.
    /// </summary>
    private void SetPanelValues()
    {
        if (draggablePanel != null)
        {
            UIPanel pm = draggablePanel.GetComponent<UIPanel>();
            if (pm != null)
            {
                mRange = new Vector2(pm.clipRange.z, pm.clipRange.w);
                mPanelStartCenter = mCenter = new Vector2(pm.clipRange.x, pm.clipRange.y);
            }
            mPanelStartVec = draggablePanel.transform.localPosition;
        }
    }

    /// <summary>
    /// 重置拖拽滑块的一些属性
    /// </summary>
    public void ResetPanelValues()
    {
        // After an extended panel resets itself, the clip and position are captured again so that
        // later restores use the new values.
        if (draggablePanel != null)
        {
            if (draggablePanel is UIDragablePanelExtend)
            {
                UIDragablePanelExtend panel = ((UIDragablePanelExtend)draggablePanel);
                panel.ResetPanelValues();                
            }
            SetPanelValues();
        }
    }

    /// <summary>
    /// Call this before any refresh. It stores the count, start index and fill callback, builds the
    /// row pool from the template go, and starts a one-off layout that ends in OnReposition. A null
    /// callback logs an error and returns, but only after the count and index have been stored.
    /// </summary>
    public void StartUITableManager(int messageCount,int startIndex, GameObject go, ResetGameObjectContent egoc)
    {
        UITable uitable = GetComponent<UITable>();
        mIndex = startIndex;
        mCount = messageCount;
        OnResetGameObjectContent = egoc;

        if (OnResetGameObjectContent == null)
        {
            Debug.LogError(GlobalDefine.kResetContentError);
            return;
        }
        // Every existing child, including inactive ones, starts in the pool and is reactivated
        // along with its whole subtree.
        mChildList.Clear();
        for (int i = 0; i < transform.childCount; i++)
        {
            mChildList.Add(transform.GetChild(i).gameObject);
            SetGameObjectAndChildsTrue(transform.GetChild(i).gameObject);
        }

        // mIsManager still holds the mode from the previous call at this point.
        if (mIsManager && draggablePanel.panel != null)       
        {
            draggablePanel.ResetPosition();
        }

        // Puts the panel back at its starting position and clip, so a list reused for new data
        // does not open at the old scroll offset.
        if (mRange != Vector2.zero)
        {
            draggablePanel.transform.localPosition = mPanelStartVec;
            draggablePanel.GetComponent<UIPanel>().clipRange = new Vector4(mPanelStartCenter.x, mPanelStartCenter.y, mRange.x, mRange.y);
        }

        // Recycling mode: the pool is cut down or filled up to GameObjectCount rows. Extra
        // children are dropped from mChildList but stay under this transform.
        if (messageCount > GameObjectCount)
        {
            mIsManager = true;
            if (mChildList.Count > GameObjectCount)
            {
                for (int i = mChildList.Count - 1; i >= GameObjectCount; i--)
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                    SetGameObjectAndChildsTrue(transform.GetChild(i).gameObject);
                    mChildList.RemoveAt(i);
                }
            }
            else
            {
                // New rows are copies of go, parented here at unit scale and zero position;
                // UITable places them during Reposition.
                for (int i = mChildList.Count; i < GameObjectCount; i++)
                {
                    GameObject gChildGo = UnityMiddleWare.InstantiateGameObject(go);
                    gChildGo.SetActive(true);
                    gChildGo.transform.parent = transform;
                    gChildGo.transform.localScale = new Vector3(1,1,1);
                    gChildGo.transform.localPosition = Vector3.zero;
                    mChildList.Add(gChildGo);
                }
            }
            // Removing the handler before adding it keeps a single subscription when this method
            // runs again.
            uitable.onReposition -= OnReposition;
            uitable.onReposition += OnReposition;
            uitable.Reposition();
            // Clearing the flag after the explicit Reposition stops UITable from laying the rows
            // out a second time on its own.
            uitable.repositionNow = false;
        }
        else
        {
            // Plain mode: one row per item. Extra children are deactivated and dropped from the
            // pool.
            mIsManager = false;

            if (mChildList.Count > messageCount)
            {
                for (int i = mChildList.Count - 1; i >= messageCount; i--)
                {
                    transform.GetChild(i).gameObject.SetActive(false);
                    mChildList.RemoveAt(i);
                }
            }
            else
            {
                for (int i = mChildList.Count; i < messageCount; i++)
                {
                    GameObject gChildGo = UnityMiddleWare.InstantiateGameObject(go);
                    gChildGo.SetActive(true);
                    gChildGo.transform.parent = transform;
                    gChildGo.transform.localScale = new Vector3(1, 1, 1);
                    gChildGo.transform.localPosition = Vector3.zero;
                    mChildList.Add(gChildGo);
                }
            }
            uitable.onReposition -= OnReposition;
            uitable.onReposition += OnReposition;
            uitable.Reposition();
            uitable.repositionNow = false;
        }
    }

    /// <summary>
    /// Refills rows after the item count changes to messageCount, starting at item startIndex. The
    /// first row's item index is read from the number after itemName in its name, so rows have to
    /// be named that way; a non-numeric suffix makes int.Parse throw. Rows hold consecutive indices
    /// counting from that first index.
    /// </summary>
    public void RefreshTableItem(string itemName,int startIndex, int messageCount,int minViewCount)
    {
        //重新排序
        if (isY)
        {
            mChildList.Sort(Compare);
        }
        else
        {
            mChildList.Sort(CompareX);
        }

        // With fewer than two rows, the old spacing is kept.
        if (mChildList.Count >= 2)
        {
            mChildDistance = Vector3.Distance(mChildList[0].transform.localPosition, mChildList[1].transform.localPosition);
        }

        int nfirstGoIndex = int.Parse(mChildList[0].name.Substring(itemName.Length));
        mCount = messageCount;

        // There are at least as many items as rows. When the counts are exactly equal, recycling
        // stops and both drag handlers are detached.
        if (messageCount >= GameObjectCount)//双向滚动            
        {
            if (messageCount == GameObjectCount)
            {
                mIsManager = false;
                draggablePanel.onDragFinished -= OnDragYFinished;
                draggablePanel.onDragFinished -= OnDragXFinished;
            }
            // The loop starts at the row holding startIndex: if the first row shows item 40 and
            // startIndex is 45, i begins at 5.
            for (int i = startIndex - nfirstGoIndex; i < mChildList.Count; i++)
            {
                if ((nfirstGoIndex + i) < mCount)
                {
                    if (OnResetGameObjectContent != null)
                    {
                        OnResetGameObjectContent(nfirstGoIndex + i, mChildList[i]);
                    }
                }
                else
                {
                    // This row is now past the end of the list. It moves one spacing above the
                    // first row (or left of it in a horizontal list), becomes the new first row
                    // and is filled with mCount - i - 1. For example, with the first row at 40, a
                    // pool of 10 and the count falling from 50 to 49, row 9 (item 49) is refilled
                    // as item 39. mIndex drops by one and the panel springs back by one row, which
                    // is the bounds divided by GameObjectCount.
                    Vector3 posInWorldCenterVec = Vector3.zero;
                    if (isY)
                    {
                        mChildList[i].transform.localPosition = new Vector3(mChildList[0].transform.localPosition.x, mChildList[0].transform.localPosition.y + mChildDistance, mChildList[0].transform.localPosition.z);
                        float rangeHeight = draggablePanel.bounds.size.y * 1.0f / GameObjectCount;
                        posInWorldCenterVec = new Vector3(draggablePanel.transform.localPosition.x, draggablePanel.transform.localPosition.y - rangeHeight, draggablePanel.transform.localPosition.z);
                    }
                    else
                    {
                        mChildList[i].transform.localPosition = new Vector3(mChildList[0].transform.localPosition.x - mChildDistance, mChildList[0].transform.localPosition.y, mChildList[0].transform.localPosition.z);
                        float rangeWidth = draggablePanel.bounds.size.x * 1.0f / GameObjectCount;
                        posInWorldCenterVec = new Vector3(draggablePanel.transform.localPosition.x + rangeWidth, draggablePanel.transform.localPosition.y, draggablePanel.transform.localPosition.z);                        
                    }
                    GameObject temp = mChildList[i];
                    mChildList.RemoveAt(i);
                    mChildList.Insert(0, temp);

                    // 设置当前node的数据
                    OnResetGameObjectContent(mCount - i - 1 >= 0 ? mCount - i - 1 : 0, temp);
                    mIndex--;
                    // SpringPanel.Begin animates the panel toward the target position with
                    // strength 13.
                    SpringPanel.Begin(draggablePanel.gameObject, posInWorldCenterVec, 13f);                                                 
                }
            }
        }
        else//1-minViewCount
        {
            // Fewer items than rows means no recycling, so both handlers are detached and rows
            // past the end are hidden.
            mIsManager = false;
            draggablePanel.onDragFinished -= OnDragYFinished;
            draggablePanel.onDragFinished -= OnDragXFinished;

            for (int i = startIndex - nfirstGoIndex; i < mChildList.Count; i++)
            {
                if ((nfirstGoIndex + i) < mCount)
                {
                    if (OnResetGameObjectContent != null)
                    {
                        OnResetGameObjectContent(nfirstGoIndex + i, mChildList[i]);
                    } 
                }
                else
                {
                    Vector3 posInWorldCenterVec = Vector3.zero;
                    if (isY)
                    {
                        // One column step is the panel bounds divided by mCount + 1. The panel
                        // moves by one step only when startIndex is at least minViewCount;
                        // otherwise it stays where it is.
                        float columnHeight = draggablePanel.bounds.size.y * 1.0f / (mCount + 1); 
                        if (startIndex >= minViewCount)
                        {
                            posInWorldCenterVec = new Vector3(draggablePanel.transform.localPosition.x, draggablePanel.transform.localPosition.y - columnHeight, draggablePanel.transform.localPosition.z);
                        }
                        else
                        {
                            posInWorldCenterVec = draggablePanel.transform.localPosition;
                        }                                         
                    }
                    else
                    {
                        float columnWidth = draggablePanel.bounds.size.x * 1.0f / (mCount + 1);
                        if (startIndex >= minViewCount)
                        {
                            posInWorldCenterVec = new Vector3(draggablePanel.transform.localPosition.x + columnWidth, draggablePanel.transform.localPosition.y, draggablePanel.transform.localPosition.z);
                        }
                        else
                        {
                            posInWorldCenterVec = draggablePanel.transform.localPosition;
                        }
                    }
                    mChildList[i].SetActive(false);                 
                    // When the pool has minViewCount + 1 rows or fewer, the panel springs back to
                    // its starting position instead.
                    if (mChildList.Count - 1 <= minViewCount)
                    {
                        SpringPanel.Begin(draggablePanel.gameObject, mPanelStartVec, 13f);
                    }
                    else
                    {
                        SpringPanel.Begin(draggablePanel.gameObject, posInWorldCenterVec, 13f);
                    }                                
                }
            }
        }
    }

    /// <summary>
    /// Runs once after UITable's layout. It unsubscribes itself and disables UITable, so the table
    /// no longer repositions the rows that the drag handlers move by hand.
    /// </summary>
    private void OnReposition()
    {
        GetComponent<UITable>().onReposition -= OnReposition;

        GetComponent<UITable>().enabled = false;

        if (isY)
        {
            mChildList.Sort(Compare);
        }
        else
        {
            mChildList.Sort(CompareX);
        }

        // mIndex becomes a one-based first row placed TopCount rows before the start index, then
        // is clamped so the pool fits. With 100 items, 10 rows and TopCount 2: a start of 50 gives
        // 48, so the rows hold items 47 to 56; a start of 95 gives 91, so they hold items 90 to
        // 99; a start of 1 is raised to 1, so they hold items 0 to 9.
        mIndex = mIndex - TopCount;
        if ((mIndex + mChildList.Count) >= mCount)
        {
            mIndex = mCount - mChildList.Count + 1;
        }
        if (mIndex <= 1)
        {
            mIndex = 1;
        }

        for (int i = 0; i < mChildList.Count; i++)
        {
            if( OnResetGameObjectContent != null)
            {
                OnResetGameObjectContent(mIndex + i - 1, mChildList[i]);
            }
        }

        if (mIsManager)
        {
            if (isY)
            {
                draggablePanel.onDragFinished -= OnDragYFinished;
                draggablePanel.onDragFinished += OnDragYFinished;
            }
            else
            {
                draggablePanel.onDragFinished -= OnDragXFinished;
                draggablePanel.onDragFinished += OnDragXFinished;
            }
            // This converts mIndex to the zero-based index of the last row, which is what the drag
            // handlers expect: 48 + 10 - 2 = 56 in the example above.
            mIndex = mIndex + GameObjectCount - 2;
			if (mIndex >= mCount)
			{
				mIndex = mCount - 1;
			}
		}
        else
        {
            draggablePanel.onDragFinished -= OnDragYFinished;
            draggablePanel.onDragFinished -= OnDragXFinished;
        }
    }

    /// <summary>
    /// Needs at least two rows. Rows whose position, in the panel parent's space, lies above the
    /// clip top go into topList, and rows below the clip bottom go into bottomList; both lists are
    /// sorted top first.
    /// </summary>
    private void OnDragYFinished()
    {
        mChildList.Sort(Compare);

        mChildDistance = Vector3.Distance(mChildList[0].transform.localPosition, mChildList[1].transform.localPosition);
				
		Vector3 vCompairVec = draggablePanel.transform.localPosition;
        float topBorder = mCenter.y + mRange.y / 2;
        float bottomBorder = mCenter.y - mRange.y / 2;

        List<GameObject> topList = new List<GameObject>();
        List<GameObject> bottomList = new List<GameObject>();

		foreach (GameObject go in mChildList)
		{
            Vector3 worldPos = go.transform.position;
            float goTop = UnityMiddleWare.WorldToLocalPoint(draggablePanel.transform.parent, worldPos).y;
            float goBottom = UnityMiddleWare.WorldToLocalPoint(draggablePanel.transform.parent, worldPos).y;            

            if (goTop > topBorder)
            {
                topList.Add(go);
            }
            else if (goBottom < bottomBorder)
            {
                bottomList.Add(go);
            }
		}
		topList.Sort(Compare);
		bottomList.Sort(Compare);

        // The sign of the panel's move since the last drag. Positive means the panel went up, so
        // later items come into view from below; negative means earlier items come in from above.
        float movePos = vCompairVec.y - mPanelVec.y;
        mPanelVec = draggablePanel.transform.localPosition;

        if (movePos > 0)
        {
            if (bottomList.Count < BottonCount)
            {
                // Rows taken from above fill the shortfall below. With BottonCount 2, no rows
                // below and three above, two rows move. Each is placed one spacing under the
                // lowest row (the last one moved, or the lowest in the pool) and filled with the
                // next item. The loop stops at the last item, mCount - 1.
                int temp = Mathf.Min(BottonCount - bottomList.Count, topList.Count);
                if (mIndex == mCount - 1)
                {
                    return;                   
                }
                for (int i = 0; i < temp; i++)
                {
                    mIndex++;
                    if (mIndex > mCount - 1)
                    {
                        mIndex = mCount - 1;
                        return;                  
                    }
                    Vector3 endv;
                    if (bottomList.Count != 0)
                    {
                        endv = bottomList[bottomList.Count - 1].transform.localPosition;
                    }
                    else
                    {
                        mChildList.Sort(Compare);
                        endv = mChildList[mChildList.Count - 1].transform.localPosition;
                    }
                    topList[i].transform.localPosition = new Vector3(endv.x, endv.y - mChildDistance, endv.z);
                    OnResetGameObjectContent(mIndex, topList[i]);
                    bottomList.Add(topList[i]);
                }
                if (mIndex > mCount - 1)
                {
                    mIndex = mCount - 1;
                }
            }
        }
        else if (movePos < 0)
        {
            // The mirror case: rows from bottomList, lowest first, are placed one spacing above
            // the topmost row. Each is filled with the item before the current first one, which is
            // mIndex - GameObjectCount + 1 after the decrement.
            if (topList.Count < TopCount)
            {
                int temp = Mathf.Min(TopCount - topList.Count, bottomList.Count);
                // mIndex equal to GameObjectCount - 1 means the first row already shows item 0.
                if (mIndex == GameObjectCount - 1)
                {
                    return;
                }
                for (int i = bottomList.Count - 1; i > bottomList.Count - 1 - temp; i--)
                {
                    mIndex--;
                    // Stops once the first row would need an item below 0.
                    if (mIndex - GameObjectCount + 1 < 0)
                    {
                        mIndex = GameObjectCount - 1;
                        return;
                    }

                    Vector3 starv;
                    if (topList.Count != 0)
                    {
                        starv = topList[0].transform.localPosition;
                    }
                    else
                    {
                        mChildList.Sort(Compare);
                        starv = mChildList[0].transform.localPosition;
                    }

                    bottomList[i].transform.localPosition = new Vector3(starv.x, starv.y + mChildDistance, starv.z);
                    OnResetGameObjectContent(mIndex - GameObjectCount + 1, bottomList[i]);
                    topList.Insert(0, bottomList[i]);
                }
                if (mIndex < GameObjectCount - 1)
                {
                    mIndex = GameObjectCount - 1;
                }
            }
        }
    }

    /// <summary>
    /// The horizontal counterpart of OnDragYFinished. Rows left of the clip go into rightMoveList
    /// and rows right of it go into leftMoveList; both are sorted left to right.
    /// </summary>
    private void OnDragXFinished()
    {
        mChildList.Sort(CompareX);

        mChildDistance = Vector3.Distance(mChildList[0].transform.localPosition, mChildList[1].transform.localPosition);

        Vector3 vCompairVec = draggablePanel.transform.localPosition;
        float leftBorder = mCenter.x - mRange.x / 2;
        float rightBorder = mCenter.x + mRange.x / 2;

        List<GameObject> rightMoveList = new List<GameObject>();
        List<GameObject> leftMoveList = new List<GameObject>();
        foreach (GameObject go in mChildList)
        {
            Vector3 worldPos = go.transform.position;
            float goLeft = UnityMiddleWare.WorldToLocalPoint(draggablePanel.transform.parent,worldPos).x;
            float goRight = UnityMiddleWare.WorldToLocalPoint(draggablePanel.transform.parent, worldPos).x;
            if (goLeft < leftBorder)
            {
                rightMoveList.Add(go);
            }
            else if (goRight > rightBorder)
            {
                leftMoveList.Add(go);
            }
        }
        rightMoveList.Sort(CompareX);
        leftMoveList.Sort(CompareX);

        // Negative means the panel moved left, so later items enter at the right and the leftmost
        // rows move past the rightmost one. Positive means earlier items enter at the left.
        float movePos = vCompairVec.x - mPanelVec.x;
        mPanelVec = draggablePanel.transform.localPosition;

        if (movePos < 0)
        {
            if (leftMoveList.Count < BottonCount)
            {
                // BottonCount rows are kept beyond the right edge; rows from the left are placed
                // one spacing to the right of the rightmost row.
                int temp = Mathf.Min(BottonCount - leftMoveList.Count, rightMoveList.Count);
                if (mIndex == mCount - 1)
                {
                    return;
                }
                for (int i = 0; i < temp; i++)
                {
                    mIndex++;
                    if (mIndex > mCount - 1)
                    {
                        mIndex = mCount - 1;
                        return;
                    }
                    Vector3 endv;
                    if (leftMoveList.Count != 0)
                    {
                        endv = leftMoveList[leftMoveList.Count - 1].transform.localPosition;
                    }
                    else
                    {
                        mChildList.Sort(CompareX);
                        endv = mChildList[mChildList.Count - 1].transform.localPosition;
                    }
                    rightMoveList[i].transform.localPosition = new Vector3(endv.x + mChildDistance, endv.y, endv.z);
                    OnResetGameObjectContent(mIndex, rightMoveList[i]);
                    leftMoveList.Add(rightMoveList[i]);
                }
                if (mIndex > mCount - 1)
                {
                    mIndex = mCount - 1;
                }
            }
        }
        else if (movePos > 0)
        {
            // TopCount rows are kept beyond the left edge. Rows from leftMoveList, rightmost
            // first, go one spacing left of the leftmost row and get the item before the first
            // row.
            if (rightMoveList.Count < TopCount)
            {
                int temp = Mathf.Min(TopCount - rightMoveList.Count, leftMoveList.Count);
                if (mIndex == GameObjectCount - 1)
                {
                    return;
                }
                for (int i = leftMoveList.Count - 1; i > leftMoveList.Count - 1 - temp; i--)
                {
                    mIndex--;
                    if (mIndex - GameObjectCount + 1 < 0)
                    {
                        mIndex = GameObjectCount - 1;
                        return;
                    }
                    Vector3 starv;
                    if (rightMoveList.Count != 0)
                    {
                        starv = rightMoveList[0].transform.localPosition;
                    }
                    else
                    {
                        mChildList.Sort(CompareX);
                        starv = mChildList[0].transform.localPosition;
                    }
                    leftMoveList[i].transform.localPosition = new Vector3(starv.x - mChildDistance, starv.y, starv.z);
                    OnResetGameObjectContent(mIndex - GameObjectCount + 1, leftMoveList[i]);
                    rightMoveList.Insert(0, leftMoveList[i]);
                }
                if (mIndex < GameObjectCount - 1)
                {
                    mIndex = GameObjectCount - 1;
                }
            }
        }
    }

	/// <summary>
	/// Orders by descending y so the top row comes first. A null object or transform counts as
	/// equal.
	/// </summary>
	private int Compare(GameObject left, GameObject right)
	{
		if (left != null && right != null && left.transform != null && right.transform != null)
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
    /// Orders by ascending x so the leftmost row comes first. Together with Compare, this puts the
    /// first row at index 0 in either direction.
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
    /// Activates the object and then, depth first, every descendant.
    /// </summary>
    private void SetGameObjectAndChildsTrue(GameObject go)
    {
        if (go != null)
        {
            go.SetActive(true);
            int ChildsCount = go.transform.childCount;
            if (ChildsCount > 0)
            {
                for (int i = 0; i< ChildsCount; i++)
                {
                    SetGameObjectAndChildsTrue(go.transform.GetChild(i).gameObject);

                }
            }
        }
    }
}
