/*
 * On Awake, fills each listed label with the configured text for its id, styled by its color tag.
 */
using UnityEngine;
using Display;
using IntroBehaviours;
using System.Collections.Generic;
using System.Reflection;

[System.Reflection.Obfuscation(Exclude = true)]
public class TextFromConfig : MonoBehaviour
{
    public List<TextAttribute> textAttributeList = new List<TextAttribute>();
    private void Awake()
    {
        SetLabel();
    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Public so the labels can be refilled later; entries without a label or with text id 0 are
    /// skipped.
    /// </summary>
    public void SetLabel()
    {
        if (textAttributeList.Count == 0)
            return;
        foreach (var item in textAttributeList)
        {
            if (item.Label != null && item.TextId != 0)
            {
                item.Label.SetText(new LocalizedText2(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(item.TextId), item.TextStyle));
            }
        }
    }
}
