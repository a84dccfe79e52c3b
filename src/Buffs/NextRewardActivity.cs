/*
 * Reward activity that updates each reward's state from an ACTIVITY_INFO message and also works
 * out a single reward id to point the player at next. It reports that id through
 * GetNextRewardIndex, where -1 means no reward was picked.
 */
using UnityEngine;
using GameProtocol;
using GameConfig;


namespace Buffs
{
    public class NextRewardActivity : IntroBehaviours.RewardActivity
    {
        private int mCurCanActiveNum;


        public NextRewardActivity(ACTIVITY_DATA activityData)
            : base(activityData)
        {
          

        }

        public override void HandleInfo(object data)
        {
            ACTIVITY_INFO info = data as ACTIVITY_INFO;
            if (info != null)
            {
                // The cast is needed because RewardActivity hides GetBatchId with a bool version;
                // through ActivityEntry the int batch id is compared, and messages for other
                // batches are ignored.
                if (((Activities.ActivityEntry)this).GetBatchId() != info.iBatchId)
                {
                    return;
                }
                SQMActivityType type = (SQMActivityType)info.iConditonType;
                int reward_param = info.iRewardParam;
                int state_param = info.iParamC;
                //先置为-1，表示此次已全部领取
                SetNextRewardIndex(-1);
                foreach (Activities.ActivityReward reward in rewardsById.Values)
                {
                    if (type == reward.GetConditionType())
                    {
                        reward.SetProgressValue(info.iParamA);
                        // Worked example: rewards 1, 2 and 3 are visited in that order, iParamC =
                        // 0b0010, and bit 0 of iRewardParam is clear. Reward 1 is met, so neither
                        // branch runs. Reward 2 is not met and becomes the next index. Reward 3 is
                        // skipped because the index is no longer -1. Result: 2.
                        int flag = 1 << reward.GetRewardId();
                        reward.SetConditionMet((flag & state_param) == flag);
                        if((reward_param & 0x01) != 0x01 && reward.IsConditionMet() == false)
                        {
                            // When bit 0 of iRewardParam is clear, the first unmet tier in the
                            // dictionary's enumeration order becomes the next index; if every tier
                            // is met, it stays -1.
                            if(GetNextRewardIndex() == -1)
                            {
                                SetNextRewardIndex(reward.GetRewardId());
                            }
                            
                        }

                        else if((reward_param & 0x01) == 0x01 && reward.IsConditionMet() == true)
                        {
                            // When bit 0 is set, every met tier overwrites the index, so the last
                            // met tier in enumeration order wins.
                            SetNextRewardIndex(reward.GetRewardId());
                        }

                        // Claimable reads iRewardParam bits while condition met reads iParamC. Bit
                        // 0 of iRewardParam is both the branch switch above and, for reward id 0,
                        // that reward's claimable flag.
                        reward.SetClaimable((flag & reward_param) == flag);
                        
                    }
                }
            }
        }


        public int GetNextRewardIndex()
        {
            return mCurCanActiveNum;
        }

        private void SetNextRewardIndex(int value)
        {
            mCurCanActiveNum = value;
        }
    }
}
