/*
 * Updates the claimable flag of each reward whose condition type matches the incoming
 * ACTIVITY_INFO, reading one bit per reward id from the info's reward parameter; info for a
 * different batch is ignored.
 */
using GameProtocol;
using Activities;
using IntroBehaviours;

namespace Buffs
{
    public class FlagClaimActivity : RewardActivity
    {
        public FlagClaimActivity(ACTIVITY_DATA data)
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
                        // Example: reward id 3 gives mask 8, so a reward parameter of 10 (binary
                        // 1010) marks it claimable and 4 does not. C# masks an int shift count to
                        // five bits, so id 32 gives mask 1.
                        int mask = 1 << surchargePlusItem.GetRewardId();
                        surchargePlusItem.SetClaimable((mask & paramB) == mask);
                    }
                }
            }
        }
    }
}
