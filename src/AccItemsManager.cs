/*
 * Lists the current tab's accessories and composable chips in a UITable, keeps one shared
 * selection in SnatchState and scrolls a view camera to it. Show resets the camera and input,
 * settles the selection, rebuilds the data list, fits the pool of table children and asks the
 * table to reposition. DoOnRepose then initializes the cells, reveals the camera's layer and moves
 * the camera. Until that callback the camera renders nothing and takes no input. Cells report
 * clicks through SelectThisAcc, which moves the selected tag and passes the selection to the parts
 * manager.
 */
using System;
using System.Collections.Generic;
using App.Smithy;
using Strings;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude=true)]
public class AccItemsManager : MonoBehaviour
{
    public GameObject mItemDemo;
    public Transform mSelectedTag;
    public float mOffSet = 1f;
    public SnatchChipSlectionScreen mAccSelectScreen;
    public AccPartsManager mPartsManager;
    private List<AccData> mAccDatas = new List<AccData>();
    private List<AccItem> mItems = new List<AccItem>();
    private Transform mVCamTrans;
    private Transform mTable;
    private Camera mVCam;
    private UICamera mVUiCam;
    private Vector3 mVCamOriginPos;

    /// <summary>
    /// The view camera's transform carries both the Camera and the UICamera. Its local position is
    /// saved here so every reset can restore it.
    /// </summary>
    private void Awake()
    {
        this.mVCamTrans = base.transform.FindChild(EncodedStringCache.Ie());
        this.mTable = base.transform.FindChild(EncodedStringCache.HD());
        this.mVCam = this.mVCamTrans.GetComponent<Camera>();
        this.mVUiCam = this.mVCamTrans.GetComponent<UICamera>();
        this.mVCamOriginPos = this.mVCamTrans.localPosition;
    }

    /// <summary>
    /// Uses the table's children as a pool: it creates only the shortfall, activates the first
    /// count children and hides the rest, so mItems[i] pairs with mAccDatas[i]. Example: 5 entries
    /// and 3 children create 2 more, and all 5 are active; 2 entries and 5 children leave children
    /// 2 to 4 hidden.
    /// </summary>
    private void CreateFittedAmountItems()
    {
        this.mItems.Clear();
        int count = this.mAccDatas.Count;
        int childCount = this.mTable.childCount;
        if (count > childCount)
        {
            for (int j = 0; j < (count - childCount); j++)
            {
                GameObject obj = UnityMiddleWare.InstantiateGameObject(this.mItemDemo);
                obj.transform.parent = this.mTable;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
            }
        }
        childCount = this.mTable.childCount;
        for (int i = 0; i < childCount; i++)
        {
            Transform child = this.mTable.GetChild(i);
            if (i >= count)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.gameObject.SetActive(true);
                child.gameObject.name = EncodedStringCache.oj() + i.ToString();
                AccItem item = child.GetComponent<AccItem>();
                if (item == null)
                {
                    item = child.gameObject.AddComponent<AccItem>();
                }
                this.mItems.Add(item);
            }
        }
    }

    /// <summary>
    /// Runs as the table's reposition callback. If the counts differ, the error is logged and the
    /// camera stays blank and unclickable, as Show left it.
    /// </summary>
    private void DoOnRepose()
    {
        if (this.mAccDatas.Count == this.mItems.Count)
        {
            for (int i = 0; i < this.mItems.Count; i++)
            {
                // Init can fire a cell's OnClick, which needs the laid-out position, so cells are
                // initialized only after layout.
                this.mItems[i].Init(this.mAccDatas[i]);
            }
            this.mVCam.cullingMask = 1 << LayerMask.NameToLayer(EncodedStringCache.GetString128());
            this.MakeCanClickOrNot(true);
            this.MoveViewCam();
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.rH());
        }
    }

    /// <summary>
    /// The step measured is vertical: the world-space height of the demo item's child plus twice
    /// the table's padding.y scaled by 0.003125. Example: a height of 0.3 and padding.y of 8 give
    /// 0.3 + 0.003125 * 8 * 2 = 0.35. If the child is absent it returns 0, which keeps the camera
    /// at its top limit.
    /// </summary>
    private float GetDifferenceOfPosXBetweenItems()
    {
        float num = 0f;
        Transform transform = this.mItemDemo.transform.FindChild(EncodedStringCache.rh());
        if (transform != null)
        {
            Vector3 vector = transform.parent.localToWorldMatrix.MultiplyVector(transform.localScale);
            float y = vector.y;
            num = (float)(y + ((0.003125 * this.mTable.GetComponent<UITable>().padding.y) * 2.0));
        }
        return num;
    }

    /// <summary>
    /// A selection at index 0 to 2 keeps the camera at the top limit; further down, the camera
    /// drops by (index - 2) steps plus mOffSet steps. Example: index 5, step 0.35 and mOffSet 1
    /// give 3 * 0.35 + 0.35 = 1.4 below the top limit. IndexOf uses AccData's default reference
    /// equality, so only the same instance matches, and -1 also lands on the top limit.
    /// </summary>
    private Vector3 GetTargetPosOfViewCamMoving()
    {
        int num = this.mAccDatas.IndexOf(SnatchState.SelectedAcc());
        if (num < 3)
        {
            return this.GetTopLimitOfViewCam();
        }
        Vector3 topLimitOfViewCam = this.GetTopLimitOfViewCam();
        float differenceOfPosXBetweenItems = this.GetDifferenceOfPosXBetweenItems();
        topLimitOfViewCam.y -= ((num - 2) * differenceOfPosXBetweenItems) + (differenceOfPosXBetweenItems * this.mOffSet);
        return topLimitOfViewCam;
    }

    /// <summary>
    /// orthographicSize is half the view height, so this centre puts the table's origin on the
    /// camera's top edge; x and z keep the camera's current world values.
    /// </summary>
    private Vector3 GetTopLimitOfViewCam()
    {
        Vector3 position = this.mVCamTrans.position;
        position.y = this.mTable.position.y - this.mVCam.orthographicSize;
        return position;
    }

    /// <summary>
    /// Settles the selection before the list is built. On the two accessory tabs it first takes
    /// that tab's stored selection, then falls back to the tab's first id as an ACCESSORY when
    /// nothing is selected or the selection cannot be composed. The fallback reads list[0], so an
    /// empty id list for the tab throws. Any other tab leaves the selection as it was.
    /// </summary>
    private void HandleSelectedAcc()
    {
        if (SnatchState.CurSelectedTag() == GameConfig.QMEquipmentSubType.ACCESSORY_EQUIP)
        {
            SnatchState.SelectedAcc(SnatchState.EquipTabAcc());
        }
        else if (SnatchState.CurSelectedTag() == GameConfig.QMEquipmentSubType.ACCESSORY_OTHER)
        {
            SnatchState.SelectedAcc(SnatchState.OtherTabAcc());
        }
        bool flag = false;
        if (SnatchState.SelectedAcc() != null)
        {
            if (SnatchState.SelectedAcc().ResourceType == ECONOMY_RESOURCE_TYPE.ACCESSORY)
            {
                flag = SnatchState.CanComposeEquip(SnatchState.SelectedAcc().Id);
            }
            else if (SnatchState.SelectedAcc().ResourceType == ECONOMY_RESOURCE_TYPE.ACCESSORY_CHIP)
            {
                flag = SnatchState.CanComposeProp(SnatchState.SelectedAcc().Id);
            }
        }
        if ((SnatchState.SelectedAcc() == null) || !flag)
        {
            if (SnatchState.CurSelectedTag() == GameConfig.QMEquipmentSubType.ACCESSORY_EQUIP)
            {
                List<int> list = SnatchState.GetEquipIdsByTag(GameConfig.QMEquipmentSubType.ACCESSORY_EQUIP);
                SnatchState.SelectedAcc(AccData.CreateData(ECONOMY_RESOURCE_TYPE.ACCESSORY, list[0]));
            }
            else if (SnatchState.CurSelectedTag() == GameConfig.QMEquipmentSubType.ACCESSORY_OTHER)
            {
                List<int> list = SnatchState.GetEquipIdsByTag(GameConfig.QMEquipmentSubType.ACCESSORY_OTHER);
                SnatchState.SelectedAcc(AccData.CreateData(ECONOMY_RESOURCE_TYPE.ACCESSORY, list[0]));
            }
        }
    }

    /// <summary>
    /// Either limits UI events to the one named layer or blocks them all. While this object is
    /// enabled, the selection screen can also toggle it through mOnMakeCanNotClick.
    /// </summary>
    private void MakeCanClickOrNot(bool b)
    {
        if (b)
        {
            this.mVUiCam.eventReceiverMask = (LayerMask) (1 << LayerMask.NameToLayer(EncodedStringCache.GetString128()));
        }
        else
        {
            this.mVUiCam.eventReceiverMask = (LayerMask) 0;
        }
    }

    private void MoveViewCam()
    {
        if (this.mAccDatas.IndexOf(SnatchState.SelectedAcc()) < 3)
        {
            this.mVCamTrans.localPosition = this.mVCamOriginPos;
        }
        else
        {
            this.mVCamTrans.position = this.GetTargetPosOfViewCamMoving();
        }
    }

    private void OnDisable()
    {
        base.gameObject.SetActive(false);
        this.mAccSelectScreen.mOnMakeCanNotClick -= new SnatchChipSlectionScreen.BoolParamDelegate(this.MakeCanClickOrNot);
    }

    /// <summary>
    /// Keeps the view hidden and unclickable until Show and DoOnRepose have run.
    /// </summary>
    private void OnEnable()
    {
        this.mVCam.cullingMask = 0;
        this.MakeCanClickOrNot(false);
        this.mVCamTrans.localPosition = this.mVCamOriginPos;
        this.mSelectedTag.gameObject.SetActive(false);
        this.mAccSelectScreen.mOnMakeCanNotClick += new SnatchChipSlectionScreen.BoolParamDelegate(this.MakeCanClickOrNot);
    }

    /// <summary>
    /// Puts the tag at the item's local x and one unit above its local y, keeping the tag's own z;
    /// the overload without a position leaves the tag alone.
    /// </summary>
    public void SelectThisAcc(AccData accData, Vector3 accLocalPos)
    {
        SnatchState.SelectedAcc(accData);
        this.mSelectedTag.gameObject.SetActive(true);
        Vector3 localPosition = this.mSelectedTag.localPosition;
        localPosition.x = accLocalPos.x;
        localPosition.y = accLocalPos.y + 1f;
        this.mSelectedTag.localPosition = localPosition;
        this.mPartsManager.Init(SnatchState.SelectedAcc());
    }

    public void SelectThisAcc(AccData accData)
    {
        SnatchState.SelectedAcc(accData);
        this.mPartsManager.Init(SnatchState.SelectedAcc());
    }

    /// <summary>
    /// Always selects the id as an ACCESSORY, but on the two accessory tabs Show's
    /// HandleSelectedAcc first swaps in that tab's stored selection.
    /// </summary>
    public void LocateThisAcc(int accId)
    {
        SnatchState.SelectedAcc(AccData.CreateData(ECONOMY_RESOURCE_TYPE.ACCESSORY, accId));
        this.Show();
    }

    /// <summary>
    /// The order matters: input is shut first, the selection is settled before the list is built,
    /// and the callback is set before Reposition so that layout completion reaches DoOnRepose.
    /// </summary>
    public void Show()
    {
        this.mVCam.cullingMask = 0;
        this.MakeCanClickOrNot(false);
        this.mVCamTrans.localPosition = this.mVCamOriginPos;
        SpringPosition component = this.mVCamTrans.GetComponent<SpringPosition>();
        if (component != null)
        {
            component.enabled = false;
        }
        this.mSelectedTag.gameObject.SetActive(false);
        this.HandleSelectedAcc();
        this.mAccDatas.Clear();
        // Tab accessories come first, then every composable chip, which fixes the index order used
        // for camera scrolling.
        List<int> list = SnatchState.GetEquipIdsByTag(SnatchState.CurSelectedTag());
        for (int i = 0; i < list.Count; i++)
        {
            AccData item = AccData.CreateData(ECONOMY_RESOURCE_TYPE.ACCESSORY, list[i]);
            this.mAccDatas.Add(item);
        }
        List<int> chipIds = SnatchState.GetComposableProps();
        for (int j = 0; j < chipIds.Count; j++)
        {
            AccData chipData = AccData.CreateData(ECONOMY_RESOURCE_TYPE.ACCESSORY_CHIP, chipIds[j]);
            this.mAccDatas.Add(chipData);
        }
        this.CreateFittedAmountItems();
        this.mTable.GetComponent<UITable>().onReposition = new UITable.OnReposition(this.DoOnRepose);
        this.mTable.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// Plain holder of a resource type and an id. With no Equals override, list lookups match by
    /// instance.
    /// </summary>
    public class AccData
    {
        private ECONOMY_RESOURCE_TYPE mResourceType;

        public static AccItemsManager.AccData CreateData(ECONOMY_RESOURCE_TYPE rType, int id)
        {
            return new AccItemsManager.AccData { mResourceType = rType, Id = id };
        }

        public ECONOMY_RESOURCE_TYPE ResourceType
        {
            get
            {
                return this.mResourceType;
            }
            set
            {
                this.mResourceType = value;
            }
        }

        public int Id { get; set; }
    }
}
