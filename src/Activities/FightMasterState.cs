/*
 * Holds, in static fields, the client-side state of a fight event: the challenge, ranking and
 * top-three player lists, the battle history, shop purchase counts per item and several counters,
 * plus the schedule checks that decide when challenges may start. Values come in through the Set
 * and Load methods and go out through getters that hand out copies of the lists. The challenge and
 * top-three lists never both hold players, because setting either one empties the other. The
 * schedule checks split the event config's schedule id into a start and an end schedule id, then
 * compare those schedules' weekday and time of day with server time.
 */
using System.Collections.Generic;
using UnityEngine;
using App.Smithy;
using Display;
using GameProtocol;
using Battle2;
using GameConfig;
using Strings;

namespace Activities
{
    public class FightMasterState
    {
        /// <summary>
        /// Players offered with a fight button; this list is emptied whenever SetTopThreePlayers
        /// runs.
        /// </summary>
        private static List<FightInfo> mPlayers_challenge = new List<FightInfo>();

        private static List<FightInfo> mPlayers_order = new List<FightInfo>();

        private static int mPrestige = 0;

        private static List<PvpHistoryInfo> mBattleRecords = new List<PvpHistoryInfo>();

        private static int mRestChallengeCount = 0;

        /// <summary>
        /// Maps item id to purchase count; ids never recorded read as 0 through
        /// GetGoodsBoughtCount.
        /// </summary>
        private static Dictionary<int, int> mGoodsBoughtCountInfo = new Dictionary<int, int>();

        private static List<FightInfo> mPlayers_topThree = new List<FightInfo>();

        private static int mCredit_current = 0;

        /// <summary>
        /// Starts true and is set back to true by Reset; nothing in this class sets it to false.
        /// </summary>
        public static bool NeedRefresh = true;

        private static int mChallengeTotal;

        private static int mScoreTotal;

        private static int mWinStreak;

        private static float mRewardRate;

        /// <summary>
        /// Returns a new list with the same elements, so callers can add or remove entries without
        /// changing the stored list; the FightInfo objects themselves are shared.
        /// </summary>
        public static List<FightInfo> GetChallengePlayers()
        {
            List<FightInfo> list = new List<FightInfo>();
            list.AddRange(mPlayers_challenge);
            return list;
        }

        /// <summary>
        /// The top-three list is cleared first, so after this call only the challenge list holds
        /// players.
        /// </summary>
        public static void SetChallengePlayers(List<FightInfo> players)
        {
            mPlayers_topThree.Clear();
            mPlayers_challenge.Clear();
            mPlayers_challenge.AddRange(players);
        }

        public static List<FightInfo> GetOrderPlayers()
        {
            List<FightInfo> list = new List<FightInfo>();
            list.AddRange(mPlayers_order);
            return list;
        }

        public static void SetOrderPlayers(List<FightInfo> players)
        {
            mPlayers_order.Clear();
            mPlayers_order.AddRange(players);
        }

        public static List<PvpHistoryInfo> GetBattleRecords()
        {
            List<PvpHistoryInfo> list = new List<PvpHistoryInfo>();
            list.AddRange(mBattleRecords);
            return list;
        }

        public static void SetBattleRecords(List<PvpHistoryInfo> records)
        {
            mBattleRecords.Clear();
            mBattleRecords.AddRange(records);
        }

        /// <summary>
        /// Returns 0 for an item id that was never recorded.
        /// </summary>
        public static int GetGoodsBoughtCount(int itemId)
        {
            int result = 0;
            if (mGoodsBoughtCountInfo.ContainsKey(itemId))
            {
                result = mGoodsBoughtCountInfo[itemId];
            }
            return result;
        }

        /// <summary>
        /// Inserts or overwrites, so a second call for the same id replaces the count instead of
        /// adding to it.
        /// </summary>
        public static void SetGoodsBoughtCount(int itemId, int count)
        {
            if (mGoodsBoughtCountInfo.ContainsKey(itemId))
            {
                mGoodsBoughtCountInfo[itemId] = count;
            }
            else
            {
                mGoodsBoughtCountInfo.Add(itemId, count);
            }
        }

        /// <summary>
        /// Replaces every stored count with the given list; null leaves the map empty. On a
        /// repeated item id the first iNum is kept and the repeat is only logged, e.g. entries (5,
        /// 2) then (5, 4) leave item 5 at 2.
        /// </summary>
        public static void LoadGoodsBoughtCounts(List<SingleMasterFightStore> goodsBoughtCountInfo)
        {
            mGoodsBoughtCountInfo.Clear();
            if (goodsBoughtCountInfo != null)
            {
                for (int i = 0; i < goodsBoughtCountInfo.Count; i++)
                {
                    SingleMasterFightStore singleMasterFightStore = goodsBoughtCountInfo[i];
                    if (!mGoodsBoughtCountInfo.ContainsKey(singleMasterFightStore.iItemid))
                    {
                        mGoodsBoughtCountInfo.Add(singleMasterFightStore.iItemid, singleMasterFightStore.iNum);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("Error 武道大会兑换数据重复:" + singleMasterFightStore.iItemid);
                    }
                }
            }
        }

        public static List<FightInfo> GetTopThreePlayers()
        {
            List<FightInfo> list = new List<FightInfo>();
            list.AddRange(mPlayers_topThree);
            return list;
        }

        /// <summary>
        /// The challenge list is cleared first, the mirror of SetChallengePlayers.
        /// </summary>
        public static void SetTopThreePlayers(List<FightInfo> players)
        {
            mPlayers_challenge.Clear();
            mPlayers_topThree.Clear();
            mPlayers_topThree.AddRange(players);
        }

        public static int GetChallengeTotal()
        {
            return mChallengeTotal;
        }

        public static void SetChallengeTotal(int value)
        {
            mChallengeTotal = value;
        }

        public static int GetPrestige()
        {
            return mPrestige;
        }

        public static void SetPrestige(int value)
        {
            mPrestige = value;
        }

        public static int GetRestChallengeCount()
        {
            return mRestChallengeCount;
        }

        /// <summary>
        /// Besides storing the count, this asks RedPointManager to refresh the FIGHT_MASTER_ON_TAG
        /// notice at once.
        /// </summary>
        public static void SetRestChallengeCount(int value)
        {
            mRestChallengeCount = value;
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.FIGHT_MASTER_ON_TAG);
        }

        public static int GetScoreTotal()
        {
            return mScoreTotal;
        }

        public static void SetScoreTotal(int value)
        {
            mScoreTotal = value;
        }

        public static int GetCreditCurrent()
        {
            return mCredit_current;
        }

        public static void SetCreditCurrent(int value)
        {
            mCredit_current = value;
        }

        public static int GetWinStreak()
        {
            return mWinStreak;
        }

        public static void SetWinStreak(int value)
        {
            mWinStreak = value;
        }

        public static float GetRewardRate()
        {
            return mRewardRate;
        }

        public static void SetRewardRate(float value)
        {
            mRewardRate = value;
        }

        /// <summary>
        /// True when server time is not inside the window that runs from the start schedule's time
        /// to the end schedule's time.
        /// </summary>
        public static bool IsOutsideSchedule()
        {
            TupleClass<int, int> calculateScheduleIds = GetCalculateScheduleIds();
            return !IfDuringTime(calculateScheduleIds.Value1, calculateScheduleIds.Value2);
        }

        /// <summary>
        /// The configured id must have exactly four digits, read as two two-digit schedule ids,
        /// e.g. 1215 gives start 12 and end 15. Any other length logs an error and returns null.
        /// </summary>
        private static TupleClass<int, int> GetCalculateScheduleIds()
        {
            TupleClass<int, int> result = null;
            string text = QMConfigCenter.Instance.FightMasterConfigMgr.GetConfig().iScheduleId.ToString();
            if (text.Length == 4)
            {
                string startText = text.Substring(0, 2);
                string endText = text.Substring(2, 2);
                result = new TupleClass<int, int>(int.Parse(startText), int.Parse(endText));
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.JX());
            }
            return result;
        }

        /// <summary>
        /// Start and end on the same weekday match only between their two times that day. Otherwise
        /// the start day counts from its time on and the end day up to its time, then whole days
        /// strictly between; a larger start day wraps the week, e.g. start 6 and end 1 match on day
        /// 7 but not on day 3.
        /// </summary>
        private static bool IfDuringTime(int startScheduleId, int endScheduleId)
        {
            bool result = false;
            TupleClass<int, int> startDayAndSecs = GetDayIndexAndEveryDaySecs(startScheduleId);
            TupleClass<int, int> endDayAndSecs = GetDayIndexAndEveryDaySecs(endScheduleId);
            int today = GameUtility.GetIsoDayOfWeek(GameUtility.GetServerTime());
            int nowSecs = GameUtility.GetServerSecondOfDay();
            if (startDayAndSecs.Value1 == endDayAndSecs.Value1)
            {
                if (today == startDayAndSecs.Value1 && nowSecs >= startDayAndSecs.Value2 && nowSecs <= endDayAndSecs.Value2)
                {
                    result = true;
                }
            }
            else if ((today == startDayAndSecs.Value1 && nowSecs >= startDayAndSecs.Value2) || (today == endDayAndSecs.Value1 && nowSecs <= endDayAndSecs.Value2))
            {
                result = true;
            }
            else if (startDayAndSecs.Value1 < endDayAndSecs.Value1)
            {
                if (today > startDayAndSecs.Value1 && today < endDayAndSecs.Value1)
                {
                    result = true;
                }
            }
            else if (today > startDayAndSecs.Value1 || today < endDayAndSecs.Value1)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Only the first trigger time and the first position returned for iOpenParams' set bits
        /// are used, so a schedule open on several days is reduced to one day. That position has to
        /// share GetIsoDayOfWeek's numbering for the comparisons in IfDuringTime to hold.
        /// </summary>
        private static TupleClass<int, int> GetDayIndexAndEveryDaySecs(int scheduleId)
        {
            QMScheduleConfig config = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(scheduleId);
            string stringFromByteArr = CommonTools.GetStringFromByteArr(config.astTriggerTimeList[0].szTrigTime);
            int everyDaySecs = GameUtility.ParseTriggerTimeSeconds(stringFromByteArr);
            int dayIndex = GameUtility.GetSetBitPositions(config.iOpenParams)[0];
            return new TupleClass<int, int>(dayIndex, everyDaySecs);
        }

        /// <summary>
        /// Counts the seconds until the start schedule next opens. Only the day-in-week calendar
        /// type is handled, and each error branch logs and leaves the result at 0.
        /// </summary>
        public static int GetSecondsUntilNextStart()
        {
            int result = 0;
            int value = GetCalculateScheduleIds().Value1;
            QMScheduleConfig config = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(value);
            QMCalendarType iOpenType = (QMCalendarType)config.iOpenType;
            if (iOpenType == QMCalendarType.QMCALEDNARTYPE_DAYINWEEK)
            {
                // Exactly one open weekday is required, since the countdown aims at a single day.
                List<int> list = GameUtility.GetSetBitPositions(config.iOpenParams);
                if (list == null || list.Count != 1)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.Jx());
                }
                else
                {
                    int today = GameUtility.GetIsoDayOfWeek(GameUtility.GetServerTime());
                    int openDay = list[0];
                    // Days until the open weekday, wrapped into 0 to 6, e.g. open day 2 seen on
                    // day 5 gives -3 + 7 = 4.
                    int daysAhead = openDay - today;
                    if (daysAhead < 0)
                    {
                        daysAhead += 7;
                    }
                    QMSubScheduleConfig[] astTriggerTimeList = config.astTriggerTimeList;
                    if (astTriggerTimeList == null || config.iTriggerAmount <= 0)
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.JY());
                    }
                    else
                    {
                        int nowSecs = GameUtility.GetServerSecondOfDay();
                        string stringFromByteArr = CommonTools.GetStringFromByteArr(config.astTriggerTimeList[0].szTrigTime);
                        int startSecs = GameUtility.ParseTriggerTimeSeconds(stringFromByteArr);
                        // Today is the open day but the start has passed, so the target is the
                        // same time next week; with 3600 seconds per hour, start 36000 and now
                        // 50000 give 604800 + 36000 - 50000 = 590800. A start equal to now falls
                        // through and gives 0.
                        if (daysAhead == 0 && startSecs < nowSecs)
                        {
                            result = 24 * GlobalDefine.SecondsPerHour * 7 + startSecs - nowSecs;
                        }
                        else
                        {
                            // When daysAhead > 0 and the start time is earlier than now, the negative
                            // part only trims the day total, e.g. 1 day with start 3600 and now
                            // 7200 gives 82800.
                            result = daysAhead * GlobalDefine.SecondsPerHour * 24 + startSecs - nowSecs;
                        }
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError(string.Format("{0}{1}", EncodedStringCache.Jy(), QMCalendarType.QMCALEDNARTYPE_DAYINWEEK));
            }
            return result;
        }

        /// <summary>
        /// The flag is stored per player under the player id followed by a fixed suffix; a key
        /// never written reads as 0, which counts as not shown.
        /// </summary>
        public static bool IsFightRecordShown()
        {
            return PlayerPrefs.GetInt(GameContext.Instance().ActiveRole.GetPlayerId() + EncodedStringCache.JZ()) == 1;
        }

        /// <summary>
        /// Writes the same key that IsFightRecordShown reads, then refreshes the fight-record red
        /// point.
        /// </summary>
        public static void SetFightRecordShown(bool shown)
        {
            int value = shown ? 1 : 0;
            PlayerPrefs.SetInt(GameContext.Instance().ActiveRole.GetPlayerId() + EncodedStringCache.JZ(), value);
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.FIGHT_RECORD_FIGHT_MASTER);
        }

        /// <summary>
        /// Empties the five collections and sets the counters handled here back to 0, with
        /// NeedRefresh back to true; mRewardRate is not touched.
        /// </summary>
        public static void Reset()
        {
            mPlayers_challenge.Clear();
            mPlayers_topThree.Clear();
            mPlayers_order.Clear();
            mBattleRecords.Clear();
            mGoodsBoughtCountInfo.Clear();
            SetChallengeTotal(0);
            mPrestige = 0;
            mRestChallengeCount = 0;
            SetScoreTotal(0);
            mCredit_current = 0;
            NeedRefresh = true;
            SetWinStreak(0);
        }
    }
}
