/*
 * Confirmation panel for resetting the conquest tower: Awake sets fixed title and body texts and
 * wires both buttons, OnEnable fills the consume label with a fixed localized text, and confirming
 * hides the panel and sends a RESET request.
 */
using System.Reflection;
using UnityEngine;
using Display;
using Strings;
using ZoneRequests;

[ObfuscationAttribute(Exclude = true)]
public class ConquestTowerResetPanel : MonoBehaviour 
{
    private Transform mTran;
    private void Awake()
    {
        mTran = transform;
        mTran.FindChild(EncodedStringCache.TitleNode()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(13774, ColorTag.Tone9));
        mTran.FindChild(EncodedStringCache.ContentNode()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(15001, ColorTag.Tone1));
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.AffirmButtonNode()).gameObject).onClick = OnAffirmClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.CloseButtonNode()).gameObject).onClick = OnCloseClick;
    }

    private void OnEnable()
    {
        mTran = transform;
        Transform consumeTran = mTran.FindChild(EncodedStringCache.ConsumeNode());
        LocalizedText2 words = new LocalizedText2(202063, ColorTag.Tone1);
        consumeTran.FindChild(EncodedStringCache.NumNode()).GetComponent<QMUILabelExtend>().SetText(words);       
    }

    private void OnAffirmClick(GameObject go)
    {
        gameObject.SetActive(false);
        // Unlike the mop-up panel, no cost or Money check runs before sending.
        ConqTowerResetRequest.Send(GameProtocol.eReset.RESET);
    }

    private void OnCloseClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
