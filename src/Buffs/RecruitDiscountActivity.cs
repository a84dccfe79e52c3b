/*
 * Keeps six integers for a recharge-discount activity, filled from the activity data at
 * construction and from ACTIVITY_INFO updates, and refreshes the RECRUIT_DISCOUNT red point at
 * construction and when handling info. Most accessors hide base members with new, so calls through
 * a RecruitDiscountActivity reference reach these fields, while the casts to ActivityEntry reach
 * the base batch id and activity type. Which fields the constructor fills depends on the activity
 * type. IsActive uses the base start and end times, not these fields.
 */
using GameProtocol;
using GameConfig;
using UnityEngine;
using App.Smithy;
using Display;
using IntroBehaviours;

namespace Buffs
{
    public class RecruitDiscountActivity : RewardActivity
    {
        /// <summary>
        /// Accessor pairs: this field goes through SetBatchId/GetBatchId, mDailyRechargeTarget
        /// through SetStartTime/GetActivityType, mRechargeDisCount through
        /// SetEndTime/GetRewardAmount, mRechargeIncrease through SetAltProgressAmount/GetTitle,
        /// mDailyUpgradeRechargeValue through SetAltConditionParam/GetEndTime, and
        /// mDailyUpgradeRechargeTarget through SetAltRewardAmount/GetContent.
        /// </summary>
        private int mDailyRechargeValue;

        private int mDailyRechargeTarget;

        private int mRechargeDisCount;

        private int mRechargeIncrease;

        private int mDailyUpgradeRechargeValue;

        private int mDailyUpgradeRechargeTarget;

        public RecruitDiscountActivity(ACTIVITY_DATA data)
            : base(data)
        {
            // Assumes the detail holds a first reward with at least one drop item, and for the
            // race type a second reward as well; other activity types fill nothing here.
            if (((Activities.ActivityEntry)this).GetActivityType() == SQMActivityType._ACT_SURCHARGE_FIRSTWEEK)
            {
                this.SetBatchId(data.stDetial.stReward[0].iConditonParam);
                this.SetEndTime(data.stDetial.stReward[0].stRewardList[0].iDropAmt);
            }
            else if (((Activities.ActivityEntry)this).GetActivityType() == SQMActivityType._ACT_SURCHARGE_SECONDWEEK)
            {
                SetAltConditionParam(data.stDetial.stReward[0].iConditonParam);
                this.SetAltRewardAmount(data.stDetial.stReward[0].stRewardList[0].iDropAmt);
            }
            else if (((Activities.ActivityEntry)this).GetActivityType() == SQMActivityType._ACT_SURCHARGE_RACE)
            {
                // The reward with the smaller first drop amount fills the first pair and the other
                // fills the alternate pair. Example: amounts 20 and 50 put reward 0 first, and
                // equal amounts put reward 1 first.
                if (data.stDetial.stReward[0].stRewardList[0].iDropAmt < data.stDetial.stReward[1].stRewardList[0].iDropAmt)
                {
                    this.SetBatchId(data.stDetial.stReward[0].iConditonParam);
                    this.SetEndTime(data.stDetial.stReward[0].stRewardList[0].iDropAmt);
                    SetAltConditionParam(data.stDetial.stReward[1].iConditonParam);
                    this.SetAltRewardAmount(data.stDetial.stReward[1].stRewardList[0].iDropAmt);
                }
                else
                {
                    this.SetBatchId(data.stDetial.stReward[1].iConditonParam);
                    this.SetEndTime(data.stDetial.stReward[1].stRewardList[0].iDropAmt);
                    SetAltConditionParam(data.stDetial.stReward[0].iConditonParam);
                    this.SetAltRewardAmount(data.stDetial.stReward[0].stRewardList[0].iDropAmt);
                }
            }
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.RECRUIT_DISCOUNT);
        }

        public override void HandleInfo(object data)
        {
            ACTIVITY_INFO activityInfo = data as ACTIVITY_INFO;
            if (activityInfo != null)
            {
                // A batch mismatch returns before the red point refresh, but an argument that is
                // not an ACTIVITY_INFO still reaches it.
                if (((Activities.ActivityEntry)this).GetBatchId() != activityInfo.iBatchId)
                {
                    return;
                }
                // Only these two condition types change state; any other value is ignored apart
                // from the refresh.
                if (activityInfo.iConditonType == 4815)
                {
                    this.SetStartTime(activityInfo.iParamA);
                }
                else if (activityInfo.iConditonType == 4816)
                {
                    this.SetAltProgressAmount(activityInfo.iParamA);
                }
            }
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.RECRUIT_DISCOUNT);
        }

        public override bool IsActive()
        {
            // Both bounds are inclusive and come from the base class, so the hidden time setters
            // in this class do not affect the result.
            if (GameUtility.GetServerTimestamp() >= base.GetStartTime() && GameUtility.GetServerTimestamp() <= base.GetEndTime())
            {
                return true;
            }
            return false;
        }

        public new int GetBatchId()
        {
            return this.mDailyRechargeValue;
        }

        public new void SetBatchId(int value)
        {
            this.mDailyRechargeValue = value;
        }

        public new int GetActivityType()
        {
            return this.mDailyRechargeTarget;
        }

        public new void SetStartTime(int value)
        {
            this.mDailyRechargeTarget = value;
        }

        public int GetRewardAmount()
        {
            return this.mRechargeDisCount;
        }

        public new void SetEndTime(int value)
        {
            this.mRechargeDisCount = value;
        }

        public new int GetEndTime()
        {
            return this.mDailyUpgradeRechargeValue;
        }

        public void SetAltConditionParam(int value)
        {
            this.mDailyUpgradeRechargeValue = value;
        }

        public new int GetTitle()
        {
            return this.mRechargeIncrease;
        }

        public void SetAltProgressAmount(int value)
        {
            this.mRechargeIncrease = value;
        }

        public new int GetContent()
        {
            return this.mDailyUpgradeRechargeTarget;
        }

        public void SetAltRewardAmount(int value)
        {
            this.mDailyUpgradeRechargeTarget = value;
        }
    }
}
