/*
 * Drives the feedback form. Start finds the child widgets by name, fills their labels from
 * localized text ids, and wires the close button, the send button and four category checkboxes. A
 * checkbox that turns on stores its category in messagType. The send handler sends the entered
 * text together with the server time, account id, client version and device model as one feedback
 * request, or pops a notice when nothing was entered.
 */
using System.Reflection;
using UnityEngine;
using Strings;
using Battle2;
using Game.Requests;
using Display;
using App.Smithy;
using GameProtocol;

[Obfuscation(Exclude = true)]
public class ReportProblemScreen : MonoBehaviour {
    //UI初始化
    QMUILabelExtend send_btn_qmuilabel;
    QMUILabelExtend consult_checkbox_qmuilabel;
    QMUILabelExtend bug_checkbox_qmuilabel;
    QMUILabelExtend complain_checkbox_qmuilabel;
    QMUILabelExtend suggest_checkbox_qmuilabel;
    QMUILabelExtend server_thanking_qmuilabel;
    QMUILabelExtend input_text_qmuilabel;
    QMUILabelExtend type_qmuilabel;
    QMUILabelExtend content_qmuilabel;
    QMUILabelExtend thanking_label;
    /// <summary>
    /// Category of the feedback. It is set only when a checkbox turns on, so unchecking keeps the
    /// last choice, and it holds the enum's default until one is picked.
    /// </summary>
    MessageType messagType;
    /// <summary>
    /// These fields are filled only inside OnSendBtnClick, just before sending.
    /// </summary>
    int commitTime;
    string accountId;
    string message;
    string systemType;
    string deviceType;
    void Start () {
        // Each lookup expects the named child to exist and carry the component; a missing one
        // makes the call throw and ends Start there.
        send_btn_qmuilabel = transform.FindChild(EncodedStringCache.vy()).GetComponent<QMUILabelExtend>();
        consult_checkbox_qmuilabel = transform.FindChild(EncodedStringCache.vZ()).GetComponent<QMUILabelExtend>();
        bug_checkbox_qmuilabel = transform.FindChild(EncodedStringCache.vz()).GetComponent<QMUILabelExtend>();
        complain_checkbox_qmuilabel = transform.FindChild(EncodedStringCache.WA()).GetComponent<QMUILabelExtend>();
        suggest_checkbox_qmuilabel = transform.FindChild(EncodedStringCache.Wa()).GetComponent<QMUILabelExtend>();
        type_qmuilabel = transform.FindChild(EncodedStringCache.WB()).GetComponent<QMUILabelExtend>();
        content_qmuilabel = transform.FindChild(EncodedStringCache.Wb()).GetComponent<QMUILabelExtend>();
        thanking_label = transform.FindChild(EncodedStringCache.WC()).GetComponent<QMUILabelExtend>();
        input_text_qmuilabel = transform.FindChild(EncodedStringCache.Wc()).GetComponent<QMUILabelExtend>();
        server_thanking_qmuilabel = transform.FindChild(EncodedStringCache.WD()).GetComponent<QMUILabelExtend>();
        send_btn_qmuilabel.SetText(new LocalizedText2(15278, ColorTag.Tone1));
        consult_checkbox_qmuilabel.SetText(new LocalizedText2(15273, ColorTag.Tone1));
        bug_checkbox_qmuilabel.SetText(new LocalizedText2(15274, ColorTag.Tone1));
        complain_checkbox_qmuilabel.SetText(new LocalizedText2(15275, ColorTag.Tone1));
        suggest_checkbox_qmuilabel.SetText(new LocalizedText2(15276, ColorTag.Tone1));
        type_qmuilabel.SetText(new LocalizedText2(15272, ColorTag.Tone12));
        content_qmuilabel.SetText(new LocalizedText2(15277, ColorTag.Tone12));
        thanking_label.SetText(new LocalizedText2(15279, ColorTag.Tone24));
        // Text id 15281 is the input's initial text. OnSendBtnClick compares against the same id
        // to tell an untouched field from real input.
        input_text_qmuilabel.SetText(new LocalizedText2(15281));
        server_thanking_qmuilabel.SetText(new LocalizedText2(15283, ColorTag.Tone9));

        UIEventListener.Get(transform.FindChild(EncodedStringCache.Wd()).gameObject).onClick = OnCloseBtnClick;
        UIEventListener.Get(transform.FindChild(EncodedStringCache.WE()).gameObject).onClick = OnSendBtnClick;

        transform.FindChild(EncodedStringCache.We()).GetComponent<UICheckbox>().onStateChange = OnCheckBug;
        transform.FindChild(EncodedStringCache.WF()).GetComponent<UICheckbox>().onStateChange = OnCheckComplain;
        transform.FindChild(EncodedStringCache.Wf()).GetComponent<UICheckbox>().onStateChange =  OnCheckConsult;
        transform.FindChild(EncodedStringCache.WG()).GetComponent<UICheckbox>().onStateChange = OnCheckSuggestion;
    }
    
    void OnCloseBtnClick(GameObject go)
    {
        // Closing switches the report screen out with nothing in its place.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_PROBLEM_REPORT,SCREEN_TYPE.SCREEN_TYPE_NONE);
    }

    void OnSendBtnClick(GameObject go)
    {
        // Sending needs text that is non-null and differs from the initial text of id 15281. An
        // unchanged field takes the else branch and shows notice text 15299 instead.
        if (input_text_qmuilabel.GetText()!=null && input_text_qmuilabel.GetText() != LocalizedText2.GetTextById(15281))
        {
            commitTime= GameUtility.GetServerTimestamp();
            accountId= (GameContext.GetInstance().GetAccountId());
            // systemType carries the client version in the request, and deviceType carries the
            // device model.
            systemType = ApplicationConfigLoader.ClientVersion;
            deviceType  = SystemInfo.deviceModel;
            message  = input_text_qmuilabel.GetText();
            FeedbackRequest.SendFeedback(accountId, commitTime, deviceType, systemType, messagType, message);
            // The field is reset to its initial text after sending, so pressing send again without
            // typing shows the notice instead of repeating the request.
            input_text_qmuilabel.SetText(new LocalizedText2(15281));
        }
        else 
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.Wg(), 15299, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }
    
    void OnCheckBug(bool state)
    {
        if (state)
        {
            messagType = MessageType.MESSAGE_TYPE_BUG;
        }
    }
    void OnCheckComplain(bool state)
    {
        if (state)
        {
            messagType = MessageType.MESSAGE_TYPE_COMPLAIN;
        }
    }
    void OnCheckConsult(bool state)
    {
        if (state)
        {
            messagType = MessageType.MESSAGE_TYPE_CONSULT;
        }
    }
    void OnCheckSuggestion(bool state)
    {
        if (state)
        {
            messagType = MessageType.MESSAGE_TYPE_SUGGESTION;
        }
    }


}
