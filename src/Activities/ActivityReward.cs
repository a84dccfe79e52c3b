/*
 * Describes one reward tier of an activity. A tier holds its reward id, the condition type and
 * target number it depends on, the player's progress, whether the condition is met and whether the
 * reward is claimable, plus the items it grants. The constructor and UpdateRewards turn the
 * protocol's ONE_REWARD_ITEM entries into tuples of resource type, drop id and amount, converting
 * the drop type through ConfigTypeConverter. Progress, condition met and claimable are not set
 * here; the activity classes fill them from each ACTIVITY_INFO message.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameConfig;


namespace Activities
{
    public class ActivityReward
    {
        private int mConditionNum;
        private bool mIsReachCondition;
        private int mNeedID;
        private bool mIsGet;
        private string mNameDes;
        private int mCurLogInNum;
        private SQMActivityType mAcionType;
        /// <summary>
        /// Item tuples are (resource type, drop id, amount). The same list instance lives as long
        /// as the reward and is only cleared and refilled.
        /// </summary>
        private List<TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>> mRewardList = new List<TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>>();
        public ActivityReward(ACTIVITY_REWARD data)
        {
            // With null data nothing is set and the item list stays empty, and no error is logged.
            if (data != null)
            {
                SetRewardId(data.iRewardId);
                SetConditionParam(data.iConditonParam);
                SetTitle(data.strTitle);
                SetConditionType((SQMActivityType)data.iConditonType);
                if (data.stRewardList != null)
                {
                    mRewardList.Clear();
                    for (int i = 0; i < data.stRewardList.Count; i++)
                    {
                        ONE_REWARD_ITEM reward = data.stRewardList[i];
                        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(reward.iDropType);
                        TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> item = new TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>(type, reward.iDropId, reward.iDropAmt);
                        mRewardList.Add(item);
                    }
                }
            }
        }


        /// <summary>
        /// Replaces the target number and, when a list is given, rebuilds the items. A null list
        /// keeps the previous items. Title and condition type stay as they were built.
        /// </summary>
        public void UpdateRewards(int condition_num, List<ONE_REWARD_ITEM> stRewardList)
        {
            SetConditionParam(condition_num);
            if (stRewardList != null)
            {
                mRewardList.Clear();
                for (int i = 0; i < stRewardList.Count; i++)
                {
                    ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(stRewardList[i].iDropType);
                    TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> item = new TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>(type, stRewardList[i].iDropId, stRewardList[i].iDropAmt);
                    mRewardList.Add(item);
                }
            }
        }

        public int GetRewardId()
        {
            // The reward id also serves as a bit position in the activities' status masks (flag =
            // 1 << id).
            return mNeedID;
        }

        private void SetRewardId(int value)
        {
            mNeedID = value;
        }


        public bool IsClaimable()
        {
            return mIsGet;
        }

        public void SetClaimable(bool value)
        {
            mIsGet = value;
        }

        public string GetTitle()
        {
            return mNameDes;
        }

        public void SetTitle(string value)
        {
            mNameDes = value;
        }


        public bool IsConditionMet()
        {
            return mIsReachCondition;
        }

        public void SetConditionMet(bool value)
        {
            mIsReachCondition = value;
        }

        public int GetConditionParam()
        {
            return mConditionNum;
        }

        private void SetConditionParam(int value)
        {
            mConditionNum = value;
        }

        public int GetProgressValue()
        {
            return mCurLogInNum;
        }

        public void SetProgressValue(int value)
        {
            mCurLogInNum = value;
        }

        public SQMActivityType GetConditionType()
        {
            return mAcionType;
        }

        private void SetConditionType(SQMActivityType value)
        {
            mAcionType = value;
        }

        public List<TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>> GetRewards()
        {
            // Returns the live list, not a copy, so changes made by a caller show up in this
            // reward.
            return mRewardList;
        }
    }
}
