/*
 * Hosts the archaeology page: each enable saves the notice state through ArchaeologyManager, and
 * the close button leaves the ARCHAEOLOGY screen, then calls the base class's OpenNeedOpenScreen.
 */
using UnityEngine;
using GameProtocol;
using Activities;

[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class ArchaeologyScreen : PopRegisteredInScreenType
{
    private GameObject mCloseBtn;

    private void Awake()
    {
        // The close button is found by child name, so renaming that child in the prefab makes
        // Awake fail.
        this.mCloseBtn = base.transform.FindChild("QMUIButton2").gameObject;
        UIEventListener.Get(this.mCloseBtn).onClick = new UIEventListener.VoidDelegate(this.CloseBtnClick);
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        ArchaeologyManager.SaveNoticeState();
        base.EndLogic();
    }

    protected override void LogicOnDisable()
    {
        base.EndLogic();
    }

    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ARCHAEOLOGY, SCREEN_TYPE.INVALID);
        this.OpenNeedOpenScreen();
    }
}
