/*
 * Popup screen for snatch records. It publishes itself as Instance, and each time it is enabled it
 * asks its SnatchRecordsManager for fresh records and hides the front mask. The close button
 * switches to the snatch value display screen and then calls OpenNeedOpenScreen.
 */
using UnityEngine;
using Strings;


[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SnatchRecordsScreen : PopRegisteredInScreenType
{
    public static SnatchRecordsScreen Instance;
    GameObject mCloseBtn;
    GameObject mFrontMask;
    SnatchRecordsManager mSnatchRecordsManager;
    void Awake()
    {
        Instance = this;
        mCloseBtn = transform.FindChild(EncodedStringCache.aki()).gameObject;
        mFrontMask = transform.FindChild(EncodedStringCache.Ia()).gameObject;
        mSnatchRecordsManager = transform.FindChild(EncodedStringCache.Baq()).GetComponent<SnatchRecordsManager>();
        UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();

        mSnatchRecordsManager.Show();
        mFrontMask.SetActive(false);
    }

    void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SNATCH_VALUE_DISPLAY, SCREEN_TYPE.INVALID);
        OpenNeedOpenScreen();
    }
}
