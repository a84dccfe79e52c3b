/*
 * Extends the all-teams list item used to choose a team at a treasure mine, adding a blood bar, a
 * dead marker and an in-use marker to each entry. The public Init stores the equip index, mine ID
 * and display mode, and the Init override sets the markers from them. In blood mode the bar and
 * dead marker follow DefenseBonusRate; otherwise the in-use marker follows MineTreasureManager.
 */
using UnityEngine;
using Traps;
using Display;
using Activities;
using App.Smithy;

/// <summary>
/// 远征军驻扎区域挖宝的战队item
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class TreasureAllFightSoldierItem : AllFightSoldierItem
{
    private bool mNeedShowBlood = false;
    private int mCurMineID;
    private bool mSelfInited;
    private GameObject mBlood;
    private GameObject mDeadSign;
    private GameObject mMiningSign;
    private FIGHT_EQUIP_INDEX mFightEquipIndex = FIGHT_EQUIP_INDEX.UNKNOWN;

    public void Init(Hero soldier, SetTreasureFightTeamScreen parent, FIGHT_EQUIP_INDEX fightEquipIndex, int mineID, bool needShowBlood)
    {
        // Child objects are looked up once and reused each time the item is filled again.
        if (!mSelfInited)
        {
            mSelfInited = true;
            mBlood = transform.FindChild(ComponentName.Blood).gameObject;
            mDeadSign = transform.FindChild(ComponentName.Dead).gameObject;
            mMiningSign = transform.FindChild(ComponentName.MiningSign).gameObject;
        }

        mFightEquipIndex = fightEquipIndex;
        mCurMineID = mineID;
        mNeedShowBlood = needShowBlood;
        base.Init(soldier, parent);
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
                // The rate is read on a 0 to 100 scale, so 75 fills the slider to 0.75; the slider
                // is only written while the bar is active in the hierarchy.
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

    protected override void OnFightClick(GameObject go)
    {
        // In blood mode a team at rate 0 or below cannot be picked, though one already selected
        // still reaches the base handler; outside blood mode, teams in use by others are stopped
        // with a notice.
        if (mNeedShowBlood)
        {
            if (mSoldier.DefenseBonusRate() <= 0)
            {
                if (!mIsSelect)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 17782, ColorTag.Tone1,
                        NoticeStyle.DefaultParam);
                    return;
                }
            }
        }
        else
        {
            if (MineTreasureManager.IsEquipInUseByOthers(mFightEquipIndex, mCurMineID))
            {
                NoticeManager.Instance.PopNotice(string.Empty, 17783, ColorTag.Tone1,
                    NoticeStyle.DefaultParam);
                return;
            }
        }
        base.OnFightClick(go);
    }
}
