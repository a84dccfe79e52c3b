/*
 * A rules popup. Each time it is enabled, it wires both close buttons and fills its content label
 * with twelve localized text pieces separated by newlines.
 */
using UnityEngine;
using System.Reflection;
using Display;

[Obfuscation(Exclude = true)]
public class GnomeTreasureRuleScreen : MonoBehaviour
{
    void OnEnable()
    {
        // Both close controls share one handler, and assigning onClick replaces any earlier one,
        // so a repeated OnEnable does not add duplicates.
        UIEventListener.Get(transform.FindChild("yellow_close").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(transform.FindChild("BtnClose").gameObject).onClick = OnCloseClick;
        InitLabel();
    }

    void InitLabel()
    {
        LocalizedText2 s1 = new LocalizedText2(17705);
        LocalizedText2 s2 = new LocalizedText2(17706);
        LocalizedText2 s3 = new LocalizedText2(17707);
        LocalizedText2 s4 = new LocalizedText2(17708);
        LocalizedText2 s5 = new LocalizedText2(17709);
        LocalizedText2 s6 = new LocalizedText2(17710);
        LocalizedText2 s7 = new LocalizedText2(17711);
        LocalizedText2 s8 = new LocalizedText2(17712);
        LocalizedText2 s9 = new LocalizedText2(17713);
        LocalizedText2 s10 = new LocalizedText2(17714);
        LocalizedText2 s11 = new LocalizedText2(17715);
        LocalizedText2 s12 = new LocalizedText2(17716);
        LocalizedText2 s13 = new LocalizedText2("\n");

        // s13 is a newline placed between every pair of pieces, with none after the last piece.
        LocalizedText2 content = s1 + s13 + s2 + s13 + s3 + s13 + s4 + s13 + s5 + s13 + s6 + s13 + s7 + s13 + s8 + s13
           + s9 + s13 + s10 + s13 + s11 + s13 + s12;
        transform.FindChild("content").GetComponent<QMUILabelExtend>().SetText(content);
    }

    void OnCloseClick(GameObject go)
    {
        // Hiding the object means OnEnable runs again when it is next shown, which rebuilds the
        // label text.
        this.gameObject.SetActive(false);
    }
}
