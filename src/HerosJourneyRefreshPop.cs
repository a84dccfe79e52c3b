/*
 * Confirmation popup: InitPop stores a callback and sets the tip text, the OK button runs that
 * callback, and the close and cancel buttons only deactivate the popup. OnEnable finds the label
 * and wires the buttons, so InitPop must be called after the popup has been enabled.
 */
using Display;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class HerosJourneyRefreshPop : MonoBehaviour
{
    public delegate void ClickDelegate();
    ClickDelegate okClick;
    QMUILabelExtend mLabel;

    void OnEnable()
    {
        mLabel = transform.FindChild("Txt_RefreshTip").GetComponent<QMUILabelExtend>();
        UIEventListener.Get(transform.FindChild("Btn_Close").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(transform.FindChild("Btn_Ok").gameObject).onClick = OnOKClick;
        UIEventListener.Get(transform.FindChild("Btn_Cancel").gameObject).onClick = OnCloseClick;
    }

    public void InitPop(LocalizedText2 showText,ClickDelegate dele)
    {
        okClick = dele;
        mLabel.SetText(showText);
    }

    void OnOKClick(GameObject go)
    {
        // The popup stays active after OK. Hiding it is left to the callback or to the close
        // buttons.
        okClick();
    }

    void OnCloseClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
