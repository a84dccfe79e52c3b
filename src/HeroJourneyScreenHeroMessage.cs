/*
 * Changing the hero switches to the ROAM_PVP_SCREEN page and, if its object is found, opens
 * HeroFightSelectScreen in fight-slot mode for this slot with the blood flag set.
 */
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroJourneyScreenHeroMessage : ScreenHeroMessage
{
    protected override void OnChangeHeroBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKNOWN, SCREEN_TYPE.ROAM_PVP_SCREEN);
        GameObject tObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ROAM_PVP_SCREEN);
        if (tObject != null)
        {
            tObject.GetComponent<HeroFightSelectScreen>().Init(mFightIndex, true);
        }
    }
}
