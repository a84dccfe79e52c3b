/*
 * Spreads a requested number of item objects across pages of a paged view, reusing existing page
 * and item children and instantiating only the shortfall from the demo objects. StartLayout runs
 * the steps in order: it computes the page count, prepares the pages under mTable, prepares the
 * items inside each page's UITable, and then starts repositioning. Repositioning is chained
 * through UITable callbacks: the last page's table calls RepositionPages, which repositions mTable
 * and then raises OnLayoutFinish. While the component is enabled, page turns from mDragViewCam
 * reach the overridable OnTurnPage.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class FillPageBasic : MonoBehaviour
{
    public Transform mTable;
    public GameObject mPageDemo;
    public GameObject mItemDemo;
    public QMUIDraggableCamExtend mDragViewCam;
    public UIEventListener.VoidDelegate OnLayoutFinish;

    protected int mPageAmount;
    /// <summary>
    /// Slots per page, replaced on every StartLayout call; it must be above zero because
    /// CalculatePageAmount divides by it.
    /// </summary>
    protected int CAPACITY_OF_ONE_PAGE = 8;
    /// <summary>
    /// Rebuilt on each layout; mPages holds only the active pages in child order, and mItems holds
    /// only the active items.
    /// </summary>
    protected List<GameObject> mPages = new List<GameObject>();
    protected List<GameObject> mItems = new List<GameObject>();

    protected virtual void OnEnable()
    {
        // Subscribes only while the delegate is empty, so repeated enables do not stack this
        // handler. If some other handler is already attached, this one is not added.
        if (mDragViewCam != null && mDragViewCam.OnTurnPageFinish == null)
        {
            mDragViewCam.OnTurnPageFinish += OnTurnPage;
        }
    }
    protected virtual void OnDisable()
    {
        if (mDragViewCam != null && mDragViewCam.OnTurnPageFinish != null)
        {
            mDragViewCam.OnTurnPageFinish -= OnTurnPage;
        }
    }
    public List<GameObject> StartLayout(int capacityOfOnePage, int totalItemAmount)
    {
        CAPACITY_OF_ONE_PAGE = capacityOfOnePage;
        CalculatePageAmount(totalItemAmount);
        CreatePages();
        CreateItems(totalItemAmount);
        DoOnCreationFinish();
        

        // Returns a copy, so callers can change their list without touching mItems.
        List<GameObject> itemsForOutFunction = new List<GameObject>();
        itemsForOutFunction.AddRange(mItems);
        return itemsForOutFunction;
    }
    private void CalculatePageAmount(int itemAmount)
    {
        if (itemAmount == 0)
        {
            mPageAmount = 0;
            return;
        }
        // Ceiling division. With 8 per page, 0 items give 0 pages, 16 give 2, 5 give 1, and 17
        // give 17/8+1 = 3.
        if (itemAmount % CAPACITY_OF_ONE_PAGE == 0)
        {
            mPageAmount = (itemAmount / CAPACITY_OF_ONE_PAGE);
        }
        else
        {
            mPageAmount = itemAmount <= CAPACITY_OF_ONE_PAGE ? 1 : (itemAmount / CAPACITY_OF_ONE_PAGE + 1);
        }
    }
    private void CreatePages()
    {
        mPages.Clear();
        int childCount = mTable.childCount;
        // Existing pages are reused; only the missing count is instantiated.
        if (mPageAmount > childCount)
        {
            for (int i = 0; i < (mPageAmount - childCount); ++i)
            {
                GameObject newPage = UnityMiddleWare.InstantiateGameObject(mPageDemo);
                newPage.transform.parent = mTable;
                newPage.transform.localPosition = Vector3.zero;
                newPage.transform.localScale = Vector3.one;
            }
        }
        childCount = mTable.childCount;
        for (int i = 0; i < childCount; i++)
        {
            Transform child = mTable.GetChild(i);
            // Surplus pages are hidden rather than destroyed, so a later, larger layout can reuse
            // them.
            if (i >= mPageAmount)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.gameObject.SetActive(true);
                mPages.Add(child.gameObject);
            }
        }
    }
    private void CreateItems(int itemAmount)
    {
        mItems.Clear();
        int childCountOfPages = GetChildCountOfActivePages();
        //create new items in pages
        if (itemAmount > childCountOfPages)
        {
            // Only the difference is instantiated. For example, two active pages holding 8 and 3
            // items with 14 requested give 3 new items.
            List<GameObject> newItems = new List<GameObject>();
            for (int i = 0; i < (itemAmount - childCountOfPages); ++i)
            {
                GameObject newItem = UnityMiddleWare.InstantiateGameObject(mItemDemo);
                newItems.Add(newItem);
            }
            FillNewItemsToPages(newItems);
        }

        //rebuild the items
        childCountOfPages = GetChildCountOfActivePages();
        // Items are listed page by page in child order. The first itemAmount stay active and the
        // rest are hidden; with 16 slots and 10 items, the last 6 are deactivated.
        List<GameObject> items = GetItemsOfActivePages();
        if (items.Count == childCountOfPages)
        {
            for (int i = 0; i < childCountOfPages; ++i)
            {
                if (i >= itemAmount)
                {
                    items[i].SetActive(false);
                }
                else
                {
                    items[i].SetActive(true);
                    mItems.Add(items[i]);
                }
            }
        }
    }
    private int GetChildCountOfActivePages()
    {
        int childCount = 0;
        for (int i = 0; i < mPages.Count; ++i)
        {
            UITable uiTable = mPages[i].GetComponentInChildren<UITable>();
            if (uiTable != null)
            {
                childCount += uiTable.transform.childCount;
            }
            else
            {
                // A page without a UITable adds nothing to the count and only logs an error.
                UnityMiddleWare.LogError("[FillPage] target script cannot be null in this scene!");
            }
        }
        return childCount;
    }
    private void FillNewItemsToPages(List<GameObject> newItems)
    {
        int newItemCount = newItems.Count;
        for (int i = 0; i < newItemCount; ++i)
        {
            // Each new item goes into the first page table holding fewer than CAPACITY_OF_ONE_PAGE
            // children. If every table is full, the item stays unparented and an error is logged.
            Transform page = GetPageContainingEmptySlot();
            if (page != null)
            {
                newItems[i].transform.parent = page;
                newItems[i].transform.localPosition = Vector3.zero;
                newItems[i].transform.localScale = Vector3.one;
            }
            else
            {
                UnityMiddleWare.LogError("[FillPage] page cannot be null in this scene!");
            }
        }
        // Tables are repositioned once, after all insertions, so each one lays out all of its new
        // children together.
        for (int i = 0; i < mPages.Count; ++i)
        {
            UITable uiTable = mPages[i].GetComponentInChildren<UITable>();
            if (uiTable != null)
            {
                uiTable.Reposition();
            }
            else
            {
                UnityMiddleWare.LogError("[FillPage] uiTable cannot be null in this scene!");
            }
        }
    }
    private Transform GetPageContainingEmptySlot()
    {
        Transform tr = null;
        for (int i = 0; i < mPages.Count; ++i)
        {
            UITable uiTable = mPages[i].transform.GetComponentInChildren<UITable>();
            if (uiTable != null)
            {
                int capacity = uiTable.transform.childCount;
                if (capacity < CAPACITY_OF_ONE_PAGE)
                {
                    tr = uiTable.transform;
                    break;
                }
            }
            else
            {
                UnityMiddleWare.LogError("[FillPage] uiTable cannot be null in this scene!");
            }
        }
        return tr;
    }
    private List<GameObject> GetItemsOfActivePages()
    {
        List<GameObject> items = new List<GameObject>();
        for (int i = 0; i < mPages.Count; ++i)
        {
            UITable uiTable = mPages[i].transform.GetComponentInChildren<UITable>();
            if (uiTable != null)
            {
                Transform tableTrans = uiTable.transform;
                int childCount = tableTrans.childCount;
                for (int j = 0; j < childCount; j++)
                {
                    Transform child = tableTrans.GetChild(j);
                    items.Add(child.gameObject);
                }
            }
            else
            {
                Debug.LogError("[FillPage] uiTable cannot be null in this scene!");
            }
        }
        return items;
    }
    private void DoOnCreationFinish()
    {
        int pageCount = mPages.Count;
        for (int i = 0; i < pageCount; ++i)
        {
            UITable uiTable = mPages[i].transform.GetComponentInChildren<UITable>();
            if (uiTable != null)
            {
                // Only the last page's table chains to RepositionPages. The others get their
                // callback cleared, so a callback left from an earlier layout with more pages does
                // not fire.
                if (i == (pageCount - 1))
                {
                    uiTable.onReposition = RepositionPages;
                }
                else
                {
                    uiTable.onReposition = null;
                }
                uiTable.Reposition();
            }
        }
        // With no pages, no table reposition would start the chain, so the outer reposition is
        // started directly and OnLayoutFinish is still raised.
        if (pageCount == 0)
        {
            RepositionPages();
        }
    }
    private void RepositionPages()
    {
        UITable uiTable = mTable.GetComponent<UITable>();
        if (uiTable != null)
        {
            // When mTable finishes repositioning, DoAfterLayout runs and raises OnLayoutFinish.
            uiTable.onReposition = DoAfterLayout;
            uiTable.Reposition();
        }
    }
    private void DoAfterLayout()
    {
        if (OnLayoutFinish != null)
        {
            // Passes null as the delegate's GameObject argument.
            OnLayoutFinish(null);
        }
    }
    /// <summary>
    /// Empty hook that subclasses override to react to page turns reported by mDragViewCam.
    /// </summary>
    protected virtual void OnTurnPage(int currentPage)
    {

    }
}
