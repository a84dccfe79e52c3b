/*
 * Holds the client state of a time-limited treasure draw activity. Construction and LoadData
 * derive the start of the final day from the base end time. ACTIVITY_INFO supplies the draw
 * cooldown, the ticket cost, the used free draws and whether the score reward was taken, and
 * ReplaceScoreRankList fills the rank list that HandleInfo requests while that list is empty. Most
 * getters hide base members with new, so callers holding this type read these fields, and
 * GetScoreRewardStatus combines the final-day time, the base end time and a config rank check into
 * a cached status.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;
using GameConfig;
using Activities;
using Display;
using GameRequests;

namespace IntroBehaviours
{
    public class TimeLimitTreasureActivity : ActivityEntry
    {
        /// <summary>
        /// Start of the final day in server seconds, returned by the hidden GetActivityType.
        /// </summary>
        private int m_param;
        private int mUsedFreeCount;
        /// <summary>
        /// Taken from the treasure config at construction only; it stays 0 if no config exists for
        /// the activity id.
        /// </summary>
        private int mMaxFreeCount;

        //data from ACTIVITY_INFO
        private ScoreRewardGetType mScoreRewardStatus;

        private List<ACTSCORERANKINFO> mScoreRankList = new List<ACTSCORERANKINFO>();

        private int m_iDrawFreeCoolDown = 0;
        private int m_iTotalTicketCost = 0;
        private int m_iTotalGoldCost = 0;
        private int m_iMyScore = 0;

        public TimeLimitTreasureActivity(ACTIVITY_DATA data)
            : base(data)
        {
            if (data != null)
            {
                DateTime dateTime = GameUtility.ToDateTimeFromSeconds(base.GetEndTime());
                // Example: an end at 00:00:00 on day D gives midnight of day D-1, since the
                // activity ends as D begins, while an end at 15:30 on D gives midnight of D. Both
                // conversions go through GameUtility.
                if (dateTime.Hour == 0 && dateTime.Minute == 0 && dateTime.Second == 0)
                {
                    SetParam(base.GetEndTime() - 86400);
                }
                else
                {
                    dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
                    SetParam(GameUtility.ToServerSeconds(dateTime));
                }
                // GetActivityType here is the hidden one, so this checks the final-day start
                // against the base start time and only logs on failure.
                if (GetActivityType() < base.GetStartTime())
                {
                    UnityMiddleWare.LogError(Strings.EncodedStringCache.GetRewardTimeErrorText());
                }
                QMTimeLimitTreasureConfig activityConfig = QMConfigCenter.Instance.TimeLimitTreasureConfigManager.GetTimeLimitTreasureConfig(base.GetActivityId());
                if (null != activityConfig)
                {
                    mMaxFreeCount = activityConfig.iFreeCount;
                }
            }
        }


        //this function called from ACTIVITY_DATA
        public override void LoadData(ACTIVITY_DATA data)
        {
            // Repeats the final-day computation after the base reload, but does not reread the
            // maximum free count.
            base.LoadData(data);

            if (data != null)
            {
                DateTime dateTime = GameUtility.ToDateTimeFromSeconds(base.GetEndTime());
                if (dateTime.Hour == 0 && dateTime.Minute == 0 && dateTime.Second == 0)
                {
                    SetParam(base.GetEndTime() - 86400);
                }
                else
                {
                    dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
                    SetParam(GameUtility.ToServerSeconds(dateTime));
                }
                if (GetActivityType() < base.GetStartTime())
                {
                    UnityMiddleWare.LogError(Strings.EncodedStringCache.GetRewardTimeErrorText());
                }
            }
        }

        //this function called from ACTIVITY_INFO
        public override void HandleInfo(object data)
        {
            ACTIVITY_INFO activityInfo = data as ACTIVITY_INFO;
            if (activityInfo != null)
            {
                if (base.GetBatchId() != activityInfo.iBatchId)
                {
                    return;
                }
                SetDrawFreeCoolDown(activityInfo.iParamA);
                SetTotalTicketCost(activityInfo.iParamB);
                mUsedFreeCount = activityInfo.iParamC;
                int rewardParam = activityInfo.iRewardParam;
                // Example: a reward parameter of 3 has bit value 2 set and marks the score reward
                // OVER, while 5 leaves it NOT_GET.
                int mask = 2;
                if ((mask & rewardParam) == mask)
                {
                    mScoreRewardStatus = ScoreRewardGetType.OVER;
                }
                else
                {
                    mScoreRewardStatus = ScoreRewardGetType.NOT_GET;
                }
                // The request is sent on every info until ReplaceScoreRankList supplies a
                // non-empty list.
                if (mScoreRankList.Count <= 0)
                {
                    ActScoreRankRequest.Send(base.GetBatchId(), base.GetActivityId());
                }
            }

        }

        public override void MarkRewardClaimable(int data)
        {
            // Ignores its argument and marks the score reward as taken, which GetScoreRewardStatus
            // returns unchanged until HandleInfo sets the status again.
            mScoreRewardStatus = ScoreRewardGetType.OVER;
        }

        public new int GetBatchId()
        {
           // Remaining free draws, floored at 0: a maximum of 3 with 1 used gives 2, and with 5
           // used gives 0.
           if (mMaxFreeCount - mUsedFreeCount >= 0)
             {
               return  mMaxFreeCount - mUsedFreeCount;
             }
            return 0;
        }

        public new int GetActivityType()
        {
            return m_param;
        }

        private void SetParam(int value)
        {
            m_param = value;
        }

        public new int GetStartTime()
        {
            return m_iDrawFreeCoolDown;
        }

        private void SetDrawFreeCoolDown(int value)
        {
            m_iDrawFreeCoolDown = value;
        }

        public new int GetEndTime()
        {
            return m_iTotalTicketCost;
        }

        private void SetTotalTicketCost(int value)
        {
            m_iTotalTicketCost = value;
        }

        public new int GetTitle()
        {
            return m_iTotalGoldCost;
        }

        public new void SetActivityId(int value)
        {
            m_iTotalGoldCost = value;
        }

        public new int GetContent()
        {
            return m_iMyScore;
        }

        public void SetSyncedStamp(int value)
        {
            m_iMyScore = value;
        }

        public new List<ACTSCORERANKINFO> GetActivityId()
        {
            return mScoreRankList;
        }

        public void ReplaceScoreRankList(List<ACTSCORERANKINFO> rankList)
        {
            // A null list leaves the current ranks unchanged.
            if (rankList != null)
            {
                mScoreRankList.Clear();
                mScoreRankList.AddRange(rankList);  
            }
        }

        public ScoreRewardGetType GetScoreRewardStatus()
        {
           // Once the status is OVER, this method returns it without recomputing; only HandleInfo
           // or SetScoreRewardStatus can change it afterwards.
           if (mScoreRewardStatus != ScoreRewardGetType.OVER)
            {
                // From the start of the final day, the config decides using the value from the
                // hidden GetTitle; before that, the end-time branch runs only if the base end time
                // has already passed.
                if (GameUtility.GetServerTimestamp() >= GetActivityType())
                {
                    bool value = QMConfigCenter.Instance.TimeLimitTreasureScoreRewardConfigManager.GetCanGetScoreRewardByRank(base.GetActivityId(), GetTitle());
                    if (value)
                    {
                        mScoreRewardStatus = ScoreRewardGetType.CAN_GET;
                    }
                    else
                    {
                        mScoreRewardStatus = ScoreRewardGetType.NOT_GET;
                    }
                }
                else if (GameUtility.GetServerTimestamp() >= base.GetEndTime())
                {
                    mScoreRewardStatus = ScoreRewardGetType.OVER;
                }
                else
                {
                    mScoreRewardStatus = ScoreRewardGetType.NOT_GET;
                }
            }
            return mScoreRewardStatus;
        }

        private void SetScoreRewardStatus(ScoreRewardGetType value)
        {
            mScoreRewardStatus = value;
        }

        public enum ScoreRewardGetType
        {
            NOT_GET = 0,
            CAN_GET,
            OVER,
        }
    }
}
