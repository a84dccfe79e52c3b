/*
 * Drives a smithy selection list. Show builds mDatas from the candidate heroes, equipment,
 * accessories or chips for the current operation and tab, sorts them, and hands them to a
 * UITableManager. The table manager's callback then binds each row's SmithyItem. The selection
 * lives in the static mSelectedDatas and is changed through the static add and delete methods;
 * INTENSIFY allows up to 6 entries, and RELIVE replaces the selection with a single entry.
 * OnEnable snapshots the selection, the confirm button refreshes that snapshot, and OnDisable
 * restores the selection from it, so changes made without confirming are dropped when the list
 * closes.
 */
using Strings;
using Display;
using IntroBehaviours;
using Traps;
using Buffs;
using Battle2;
using App.Smithy;
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Reflection.Obfuscation(Exclude = true)]
public class SmithyItemsManager : MonoBehaviour
{
    /// <summary>
    /// A value type with no Equals override, so List.Contains and List.Remove compare all four
    /// fields. A stored entry therefore only matches if its resource type, id, slot and count are
    /// all equal.
    /// </summary>
    public struct SmithyItemData {
        private ECONOMY_RESOURCE_TYPE mResourceType;
        
        private int mId;
        
        private int mSlotId;
        
        private int mSmithyNum;
        
        public ECONOMY_RESOURCE_TYPE ResourceType {
            get { return mResourceType; }
            set { mResourceType = value; }
        }
        
        public int Id {
            get { return mId; }
            set { mId = value; }
        }
        
        public int SlotId {
            get { return mSlotId; }
            set { mSlotId = value; }
        }
        
        public int SmithyNum {
            get { return mSmithyNum; }
            set { mSmithyNum = value; }
        }
        
        /// <summary>
        /// nums becomes SmithyNum. GetDatasByAmount passes 1 for heroes, equipment and accessories,
        /// and the stack count for chips.
        /// </summary>
        public static SmithyItemData CreateData(ECONOMY_RESOURCE_TYPE rType, int id, int slotId, int nums) {
            SmithyItemData data = new SmithyItemData();
            data.mResourceType = rType;
            data.mId = id;
            data.SlotId = slotId;
            data.SmithyNum = nums;
            return data;
        }
    }
    
    private Transform mPanel;
    
    private Transform mTable;
    
    private GameObject mItemDemo;
    
    private Transform mSelectedAmount;
    
    /// <summary>
    /// These are the rows currently in the table, and their index is the index that
    /// CommunicateWithTableManager receives.
    /// </summary>
    private List<SmithyItemData> mDatas = new List<SmithyItemData>();
    /// <summary>
    /// Snapshot of the selection, taken on enable and on every confirm. OnDisable copies it back
    /// into mSelectedDatas.
    /// </summary>
    private List<SmithyItemData> mCacheSelectedDatas = new List<SmithyItemData>();
    
    private Transform mDragBox;
    
    /// <summary>
    /// The panel's position and clip range are captured once in InitSelf, so that MakeItemsCanSee
    /// can undo the off-screen move and any scrolling.
    /// </summary>
    private Vector3 mOriginPanelPos;
    
    private Vector4 mOriginPanelRange;
    
    private bool mSelfInited;
    
    /// <summary>
    /// Static, so it is shared by every instance and outlives this object's disable. It is mutated
    /// only through the static methods below.
    /// </summary>
    private static List<SmithyItemData> mSelectedDatas = new List<SmithyItemData>();
    
    /// <summary>
    /// Setup runs from either Awake or Show, whichever comes first. The flag limits it to one run.
    /// </summary>
    private void Awake() {
        if (!mSelfInited) {
            InitSelf();
        }
    }
    
    private void InitSelf() {
        if (!mSelfInited) {
            mSelfInited = true;
            // The children are looked up by name. mSelectedAmount is searched under the parent,
            // not under this transform.
            mPanel = base.transform.FindChild(StaticStr.mPanelStr);
            mTable = mPanel.FindChild(StaticStr.mTableStr);
            mItemDemo = base.transform.FindChild(StaticStr.mItemDemo).gameObject;
            mSelectedAmount = base.transform.parent.FindChild(StaticStr.mSelectedAmount);
            mDragBox = base.transform.FindChild(StaticStr.mDragBox);
            mOriginPanelPos = mPanel.localPosition;
            mOriginPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
        }
    }
    
    /// <summary>
    /// This needs InitSelf to have run, because mSelectedAmount is used here. Unity calls Awake
    /// before the first OnEnable, which guarantees that.
    /// </summary>
    private void OnEnable() {
        mSelectedAmount.gameObject.SetActive(true);
        ShowSelectAmountInfo();
        mCacheSelectedDatas.Clear();
        mCacheSelectedDatas.AddRange(mSelectedDatas);
        // A delegate built from the same instance method compares equal, so the matching -= in
        // OnDisable removes this subscription.
        SelectSmithyItemScreen.Instance.DoWhenConfirmBtnClick += new SelectSmithyItemScreen.VoidDelegate(UpdateCacheSelectedDatas);
    }
    
    private void OnDisable() {
        // All pooled rows are hidden so that the next Show starts with no stale rows visible.
        SetFalseOfTableChildItems();
        mSelectedDatas.Clear();
        // Restores the last confirmed selection, discarding any edits made since.
        mSelectedDatas.AddRange(mCacheSelectedDatas);
        SelectSmithyItemScreen.Instance.DoWhenConfirmBtnClick -= new SelectSmithyItemScreen.VoidDelegate(UpdateCacheSelectedDatas);
    }
    
    private void SetFalseOfTableChildItems() {
        if (mTable != null) {
            for (int i = 0; i < mTable.childCount; i++) {
                Transform item = mTable.GetChild(i);
                item.gameObject.SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Order matters here. The panel is hidden and dragging blocked, the data is rebuilt and the
    /// table regenerated, checkbox grouping is set, and only then are position and input restored.
    /// </summary>
    public void Show() {
        if (!mSelfInited) {
            InitSelf();
        }
        MakeItemsCanNotSee();
        MakeItemsCanNotClick();
        GetSmithyItemDatas();
        mTable.GetComponent<UITableManager>().StartUITableManager(mDatas.Count, 1, mItemDemo, new UITableManager.ResetGameObjectContent(CommunicateWithTableManager));
        SelectSmithyItemScreen.TagType currentTag = SelectSmithyItemScreen.Instance.mCurrentTag;
        // Chip tabs leave checkbox grouping unchanged. For other tabs, RELIVE roots the checkboxes
        // at the table so NGUI treats them as a radio group (one choice), and INTENSIFY clears the
        // root so several can be ticked.
        if (currentTag != SelectSmithyItemScreen.TagType.EQUIP_CHIP && currentTag != SelectSmithyItemScreen.TagType.HERO_CHIP) {
            for (int i = 0; i < mTable.childCount; i++) {
                Transform child = mTable.GetChild(i);
                UICheckbox component = child.FindChild(StaticStr.mCheckBox).GetComponent<UICheckbox>();
                SmithyScreen.OperationType currentOperationType = SmithyScreen.CurrentOperationType;
                if (currentOperationType != SmithyScreen.OperationType.INTENSIFY) {
                    if (currentOperationType == SmithyScreen.OperationType.RELIVE) {
                        component.radioButtonRoot = mTable;
                    }
                } else {
                    component.radioButtonRoot = null;
                }
            }
        }
        MakeItemsCanSee();
        MakeItemsCanClick();
    }
    
    /// <summary>
    /// Candidates are requested with amount 0, then sorted by a tab-specific comparison. A tab with
    /// no comparison keeps the selectors' order. List.Sort is not stable, so items that compare
    /// equal may swap.
    /// </summary>
    private void GetSmithyItemDatas() {
        mDatas.Clear();
        SmithyScreen.OperationType currentOperationType = SmithyScreen.CurrentOperationType;
        SelectSmithyItemScreen.TagType currentTag = SelectSmithyItemScreen.Instance.mCurrentTag;
        List<SmithyItemData> datasByAmount = GetDatasByAmount(currentOperationType, currentTag, 0);
        if (SelectSmithyItemScreen.Instance.mCurrentTag == SelectSmithyItemScreen.TagType.EQUIP_CHIP) {
            datasByAmount.Sort(new Comparison<SmithyItemData>(this.SortDatasEquipChipSelected));
        } else if (SelectSmithyItemScreen.Instance.mCurrentTag == SelectSmithyItemScreen.TagType.HERO_CHIP) {
            datasByAmount.Sort(new Comparison<SmithyItemData>(this.SortDatasHeroChipSelected));
        } else if (SelectSmithyItemScreen.Instance.mCurrentTag == SelectSmithyItemScreen.TagType.HERO) {
            datasByAmount.Sort(new Comparison<SmithyItemData>(this.SortDatasHeroSelected));
        } else if (SelectSmithyItemScreen.Instance.mCurrentTag == SelectSmithyItemScreen.TagType.ACC) {
            datasByAmount.Sort(new Comparison<SmithyItemData>(this.SortDatasAccSelected));
        } else if (SelectSmithyItemScreen.Instance.mCurrentTag == SelectSmithyItemScreen.TagType.EQUIP) {
            datasByAmount.Sort(new Comparison<SmithyItemData>(this.SortDatasEquipSelected));
        }
        mDatas.AddRange(datasByAmount);
    }
    
    /// <summary>
    /// Order: selected chips first, matched by Id, then quality ascending, then AssignMark
    /// ascending, then stack count ascending, then EquipPos ascending. The equipment config is
    /// fetched with each chip's ObtainedTime() value.
    /// </summary>
    public int SortDatasEquipChipSelected(SmithyItemData lefts, SmithyItemData rights) {
        PropItem leftChip = GameContext.GetInstance().GetBackpackData().GetPropBySlotId(lefts.SlotId) as PropItem;
        PropItem rightChip = GameContext.GetInstance().GetBackpackData().GetPropBySlotId(rights.SlotId) as PropItem;
        if (CheckIfSelected(lefts) && !CheckIfSelected(rights)) {
            return -1;
        }
        if (!CheckIfSelected(lefts) && CheckIfSelected(rights)) {
            return 1;
        }
        if (leftChip.GetQuality() > rightChip.GetQuality()) {
            return 1;
        }
        if (leftChip.GetQuality() < rightChip.GetQuality()) {
            return -1;
        }
        EquipConfig leftConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(leftChip.ObtainedTime());
        EquipConfig rightConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rightChip.ObtainedTime());
        if (leftConfig.AssignMark > rightConfig.AssignMark) {
            return 1;
        }
        if (leftConfig.AssignMark < rightConfig.AssignMark) {
            return -1;
        }
        if (leftChip.ItemCount() > rightChip.ItemCount()) {
            return 1;
        }
        if (leftChip.ItemCount() < rightChip.ItemCount()) {
            return -1;
        }
        if (leftConfig.EquipPos < rightConfig.EquipPos) {
            return -1;
        }
        if (leftConfig.EquipPos > rightConfig.EquipPos) {
            return 1;
        }
        return 0;
    }
    
    /// <summary>
    /// Order: selected chips first, then chips whose stack reaches UseCount. Quality and then stack
    /// count follow, both ascending. For example, with UseCount 20 each, a stack of 30 sorts before
    /// a stack of 10 whatever their quality.
    /// </summary>
    public int SortDatasHeroChipSelected(SmithyItemData lefts, SmithyItemData rights) {
        PropItem leftChip = GameContext.GetInstance().GetBackpackData().GetPropBySlotId(lefts.SlotId) as PropItem;
        PropItem rightChip = GameContext.GetInstance().GetBackpackData().GetPropBySlotId(rights.SlotId) as PropItem;
        if (CheckIfSelected(lefts) && !CheckIfSelected(rights)) {
            return -1;
        }
        if (!CheckIfSelected(lefts) && CheckIfSelected(rights)) {
            return 1;
        }
        bool leftReachesUseCount = leftChip.ItemCount() >= leftChip.UseCount();
        bool rightReachesUseCount = rightChip.ItemCount() >= rightChip.UseCount();
        if (leftReachesUseCount && !rightReachesUseCount) {
            return -1;
        }
        if (!leftReachesUseCount && rightReachesUseCount) {
            return 1;
        }
        int leftQuality = (int)leftChip.GetQuality();
        int rightQuality = (int)rightChip.GetQuality();
        if (leftQuality > rightQuality) {
            return 1;
        }
        if (leftQuality < rightQuality) {
            return -1;
        }
        if (leftChip.ItemCount() > rightChip.ItemCount()) {
            return 1;
        }
        if (leftChip.ItemCount() < rightChip.ItemCount()) {
            return -1;
        }
        return 0;
    }
    
    /// <summary>
    /// Selection is tested by full struct equality, not by Id. Selected heroes come first, then
    /// quality ascending; then DegreeStage, TrainLevel, Star and ConfigId, each descending, so
    /// stronger heroes of the same quality lead.
    /// </summary>
    public int SortDatasHeroSelected(SmithyItemData lefts, SmithyItemData rights) {
        Hero leftHero = GameContext.GetInstance().GetBackpackData().GetHero(lefts.SlotId);
        Hero rightHero = GameContext.GetInstance().GetBackpackData().GetHero(rights.SlotId);
        if (CheckIfSelectedOld(lefts) && !CheckIfSelectedOld(rights)) {
            return -1;
        }
        if (!CheckIfSelectedOld(lefts) && CheckIfSelectedOld(rights)) {
            return 1;
        }
        int leftQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(leftHero.ConfigId()).iHero_quality;
        int rightQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(rightHero.ConfigId()).iHero_quality;
        if (leftQuality < rightQuality) {
            return -1;
        }
        if (leftQuality > rightQuality) {
            return 1;
        }
        if (leftHero.DegreeStage() > rightHero.DegreeStage()) {
            return -1;
        }
        if (leftHero.DegreeStage() < rightHero.DegreeStage()) {
            return 1;
        }
        if (leftHero.TrainLevel() > rightHero.TrainLevel()) {
            return -1;
        }
        if (leftHero.TrainLevel() < rightHero.TrainLevel()) {
            return 1;
        }
        if (leftHero.Star() > rightHero.Star()) {
            return -1;
        }
        if (leftHero.Star() < rightHero.Star()) {
            return 1;
        }
        if (leftHero.ConfigId() > rightHero.ConfigId()) {
            return -1;
        }
        if (leftHero.ConfigId() < rightHero.ConfigId()) {
            return 1;
        }
        return 0;
    }
    
    /// <summary>
    /// Selected entries come first by full equality. The rest are ordered by quality, ItemId, level
    /// and ObtainedTime, all ascending.
    /// </summary>
    public int SortDatasEquipSelected(SmithyItemData lefts, SmithyItemData rights) {
        NormalEquipment leftEquip = GameContext.GetInstance().GetBackpackData().GetEquipBySlotId(lefts.SlotId);
        NormalEquipment rightEquip = GameContext.GetInstance().GetBackpackData().GetEquipBySlotId(rights.SlotId);
        if (CheckIfSelectedOld(lefts) && !CheckIfSelectedOld(rights)) {
            return -1;
        }
        if (!CheckIfSelectedOld(lefts) && CheckIfSelectedOld(rights)) {
            return 1;
        }
        if (leftEquip.GetQuality() < rightEquip.GetQuality()) {
            return -1;
        }
        if (leftEquip.GetQuality() > rightEquip.GetQuality()) {
            return 1;
        }
        if (leftEquip.ItemId() < rightEquip.ItemId()) {
            return -1;
        }
        if (leftEquip.ItemId() > rightEquip.ItemId()) {
            return 1;
        }
        if (((EquipmentBase)leftEquip).GetLevel() < ((EquipmentBase)rightEquip).GetLevel()) {
            return -1;
        }
        if (((EquipmentBase)leftEquip).GetLevel() > ((EquipmentBase)rightEquip).GetLevel()) {
            return 1;
        }
        if (leftEquip.ObtainedTime < rightEquip.ObtainedTime) {
            return -1;
        }
        if (leftEquip.ObtainedTime > rightEquip.ObtainedTime) {
            return 1;
        }
        return 0;
    }
    
    /// <summary>
    /// This follows the same chain as the equipment comparison, except that ItemCount replaces
    /// ObtainedTime as the last tie-breaker.
    /// </summary>
    public int SortDatasAccSelected(SmithyItemData lefts, SmithyItemData rights) {
        JewelryItem2 leftAccessory = GameContext.GetInstance().GetBackpackData().GetJewelryBySlotId(lefts.SlotId);
        JewelryItem2 rightAccessory = GameContext.GetInstance().GetBackpackData().GetJewelryBySlotId(rights.SlotId);
        if (CheckIfSelectedOld(lefts) && !CheckIfSelectedOld(rights)) {
            return -1;
        }
        if (!CheckIfSelectedOld(lefts) && CheckIfSelectedOld(rights)) {
            return 1;
        }
        if (leftAccessory.GetQuality() < rightAccessory.GetQuality()) {
            return -1;
        }
        if (leftAccessory.GetQuality() > rightAccessory.GetQuality()) {
            return 1;
        }
        if (leftAccessory.ItemId() < rightAccessory.ItemId()) {
            return -1;
        }
        if (leftAccessory.ItemId() > rightAccessory.ItemId()) {
            return 1;
        }
        if (((EquipmentBase)leftAccessory).GetLevel() < ((EquipmentBase)rightAccessory).GetLevel()) {
            return -1;
        }
        if (((EquipmentBase)leftAccessory).GetLevel() > ((EquipmentBase)rightAccessory).GetLevel()) {
            return 1;
        }
        if (leftAccessory.ItemCount() < rightAccessory.ItemCount()) {
            return -1;
        }
        if (leftAccessory.ItemCount() > rightAccessory.ItemCount()) {
            return 1;
        }
        return 0;
    }
    
    /// <summary>
    /// Table callback that binds row index to a pooled GameObject. Out-of-range indexes are
    /// ignored. The handler is assigned rather than added, and only when empty, so a recycled row
    /// keeps a single handler that refreshes the "selected / max" label.
    /// </summary>
    private void CommunicateWithTableManager(int index, GameObject go) {
        if (index < 0 || index >= mDatas.Count) {
            return;
        }
        SmithyItem smithyItem = go.GetComponent<SmithyItem>();
        if (smithyItem.OnSelectStateChange == null) {
            smithyItem.OnSelectStateChange = new SmithyItem.VoidDelegate(ShowSelectAmountInfo);
        }
        smithyItem.Init(mDatas[index]);
    }
    
    /// <summary>
    /// INTENSIFY appends the entry if there are fewer than 6 and no equal entry exists. RELIVE
    /// replaces the whole selection with this entry unless it is already there. Any other operation
    /// changes nothing. Returns true only when the list changed.
    /// </summary>
    public static bool AddToSelectedData(SmithyItemData sData) {
        bool result = false;
        SmithyScreen.OperationType currentOperationType = SmithyScreen.CurrentOperationType;
        if (currentOperationType != SmithyScreen.OperationType.INTENSIFY) {
            if (currentOperationType == SmithyScreen.OperationType.RELIVE) {
                if (!mSelectedDatas.Contains(sData)) {
                    mSelectedDatas.Clear();
                    mSelectedDatas.Add(sData);
                    result = true;
                }
            }
        } else if (mSelectedDatas.Count < 6 && !mSelectedDatas.Contains(sData)) {
            mSelectedDatas.Add(sData);
            result = true;
        }
        return result;
    }
    
    /// <summary>
    /// amount is the total backpack count for this Id. Chip entries are matched by Id only, and a
    /// matched entry is overwritten with sData carrying the new count. Outside INTENSIFY nothing is
    /// changed, yet true is returned.
    /// </summary>
    public static bool AddToSelectedDataChip(SmithyItemData sData, bool IsAll) {
        int amount = GameContext.GetInstance().GetBackpackData().CountItemById(sData.Id);
        SmithyScreen.OperationType currentOperationType = SmithyScreen.CurrentOperationType;
        int num = 0;
        bool flag = false;
        if (IsAll) {
            if (currentOperationType == SmithyScreen.OperationType.INTENSIFY) {
                // "Select all": an existing entry is raised to the full amount, and false is
                // returned if it is already there. A new entry is added with the full amount while
                // fewer than 6 entries exist.
                if (CheckIfSelected(sData)) {
                    for (int i = 0; i < mSelectedDatas.Count; i++) {
                        if (mSelectedDatas[i].Id == sData.Id) {
                            flag = true;
                            num = i;
                            break;
                        }
                    }
                    if (flag) {
                        if (mSelectedDatas[num].SmithyNum == amount) {
                            return false;
                        }
                        sData.SmithyNum = amount;
                        mSelectedDatas[num] = sData;
                    }
                } else if (mSelectedDatas.Count < 6) {
                    sData.SmithyNum = amount;
                    mSelectedDatas.Add(sData);
                } else {
                    return false;
                }
            }
        } else if (currentOperationType == SmithyScreen.OperationType.INTENSIFY) {
            // Single step: an existing entry gains one while below amount, so 3 of 5 becomes 4 and
            // 5 of 5 returns false. A new entry starts at 1, subject to the 6-entry limit.
            if (CheckIfSelected(sData)) {
                for (int j = 0; j < mSelectedDatas.Count; j++) {
                    if (mSelectedDatas[j].Id == sData.Id) {
                        if (mSelectedDatas[j].SmithyNum < amount) {
                            num = j;
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag) {
                    sData.SmithyNum = mSelectedDatas[num].SmithyNum + 1;
                    mSelectedDatas[num] = sData;
                } else {
                    return false;
                }
            } else if (mSelectedDatas.Count < 6) {
                sData.SmithyNum = 1;
                mSelectedDatas.Add(sData);
            } else {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Removes one unit from the entry with this Id, so a count of 3 becomes 2. An entry reaching 0
    /// is dropped. Returns true whenever an entry with this Id exists.
    /// </summary>
    public static bool DeleteFromSelectedDataChip(SmithyItemData sData) {
        if (CheckIfSelected(sData)) {
            bool flag = false;
            int num = 0;
            for (int i = 0; i < mSelectedDatas.Count; i++) {
                if (mSelectedDatas[i].Id == sData.Id) {
                    if (mSelectedDatas[i].SmithyNum >= 1) {
                        flag = true;
                        num = i;
                        break;
                    }
                }
            }
            if (flag) {
                sData.SmithyNum = mSelectedDatas[num].SmithyNum - 1;
                mSelectedDatas[num] = sData;
                if (sData.SmithyNum == 0) {
                    mSelectedDatas.RemoveAt(num);
                }
            }
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Matches by full struct equality, so sData must carry the same count as the stored entry.
    /// </summary>
    public static bool DeleteFromSelectedData(SmithyItemData sData) {
        bool result = false;
        if (mSelectedDatas.Contains(sData)) {
            mSelectedDatas.Remove(sData);
            result = true;
        }
        return result;
    }
    
    /// <summary>
    /// A null or empty list leaves the selection untouched and returns false. Use ClearSelectedData
    /// to empty it.
    /// </summary>
    public static bool UpdateSelectedDatas(List<SmithyItemData> newDatas) {
        bool result = false;
        if (newDatas != null && newDatas.Count > 0) {
            mSelectedDatas.Clear();
            mSelectedDatas.AddRange(newDatas);
            result = true;
        }
        return result;
    }
    
    /// <summary>
    /// Returns a new list of struct copies, so changes by the caller do not reach the shared
    /// selection.
    /// </summary>
    public static List<SmithyItemData> GetSelectedDatas() {
        List<SmithyItemData> list = new List<SmithyItemData>();
        list.AddRange(mSelectedDatas);
        return list;
    }
    
    /// <summary>
    /// amount is forwarded unchanged to the selector calls. Heroes use ConfigId as Id and Uid as
    /// SlotId. Accessories are tagged EQUIPMENT like equipment. Chip tabs are filled only for
    /// INTENSIFY and otherwise yield an empty list. An unknown tag also yields an empty list.
    /// </summary>
    public static List<SmithyItemData> GetDatasByAmount(SmithyScreen.OperationType oType, SelectSmithyItemScreen.TagType tType, int amount) {
        List<SmithyItemData> list = new List<SmithyItemData>();
        if (tType == SelectSmithyItemScreen.TagType.HERO) {
            List<Hero> heroes = null;
            if (oType == SmithyScreen.OperationType.INTENSIFY) {
                heroes = DecomposeSelector.GetHeroDecomposeCandidates(amount);
            } else if (oType == SmithyScreen.OperationType.RELIVE) {
                heroes = ReliveSelector.GetHeroReliveCandidates(amount);
            }
            for (int i = 0; i < heroes.Count; i++) {
                Hero hero = heroes[i];
                SmithyItemData item = SmithyItemData.CreateData(ECONOMY_RESOURCE_TYPE.HERO, hero.ConfigId(), hero.Uid(), 1);
                list.Add(item);
            }
        }
        else if (tType == SelectSmithyItemScreen.TagType.EQUIP) {
            List<NormalEquipment> equipments = null;
            if (oType == SmithyScreen.OperationType.INTENSIFY) {
                equipments = DecomposeSelector.GetEquipDecomposeCandidates(amount);
            } else if (oType == SmithyScreen.OperationType.RELIVE) {
                equipments = ReliveSelector.GetEquipReliveCandidates(amount);
            }
            for (int j = 0; j < equipments.Count; j++) {
                NormalEquipment equipment = equipments[j];
                SmithyItemData item = SmithyItemData.CreateData(ECONOMY_RESOURCE_TYPE.EQUIPMENT, equipment.ItemId(), equipment.SlotId(), 1);
                list.Add(item);
            }
        }
        else if (tType == SelectSmithyItemScreen.TagType.ACC) {
            List<JewelryItem2> accessories = null;
            if (oType == SmithyScreen.OperationType.INTENSIFY) {
                accessories = DecomposeSelector.GetJewelryDecomposeCandidates(amount);
            } else if (oType == SmithyScreen.OperationType.RELIVE) {
                accessories = ReliveSelector.GetJewelryReliveCandidates(amount);
            }
            for (int k = 0; k < accessories.Count; k++) {
                JewelryItem2 accessory = accessories[k];
                SmithyItemData item = SmithyItemData.CreateData(ECONOMY_RESOURCE_TYPE.EQUIPMENT, accessory.ItemId(), accessory.SlotId(), 1);
                list.Add(item);
            }
        }
        else if (tType == SelectSmithyItemScreen.TagType.EQUIP_CHIP) {
            List<PropItem> equipChips = null;
            if (oType == SmithyScreen.OperationType.INTENSIFY) {
                equipChips = DecomposeSelector.GetEquipChips(amount);
            }
            if (equipChips != null) {
                for (int l = 0; l < equipChips.Count; l++) {
                    PropItem equipChip = equipChips[l];
                    SmithyItemData item = SmithyItemData.CreateData(ECONOMY_RESOURCE_TYPE.CHIP, equipChip.ItemId(), ((ItemBase)equipChip).SlotId(), equipChip.ItemCount());
                    list.Add(item);
                }
            }
        }
        else if (tType == SelectSmithyItemScreen.TagType.HERO_CHIP) {
            List<PropItem> heroChips = null;
            if (oType == SmithyScreen.OperationType.INTENSIFY) {
                heroChips = DecomposeSelector.GetHeroChips(amount);
            }
            if (heroChips != null) {
                for (int m = 0; m < heroChips.Count; m++) {
                    PropItem heroChip = heroChips[m];
                    SmithyItemData item = SmithyItemData.CreateData(ECONOMY_RESOURCE_TYPE.CHIP, heroChip.ItemId(), ((ItemBase)heroChip).SlotId(), heroChip.ItemCount());
                    list.Add(item);
                }
            }
        }
        return list;
    }
    
    public static void ClearSelectedData() {
        mSelectedDatas.Clear();
    }
    
    /// <summary>
    /// Matches on Id alone, ignoring slot and count. The chip code relies on this to find an entry
    /// whose count has changed.
    /// </summary>
    public static bool CheckIfSelected(SmithyItemData sData) {
        bool result = false;
        for (int i = 0; i < mSelectedDatas.Count; i++) {
            if (mSelectedDatas[i].Id == sData.Id) {
                return true;
            }
        }
        return result;
    }
    
    /// <summary>
    /// Full struct equality: every field, including SmithyNum, must match.
    /// </summary>
    public static bool CheckIfSelectedOld(SmithyItemData sData) {
        bool result = false;
        if (mSelectedDatas.Contains(sData)) {
            return true;
        }
        return result;
    }
    
    private void MakeItemsCanNotSee() {
        Vector3 originPanelPos = mOriginPanelPos;
        // The panel is moved 100000 units on x and y from its saved origin, far outside any
        // visible area, while rows are rebuilt.
        originPanelPos.x += 100000f;
        originPanelPos.y += 100000f;
        mPanel.localPosition = originPanelPos;
    }
    
    private void MakeItemsCanSee() {
        SpringPanel component = mPanel.GetComponent<SpringPanel>();
        if (component != null) {
            // Any leftover SpringPanel is removed so that its spring motion cannot move the panel
            // away from the restored position.
            UnityEngine.Object.Destroy(component);
        }
        mPanel.GetComponent<UIPanel>().clipRange = mOriginPanelRange;
        mPanel.localPosition = mOriginPanelPos;
    }
    
    private void MakeItemsCanNotClick() {
        // Disabling the drag box stops drag input on the list until MakeItemsCanClick runs.
        mDragBox.gameObject.SetActive(false);
    }
    
    private void MakeItemsCanClick() {
        mDragBox.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Writes "count / limit", where the limit is 6 for INTENSIFY, 1 for RELIVE and 0 otherwise.
    /// For example, two chosen entries in INTENSIFY show a coloured "2", the separator, then "6".
    /// The count is the number of entries, not the sum of chip units.
    /// </summary>
    private void ShowSelectAmountInfo() {
        int num = 0;
        SmithyScreen.OperationType currentOperationType = SmithyScreen.CurrentOperationType;
        if (currentOperationType != SmithyScreen.OperationType.INTENSIFY) {
            if (currentOperationType == SmithyScreen.OperationType.RELIVE) {
                num = 1;
            }
        } else {
            num = 6;
        }
        string str = new LocalizedText2(mSelectedDatas.Count.ToString(), ColorTag.Tone24).GetText();
        mSelectedAmount.FindChild(StaticStr.mTxt).GetComponent<QMUILabelExtend>().SetText(str + StaticStr.mSeparate + num.ToString());
    }
    
    /// <summary>
    /// Runs on the confirm button, making the current selection the one that OnDisable will
    /// restore.
    /// </summary>
    private void UpdateCacheSelectedDatas() {
        mCacheSelectedDatas.Clear();
        mCacheSelectedDatas.AddRange(mSelectedDatas);
    }
}
