/*
 * Reward activity whose state comes entirely from bit masks in ACTIVITY_INFO. For each reward
 * whose condition type matches the message, bit (1 << reward id) of iParamC marks the condition
 * met and the same bit of iRewardParam marks it claimable, while iParamA becomes its progress.
 */
using UnityEngine;
using GameProtocol;
using GameConfig;


namespace Buffs
{
    public class SimpleRewardActivity : IntroBehaviours.RewardActivity
    {
        public SimpleRewardActivity(ACTIVITY_DATA activityData)
            : base(activityData)
        {
                  
        }

        public override void HandleInfo(object data)
        {
            ACTIVITY_INFO info = data as ACTIVITY_INFO;
            if (info != null)
            {
                if (((Activities.ActivityEntry)this).GetBatchId() != info.iBatchId)
                {
                    return;
                }
                SQMActivityType type = (SQMActivityType)info.iConditonType;
                int reward_param = info.iRewardParam;
                int state_param = info.iParamC;
                foreach (Activities.ActivityReward reward in rewardsById.Values)
                {
                    if (type == reward.GetConditionType())
                    {
                        reward.SetProgressValue(info.iParamA);
                        // Example: reward id 2 gives flag 4; iParamC = 6 makes it met, and
                        // iRewardParam = 1 leaves it not claimable.
                        int flag = 1 << reward.GetRewardId();
                        reward.SetConditionMet((flag & state_param) == flag);

                        reward.SetClaimable((flag & reward_param) == flag);
                    }
                }
            }
        }
    }
}
