using UnityEngine;

// Base of the program's screens: enabling a screen runs its LogicOnEnable, disabling it its LogicOnDisable;
// a screen calls EndLogic when its opening logic is done.
public class BaseUI : MonoBehaviour
{
    public bool AllAnimationOver = true;
    public bool EnableOver;
    protected SCREEN_TYPE mScreenType;
    protected SCREEN_TYPE mSourceType;

    public void SetScreenType(SCREEN_TYPE type)
    {
        mScreenType = type;
    }

    protected virtual void OnEnable()
    {
        EnableOver = false;
        LogicOnEnable();
    }

    protected virtual void OnDisable()
    {
        LogicOnDisable();
    }

    protected virtual void LogicOnEnable()
    {
    }

    protected virtual void LogicOnDisable()
    {
    }

    protected void StartLogic()
    {
        EnableOver = false;
    }

    protected virtual void EndLogic()
    {
        EnableOver = true;
    }

    protected void EndLogic(bool isOver)
    {
        EnableOver = isOver;
    }

    protected virtual void ReloginRefresh()
    {
    }

    protected virtual void OnDestroy()
    {
    }
}
