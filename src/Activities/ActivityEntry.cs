/*
 * Holds the general fields of one activity as the server sends them in ACTIVITY_DATA: batch id,
 * activity id, activity type, start and end timestamps, title and content. The constructor fills
 * every field once. LoadData later refreshes only the batch id, the type and the two timestamps,
 * so title, content and activity id keep their first values. Subclasses change behavior through
 * the virtual members: HandleInfo, MarkRewardClaimable and Refresh do nothing here, and IsActive
 * always returns true.
 */
using UnityEngine;
using GameConfig;
using GameProtocol;


namespace Activities
{
    public class ActivityEntry
    {
        private int mActiveBatchID;
        private SQMActivityType mActivityType;

        private int mStartTime;    //开始时间戳
        private int mEndTime;      //结束时间戳

        private string mTitle;
        private string mContent;

        private int mActivityID;

        /// <summary>
        /// 建立实例
        /// </summary>
        public ActivityEntry(ACTIVITY_DATA activityData)
        {
            // A null payload only logs an error; the object is still built and every field stays
            // at its default (0, null or the enum's 0 value).
            if (activityData != null)
            {
                SetBatchId(activityData.iBatchid);
                SetActivityId(activityData.iActId);
                // The wire value is a plain int cast to SQMActivityType with no range check, so
                // any number passes through as a type.
                SetActivityType((SQMActivityType)activityData.iBatchType);
                SetStartTime(activityData.iStartTime);
                SetEndTime(activityData.iEndTime);
                SetTitle(activityData.strTitle);
                SetContent(activityData.strContent);
            }
            else
            {
                UnityMiddleWare.LogError(BaseAPI.ParamIsNullString());
            }
        }

        /// <summary>
        /// 活动批次ID
        /// </summary>
        public int GetBatchId()
        {
            return mActiveBatchID;
        }

        /// <summary>
        /// Setters are protected, so only this class and its subclasses change these fields;
        /// SetActivityId is the one public setter.
        /// </summary>
        protected void SetBatchId(int value)
        {
            mActiveBatchID = value;
        }

        /// <summary>
        /// 活动类型
        /// </summary>
        public SQMActivityType GetActivityType()
        {
            return mActivityType;
        }

        protected void SetActivityType(SQMActivityType value)
        {
            mActivityType = value;
        }

        /// <summary>
        /// 活动开始时间戳
        /// </summary>
        public int GetStartTime()
        {
            return mStartTime;
        }

        protected void SetStartTime(int value)
        {
            mStartTime = value;
        }

        /// <summary>
        /// 活动结束时间戳
        /// </summary>
        public int GetEndTime()
        {
            return mEndTime;
        }

        protected void SetEndTime(int value)
        {
            mEndTime = value;
        }

        /// <summary>
        /// 活动名称
        /// </summary>
        public string GetTitle()
        {
            return mTitle;
        }

        protected void SetTitle(string value)
        {
            mTitle = value;
        }

        /// <summary>
        /// 活动描述
        /// </summary>
        public string GetContent()
        {
            return mContent;
        }

        protected void SetContent(string value)
        {
            mContent = value;
        }

        public int GetActivityId()
        {
            return mActivityID;
        }

        public void SetActivityId(int value)
        {
            mActivityID = value;
        }


        /// <summary>
        /// 请他传入协议ACTIVITY_DATA
        /// </summary>
        /// <param name="data"></param>
        public virtual void LoadData(ACTIVITY_DATA data)
        {
            // A null payload is ignored silently here, whereas the constructor logs an error for
            // it.
            if (data != null)
            {
                SetBatchId(data.iBatchid);
                SetActivityType((SQMActivityType)data.iBatchType);
                SetStartTime(data.iStartTime);
                SetEndTime(data.iEndTime);
            }
        }

        /// <summary>
        /// Receives a progress message and ignores it in this class; the reward subclasses cast it
        /// to ACTIVITY_INFO.
        /// </summary>
        public virtual void HandleInfo(object data)
        {

        }

        public virtual void MarkRewardClaimable(int activeBatchId)
        {
        }

        public virtual void Refresh()
        {
        }

        /// <summary>
        /// 是否到领取时间了
        /// </summary>
        /// <returns></returns>
        public virtual bool IsActive()
        {
            // With no time window, every base entry counts as active; TimedActivity narrows this
            // to its start and end timestamps.
            return true;
        }

    }
}
