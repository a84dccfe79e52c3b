/*
 * A popup that asks the player to recharge. Awake wires the close and convert buttons and sets the
 * default title and tip. Init changes the title, either from a text id or from a raw string.
 * OnEnable resets the source screen to NONE, so SetSourceType must be called after the popup is
 * enabled for the close button to return to that screen. OnDisable puts the default title back.
 */
using System.Reflection;
using UnityEngine;
using Display;
using ProgressRequests;
using Strings;

[ObfuscationAttribute(Exclude = true)]
public class PromptRechargeScreen : MonoBehaviour
{
    /// <summary>
    /// Screen to switch to when the popup is closed. It is reset on every enable.
    /// </summary>
    private SCREEN_TYPE mSourcesType = SCREEN_TYPE.NONE;

    void Awake()
    {
        UIEventListener.Get(transform.FindChild(EncodedStringCache.CloseButtonPath()).gameObject).onClick = OnCloseClick;
        transform.FindChild(EncodedStringCache.TitleLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15360, ColorTag.Tone1));
        transform.FindChild(EncodedStringCache.TipLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15134, ColorTag.Tone1));
        UIEventListener.Get(transform.FindChild(EncodedStringCache.ConvertButtonPath()).gameObject).onClick = OnExchargeBtnClick;

    }
    void OnEnable()
    {
        mSourcesType = SCREEN_TYPE.NONE;
    }

    void OnDisable()
    {
        // Restores the default title, so text set by Init lasts only for one showing.
        transform.FindChild(EncodedStringCache.TitleLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15360, ColorTag.Tone1));
    }

    public void Init(int tipTextId)
    {
        transform.FindChild(EncodedStringCache.TitleLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(tipTextId, ColorTag.Tone1));
    }
    public void Init(string tip)
    {
        transform.FindChild(EncodedStringCache.TitleLabelPath()).GetComponent<QMUILabelExtend>().SetText(tip);
    }

    public void SetSourceType(SCREEN_TYPE type)
    {
        mSourcesType = type;
    }

    private void OnCloseClick(GameObject go)
    {
        // Closes the popup and switches to the screen recorded by SetSourceType, or to NONE if
        // none was recorded since the popup was enabled.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROMPT_RECHARGE, mSourcesType);
    }

    private void OnExchargeBtnClick(GameObject go)
    {
        // Closes the popup first, then opens the recharge screen, then logs the client event.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROMPT_RECHARGE, SCREEN_TYPE.NONE);
        RootUIManager.Instance.OpenRechargeScreen();
        //监测
        LogClientEventRequest.Send(GameProtocol.CLIENTEVENTTYPE.MONTHLYCARD_RECHARGE_ENTER_CLIK);
    }
}
