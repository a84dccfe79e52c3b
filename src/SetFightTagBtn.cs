/*
 * One race filter tab for SetFightListScreen. Init labels the tab from the race, or from a fixed
 * text for INVALID, and routes clicks on its unselected object to the manager. OnTagClick then
 * shows the selected look only when the given race matches this tab's race.
 */
using UnityEngine;
using Strings;
using Display;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class SetFightTagBtn : MonoBehaviour
{
    private SOLDIER_RACE mSoldierRace;
    private SetFightListScreen mTagManager;
    private Transform mTran;
    private GameObject mSelectObj;
    private GameObject mUnSelectObj;

    public void Init(SOLDIER_RACE soldierRace, SetFightListScreen tagManager)
    {
        mTran = transform;
        mSoldierRace = soldierRace;
        mTagManager = tagManager;

        int raceTextId = 0;
        // INVALID takes a fixed text id in place of the race lookup.
        if (mSoldierRace == SOLDIER_RACE.INVALID)
        {
            raceTextId = 15062;
        }
        else
        {
            raceTextId = HeroConfig.GetHeroRaceTextID(mSoldierRace);
        }

        mTran.FindChild(EncodedStringCache.GetTagLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(raceTextId));

        mSelectObj = mTran.FindChild(EncodedStringCache.GetSelectName()).gameObject; 
        mTran.FindChild(EncodedStringCache.GetSelectLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(raceTextId, ColorTag.Tone12));

        mUnSelectObj = mTran.FindChild(EncodedStringCache.GetUnSelectName()).gameObject;
        // Only the unselected object gets a click handler here.
        UIEventListener.Get(mUnSelectObj).onClick = OnTagBtnClick;
    }

    void OnTagBtnClick(GameObject go)
    {
        mTagManager.OnTagClick(mSoldierRace);
    }

    /// <summary>
    /// Needs Init to have run, since it toggles the objects Init found.
    /// </summary>
    public void OnTagClick(SOLDIER_RACE soldierRace)
    {
        if (soldierRace == mSoldierRace)
        {
            mSelectObj.SetActive(true);
            mUnSelectObj.SetActive(false);
        }
        else
        {
            mSelectObj.SetActive(false);
            mUnSelectObj.SetActive(true);
        }
    }
}
