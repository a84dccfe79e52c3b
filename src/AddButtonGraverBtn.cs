/*
 * Drives one slot button used by compose and transform operations, switching it between an empty
 * state and a filled state that shows a chosen inscription item. Tapping the empty slot checks the
 * player's POSY bag and, if usable items exist, opens the SCREEN_SELECT_POSY page with the
 * operation type, the items already chosen, a callback from SyntheticScreen or TransfromScreen,
 * and this slot's index. The three-argument InitAddButton fills the slot, and the delete button
 * resets it and then invokes the delegate stored at fill time. Getters expose the stored item, its
 * count and the values read from SlotId to the owning screen.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using IntroBehaviours;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class AddButtonGraverBtn : MonoBehaviour {

    /// <summary>
    /// Callback with no arguments, run after the delete button has reset this slot to empty.
    /// </summary>
    public delegate void DealWithDelegate();

    private Transform mEmpty;
    private Transform mFull;
    private Transform mDelete;
    private Transform mQuaAndIcon;

    private InscriptionItem my_info;
    private int my_level;
    private int item_count;

    /// <summary>
    /// True only between a three-argument InitAddButton and the next reset; read through GetIsFull.
    /// </summary>
    private bool IsFull;
    /// <summary>
    /// -1 here, together with my_level -1, marks the empty state set by the one-argument
    /// InitAddButton.
    /// </summary>
    private int my_solid = -1;
    private OperationType my_type = OperationType.OPERATION_NONE;
    /// <summary>
    /// Slot position, set through SetIntIndex and passed to SelectToEquipPosyScreen.Init along with
    /// the callback.
    /// </summary>
    private int mIndex;
    /// <summary>
    /// Kept from the filled-state InitAddButton and not cleared by a reset, so a later delete click
    /// still fires it.
    /// </summary>
    DealWithDelegate my_self_delegate;

    /// <summary>
    /// Both the delete and empty children must exist under this transform, or FindChild gives null
    /// and reading gameObject throws.
    /// </summary>
    void Awake() {
        mDelete = transform.FindChild ("btn_delete".IntoTagText());
        UIEventListener.Get (mDelete.gameObject).onClick = mDeleteClick;
        UIEventListener.Get (transform.FindChild ("empty".IntoTagText()).gameObject).onClick = mEmptyClick;
    }
    public void SetIntIndex(int num){
        mIndex = num;
    }
    /// <summary>
    /// Switches to the filled state and builds the value label from the attribute name in the type
    /// config of info.ItemId(), a separator, and the first iInscription_num of the inscriptions
    /// config keyed by info.HasSlot(); astInital_list must hold at least one entry.
    /// </summary>
    public void InitAddButton(InscriptionItem info,OperationType types,DealWithDelegate MyDlegate)
    {
        my_type = types;
        my_info = info;
        IsFull = true;

        my_solid = ((ItemBase)info).SlotId();
        my_level = info.SlotId();
        item_count = ((ItemBase)info).ItemCount();
        my_self_delegate = MyDlegate;
        transform.FindChild ("empty".IntoTagText ()).gameObject.SetActive (false);
        transform.FindChild ("info".IntoTagText ()).gameObject.SetActive (true);
        GameConfig.QMPosyTypeConfig tConfig = QMConfigCenter.Instance.PosyTypeConfigManager.GetConfig(info.ItemId());
        string attr_valu = LocalizedText2.GetTextById(tConfig.iAttributeNameID);
        GameConfig.QMInscriptionsConfig ptConfig = QMConfigCenter.Instance.PosyConfigManager.GetConfig(info.HasSlot());
        int num = ptConfig.astInital_list[0].iInscription_num;
        string full_attr_valu = attr_valu + "_".IntoTagText() + num.ToString();
        transform.FindChild ("text_value".IntoTagText ()).GetComponent<QMUILabelExtend> ().SetText(full_attr_valu);
        // Only the transform operation writes the item name; for other types the posy_name label
        // keeps whatever text it already had.
        if(my_type == OperationType.OPERATION_TRANFORM)
        {
            ColorTag cInfo = QMNGUITools.GetFontColorByQuality(info.GetQuality());
            string posy_name = LocalizedText2.GetTextByIdColored(info.GetMaxStack(),cInfo);
            transform.FindChild ("posy_name".IntoTagText ()).GetComponent<QMUILabelExtend> ().SetText(posy_name);
        }
        // The icon uses HasSlot() as its id, while the attribute type above is looked up by
        // ItemId().
        transform.FindChild("btn_qulity".IntoTagText()).GetComponent<QuaAndIconAttach>().Init(ECONOMY_RESOURCE_TYPE.RESOURCE_POSY, my_info.HasSlot(), QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
     }

    /// <summary>
    /// Resets to the empty state: clears the item, blanks the value label and sets level and slot
    /// to -1 with count 0, but keeps the stored delegate and index.
    /// </summary>
    public void InitAddButton(OperationType types)
    {
        my_type = types;
        my_info = null;
        transform.FindChild ("empty".IntoTagText ()).gameObject.SetActive (true);
        transform.FindChild ("info".IntoTagText ()).gameObject.SetActive(false);
        transform.FindChild ("text_value".IntoTagText ()).GetComponent<QMUILabelExtend> ().SetText (string.Empty);
        IsFull = false;

        my_level = -1;
        item_count = 0;
        my_solid = -1;
    }

    public bool GetIsFull()
    {
        return IsFull;
    }

    public InscriptionItem GetPosyInfo()
    {
        return my_info;
    }

    public int GetGraverLevel()
    {
        return my_level;
    }

    public int GetSoltId()
    {
        return my_solid;
    }

    public int GetItemCount()
    {
        return item_count;
    }

    void mDeleteClick(GameObject go)
    {
        // Resets before invoking the delegate, so anything it reads back through the getters
        // already sees an empty slot.
        InitAddButton (my_type);
        if(my_self_delegate != null)
        {
            my_self_delegate ();
        }

    }

    void mEmptyClick(GameObject go)
    {
        // Only compose and transform react; taps under any other operation type do nothing.
        if(my_type == OperationType.OPERATION_COMPOSE){
            BagContainer mBagItems_origin = GameContext.GetInstance().GetOwnerPlayer().GetPlayerBag().GetBagByType(GameConfig.QMBagType.POSY_BAG);
            // Compose allows at most five chosen items, so the bag must still cover the free
            // places: with 2 chosen, control_num is 3.
            int max_have_to_show = 5;
            List<InscriptionItem> list = SyntheticScreen.Instance.GetCurrentHaveGraver ();
            bool have_item_to_compose = FilterDataByType (mBagItems_origin.GetSortedItems(), list, max_have_to_show - list.Count);
            if(have_item_to_compose){
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE,SCREEN_TYPE.SCREEN_SELECT_POSY);
                GameObject my_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_SELECT_POSY);
                // Stops quietly if the selection page or its script is not found after the switch.
                if(my_go == null)
                {
                    return;
                }
                SelectToEquipPosyScreen mScript = my_go.GetComponent<SelectToEquipPosyScreen>();
                if(mScript == null)
                {
                    return ;
                }
                mScript.Init(my_type,SyntheticScreen.Instance.GetCurrentHaveGraver(),SyntheticScreen.Instance.DealWithBtnLogic,mIndex);
            }else
            {
                // Not enough matching items to fill the remaining places, so a notice is shown
                // instead of the list.
                NoticeManager.Instance.PopNotice(string.Empty,18313,ColorTag.DefaultNoticeText,NoticeStyle.DefaultParam);
            }

        }else if(my_type == OperationType.OPERATION_TRANFORM)
        {
            BagContainer mBagItems_origin = GameContext.GetInstance().GetOwnerPlayer().GetPlayerBag().GetBagByType(GameConfig.QMBagType.POSY_BAG);
            // Transform only needs a non-empty bag; an empty one shows a notice and never opens
            // the page.
            if(mBagItems_origin.GetSortedItems().Count == 0)
            {
                NoticeManager.Instance.PopNotice(string.Empty,18314,ColorTag.DefaultNoticeText,NoticeStyle.DefaultParam);
                return ;
            }
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE,SCREEN_TYPE.SCREEN_SELECT_POSY);
            GameObject my_go = RootUIManager.Instance.GetPageGameObjectByType (SCREEN_TYPE.SCREEN_SELECT_POSY);
            if(my_go == null)
            {
                return;
            }
            SelectToEquipPosyScreen mScript = my_go.GetComponent<SelectToEquipPosyScreen>();
            if(mScript == null)
            {
                return ;
            }
            // Transform passes an empty chosen list, whereas compose passes the current selection.
            mScript.Init(my_type,new List<InscriptionItem>(),TransfromScreen.Instance.DealWithChangeBtnLogic,mIndex);

        }
    }

    /// <summary>
    /// Returns whether the candidate slots' counts add up to at least control_num. For compose with
    /// items already chosen, candidates are bag slots whose SlotId equals the highest chosen
    /// SlotId, each count lowered by one per chosen item with the same SlotId and dropped at zero;
    /// for compose with none chosen, every slot whose SlotId differs from iHand_level; for other
    /// types, the whole bag. Example: chosen SlotIds 3 and 3, one level-3 slot of count 4: the
    /// count becomes 2, control_num is 3, so false.
    /// </summary>
    bool FilterDataByType(List<BagSlot> bagItems_origin, List<InscriptionItem> strs,int control_num)
    {
        List<BagSlot> mBagItems_origin = new List<BagSlot>();

        int current_level = GetCurrentLevelOfPosy(strs);
        if(my_type == OperationType.OPERATION_COMPOSE){
            if(current_level != 0)
            {
                for (int i = bagItems_origin.Count - 1; i >=0; i--) {
                    // Every bag entry must be an InscriptionItem, or the cast yields null and
                    // SlotId throws.
                    InscriptionItem succ_info = bagItems_origin[i].Item() as InscriptionItem;
                    if(succ_info.SlotId() == current_level)
                    {
                        mBagItems_origin.Add(bagItems_origin[i]);
                    }
                }
                for(var i = 0; i < strs.Count; ++i)
                {
                    for(var j = mBagItems_origin.Count-1; j >= 0; -- j)
                    {
                        if(((ItemBase)strs[i]).SlotId() == mBagItems_origin[j].Item().SlotId())
                        {
                            mBagItems_origin[j].Count(mBagItems_origin[j].Count() - 1);
                            if(mBagItems_origin[j].Count() == 0)
                            {
                                // j runs downward, so removing entry j leaves the indices still to
                                // visit unchanged.
                                mBagItems_origin.Remove(mBagItems_origin[j]);
                            }
                        }
                    }
                }
            }else
            {
                GameConfig.QMPosyParamConfig mQMPosyParamConfig = QMConfigCenter.Instance.PosyParamConfigManager.Config;
                for (int i = 0; i < bagItems_origin.Count;i++ ) {
                    InscriptionItem succ_info = bagItems_origin[i].Item() as InscriptionItem;
                    if(succ_info.SlotId() != mQMPosyParamConfig.iHand_level)
                    {
                        mBagItems_origin.Add(bagItems_origin[i]);
                    }
                }
            }
        }else
        {
            mBagItems_origin.AddRange(bagItems_origin);
        }

        int total_nums = 0;
        for(int i = 0;i < mBagItems_origin.Count;i++)
        {
            total_nums += mBagItems_origin[i].Count();
        }


        // With five or more already chosen, control_num is zero or less and any non-negative total
        // passes.
        if(total_nums >= control_num)
        {
            return true;
        }

        return false;

    }
    /// <summary>
    /// Highest SlotId among the given items; 0 for an empty list, which FilterDataByType reads as
    /// nothing chosen yet. Example: SlotIds 2, 4, 3 give 4.
    /// </summary>
    int GetCurrentLevelOfPosy(List<InscriptionItem> strs)
    {
        int max_levle = 0;
        for(int i = 0;i < strs.Count;i++)
        {
            if(max_levle < strs[i].SlotId())
            {
                max_levle = strs[i].SlotId();
            }
        }

        return max_levle;
    }
}
