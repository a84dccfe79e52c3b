/*
 * Shows the jewel bag as a scrollable list with sorting, bulk and single-row selling, and an
 * exchange panel. On enable it subscribes to server results for selling, refining, strengthening
 * and bag growth. It then reloads the bag's jewelry into mAllJewelryList and sorts it with Comport
 * under the current sort mode. After a yield it hands the row count to the table manager, which
 * calls OnFillJewelryContent for each row. Sell requests store mSellCount, mSellGold and, for
 * single sales, mSellIndex. SellSuccess later reads these to build its notice and to choose
 * between removing one row and reloading everything.
 */
using System.Collections;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using UnityEngine;
using Traps;
using Buffs;
using IntroBehaviours;
using Display;
using Game.Requests;
using Battle2;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class JewelryListView : MonoBehaviour
{
    private const string EQUIP_ITEM_NAME = "ITEM_EQUIP_";

    #region UI Property
    public GameObject mSortPanel;
    public GameObject mSellPanel;
    public AffirmSellPanel mAffrimSellPanel;
    #endregion

    #region Private Property
    private Transform mTran;
    /// <summary>
    /// Sort mode read by Comport on every comparison; reset to NORMAL on each enable and replaced
    /// by GetSortType when the sort panel reports a choice.
    /// </summary>
    private NormalEquipListView.SortType mType;
    /// <summary>
    /// Backing data for the table: row i shows element i, so a single sale can remove a row by
    /// index. GetAllJewelry rebuilds it from the bag.
    /// </summary>
    private List<JewelryItem2> mAllJewelryList = new List<JewelryItem2>();
    private BagContainer mBagInfo;
    private Transform mPanel;
    private Transform mTable;
    /// <summary>
    /// Scroll position and clip range captured in Awake, before any scrolling, so FillJewelryList
    /// can return the list to its top.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;
    /// <summary>
    /// mSellCount and mSellGold are written when a sell request is sent and read by SellSuccess
    /// when the result arrives, to build the notice text.
    /// </summary>
    private int mSellCount;
    private int mSellGold;
    /// <summary>
    /// Row index of a pending single-item sale; only meaningful while mIsSellItem is true.
    /// </summary>
    private int mSellIndex;
    /// <summary>
    /// True only between OnSellItem and its SellSuccess, so that SellSuccess removes one cached row
    /// instead of reloading the bag.
    /// </summary>
    private bool mIsSellItem;
    private EquipAllScreen mEquipAllScreen;
    private Transform exchangePanel;
    #endregion

    #region Unity Method
    /// <summary>
    /// Sets the button labels, wires the four click handlers and caches the panel, table and
    /// exchange panel. The grandparent transform must carry an EquipAllScreen, because
    /// GetAllJewelry calls it for every jewel it loads.
    /// </summary>
    void Awake()
    {
        mTran = transform;

        Transform sort = mTran.FindChild(IDUtils.Jewelry_SortBtn);
        sort.FindChild(IDUtils.Label).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(13494, ColorTag.Tone1));
        Transform sell = mTran.FindChild(IDUtils.Jewelry_SellBtn);
        sell.FindChild(IDUtils.Label).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(13495, ColorTag.Tone1));
        Transform bagAdd = mTran.FindChild(IDUtils.Jewelry_AddBagBtn);
        bagAdd.FindChild(IDUtils.Label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202046, ColorTag.Tone1));
        Transform exchange = mTran.FindChild(IDUtils.ExchangeBtn);
        exchange.FindChild(IDUtils.Label).GetComponent<QMUILabelExtend>().SetText(200024);

        UIEventListener.Get(sort.gameObject).onClick = OnSelectBtnClick;
        UIEventListener.Get(sell.gameObject).onClick = OnSellBtnClick;
        UIEventListener.Get(bagAdd.gameObject).onClick = OnBagAddClick;
        UIEventListener.Get(exchange.gameObject).onClick = OnExchangeClick;

        mPanel = mTran.FindChild(IDUtils.Panel);
        mTable = mTran.FindChild(IDUtils.Table);

        exchangePanel = mTran.FindChild(IDUtils.JewelryExchangePanel);

        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
        mEquipAllScreen = mTran.parent.parent.GetComponent<EquipAllScreen>();
    }

    /// <summary>
    /// Callbacks are added here and removed in OnDisable, so server results only reach this view
    /// while it is active.
    /// </summary>
    void OnEnable()
    {
        // Clears any single-sale flag left from an earlier visit, so the next SellSuccess does not
        // try to remove a stale row.
        mIsSellItem = false;
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.EC_SELL_SHOP_ITEM_CHANGE, SellSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.EC_SMELT_RESULT, RefineSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.EC_STRENGTHEN_RESULT, StrengthenSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.EC_BAG_FINAL_NUM_RESULT, AddBagSuccess);

        // The table stays hidden until the Init coroutine shows it and fills it after a yield.
        mTable.gameObject.SetActive(false);
        mType = NormalEquipListView.SortType.NORMAL;

        GetAllJewelry();
        if (mAllJewelryList.Count == 0)
        {
            // An empty bag still goes on to fill the table, with zero rows.
            NoticeManager.Instance.PopNotice(TextDefine.TitleType, 13497, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }

        StartCoroutine(Init());
    }

    /// <summary>
    /// Re-reads the jewel bag on every call. Items whose Item() is not a JewelryItem2 are skipped,
    /// and each kept jewel's name is passed to the parent screen. The list is then sorted and the
    /// count label refreshed.
    /// </summary>
    void GetAllJewelry()
    {
        mBagInfo = GameContext.GetInstance().GetRoleManager().GetBagManager().GetBagData(QMBagType.QM_BAG_TYPE_JEWEL);
        mAllJewelryList.Clear();

        for (int i = 0; i < mBagInfo.Items().Count; i++)//从装备栏遍历所有装备
        {
            var singleItem = mBagInfo.Items()[i];
            var Jewelry = singleItem.Item() as JewelryItem2;

            if (Jewelry != null)
            {
                mEquipAllScreen.SetResourceName(Jewelry.ItemName());
                mAllJewelryList.Add(Jewelry);
            }
        }

        mAllJewelryList.Sort(Comport);
        FillJewelryCount();
    }

    /// <summary>
    /// Count label built from the list size and the bag capacity. For example, 12 jewels in a bag
    /// of capacity 50 give text 13496 formatted with "12" and "50" in their colours.
    /// </summary>
    void FillJewelryCount()
    {
        string numStr = LocalizedText2.ApplyColor(mAllJewelryList.Count.ToString(), ColorTag.Tone9);
        string bagStr = LocalizedText2.ApplyColor(mBagInfo.Capacity().ToString(), ColorTag.Tone1);
        string lanData = LocalizedText2.GetTextByIdColoredFormat(13496, ColorTag.Tone1, new object[] { numStr, bagStr });
        mTran.FindChild(IDUtils.Jewelry_CountText).GetComponent<QMUILabelExtend>().SetText(lanData);
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.EC_SELL_SHOP_ITEM_CHANGE, SellSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.EC_SMELT_RESULT, RefineSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.EC_STRENGTHEN_RESULT, StrengthenSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.EC_BAG_FINAL_NUM_RESULT, AddBagSuccess);
    }
    #endregion

    #region Init
    IEnumerator Init()
    {
        // Yields before the table is shown, so the table is activated and filled on a later frame
        // than OnEnable.
        yield return new WaitForSeconds(0.00f);
        mTable.gameObject.SetActive(true);

        FillJewelryList();
    }

    /// <summary>
    /// 根据数据填充装备list
    /// </summary>
    void FillJewelryList()
    {
        // Restores the saved position and clip range and removes any SpringPanel, so a scroll
        // animation still running cannot pull the panel away from the reset position.
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel springP = mPanel.GetComponent<SpringPanel>();
        if (springP != null)
        {
            DestroyImmediate(springP);
        }

        // The table's first child serves as the row template. The manager creates or recycles rows
        // and calls OnFillJewelryContent with each row index.
        Transform child = mTable.GetChild(0);
        mTable.GetComponent<QMUITableManager>().StartManager(mAllJewelryList.Count, 0, child.gameObject, OnFillJewelryContent);
    }

    /// <summary>
    /// Indexes past the end of the list are ignored. A row gets a JewelryItem the first time it is
    /// filled and reuses it when recycled, and this view is passed in so the row can call
    /// OnSellItem and the screen-delegate methods.
    /// </summary>
    void OnFillJewelryContent(int index, GameObject go)
    {
        if (index < mAllJewelryList.Count)
        {
            JewelryItem2 jewelry = mAllJewelryList[index];
            go.name = IDUtils.ShiftItem + index;
            JewelryItem jewelryItem = go.GetComponent<JewelryItem>();
            if (jewelryItem == null)
            {
                jewelryItem = go.AddComponent<JewelryItem>();
            }
            jewelryItem.Init(jewelry, index, this);
        }
    }
    #endregion

    #region Button Event
    /// <summary>
    /// The jewelry is copied into an EquipmentBase list for the sort panel, which reports the
    /// chosen mode back through GetSortType.
    /// </summary>
    void OnSelectBtnClick(GameObject go)
    {
        mSortPanel.SetActive(true);
        List<EquipmentBase> baseList = new List<EquipmentBase>();
        for (int i = 0; i < mAllJewelryList.Count; i++)
        {
            baseList.Add(mAllJewelryList[i]);
        }
        mSortPanel.GetComponent<NormalEquipSortPanel>().Init(mType, baseList, GetSortType);
    }

    void OnExchangeClick(GameObject go)
    {
        exchangePanel.GetComponent<JewelryExchangeView>().Init();
    }

    /// <summary>
    /// Only jewels that no hero wears (FightIndex -1) and that are tradable are offered. With none,
    /// a notice is shown and the confirm panel stays closed. Otherwise the panel calls SendSellList
    /// with the player's selection.
    /// </summary>
    void OnSellBtnClick(GameObject go)
    {
        List<EquipmentBase> sellList = new List<EquipmentBase>();
        for (int i = 0; i < mAllJewelryList.Count; i++)
        {
            EquipmentBase jewelry = mAllJewelryList[i];
            if (jewelry.FightIndex == -1 && jewelry.IsTradable())
            {
                sellList.Add(jewelry);
            }
        }
        if (sellList.Count == 0)
        {
            NoticeManager.Instance.PopNotice(TextDefine.TitleType, 13622, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        mAffrimSellPanel.gameObject.SetActive(true);
        mAffrimSellPanel.Init(SendSellList, sellList);
    }

    #endregion

    #region Protocol
    /// <summary>
    /// Stores the new mode, re-sorts the cached list without reloading the bag, and refills the
    /// table from its top.
    /// </summary>
    void GetSortType(NormalEquipListView.SortType type)
    {
        mType = type;
        mAllJewelryList.Sort(Comport);
        FillJewelryList();
    }

    /// <summary>
    /// A null list sends nothing. Each item is sold as a whole stack. mIsSellItem is not set, so
    /// SellSuccess takes the full-reload branch unless a single sale is pending.
    /// </summary>
    void SendSellList(List<EquipmentBase> sellList)
    {
        if (sellList == null)
        {
            return;
        }
        mSellCount = 0;
        mSellGold = 0;
        List<SellSingleItem> sellItem = new List<SellSingleItem>();
        for (int i = 0; i < sellList.Count; i++)
        {
            var jewelry = sellList[i];
            SellSingleItem singleItem = new SellSingleItem();
            singleItem.iItemSlot = ((ItemBase)jewelry).SlotId();
            singleItem.uCount = (uint)jewelry.ItemCount();//出售时的数量是背包中此装备的数量

            sellItem.Add(singleItem);
            // Gold shown in the notice is the sum of (category + ItemType) × count. For example,
            // category 2, type 3 and 4 pieces add 20.
            mSellGold += (jewelry.GetCategory() + jewelry.ItemType) * jewelry.ItemCount();
        }

        if (sellItem.Count == 0)
        {
            NoticeManager.Instance.PopNotice(TextDefine.TitleType, 13622, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        mSellCount = sellItem.Count;

        SellItemsRequest.SendSellItems(sellItem);
    }

    /// <summary>
    /// Only an unworn jewel can be sold; a worn one only raises notice 13500. The row index is
    /// stored so SellSuccess can drop that row, and the whole stack is sent.
    /// </summary>
    public void OnSellItem(int index, JewelryItem2 equipInfo)
    {
        if (((EquipmentBase)equipInfo).FightIndex == -1)
        {
            this.mSellIndex = index;
            mIsSellItem = true;
            mSellCount = 1;
            SellSingleItem sellItem = new SellSingleItem();
            sellItem.iItemSlot = ((ItemBase)equipInfo).SlotId();
            sellItem.uCount = (uint)((ItemBase)equipInfo).ItemCount();
            List<SellSingleItem> sellList = new List<SellSingleItem>();
            sellList.Add(sellItem);
            SellItemsRequest.SendSellItems(sellList);
            // For a single sale the notice gold is ItemType + category, without multiplying by the
            // count; for example type 3 and category 2 give 5.
            mSellGold = ((EquipmentBase)equipInfo).ItemType + equipInfo.GetCategory();
        }
        else
        {
            NoticeManager.Instance.PopNotice(TextDefine.TitleType, 13500, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// A nonzero result does nothing. On success the notice joins three localized texts with the
    /// stored count and gold.
    /// </summary>
    void SellSuccess(int result, object ob)
    {
        if (result == 0)
        {
            string mes = LocalizedText2.GetTextById(13520) + mSellCount.ToString() + LocalizedText2.GetTextById(13521) + mSellGold.ToString() + LocalizedText2.GetTextById(15293);
            NoticeManager.Instance.PopNotice(TextDefine.TitleType, mes, ColorTag.Tone1, NoticeStyle.DefaultParam);
            if (mIsSellItem)
            {
                mIsSellItem = false;
                // The index is checked against the current list, since a reload may have shortened
                // it after the sale was sent.
                if (mSellIndex < 0 || mSellIndex > mAllJewelryList.Count - 1) return;
                mAllJewelryList.RemoveAt(mSellIndex);
                // A single sale only updates the cached list and row count, without reading the
                // bag again.
                mTable.GetComponent<QMUITableManager>().RefreshTableItem(mAllJewelryList.Count);
                FillJewelryCount();
            }
            else
            {
                GetAllJewelry();
                FillJewelryList();
            }            
        }
    }

    /// <summary>
    /// After a refine or strengthen succeeds, the bag is read again and the list rebuilt, so the
    /// changed jewel's data and sort position are current.
    /// </summary>
    void RefineSuccess(int result, object ob)
    {
        if (result == 0)
        {
            GetAllJewelry();
            FillJewelryList();
        }
    }

    void StrengthenSuccess(int result, object ob)
    {
        if (result == 0)
        {
            GetAllJewelry();
            FillJewelryList();
        }
    }

    /// <summary>
    /// A successful bag expansion changes only the capacity, so only the count label is redrawn.
    /// </summary>
    void AddBagSuccess(int result, object obj)
    {
        if (result == 0)
        {
            FillJewelryCount();
        }
    }

    void OnBagAddClick(GameObject go)
    {

    }
    #endregion

    #region Private Method
    /// <summary>
    /// NORMAL uses NormalComport. TIME puts the larger ObtainedTime first and falls back to
    /// NormalComport on ties. Each quality mode moves that quality to the front. Any other mode
    /// returns 0, which treats all items as equal.
    /// </summary>
    int Comport(JewelryItem2 left, JewelryItem2 right)
    {
        switch (mType)
        {
            case NormalEquipListView.SortType.NORMAL:
                return NormalComport(left, right);
            case NormalEquipListView.SortType.TIME:
                if (((ItemBase)left).ObtainedTime() > ((ItemBase)right).ObtainedTime())
                {
                    return -1;
                }
                else if (((ItemBase)left).ObtainedTime() < ((ItemBase)right).ObtainedTime())
                {
                    return 1;
                }
                else
                {
                    return NormalComport(left, right);
                }
            case NormalEquipListView.SortType.WHILE:
                return QualityComport(ITEM_QUALITY.ITEM_QUALITY_WHITE, left, right);
            case NormalEquipListView.SortType.GREEN:
                return QualityComport(ITEM_QUALITY.ITEM_QUALITY_GREEN, left, right);
            case NormalEquipListView.SortType.BLUE:
                return QualityComport(ITEM_QUALITY.ITEM_QUALITY_BLUE, left, right);
            case NormalEquipListView.SortType.PURPLE:
                return QualityComport(ITEM_QUALITY.ITEM_QUALITY_PURPLE, left, right);
        }
        return 0;
    }

    /// <summary>
    /// Only membership in the chosen quality matters here. In BLUE mode a blue left and a green
    /// right give -1 (left first); when both or neither are blue, NormalComport decides.
    /// </summary>
    int QualityComport(ITEM_QUALITY quality, JewelryItem2 left, JewelryItem2 right)
    {
        if (left.GetQuality() == quality && right.GetQuality() != quality)
        {
            return -1;
        }
        else if (left.GetQuality() != quality && right.GetQuality() == quality)
        {
            return 1;
        }
        else
        {
            return NormalComport(left, right);
        }
    }

    /// <summary>
    /// Keys in order: worn before unworn, higher quality, smaller ItemCount, non-special
    /// ObtainedTime, higher level, larger ItemCount, higher ItemId. For example, an unworn left
    /// against a worn right returns 1, so the worn one goes first. 0 is returned only when every
    /// key ties.
    /// </summary>
    int NormalComport(JewelryItem2 left, JewelryItem2 right)
    {
        if (((EquipmentBase)left).FightIndex == -1 && ((EquipmentBase)right).FightIndex != -1)
        {
            return 1;
        }
        else if (((EquipmentBase)left).FightIndex != -1 && ((EquipmentBase)right).FightIndex == -1)
        {
            return -1;
        }
        if (left.GetQuality() > right.GetQuality())
        {
            return -1;
        }
        else if (left.GetQuality() < right.GetQuality())
        {
            return 1;
        }
        else
        {
            if (((EquipmentBase)left).ItemCount() < ((EquipmentBase)right).ItemCount())
            {
                return -1;
            }
            else if (((EquipmentBase)left).ItemCount() > ((EquipmentBase)right).ItemCount())
            {
                return 1;
            }
            else
            {
                if (!left.ObtainedTime().IsSpecial && right.ObtainedTime().IsSpecial)
                {
                    return -1;
                }
                else if (left.ObtainedTime().IsSpecial && !right.ObtainedTime().IsSpecial)
                {
                    return 1;
                }
                else
                {
                    if (((EquipmentBase)left).GetLevel() > ((EquipmentBase)right).GetLevel())
                    {
                        return -1;
                    }
                    else if (((EquipmentBase)left).GetLevel() < ((EquipmentBase)right).GetLevel())
                    {
                        return 1;
                    }
                    else
                    {
                        if (left.ItemCount() > right.ItemCount())
                        {
                            return -1;
                        }
                        else if (left.ItemCount() < right.ItemCount())
                        {
                            return 1;
                        }
                        else
                        {
                            if (left.ItemId() > right.ItemId())
                            {
                                return -1;
                            }
                            else if (left.ItemId() < right.ItemId())
                            {
                                return 1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rows call this after opening the strengthen screen. It replaces that screen's close
    /// callback, so red points refresh when the screen closes. The page object must already exist.
    /// </summary>
    public void SetStrentghScreenDisableDelegate()
    {
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_JEWELRY_STRENGTH);
        JewelryStrengthenScreen script = go.GetComponent<JewelryStrengthenScreen>();
        script.OnCloseScreen = RefreshItemsRedPoints;
    }

    public void SetRefineScreenDisableDelegate()
    {
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_JEWELRY_REFINE);
        JewelryRefineScreen script = go.GetComponent<JewelryRefineScreen>();
        script.OnCloseScreen = RefreshItemsRedPoints;
    }

    /// <summary>
    /// Only rows active in the hierarchy are refreshed, so hidden pooled rows are skipped. Each
    /// active child must carry a JewelryItem.
    /// </summary>
    void RefreshItemsRedPoints(GameObject go)
    {
        if (this.gameObject != null && mTable != null)
        {
            int count = mTable.childCount;
            for (int i = 0; i < count; i++)
            {
                Transform child = mTable.GetChild(i);
                if (child.gameObject.activeInHierarchy)
                {
                    child.GetComponent<JewelryItem>().SetRedPointsStates();
                }
            }
        }
    }

    #endregion
}
