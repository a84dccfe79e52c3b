/*
 * Shows the contents of one bag as a scrolling grid of six-cell rows, switched between three tabs
 * that map to the QUICK_MAT, CORE and PACK bags. A tab click, a bag-change event or a successful
 * use-item reply each runs the same pair of calls. GetAllBagItem copies, sorts and sizes the
 * current bag's slots into mAllBagItem, mRows and mMaxItemCount. FillBagList then resets the
 * scroll panel and has the table manager build rows through OnFillBagContent, which hands each
 * cell a BagListItem. Listeners are added on enable and removed on disable, and the item names
 * gathered while loading are passed to the resource manager on destroy.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using GameProtocol;
using ClientServerCommon;
using GameConfig;
using Traps;
using IntroBehaviours;
using Display;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class BagScreen : BaseUI {
    /// <summary>
    /// Cells per row; both the row count and the cell-to-slot mapping in OnFillBagContent depend on
    /// it.
    /// </summary>
    private const int ROW_MAX_COUNT = 6;
    private const string ROW_NAME = "BAG_ITME";
    private const string TAG_NAME = "tag_";
    private Transform mTran;
    private List<BagSlot> mAllBagItem = new List<BagSlot>();
    private int mBagCount;
    private Transform mPanel;
    private Transform mTable;
    private int mRows;
    private int mMaxItemCount;
    /// <summary>
    /// Scroll panel position and clip range as laid out in Awake, restored by FillBagList on every
    /// refresh.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero; 

    /// <summary>
    /// Bag shown by the current tab; it is left unchanged when a parsed tab number is outside 1 to
    /// 3.
    /// </summary>
    private QMBagType mCurrentBagType = QMBagType.QUICK_MAT;

    private List<string> mResourceNameList = new List<string>();
    void Awake()
    {
        mTran = transform;
        Transform closeBtn = mTran.FindChild("button_close");
        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseBtnClick;
        UIEventListener.Get(mTran.FindChild("button_addbag").gameObject).onClick = OnBagAddClick;
         
        mPanel = mTran.FindChild("gridpackbg/QMPackage/Templete_Package_Panel");
        mTable = mTran.FindChild("gridpackbg/GridBackground");
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        Transform tagBtn = mTran.FindChild("tags");
        tagBtn.FindChild("Label_1_1").GetComponent<QMUILabelExtend>().SetText(15102, ColorTag.DefaultNoticeText);
        tagBtn.FindChild("Label_1_2").GetComponent<QMUILabelExtend>().SetText(15102, ColorTag.DefaultNoticeText);
        tagBtn.FindChild("Label_2_1").GetComponent<QMUILabelExtend>().SetText(15043, ColorTag.DefaultNoticeText);
        tagBtn.FindChild("Label_2_2").GetComponent<QMUILabelExtend>().SetText(15043, ColorTag.DefaultNoticeText);
        tagBtn.FindChild("Label_3_1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202035, ColorTag.DefaultNoticeText));
        tagBtn.FindChild("Label_3_2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202035, ColorTag.DefaultNoticeText));
        UIEventListener.Get(tagBtn.FindChild("tag_1").gameObject).onClick = OnTagClick;
        UIEventListener.Get(tagBtn.FindChild("tag_2").gameObject).onClick = OnTagClick;
        UIEventListener.Get(tagBtn.FindChild("tag_3").gameObject).onClick = OnTagClick;
    }

    /// <summary>
    /// The coroutine puts off opening the first tab until the end of the frame, and EndLogic runs
    /// only after that.
    /// </summary>
    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_GC_USE_ITEM_RET, new ProtocolHandlerBase.ProtocolDelegate(AddBagSuccess));
        GameContext.GetInstance().GetGameData().GetBagManager().AddBagItemChangeListener(new BagManager.BagItemChange(Refresh));
        mResourceNameList.Clear();
        StartCoroutine(Init());
    }

    IEnumerator Init()
    {
        yield return new WaitForEndOfFrame();
        // Opens tab 1 through OnTagClick with the tab object that Awake wires.
        OnTagClick(mTran.FindChild("tags/tag_1").gameObject);
        EndLogic();
    }
    
    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.ID_GC_USE_ITEM_RET);
        GameContext.GetInstance().GetGameData().GetBagManager().RemoveBagItemChangeListener(new BagManager.BagItemChange(Refresh));
    }

    /// <summary>
    /// Keeps each name once, so refreshing the same items again does not grow the list.
    /// </summary>
    public void SetResourceName(string resourceName)
    {
        if (!mResourceNameList.Contains(resourceName))
        {
            mResourceNameList.Add(resourceName);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // The textures recorded through SetResourceName are released when the screen is
        // destroyed.
        ResourceManager.Instance().KeepOnlyResources(mResourceNameList);
    }  

    /// <summary>
    /// Result 0 rebuilds the grid; any other result leaves it as it is.
    /// </summary>
    private void AddBagSuccess(int result, object obj)
    {
        if (result == 0)
        {
            GetAllBagItem();
            FillBagList();
        }
    }

    #region UI基本处理
    private void OnTagClick(GameObject go)
    {
        // The listener sits on tags/tag_N itself (Awake), so the tab is the clicked object's own name.
        string tagName = go.name;
        // Strips the four-character prefix, so tag_3 gives 3; a name that does not parse as an
        // integer does nothing.
        tagName = tagName.Substring(TAG_NAME.Length);
        int index = 0;
        if (int.TryParse(tagName, out index))
        {
            RefreshTagState(index);
            if(index==1)
            {
                mCurrentBagType = QMBagType.QUICK_MAT;
            }
            else if (index == 2)
            {
                mCurrentBagType = QMBagType.CORE;
            }
            else if (index == 3)
            {
                mCurrentBagType = QMBagType.PACK;
            }

            GetAllBagItem();
            FillBagList();
        }
    }

    /// <summary>
    /// For tabs 1 to 3, shows the text child on the selected tab and grey_text on the others; a tab
    /// not found under the screen's root is skipped.
    /// </summary>
    private void RefreshTagState(int index)
    {
        for (int i = 1; i <= 3; i++)
        {
            Transform tranTag = mTran.FindChild(TAG_NAME + i);
            if (tranTag != null)
            {
                if (index == i)
                {
                    tranTag.FindChild("text").gameObject.SetActive(true);
                    tranTag.FindChild("grey_text").gameObject.SetActive(false);
                }
                else
                {
                    tranTag.FindChild("text").gameObject.SetActive(false);
                    tranTag.FindChild("grey_text").gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Only changes to bag-type items trigger a rebuild; other item types are ignored.
    /// </summary>
    private void Refresh(enItemType type, ItemBase info)
    {
        if (type == enItemType.ItemObject_Bag)
        {
            GetAllBagItem();
            FillBagList();
        }
    }
    #endregion

    #region 背包处理
    /// <summary>
    /// 获取并分配背包数据 来自于GameData的下发
    /// </summary>
    private void GetAllBagItem()
    {
        // Cleared first because the same list is refilled on every refresh.
        mAllBagItem.Clear();
        BagContainer tempBag = GameContext.GetInstance().GetGameData().GetBagManager().GetBag(mCurrentBagType);
        for (int i = 0; i < tempBag.Items().Count; i++)
        {
            BagSlot info = tempBag.Items()[i];

            if (info.Item() is PropItem)
            {
                PropItem pic = info.Item() as PropItem;
                // Each PropItem's ItemName is the same name BagListItem loads as its icon, so it
                // is recorded for OnDestroy.
                SetResourceName(pic.ItemName());
            }
            mAllBagItem.Add(info);
        }
        mBagCount = tempBag.Capacity();

        // Sorting happens before the grid is built, so cell order follows CompareBagItem.
        mAllBagItem.Sort(new Comparison<BagSlot>(CompareBagItem));

        
        // Rows round up to fit whichever is larger, capacity or item count. Capacity 20 with 14
        // items gives 20 / 6 + 1 = 4 rows and 20 visible cells, 6 of them empty. 25 items in a
        // 20-slot bag gives 5 rows and 25 cells.
        if (mBagCount >= mAllBagItem.Count)
        {
            mRows = mBagCount % ROW_MAX_COUNT == 0 ? mBagCount / ROW_MAX_COUNT : mBagCount / ROW_MAX_COUNT + 1;
            mMaxItemCount = mBagCount;
        }
        else
        {
            mRows = mAllBagItem.Count % ROW_MAX_COUNT == 0 ? mAllBagItem.Count / ROW_MAX_COUNT : mAllBagItem.Count / ROW_MAX_COUNT + 1;
            mMaxItemCount = mAllBagItem.Count;
        }

        FillCount();
    }

   
    /// <summary>
    /// Puts prop chips with enough count to combine first, then higher quality, then higher ItemId,
    /// then larger stack; only fully equal slots compare as 0.
    /// </summary>
    int CompareBagItem(BagSlot left, BagSlot right)
    {
        //可合成物品优先
        if (IfChipsEnough(left) && !IfChipsEnough(right))
        {
            return -1;
        }
        else if (!IfChipsEnough(left) && IfChipsEnough(right))
        {
            return 1;
        }

        if (left.Item().GetQuality() > right.Item().GetQuality())
        {
            return -1;
        }
        else if (left.Item().GetQuality() < right.Item().GetQuality())
        {
            return 1;
        }

        if (left.Item().ItemId() > right.Item().ItemId())
        {
            return -1;
        }
        else if (left.Item().ItemId() < right.Item().ItemId())
        {
            return 1;
        }

        if (left.Count() > right.Count())
        {
            return -1;
        }
        else if (left.Count() < right.Count())
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// True only for a PropItem whose HasSlot() is PROP_TYPE_ZIZHI and whose ItemCount() has
    /// reached UseCount(), for example 5 of 5.
    /// </summary>
    private bool IfChipsEnough(BagSlot bagItem)
    {
        if (bagItem.Item() is PropItem)
        {
            PropItem tempItem = bagItem.Item() as PropItem;
            if (tempItem.HasSlot() == PROP_TYPE.PROP_TYPE_ZIZHI)
            {
                if (tempItem.ItemCount() >= tempItem.UseCount())
                    return true;
                else return false;
            }
            else
                return false;
        }
        else
            return false;
    }

    private void FillCount()
    {
        // Capacity is read again from the bag here, while the filled count is the size of
        // mAllBagItem after the last load.
        BagContainer mCurrentOpenBag = GameContext.GetInstance().GetGameData().GetBagManager().GetBag(mCurrentBagType);

        string str = LocalizedText2.GetTextByIdColoredFormat(13496, ColorTag.DefaultNoticeText, new object[] { LocalizedText2.ApplyColor(mAllBagItem.Count.ToString(), ColorTag.Tone9),
           LocalizedText2.ApplyColor(mCurrentOpenBag.Capacity().ToString(), ColorTag.DefaultNoticeText) }
        );
        mTran.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(str);
    }

    void FillBagList()
    {
        // Restores the saved position and clip range so each rebuild starts at the top. It also
        // removes any SpringPanel right away, since a spring left over from an earlier scroll
        // would keep moving the panel away from that position.
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null)
        {
            DestroyImmediate(sp);
        }

        // The table's first child serves as the row template for the table manager.
        Transform tempItem = mTable.GetChild(0);
        mTable.GetComponent<QMUITableManager>().StartManager(mRows, 0, tempItem.gameObject, OnFillBagContent);
    }

    void OnFillBagContent(int index, GameObject go)
    {
        // Row index r covers slots r * 6 to r * 6 + 5 in Grid_Item1 to Grid_Item6, so row 2 maps
        // slots 12 to 17.
        go.name = ROW_NAME + index;
        for (int i = index * ROW_MAX_COUNT; i < index * ROW_MAX_COUNT + ROW_MAX_COUNT; i++)
        {
            Transform item = go.transform.FindChild("Grid_Item" + (i - index * ROW_MAX_COUNT + 1));
            // Cells below mMaxItemCount stay visible, and those past the item count get a null
            // slot and render empty; cells beyond mMaxItemCount are hidden.
            if (i < mMaxItemCount)
            {
                item.gameObject.SetActive(true);
                BagSlot bi = null;
                if (i < mAllBagItem.Count)
                {
                    bi = mAllBagItem[i];
                }
                BagListItem bli = UnityMiddleWare.AddOnlyComponent<BagListItem>(item.gameObject);
                bli.Init(bi);
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }
    }
    #endregion


    #region 按钮事件
    private void OnBagAddClick(GameObject go)
    {

    }

    private void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAIN_SCREEN, SCREEN_TYPE.SCREEN_TYPE_NULL);
    }
    #endregion
}
