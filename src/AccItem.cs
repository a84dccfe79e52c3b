/*
 * Binds one list cell to an accessory entry. It shows the entry's icon, and when the entry matches
 * SnatchState's selection by Id and ResourceType it asks its manager to select it at the cell's
 * position. The icon child is looked up lazily, so Init works whether or not Awake has run first.
 */
using App.Smithy;
using Strings;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude=true)]
public class AccItem : MonoBehaviour
{
    public AccItemsManager mItemsManager;
    public AccPartsManager mPartsManager;
    private AccItemsManager.AccData mAccData;
    private QuaAndIconAttach mQuaAndIcon;
    private bool mSelfInited;

    private void Awake()
    {
        if (!this.mSelfInited)
        {
            this.InitSelf();
        }
    }

    /// <summary>
    /// The manager calls this from its table reposition callback, so the localPosition that OnClick
    /// passes on is the laid-out one.
    /// </summary>
    public void Init(AccItemsManager.AccData accData)
    {
        if (!this.mSelfInited)
        {
            this.InitSelf();
        }
        this.mAccData = accData;
        this.mQuaAndIcon.Init(accData.ResourceType, accData.Id, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
        AccItemsManager.AccData data = SnatchState.SelectedAcc();
        if ((data.Id == this.mAccData.Id) && (data.ResourceType == this.mAccData.ResourceType))
        {
            this.OnClick();
        }
    }

    private void InitSelf()
    {
        if (!this.mSelfInited)
        {
            this.mSelfInited = true;
            this.mQuaAndIcon = base.transform.FindChild(EncodedStringCache.go()).GetComponent<QuaAndIconAttach>();
        }
    }

    private void OnClick()
    {
        this.mItemsManager.SelectThisAcc(this.mAccData, base.transform.localPosition);
    }
}
