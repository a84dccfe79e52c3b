/*
 * Adds to the current-team item a slider set to the soldier's AttackBonusRate and shows CanFight
 * when the rate is zero or less; with no soldier, only the base Init runs.
 */
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroJourneyCurrentTeamItem : PvpCurrentTeamItem
{
    protected override void Init()
    {
        base.Init();
        if (mSoldier != null)
        {
            mTran.FindChild("iSlider").GetComponent<UISlider>().sliderValue = mSoldier.AttackBonusRate();
            if (mSoldier.AttackBonusRate() <= 0)
            {
                mTran.FindChild("CanFight").gameObject.SetActive(true);
            }
            else
            {
                mTran.FindChild("CanFight").gameObject.SetActive(false);
            }
        }
    }
}
