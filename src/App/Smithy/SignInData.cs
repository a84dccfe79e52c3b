/*
 * Keeps the player's monthly sign-in state in static fields that every caller shares: the
 * signed-in day indices, the number of repair sign-ins made, and whether the 7-day, 15-day and
 * full-month rewards were claimed. Setters store values handed in from outside, and
 * SetSignedInDays also refreshes the sign-in red-point notice. The query methods combine this
 * state with the server clock and GameContext to find the reached tier, missed days, today's index
 * and repairable days. When IsSameMonthAsServer is true, they count day indices from the day of
 * LastLoginTime. The config lookups turn day indices and tiers into drop lists through reward box
 * configs.
 */
using System;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;

namespace App.Smithy
{
    public class SignInData
    {
        //	至少签到七天，能拿的奖励
        private static bool mHaveGotten_SevenDays = false;
        //	至少签到十五天，能拿的奖励
        private static bool mHaveGotten_FifteenDays = false;
        //	至少签到全月之后能拿的奖励
        private static bool mHaveGotten_FullDays = false;
        /// <summary>
        /// Day indices reported as signed in. The count-based checks use its Count, so duplicate
        /// entries would each be counted, while IsDaySignedIn only tests membership.
        /// </summary>
        private static List<int> mSignedInDays = new List<int>();
        //	补签的次数
        private static int mRepairSignedInCount = 0;

        //	至少签到七天，能拿的奖励
        public static bool IsSevenDaysRewarded()
        {
            return mHaveGotten_SevenDays;
        }

        public static void SetSevenDaysRewarded(bool rewarded)
        {
            mHaveGotten_SevenDays = rewarded;
        }

        //	至少签到十五天，能拿的奖励
        public static bool IsFifteenDaysRewarded()
        {
            return mHaveGotten_FifteenDays;
        }

        public static void SetFifteenDaysRewarded(bool rewarded)
        {
            mHaveGotten_FifteenDays = rewarded;
        }

        //	至少签到全月之后能拿的奖励
        public static bool IsFullDaysRewarded()
        {
            return mHaveGotten_FullDays;
        }

        public static void SetFullDaysRewarded(bool rewarded)
        {
            mHaveGotten_FullDays = rewarded;
        }

        public static List<int> GetSignedInDays()
        {
            // Returns a copy, so a caller that edits the result does not change the stored list.
            List<int> ret = new List<int>();
            ret.AddRange(mSignedInDays);
            return ret;
        }

        /// <summary>
        /// 获得当月签到状态：0 - 未达到7天; 1 - 达到7天; 2 - 达到半月; 3 - 达到整月
        /// </summary>
        public static int GetRewardTier()
        {
            // Tiers are tested from the highest down, so the largest reached tier wins. In a
            // 30-day month, 16 days gives 2, 7 days gives 1, 6 gives 0, and 30 gives 3.
            int signInState = 0;
            int signInCount = mSignedInDays.Count;
            // The full-month threshold is the number of days in the server's current month, not a
            // fixed 30 or 31.
            int day = Display.GameUtility.GetDaysInServerMonth();
            if (signInCount >= day)
            {
                signInState = 3;
            }
            else if (signInCount >= 15)
            {
                signInState = 2;
            }
            else if (signInCount >= 7)
            {
                signInState = 1;
            }
            return signInState;
        }

        public static int GetRepairSignedInCount()
        {
            return mRepairSignedInCount;
        }

        public static void SetRepairSignedInCount(int count)
        {
            mRepairSignedInCount = count;
        }

        public static bool HasMissedDays()
        {
            bool enable = false;
            //	截止到当前时间，如果签到的总天数小于今天是本月的第几天，就说明有签到的天数没有签上
            int signedInCount = mSignedInDays.Count;
            // Holds the server day of the month, despite its name. In plain mode, day 10 with 8
            // signed-in days makes HasMissedDays return true.
            int currentDayOfWeek = Display.GameUtility.GetServerTime().Day;
            if (Battle2.GameContext.GetInstance().IsSameMonthAsServer())
            {
                //	开启了新月模式的时候，从开始的那一天算起
                currentDayOfWeek = currentDayOfWeek - Battle2.GameContext.GetInstance().LastLoginTime().Day + 1;
            }
            if (signedInCount < currentDayOfWeek)
            {
                enable = true;
            }
            return enable;
        }

        public static void SetSignedInDays(List<int> days)
        {
            // Replaces the whole list rather than merging, so the server's list is taken as the
            // full state.
            mSignedInDays.Clear();
            mSignedInDays.AddRange(days);
            // Refreshed after the list changes, so the sign-in notice is recomputed from the new
            // days.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.SIGN_IN);
        }

        /// <summary>
        /// 获得这个月的签到配置列表
        /// </summary>
        public static List<QMSignInConfig> GetSignInConfigs()
        {
            List<QMSignInConfig> retList = new List<QMSignInConfig>();
            int thisMonthCount = Display.GameUtility.GetDaysInServerMonth();
            for (int dayIndex = 1; dayIndex <= thisMonthCount; dayIndex++)
            {
                // Days without a config are skipped, so an item's position in the result can
                // differ from its day index if any day is missing.
                QMSignInConfig config = QMConfigCenter.Instance.SignInConfigManager.GetConfig(dayIndex);
                if (config != null)
                {
                    retList.Add(config);
                }
            }
            return retList;
        }

        /// <summary>
        /// 判断这个索引的签到是不是今天
        /// </summary>
        public static bool IsCurrentDay(int dayIndex)
        {
            bool isToday = false;
            //	如果已经开启了新月模式
            if (Battle2.GameContext.GetInstance().IsSameMonthAsServer())
            {
                // In new-month mode, index 1 is the start day. Starting on day 5 with the server
                // on day 10, index 6 is today.
                if (dayIndex == Display.GameUtility.GetServerTime().Day - Battle2.GameContext.GetInstance().LastLoginTime().Day + 1)
                {
                    isToday = true;
                }
            }
            else
            {
                //	没有开启新月模式
                if (Display.GameUtility.GetServerTime().Day == dayIndex)
                {
                    isToday = true;
                }
            }
            return isToday;
        }

        public static bool IsDaySignedIn(int day)
        {
            bool haveSignedIn = false;
            if (mSignedInDays.Contains(day))
            {
                haveSignedIn = true;
            }
            return haveSignedIn;
        }

        /// <summary>
        /// 判断是否能补签某天
        /// </summary>
        public static bool CanRepairDay(int dayIndex)
        {
            bool canRepair = false;
            DateTime current = Display.GameUtility.GetServerTime();
            //	如果已经开启了新月模式
            if (Battle2.GameContext.GetInstance().IsSameMonthAsServer())
            {
                DateTime startDate = Battle2.GameContext.GetInstance().LastLoginTime();
                // Maps the index back to a calendar day. Index 3 with a start day of 5 gives day
                // 7.
                int day = dayIndex + startDate.Day - 1;
                // The day must fall on or after the start day and strictly before today, and the
                // index must not be signed in. With start 5 and today 10, indices 1 to 5 qualify;
                // index 6 is today and does not.
                if ((day >= startDate.Day) && (day < current.Day) && !IsDaySignedIn(dayIndex))
                {
                    canRepair = true;
                }
            }
            else
            {
                //	没有开启新月模式
                if (dayIndex < current.Day)
                {
                    //	还必须是没有签到的
                    if (!IsDaySignedIn(dayIndex))
                    {
                        canRepair = true;
                    }
                }
            }
            return canRepair;
        }

        /// <summary>
        /// 获得至少签到N天才能领取的奖励
        /// </summary>
        ///	1 - 7天; 2 - 半月; 3 - 全月
        public static List<SingleDropInfo> GetTierDropList(int tier)
        {
            List<SingleDropInfo> retList = new List<SingleDropInfo>();
            // A tier outside 1 to 3 leaves chestId at 0, and that value is looked up as it is.
            int chestId = 0;
            if (tier == 1)
            {
                // The tier chests come from the iTotalSignInChestId field of the sign-in config
                // rows for days 7, 15 and 31.
                QMSignInConfig config = QMConfigCenter.Instance.SignInConfigManager.GetConfig(7);
                chestId = config.iTotalSignInChestId;
            }
            else if (tier == 2)
            {
                QMSignInConfig config = QMConfigCenter.Instance.SignInConfigManager.GetConfig(15);
                chestId = config.iTotalSignInChestId;
            }
            else if (tier == 3)
            {
                QMSignInConfig config = QMConfigCenter.Instance.SignInConfigManager.GetConfig(31);
                chestId = config.iTotalSignInChestId;
            }
            QMRewardBoxConfig rewardConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(chestId);
            // Without a reward box config the result is an empty list.
            if (rewardConfig != null)
            {
                int rewardCount = rewardConfig.iRewardBoxItemCount;
                // Reads exactly iRewardBoxItemCount entries from astRewardBoxItemList.
                for (int i = 0; i < rewardCount; i++)
                {
                    QMRewardBoxItem item = rewardConfig.astRewardBoxItemList[i];
                    SingleDropInfo drop = new SingleDropInfo();
                    drop.iDropType = item.iType;
                    drop.iDropID = item.iItemId;
                    drop.iDropAmt = item.iItemCount;
                    retList.Add(drop);
                }
            }
            return retList;
        }

        /// <summary>
        /// 获得签到天数的奖励
        /// </summary>
        public static List<SingleDropInfo> GetDayDropList(int dayIndex)
        {
            List<SingleDropInfo> retList = new List<SingleDropInfo>();
            QMSignInConfig config = QMConfigCenter.Instance.SignInConfigManager.GetConfig(dayIndex);
            // A single day's reward uses iChestId, not the iTotalSignInChestId field that the tier
            // rewards use.
            int rewardBoxID = config.iChestId;
            QMRewardBoxConfig rewardConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(rewardBoxID);
            if (rewardConfig != null)
            {
                int rewardCount = rewardConfig.iRewardBoxItemCount;
                for (int i = 0; i < rewardCount; i++)
                {
                    QMRewardBoxItem item = rewardConfig.astRewardBoxItemList[i];
                    SingleDropInfo drop = new SingleDropInfo();
                    drop.iDropType = item.iType;
                    drop.iDropID = item.iItemId;
                    drop.iDropAmt = item.iItemCount;
                    retList.Add(drop);
                }
            }
            return retList;
        }

        /// <summary>
        /// Clears every static field back to its initial value. Because the state is shared, this
        /// affects all callers.
        /// </summary>
        public static void ResetState()
        {
            mHaveGotten_SevenDays = false;
            mHaveGotten_FifteenDays = false;
            mHaveGotten_FullDays = false;
            mSignedInDays.Clear();
            mRepairSignedInCount = 0;
        }
    }
}
