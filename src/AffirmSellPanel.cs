/*
 * Confirms a batch of equipment for sale. Init keeps the caller's list and the completion
 * callback. FillIconList resets the scroll area and sizes the table's children to the list; once
 * the table has laid them out, each child is bound, in screen order, to the equipment at the same
 * index. An item cancelled by its AffirmSellItem is removed from that same list, after which the
 * summary label is rebuilt and the table is laid out again. Confirming hands the list to the
 * callback and hides the panel.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using System.Collections.Generic;
using Display;
using IntroBehaviours;
using Strings;

[ObfuscationAttribute(Exclude = true)]
public class AffirmSellPanel : MonoBehaviour
{
    private Transform mTran = null;

    private QMUILabelExtend mSellCountLabel = null;

    private Transform mPanel = null;
    private Transform mTable = null;

    private List<EquipmentBase> mSellEquipList = null;
    private List<GameObject> mItemList = null;
    private NormalEquipSellPanel.SellSelectOver mSellOver = null;
    /// <summary>
    /// The scroll position and clip range are captured in Awake and restored on every fill, so a
    /// reused panel starts from its loaded scroll state.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    void Awake()
    {
        mTran = transform;

        Transform createBackTran = mTran.FindChild(EncodedStringCache._mNotice());
        createBackTran.FindChild( EncodedStringCache.AlchemyCrit() ).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202031, ColorTag.Tone7));
        mSellCountLabel = createBackTran.FindChild(EncodedStringCache._SellCount()).GetComponent<QMUILabelExtend>();

        mTran.FindChild( EncodedStringCache._mTitle() ).GetComponent<QMUILabelExtend>().SetText(15001, ColorTag.Tone1);
        mTran.FindChild(EncodedStringCache._mSellBtnLabel()).GetComponent<QMUILabelExtend>().SetText(15135, ColorTag.Tone1);

        UIEventListener.Get(mTran.FindChild(EncodedStringCache._mSellBtn()).gameObject).onClick = OnAffirmBtnClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.mCloseButton()).gameObject).onClick = OnBackClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache._mPanelCancelBtn()).gameObject).onClick = OnBackClick;

        mPanel = mTran.FindChild(EncodedStringCache._mPanel());
        mTable = mTran.FindChild(EncodedStringCache._mTable());

        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }

    /// <summary>
    /// A null list leaves the panel empty but still records the callback, which then receives null
    /// on confirm.
    /// </summary>
    public void Init(NormalEquipSellPanel.SellSelectOver sso, List<EquipmentBase> equipList)
    {
        // The list is kept by reference, not copied, so removals made here change the list the
        // caller passed in.
        mSellEquipList = equipList;
        mSellOver = sso;

        if (mSellEquipList == null)
        {
            return;
        }

        FillIconList();
    }

    private void FillIconList()
    {
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        // Any SpringPanel left from earlier scrolling is removed at once, so it cannot keep moving
        // the panel away from the restored position.
        SpringPanel sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null)
        {
            GameObject.DestroyImmediate(sp);
        }

        mItemList = GameUtility.GetOrCreateChildObjects(mTable, mSellEquipList.Count);

        mTable.GetComponent<UITable>().onReposition = OnSellTableReposition;
        mTable.GetComponent<UITable>().Reposition();
    }

    private void OnSellTableReposition()
    {
        // The handler is unhooked first, so later Reposition calls from DeleteSellEquip only
        // re-lay out the table and do not rebind items.
        mTable.GetComponent<UITable>().onReposition = null;

        // Children are sorted into visual order so that index i matches mSellEquipList[i].
        mItemList.Sort(CompareGameobjectPos);

        for (int i = 0; i < mItemList.Count; ++i)
        {
            GameObject itemG = mItemList[i];
            AffirmSellItem ai = UnityMiddleWare.AddOnlyComponent<AffirmSellItem>(itemG);

            ai.Init(mSellEquipList[i], this);
        }

        FillSellEquipCount();
    }

    /// <summary>
    /// Orders items top to bottom (larger y first), then left to right. Y is truncated to int, so
    /// rows at 10.7 and 10.2 count as the same row and x decides; equal positions return 0.
    /// </summary>
    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        if ((int)left.transform.localPosition.y > (int)right.transform.localPosition.y)
        {
            return -1;
        }
        else if ((int)left.transform.localPosition.y < (int)right.transform.localPosition.y)
        {
            return 1;
        }
        else
        {
            if (left.transform.localPosition.x < right.transform.localPosition.x)
            {
                return -1;
            }
            else if (left.transform.localPosition.x > right.transform.localPosition.x)
            {
                return 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Removing an item that is not in the list leaves the list unchanged but still refreshes the
    /// label and layout.
    /// </summary>
    public void DeleteSellEquip(EquipmentBase equipinfo)
    {
        mSellEquipList.Remove(equipinfo);
        FillSellEquipCount();

        mTable.GetComponent<UITable>().Reposition();
    } 

    private void FillSellEquipCount()
    {
        int S = 0;
        int A = 0;

        for (int i = 0; i < mSellEquipList.Count; ++i) {
            EquipmentBase equip = mSellEquipList[ i ];

            if (equip.FightIndex == -1) {
                if (equip.GetQuality() == ITEM_QUALITY.ITEM_QUALITY_S) {
                    S++;
                    A += equip.GetCategory() + equip.ItemType;
                } else if (equip.GetQuality() == ITEM_QUALITY.ITEM_QUALITY_A) {
                    S++;
                    A += equip.GetCategory() + equip.ItemType;
                } 
            }
        }

        // The label reads text 202032, the first count, texts 202033 and 202034, then the second
        // count; only items whose FightIndex is -1 are counted.
        LocalizedText2 countString = new LocalizedText2(202032, ColorTag.Tone1);
        countString += new LocalizedText2(S.ToString(), ColorTag.Tone9);
        countString += new LocalizedText2(202033, ColorTag.Tone1);
        countString += new LocalizedText2(202034, ColorTag.Tone1);
        countString += new LocalizedText2(A.ToString(), ColorTag.Tone9);
        mSellCountLabel.SetText(countString);
    }

    /// <summary>
    /// The list is sent as it stands after any cancellations, and the panel hides whether or not a
    /// callback was set.
    /// </summary>
    private void OnAffirmBtnClick(GameObject go)
    {
        if (mSellOver != null)
        {

            mSellOver(mSellEquipList);
        }

        gameObject.SetActive(false);
    }

    private void OnBackClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
