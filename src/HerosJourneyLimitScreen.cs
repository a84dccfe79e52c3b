/*
 * Popup that, each time it is enabled, wires its close and OK buttons to deactivate it and fills
 * its tips label with eight localized texts joined by a separator text.
 */
using UnityEngine;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class HerosJourneyLimitScreen : MonoBehaviour
{
    private void OnEnable()
    {
        UIEventListener.Get(transform.FindChild(StringConstant.HERO_JOURNEY_CLOSE_BTN).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(transform.FindChild(StringConstant.HERO_JOURNEY_OK_BTN).gameObject).onClick = OnCloseClick;
        InitLabel();
    }

    private void InitLabel()
    {
        LocalizedText2 str1 = new LocalizedText2(17601);
        LocalizedText2 str2 = new LocalizedText2(17602);
        LocalizedText2 str3 = new LocalizedText2(17603);
        LocalizedText2 str4 = new LocalizedText2(17604);
        LocalizedText2 str5 = new LocalizedText2(17605);
        LocalizedText2 str6 = new LocalizedText2(17606);
        LocalizedText2 str7 = new LocalizedText2(17607);
        LocalizedText2 str8 = new LocalizedText2(17608);
        LocalizedText2 feghInterval = new LocalizedText2(StringConstant.heroJourneyReturSignSpace);
        // The separator goes only between texts, so the label holds eight texts and seven
        // separators in a fixed order.
        LocalizedText2 tipsContent = str1 + feghInterval + str2 + feghInterval + str3 + feghInterval + str4 + feghInterval + str5 + feghInterval + str6 + feghInterval + str7 + feghInterval + str8;
        transform.FindChild(StringConstant.heroJourneyTips).GetComponent<QMUILabelExtend>().SetText(tipsContent);
    }

    private void OnCloseClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
