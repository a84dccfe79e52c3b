/*
 * Shows the player's ordinary equipment bag as a scrolling table and handles sorting, selling and
 * refreshing after server replies. On enable it registers three protocol callbacks, reads every
 * NormalEquipment from the common equipment bag into mAllNormalEquipList and sorts it by mType. It
 * then fills the table after the end of the frame, and OnDisable removes the same callbacks. The
 * sort panel reports a new SortType through GetSortType, which re-sorts and rebuilds the table.
 * Sell requests store count, gold and, for a single item, its row index in shared fields that
 * SellSuccess reads when the acknowledgement arrives.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using GameProtocol;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using Game.Requests;
using IntroBehaviours;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class NormalEquipListView : MonoBehaviour
{
    public GameObject mSortPanel;
    public GameObject mSellPanel;
    public AffirmSellPanel mAffrimSellPanel;
    private Transform mTran;

    /// <summary>
    /// NORMAL and TIME each pick an ordering. The four colour values move items of that quality to
    /// the front and order the rest by the NORMAL rules, as Comport shows.
    /// </summary>
    public enum SortType
    {
        NORMAL = 0,
        TIME = 1,
        WHILE = 2,
        GREEN = 3,
        BLUE = 4,
        PURPLE = 5,
    }

    private SortType mType;

    private BagContainer mBagInfo;

    /// <summary>
    /// Table rows map to this list by index, so it must be sorted before FillNormalEquipList or
    /// RefreshTableItem runs. GetAllNormalEquip clears it and reads it again from the bag.
    /// </summary>
    private List<NormalEquipment> mAllNormalEquipList = new List<NormalEquipment>();

    private Transform mPanel;
    private Transform mTable;
    /// <summary>
    /// Panel position and clip range are captured in Awake and restored before each rebuild, so the
    /// table returns to its starting view.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    /// <summary>
    /// These are shared between the sell request senders and SellSuccess. Count and gold fill the
    /// success notice, and mIsSellItem with mSellIndex tell SellSuccess to remove one row instead
    /// of reading the whole bag again.
    /// </summary>
    private int mSellCount = 0;
    private int mSellGold = 0;
    private int mSellIndex = 0;
    private bool mIsSellItem = false;

    private EquipAllScreen mEquipAllScreen;
    private const string EQUIP_ITEM_NAME = "ITEM_EQUIP_";

    private void Awake()
    {
        mTran = this.transform;
        Transform selectBtn = mTran.FindChild(BagAllStr.SELECT);
        selectBtn.FindChild(BagAllStr.LABELTEXT).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13494, ColorTag.Tone1));

        Transform bageAddBtn = mTran.FindChild(BagAllStr.BAGADD);
        bageAddBtn.FindChild(BagAllStr.LABEL).GetComponent<QMUILabelExtend>().SetText(200064);

        // Click handlers are wired once here, while protocol callbacks are added on each
        // activation in OnEnable.
        UIEventListener.Get(selectBtn.gameObject).onClick = OnSelectBtnClick;
        UIEventListener.Get(bageAddBtn.gameObject).onClick = OnBagAddClick;

        mPanel = mTran.FindChild(BagAllStr.PANEL);
        mTable = mTran.FindChild(BagAllStr.TABLE);

        // These are the panel's initial values; FillNormalEquipList puts them back before every
        // rebuild.
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        // The owning EquipAllScreen is found two levels up the hierarchy, and GetAllNormalEquip
        // calls into it, so the view must sit at that depth.
        mEquipAllScreen = mTran.parent.parent.GetComponent<EquipAllScreen>();
    }

    void OnEnable()
    {
        // Each activation starts with no single-item sale pending.
        mIsSellItem = false;
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_SELL_ITEM_ACK, SellSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_BAG_CELL_ADD_ACK, AddBagSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_EQUIP_REFINE_ACK, RefineSuccess);
        // The table stays hidden until Init has waited for the end of the frame, then is shown and
        // filled.
        mTable.gameObject.SetActive(false);
        // Sorting resets to NORMAL on each activation, before the list is read and sorted with it.
        mType = SortType.NORMAL;
        GetAllNormalEquip();

        // The empty-bag notice appears, but the coroutine still runs and shows an empty table.
        if(mAllNormalEquipList.Count == 0)
        {
            NoticeManager.Instance.PopNotice(BagAllStr.PROMPT, 13499, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }

        StartCoroutine(Init());
    }

    /// <summary>
    /// Slots whose item is not a NormalEquipment are skipped, and each kept item's name is passed
    /// to the owning screen. The list is sorted with the current mType and the count label is
    /// updated, but the table itself is not refilled here.
    /// </summary>
    private void GetAllNormalEquip()
    {
        mBagInfo = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(GameConfig.QMBagType.COMMON_EQUIPMENT_PACKET);
        mAllNormalEquipList.Clear();
        for(int i = 0; i < mBagInfo.Items().Count;i++)
        {
            BagSlot cell = mBagInfo.Items()[i];
            NormalEquipment equip = cell.Item() as NormalEquipment;
            if(equip != null)
            {
                mEquipAllScreen.SetResourceName(equip.ItemName());
                mAllNormalEquipList.Add(equip);
            }
        }
        mAllNormalEquipList.Sort(Comport);
        FillEquipCount();
    }

    private void FillEquipCount()
    {
        // Inserts the coloured item count and bag capacity into localized format 13496. For
        // example, 12 items in a 40-slot bag pass "12" in Tone9 and "40" in Tone1.
        String curCount = LocalizedText2.ApplyColor(mAllNormalEquipList.Count.ToString(), ColorTag.Tone9);
        String totalCount = LocalizedText2.ApplyColor(mBagInfo.Capacity().ToString(), ColorTag.Tone1);
        String count = LocalizedText2.GetTextByIdColoredFormat(13496, ColorTag.Tone1, curCount, totalCount);
        mTran.FindChild(BagAllStr.STRINFO).GetComponent<QMUILabelExtend>().SetText(count);
    }

    void OnDisable()
    {
        // Removes the same three handlers added in OnEnable, so registrations stay balanced across
        // enable/disable cycles.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_SELL_ITEM_ACK, SellSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_BAG_CELL_ADD_ACK, AddBagSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_EQUIP_REFINE_ACK, RefineSuccess);
    }

    IEnumerator Init()
    {
        // Waits until the end of the current frame before the table is shown and filled.
        yield return new WaitForEndOfFrame();
        mTable.gameObject.SetActive(true);
        FillNormalEquipList();
    }

    private void FillNormalEquipList()
    {
        // Restores the scroll state from Awake and immediately destroys any SpringPanel, so no
        // spring animation keeps moving the freshly reset panel.
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel panel = mPanel.GetComponent<SpringPanel>();
        if (panel != null)
        {
            DestroyImmediate(panel);
        }
        // The table's first child is the row template. StartManager gets the list size and calls
        // OnFillNormalEquipContent for each row it fills.
        Transform nEquipItem = mTable.GetChild(0);
        mTable.GetComponent<QMUITableManager>().StartManager(mAllNormalEquipList.Count, 0, nEquipItem.gameObject, OnFillNormalEquipContent);
    }

    private void OnFillNormalEquipContent(int index, GameObject go)
    {
        // Rows whose index is past the end of the list are left untouched.
        if(index < mAllNormalEquipList.Count)
        {
            NormalEquipment equipInfo = mAllNormalEquipList[index];
            // Rows are renamed by index, so index 3 becomes ITEM_EQUIP_3. NormalEquipItem is added
            // only the first time a row object is filled and is reused afterwards.
            go.name = EQUIP_ITEM_NAME + index;
            NormalEquipItem equipItem = go.GetComponent<NormalEquipItem>();
            if (equipItem == null)
            {
                equipItem = go.AddComponent<NormalEquipItem>();
            }
            equipItem.Init(equipInfo, index, this);
            // The mark is shown only when SlotId() is non-zero, and rows without a MARK child are
            // skipped.
            Transform mark = go.transform.FindChild(BagAllStr.MARK);
            if (mark != null && equipInfo is NormalEquipment)
            {
                NormalEquipment normalEquipInfo = equipInfo;
                if (normalEquipInfo.SlotId() != 0)
                {
                    mark.gameObject.SetActive(true);
                }
                else
                {
                    mark.gameObject.SetActive(false);
                }
            }
        }
    }
    
    private void OnSelectBtnClick(GameObject go)
    {
        // The sort panel gets a copy of the list typed as EquipmentBase and the current mType for
        // its initial tick. It also gets GetSortType as the callback it invokes on confirm.
        mSortPanel.SetActive(true);
        List<EquipmentBase> equipList = new List<EquipmentBase>();
        for(int i = 0; i < mAllNormalEquipList.Count;i++)
        {
            equipList.Add(mAllNormalEquipList[i]);
        }
        mSortPanel.GetComponent<NormalEquipSortPanel>().Init(mType, equipList, GetSortType);
    }

    private void OnSellBtnClick(GameObject go)
    {
        // Only white items with FightIndex -1 are offered. If none qualify, a notice is shown and
        // the confirm panel stays closed; otherwise SendSellList becomes the confirm panel's
        // callback.
        List<EquipmentBase> equipList = new List<EquipmentBase>();
        for(int i = 0; i < mAllNormalEquipList.Count; i++)
        {
            EquipmentBase equipInfo = mAllNormalEquipList[i];
            if(equipInfo.FightIndex == -1 && equipInfo.GetQuality() == ITEM_QUALITY.ITEM_QUALITY_WHITE)
            {
                equipList.Add(equipInfo);
            }
        }
        if(equipList.Count == 0)
        {
            NoticeManager.Instance.PopNotice(BagAllStr.PROMPT, 13622, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        mAffrimSellPanel.gameObject.SetActive(true);
        mAffrimSellPanel.Init(SendSellList, equipList);
    }

    /// <summary>
    /// Invoked by the sort panel on confirm: stores the type, re-sorts in place and rebuilds the
    /// table from the top.
    /// </summary>
    private void GetSortType(SortType type)
    {
        mType = type;
        mAllNormalEquipList.Sort(Comport);
        FillNormalEquipList();
    }

    private void SendSellList(List<EquipmentBase> sellList)
    {
        // A null list does nothing, and an empty list only shows the notice.
        if(sellList == null)
        {
            return;
        }

        mSellCount = 0;
        mSellGold = 0;

        List<SellSingleItem> itemList = new List<SellSingleItem>();
        for(int i = 0; i < sellList.Count; i++)
        {
            EquipmentBase equipInfo = sellList[i];
            SellSingleItem item = new SellSingleItem();
            // Each entry sells the whole stack in its slot.
            item.iItemSlot = equipInfo.SlotId();

            item.uCount = (uint)equipInfo.ItemCount();
            itemList.Add(item);

            // Gold per item is (GetCategory() + ItemType) * ItemCount(). For example, category 3,
            // ItemType 2 and a stack of 4 add 20.
            mSellGold += (equipInfo.GetCategory() + ((EquipmentBase)equipInfo).ItemType) * equipInfo.ItemCount();
        }

        if(itemList.Count == 0)
        {
            NoticeManager.Instance.PopNotice(BagAllStr.PROMPT, 13622, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        // mIsSellItem stays false, so SellSuccess will read the whole bag again rather than remove
        // a single row.
        mSellCount = itemList.Count;

        SellItemsRequest.SendSellItems(itemList);
    }

    /// <summary>
    /// Sells one row directly. Only items with FightIndex -1 are sent, and others get notice 13500.
    /// The row index is kept for SellSuccess, and the gold recorded is ItemType + GetCategory(), so
    /// ItemType 2 with category 3 gives 5.
    /// </summary>
    public void OnSellItem(int index, NormalEquipment equipInfo)
    {
        if(((EquipmentBase)equipInfo).FightIndex == -1)
        {
            mSellIndex = index;
            mIsSellItem = true;
            mSellCount = 1;

            SellSingleItem item = new SellSingleItem();
            item.iItemSlot = equipInfo.SlotId();
            item.uCount = (uint)((ItemBase)equipInfo).ItemCount();
            List<SellSingleItem> itemList = new List<SellSingleItem>();
            itemList.Add(item);

            SellItemsRequest.SendSellItems(itemList);
            mSellGold = ((EquipmentBase)equipInfo).ItemType + equipInfo.GetCategory();
        }
        else
        {
            NoticeManager.Instance.PopNotice(BagAllStr.PROMPT, 13500, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Nothing happens for a non-zero result. On success the notice is built from mSellCount and
    /// mSellGold. A single-row sale removes that row and refreshes in place, but skips this if the
    /// stored index is no longer inside the list. A batch sale reads the bag again and rebuilds the
    /// table.
    /// </summary>
    void SellSuccess(int result, object ob)
    {
        if(result == 0)
        {
            string sell = LocalizedText2.GetTextById(13520) + mSellCount.ToString() + LocalizedText2.GetTextById(13521) + mSellGold.ToString() + LocalizedText2.GetTextById(15293);
            NoticeManager.Instance.PopNotice(BagAllStr.PROMPT, sell, ColorTag.Tone1, NoticeStyle.DefaultParam);

            if (mIsSellItem)
            {
                mIsSellItem = false;
                if (mSellIndex < 0 || mSellIndex > mAllNormalEquipList.Count - 1)
                    return;

                mAllNormalEquipList.RemoveAt(mSellIndex);
                mTable.GetComponent<QMUITableManager>().RefreshTableItem(mAllNormalEquipList.Count);
                FillEquipCount();
            }
            else
            {
                GetAllNormalEquip();
                FillNormalEquipList();
            }
        }
    }

    /// <summary>
    /// A bag expansion only changes capacity, so the count label is redrawn without touching the
    /// rows.
    /// </summary>
    void AddBagSuccess(int result, object obj)
    {
        if(result == 0)
        {
            FillEquipCount();
        }
    }

    void RefineSuccess(int result, object obj)
    {
        if(result == 0)
        {
            // Refining can consume gear. Rows are rebuilt when the count changed and otherwise
            // redrawn in place, since the list itself is always re-read and re-sorted.
            int oldCount = mAllNormalEquipList.Count;
            GetAllNormalEquip();
            if(oldCount != mAllNormalEquipList.Count)
            {
                FillNormalEquipList();
            }
            else
            {
                mTable.GetComponent<QMUITableManager>().RefreshTableItem(mAllNormalEquipList.Count);
            }
        }
    }

    private void OnBagAddClick(GameObject go)
    {
    }

    /// <summary>
    /// Comparison for List.Sort driven by mType, where a negative result puts left first. TIME puts
    /// the larger ObtainedTime first and uses NormalComport on ties, while colour types go to
    /// QualityComport. Any other mType compares all items as equal.
    /// </summary>
    private int Comport(NormalEquipment left, NormalEquipment right)
    {
        switch(mType)
        {
            case SortType.NORMAL:
                return NormalComport(left, right);
            case SortType.TIME:
                if(((ItemBase)left).ObtainedTime() > ((ItemBase)right).ObtainedTime())
                {
                    return -1;
                }
                else if(((ItemBase)left).ObtainedTime() < ((ItemBase)right).ObtainedTime())
                {
                    return 1;
                }
                return NormalComport(left, right);
            case SortType.WHILE:
                return QualityComport(ITEM_QUALITY.ITEM_QUALITY_WHITE, left, right);
            case SortType.GREEN:
                return QualityComport(ITEM_QUALITY.ITEM_QUALITY_GREEN, left, right);
            case SortType.BLUE:
                return QualityComport(ITEM_QUALITY.ITEM_QUALITY_BLUE, left, right);
            case SortType.PURPLE:
                return QualityComport(ITEM_QUALITY.ITEM_QUALITY_PURPLE, left, right);
        }
        return 0;
    }

    /// <summary>
    /// Items of the chosen quality sort ahead of all others, and NormalComport orders items within
    /// each side. With GREEN, for example, a green level-1 item comes before a purple level-50
    /// item.
    /// </summary>
    private int QualityComport(ITEM_QUALITY quality,NormalEquipment left, NormalEquipment right)
    {
        if(left.GetQuality() == quality && right.GetQuality() != quality)
        {
            return -1;
        }
        else if(left.GetQuality() != quality && right.GetQuality() == quality)
        {
            return 1;
        }
        return NormalComport(left, right);
    }

    /// <summary>
    /// Each key applies only when the previous keys tie. Items whose FightIndex is not -1 come
    /// first, then higher quality, then smaller ItemCount, then higher level, then higher ItemId.
    /// Items equal on all five return 0, and List.Sort does not keep their original order.
    /// </summary>
    private int NormalComport(NormalEquipment left, NormalEquipment right)
    {
        if(((EquipmentBase)left).FightIndex == -1 && ((EquipmentBase)right).FightIndex != -1)
        {
            return 1;
        }
        else if(((EquipmentBase)left).FightIndex != -1 && ((EquipmentBase)right).FightIndex == -1)
        {
            return -1;
        }
        if(left.GetQuality() > right.GetQuality())
        {
            return -1;
        }
        else if(left.GetQuality() < right.GetQuality())
        {
            return 1;
        }

        if(((EquipmentBase)left).ItemCount < ((EquipmentBase)right).ItemCount)
        {
            return -1;
        }
        else if(((EquipmentBase)left).ItemCount > ((EquipmentBase)right).ItemCount)
        {
            return 1;
        }

        if(((EquipmentBase)left).GetLevel() > ((EquipmentBase)right).GetLevel())
        {
            return -1;
        }
        else if(((EquipmentBase)left).GetLevel() < ((EquipmentBase)right).GetLevel())
        {
            return 1;
        }

        if(left.ItemId() > right.ItemId())
        {
            return -1;
        }
        else if(left.ItemId() < right.ItemId())
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Closing the strengthen screen then refreshes the red points of visible rows. The assignment
    /// replaces any handler already set on OnCloseScreen.
    /// </summary>
    public void SetStrentghScreenDisableDelegate()
    {
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_STRENGTHEN);
        EquipStrengthenScreen screen = go.GetComponent<EquipStrengthenScreen>();
        screen.OnCloseScreen = RefreshItemsRedPoints;
    }

    /// <summary>
    /// This is the same hook for the refine screen, and it also replaces any earlier handler.
    /// </summary>
    public void SetRefineScreenDisableDelegate()
    {
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_REFINE);
        EquipRefineScreen screen = go.GetComponent<EquipRefineScreen>();
        screen.OnCloseScreen = RefreshItemsRedPoints;
    }

    private void RefreshItemsRedPoints(GameObject go)
    {
        // Unity's overloaded null comparison makes this false once the view is destroyed, so a
        // late close callback does nothing. Only rows active in the hierarchy are updated, and
        // each must carry a NormalEquipItem.
        if(this != null && this.gameObject != null && mTable != null)
        {
            int count = mTable.childCount;
            for(int i = 0; i < count;i++)
            {
                Transform tran = mTable.GetChild(i);
                if(tran.gameObject.activeInHierarchy)
                {
                    tran.GetComponent<NormalEquipItem>().SetRedPointsStates();
                }
            }
        }
    }
}
