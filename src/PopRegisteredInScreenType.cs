/*
 * Base popup that can remember one screen type to open when it closes. OpenNeedOpenScreen switches
 * to that screen once, then resets the field to INVALID so later closes open nothing.
 */
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class PopRegisteredInScreenType : BaseUI
{
    protected SCREEN_TYPE mNeedOpenOnClose = SCREEN_TYPE.INVALID;

    protected override void LogicOnEnable()
    {

    }

    protected override void LogicOnDisable()
    {
        
    }

    public void SetNeedOpenScreenWhenDisable(SCREEN_TYPE scType)
    {
        mNeedOpenOnClose = scType;
    }

    protected void OpenNeedOpenScreen()
    {
        if (mNeedOpenOnClose != SCREEN_TYPE.INVALID)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, mNeedOpenOnClose);
            mNeedOpenOnClose = SCREEN_TYPE.INVALID;
        }
    }
}
