/*
 * Works like the claim-only handler, but for each reward whose condition type matches, it also
 * stores the info's iParamA as progress and derives a condition-met flag from that progress
 * bitmask. It then sets a claimable flag from the reward parameter, one bit per reward id.
 */
using GameProtocol;
using UnityEngine;
using Activities;
using IntroBehaviours;

namespace Buffs
{
    public class FlagUpdateActivity : RewardActivity
    {
        public FlagUpdateActivity(ACTIVITY_DATA data)
            : base(data)
        {
        }

        // this function called from ACTIVITY_INFO
        public override void HandleInfo(object data)
        {
            ACTIVITY_INFO activityInfo = data as ACTIVITY_INFO;
            if (activityInfo != null)
            {
                if (((Activities.ActivityEntry)this).GetBatchId() != activityInfo.iBatchId)
                {
                    return;
                }

                GameConfig.SQMActivityType paramA = (GameConfig.SQMActivityType)activityInfo.iConditonType;
                int paramB = activityInfo.iRewardParam;
                foreach (ActivityReward surchargePlusItem in rewardsById.Values)
                {
                    if (paramA == surchargePlusItem.GetConditionType())
                    {
                        surchargePlusItem.SetProgressValue(activityInfo.iParamA);
                        // Example: reward id 2 gives mask 4; progress 6 sets condition met, while
                        // a reward parameter of 0 leaves the reward unclaimable.
                        int mask = 1 << surchargePlusItem.GetRewardId();
                        surchargePlusItem.SetConditionMet((surchargePlusItem.GetProgressValue() & mask) == mask);
                        surchargePlusItem.SetClaimable((mask & paramB) == mask);
                    }
                }
            }
        }
    }
}
