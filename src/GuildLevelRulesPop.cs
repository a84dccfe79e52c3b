/*
 * Rules popup for guild levels. Each time it is enabled it rebuilds its text from twelve localized
 * lines joined by LT_ENTER, and both the close button and the close sprite hide it.
 */
using UnityEngine;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class GuildLevelRulesPop : MonoBehaviour {

    QMUILabelExtend mRuleLabel;

    void Awake()
    {
        mRuleLabel = transform.FindChild("RuleLabel").GetComponent<QMUILabelExtend>();
    }

    // Use this for initialization
    void Start()
    {
        // Handlers are wired in Start, after Awake has found the label; closing only deactivates
        // the popup, so opening it again runs init again through OnEnable.
        UIEventListener.Get(transform.FindChild("CloseBtn").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(transform.FindChild("CloseSprite").gameObject).onClick = OnCloseClick;
    }

    void OnEnable()
    {
        init();
    }

    void init()
    {
        string temp = LocalizedText2.GetTextById(136098) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136099) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136100) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136101) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136102) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136103) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136104) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136105) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136106) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136107) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136108) + LANGUAGE_TYPE.LT_ENTER +
            LocalizedText2.GetTextById(136109);
        mRuleLabel.SetText(temp);
    }

    void OnCloseClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }
}
