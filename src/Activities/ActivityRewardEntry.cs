/*
 * Turns one ACTIVITY_REWARD message into an exchange entry: every item in its reward list but the
 * last becomes a ResourceRequirement in the condition list, and the last item becomes the convert
 * target. ExchangeActivity builds one entry per reward and keys them by reward id. It reads the
 * condition list and condition parameter to decide whether any exchange is possible, and it
 * updates the exchanged count from server info.
 */
using System.Collections.Generic;
using GameProtocol;

namespace Activities
{
    public class ActivityRewardEntry
    {
        //data from ACTIVITY_REWARD
        private int m_iRewardId;

        //data from ACTIVITY_REWARD
        private ResourceRequirement mConvertTargetItem;

        /// <summary>
        /// ExchangeActivity compares the exchanged count against this value and treats the entry as
        /// unavailable once the count reaches it.
        /// </summary>
        private int m_iConditonParam;

        private int m_iCostExchangeNum;

        private string m_strName;

        /// <summary>
        /// Starts empty, so a null reward or a null reward list leaves no conditions, and the
        /// convert target then stays null.
        /// </summary>
        private List<ResourceRequirement> mConditionList = new List<ResourceRequirement>();

        public ActivityRewardEntry(ACTIVITY_REWARD reward)
        {
            if (reward != null)
            {
                this.SetTitle(reward.strTitle);
                this.SetRewardId(reward.iRewardId);
                this.SetConditionParam(reward.iConditonParam);
                if (reward.stRewardList != null)
                {
                    mConditionList.Clear();
                    for (int i = 0; i < reward.stRewardList.Count; i++)
                    {
                        ONE_REWARD_ITEM rewardItem = reward.stRewardList[i];
                        // Example: with three items, indexes 0 and 1 become conditions and index 2
                        // becomes the target; a single item yields no conditions and only a
                        // target.
                        if (i != reward.stRewardList.Count - 1)
                        {
                            ResourceRequirement convertContent = new ResourceRequirement(rewardItem.iDropId, rewardItem.iDropType, rewardItem.iDropAmt);
                            mConditionList.Add(convertContent);
                        }
                        else
                        {
                            mConvertTargetItem = new ResourceRequirement(rewardItem.iDropId, rewardItem.iDropType, rewardItem.iDropAmt);
                        }
                    }
                }
            }
            // Runs even for a null reward, so every entry starts with zero exchanges until
            // ExchangeActivity.HandleInfo sets the server count.
            this.SetExchangedCount(0);
        }

        /// <summary>
        /// Returns the live list, so callers that change it change this entry.
        /// </summary>
        public List<ResourceRequirement> GetConditionList()
        {
            return mConditionList;
        }

        public ResourceRequirement GetConvertTargetItem()
        {
            return mConvertTargetItem;
        }

        public int GetRewardId()
        {
            return this.m_iRewardId;
        }

        public void SetRewardId(int value)
        {
            this.m_iRewardId = value;
        }

        public int GetExchangedCount()
        {
            return this.m_iCostExchangeNum;
        }

        public void SetExchangedCount(int value)
        {
            this.m_iCostExchangeNum = value;
        }

        public int GetConditionParam()
        {
            return this.m_iConditonParam;
        }

        public void SetConditionParam(int value)
        {
            this.m_iConditonParam = value;
        }

        public string GetTitle()
        {
            return this.m_strName;
        }

        public void SetTitle(string value)
        {
            this.m_strName = value;
        }
    }
}
