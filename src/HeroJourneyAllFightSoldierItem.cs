/*
 * Adds an attack bonus display to the fight soldier item and blocks picking exhausted soldiers.
 * Init sets a slider to AttackBonusRate and shows ViewModel when the rate is zero or less;
 * clicking such a soldier pops a notice instead of running the base handler.
 */
using UnityEngine;
using Display;
using App.Smithy;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroJourneyAllFightSoldierItem : AllFightSoldierItem
{
    // child names in the prefab (hidden strings: each is a key made from its own name)
    const string MainSlider = "MainSlider", ViewModel = "ViewModel";
    protected override void OnFightClick(GameObject go)
    {
        // A soldier that is already selected skips this check and reaches the base handler
        // whatever its rate.
        if (mSoldier != null && !mIsSelect && mSoldier.AttackBonusRate() <= 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202182), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        base.OnFightClick(go);
    }

    protected override void Init()
    {
        base.Init();
        if (mSoldier != null)
        {
            mTran.FindChild(MainSlider).GetComponent<UISlider>().sliderValue = mSoldier.AttackBonusRate();
            if (mSoldier.AttackBonusRate() <= 0)
            {
                mTran.FindChild(ViewModel).gameObject.SetActive(true);
            }
            else
            {
                mTran.FindChild(ViewModel).gameObject.SetActive(false);
            }
        }
    }
}
