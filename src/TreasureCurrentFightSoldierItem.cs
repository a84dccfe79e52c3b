/*
 * Adds the same blood bar, dead marker and in-use marker to a current-team slot at a treasure
 * mine. Init caches the three child objects on first use and stores the equip index, mine ID and
 * mode before the base call. The Init override hides all markers for an empty slot, shows the bar
 * and dead marker by DefenseBonusRate in blood mode, and otherwise shows the in-use marker from
 * MineTreasureManager.
 */
using UnityEngine;
using Traps;
using Activities;

[System.Reflection.Obfuscation(Exclude = true)]
public class TreasureCurrentFightSoldierItem : PvpCurrentTeamItem
{
    private bool mNeedShowBlood = false;
    private int mCurMineID;
    private bool mSelfInited;
    private GameObject mBlood;
    private GameObject mDeadSign;
    private GameObject mMiningSign;
    private FIGHT_EQUIP_INDEX mFightEquipIndex = FIGHT_EQUIP_INDEX.UNKNOWN;

    public void Init(FIGHT_EQUIP_INDEX fightIndex, Hero soldier, SetFightListScreen parent, bool needShowBlood, int mineID)
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            mBlood = transform.FindChild(ComponentName.Blood).gameObject;
            mDeadSign = transform.FindChild(ComponentName.Dead).gameObject;
            mMiningSign = transform.FindChild(ComponentName.MiningSign).gameObject;
        }

        mFightEquipIndex = fightIndex;
        mNeedShowBlood = needShowBlood;
        mCurMineID = mineID;
        base.Init(fightIndex, soldier, parent);
    }

    protected override void Init()
    {
        if (mSoldier == null)
        {
            mBlood.SetActive(false);
            mDeadSign.SetActive(false);
            mMiningSign.SetActive(false);
        }
        else
        {
            mBlood.SetActive(mNeedShowBlood);
            if (mBlood.activeInHierarchy)
            {
                // DefenseBonusRate is divided by 100 for the slider, so 40 gives 0.4, and it is
                // written only while the bar is active in the hierarchy.
                mBlood.GetComponent<UISlider>().sliderValue = mSoldier.DefenseBonusRate() / 100.0f;
            }

            if (mNeedShowBlood)
            {
                mDeadSign.SetActive((mSoldier.DefenseBonusRate() <= 0));
            }
            else
            {
                mDeadSign.SetActive(false);
            }
            if (mNeedShowBlood)
            {
                mMiningSign.SetActive(false);
            }
            else
            {
                mMiningSign.SetActive(MineTreasureManager.IsEquipInUseByOthers(mFightEquipIndex, mCurMineID));
            }
        }
        base.Init();
    }

}
