/*
 * Base for activities with reward tiers. It keeps the tiers in a dictionary keyed by reward id,
 * built from the activity's stDetial.stReward list and updated from later ACTIVITY_DATA and
 * ACTIVITY_INFO messages. LoadData merges new tier data into existing entries, HandleInfo sets
 * progress, condition met and claimable for tiers of the message's condition type, and
 * MarkRewardClaimable flags one tier. Subclasses replace HandleInfo with bit-mask rules or
 * IsActive with a time window.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameConfig;
using App.Smithy;


namespace IntroBehaviours
{
    public class RewardActivity : Activities.ActivityEntry
    {
        /// <summary>
        /// 每天的奖励字段
        /// </summary>

        protected Dictionary<int, Activities.ActivityReward> rewardsById = new Dictionary<int, Activities.ActivityReward>();
        /// <summary>
        /// 所有的奖励是否已经领取完毕
        /// </summary>
        private bool mbAllReceived = false;

        public RewardActivity(ACTIVITY_DATA activityData)
            : base(activityData)
        {
            // The base constructor has already run, so with null data both it and this constructor
            // log an error.
            if (activityData != null)
            {
                if (activityData.stDetial != null && activityData.stDetial.stReward != null)
                {
                    rewardsById.Clear();
                    for (int i = 0; i < activityData.stDetial.stReward.Count; i++)
                    {
                        ACTIVITY_REWARD ones = activityData.stDetial.stReward[i];
                        if (ones != null)
                        {
                            Activities.ActivityReward acitityrewardData = new Activities.ActivityReward(ones);
                            // For duplicate reward ids the first tier is kept, and an error is
                            // logged for each later one.
                            if (!rewardsById.ContainsKey(acitityrewardData.GetRewardId()))
                            {
                                rewardsById.Add(acitityrewardData.GetRewardId(), acitityrewardData);
                            }
                            else
                            {
                                UnityMiddleWare.LogError(BaseAPI.GetStringContentByTextID(11102));
                            }
                        }
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError(BaseAPI.ParamIsNullString());
            }
        }

        /// <summary>
        /// 所有的奖励是否已经领取完毕
        /// </summary>
        public new bool GetBatchId()
        {
            // Hides ActivityEntry.GetBatchId and returns the all-received flag instead, so code
            // that needs the batch id must call it through ActivityEntry, as HandleInfo here and
            // the Buffs subclasses do.
            return mbAllReceived;
        }

        private void SetAllReceived(bool value)
        {
            mbAllReceived = value;
        }


        /// <summary>
        /// Calls base to refresh batch, type and times, then merges tiers. A known id gets its
        /// target number and items replaced, and a new id is added. Title and condition type of
        /// known tiers are not updated, and a repeated id within one payload updates the tier it
        /// just added without logging.
        /// </summary>
        public override void LoadData(ACTIVITY_DATA activityData)
        {
            base.LoadData(activityData);
            if (activityData != null && activityData.stDetial != null && activityData.stDetial.stReward != null)
            {
                for (int i = 0; i < activityData.stDetial.stReward.Count; i++)
                {
                    ACTIVITY_REWARD item = activityData.stDetial.stReward[i];
                    if (item != null)
                    {
                        if (rewardsById.ContainsKey(item.iRewardId))
                        {
                            rewardsById[item.iRewardId].UpdateRewards(item.iConditonParam, item.stRewardList);
                        }
                        else
                        {
                            Activities.ActivityReward temp = new Activities.ActivityReward(item);
                            rewardsById.Add(temp.GetRewardId(), temp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取奖励列表
        /// </summary>
        public new List<Activities.ActivityReward> GetActivityType()
        {
            // Hides ActivityEntry.GetActivityType. Each call returns a new list holding the same
            // reward objects, so the list may be changed but the rewards are shared.
            List<Activities.ActivityReward> result = new List<Activities.ActivityReward>();
            result.AddRange(rewardsById.Values);
            return result;
        }

        public override void HandleInfo(object data)
        {
            ACTIVITY_INFO info = data as ACTIVITY_INFO;
            if (info != null)
            {
                // base.GetBatchId reaches the int batch id, because this class's own GetBatchId
                // returns the all-received flag.
                if (base.GetBatchId() != info.iBatchId)
                {
                    return;
                }
                SQMActivityType type = (SQMActivityType)info.iConditonType;
                int reward_param = info.iRewardParam;
                SetAllReceived(reward_param == 1);
                foreach (Activities.ActivityReward reward in rewardsById.Values)
                {
                    if (type == reward.GetConditionType())
                    {
                        reward.SetProgressValue(info.iParamA);
                        // Unlike the Buffs subclasses, the condition here is a numeric comparison:
                        // with target 7, iParamA 7 gives met and iParamA 6 does not.
                        reward.SetConditionMet(reward.GetProgressValue() >= reward.GetConditionParam());
                        int flag = 1 << reward.GetRewardId();
                        // Example: reward id 3 gives flag 8, so iRewardParam 9 makes it claimable
                        // and iRewardParam 1 does not.
                        reward.SetClaimable((flag & reward_param) == flag);
                    }
                }
                // This check runs after the loop and does not depend on any tier matching; it
                // copies the three parameters into TimeLimitHerosState.
                if (info.iConditonType == (int)SQMActivityType.QMAT_JJC_RAMKING)
                {
                    TimeLimitHerosState.SetFreeRecruitTime(info.iParamA);
                    TimeLimitHerosState.SetRecruitedCount(info.iParamB);
                    TimeLimitHerosState.SetMyPoints(info.iParamC);
                }
            }
        }

        public override void MarkRewardClaimable(int reward_id)
        {
            // Unknown ids are ignored, and this method only ever sets the flag to true.
            if (rewardsById.ContainsKey(reward_id))
            {
                rewardsById[reward_id].SetClaimable(true);
            }
        }
    }
}
