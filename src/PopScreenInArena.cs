/*
 * Base for arena popups that move themselves under a shared UI root while shown. Awake remembers
 * the original parent, resolves the target root from m_targetScreenLev and then calls the subclass
 * hook. OnEnable moves the popup under that root and deactivates the configured camera object;
 * closing reverses both. Subclasses that override DoOnCloseBtnClick or OnEnable must call the base
 * version to keep this behaviour.
 */
using System.Reflection;
using UnityEngine;
using Battle2;

[Obfuscation(Exclude = true)]
public class PopScreenInArena : MonoBehaviour
{
    private Transform m_originParent;
    private Transform m_targetParent;
    public ScreenLayout m_targetScreenLev = ScreenLayout.Wide;
    public GameObject m_buttonWillMakeClose;
    public UICamera m_viewCamNeedToChangeCulling;

    private void Awake()
    {
        UIEventListener.Get(m_buttonWillMakeClose).onClick = CloseBtnClick;
        m_originParent = transform.parent;
        SetTargetParent();
        DoOnAwake();
    }

    protected void CloseBtnClick(GameObject go)
    {
        DoOnCloseBtnClick();
    }

    protected virtual void DoOnCloseBtnClick()
    {
        SetToOriginParent();
        RecoverCullingOfCamNeedChange();
    }

    private void SetToOriginParent()
    {
        transform.parent = m_originParent;
        // Assigning transform.parent keeps the world pose, so position and scale are reset to sit
        // at the parent's origin at unit scale.
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
    }

    private void RecoverCullingOfCamNeedChange()
    {
        m_viewCamNeedToChangeCulling.gameObject.SetActive(true);
    }

    private void SetTargetParent()
    {
        // A layout with no match leaves the target null, and SetToNewParent would then move the
        // popup to the scene root.
        if (m_targetScreenLev == ScreenLayout.Default)
        {
            m_targetParent = GameObject.Find("Full_Screen").transform;
        }
        else if (m_targetScreenLev == ScreenLayout.Flat)
        {
            m_targetParent = GameObject.Find("Up_Menu").transform;
        }
        else if (m_targetScreenLev == ScreenLayout.Wide)
        {
            m_targetParent = GameObject.Find("Escape_Menu").transform;
        }
        else if (m_targetScreenLev == ScreenLayout.Tall)
        {
            m_targetParent = GameObject.Find("Popup_Box").transform;
        }
        else if (m_targetScreenLev == ScreenLayout.Narrow)
        {
            m_targetParent = GameObject.Find("Top_Popup_Box").transform;
        }
    }

    protected virtual void DoOnAwake()
    {

    }

    protected virtual void OnEnable()
    {
        SetToNewParent();
        SetCullingOfCamNeedChange();
    }

    private void SetToNewParent()
    {
        transform.parent = m_targetParent;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
    }

    private void SetCullingOfCamNeedChange()
    {
        m_viewCamNeedToChangeCulling.gameObject.SetActive(false);
    }
}
