/*
 * Keeps the client's table of server-sent activities, grouped first by batch id and then by
 * activity id, and answers the screens' questions about them. UpdateActivity adds, reloads or
 * drops one entry from an ACTIVITY_DATA message, with CreateActivityData choosing the
 * ActivityEntry subclass from the batch type. UpdateActivityInfo and SetActivityValue pass
 * progress updates to every entry of a batch. Each of these three ends by calling NotifyRedPoints,
 * which asks RedPointManager to refresh the notice tied to the activity type, and HasRedPoint
 * decides whether such a notice should show. Time checks compare against GetServerTimestamp, and
 * Clear empties the table together with the limited-time-hero state.
 */
using App.Smithy;
using Traps;
using IntroBehaviours;
using Buffs;
using Battle2;
using Display;
using Strings;
using GameConfig;
using GameProtocol;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Activities
{
    /// <summary>
    /// Shared single instance reached through GetInstance; the private constructor below leaves
    /// GetInstance as the only way to obtain one.
    /// </summary>
    public class ActivityManager
    {
        #region private参数
        //key1 == batchid;key2 == actid
        private Dictionary<int, Dictionary<int, ActivityEntry>> mActivityDataList = new Dictionary<int, Dictionary<int, ActivityEntry>>();
        /// <summary>
        /// Handed out by RedPointList and emptied by Clear; nothing else in this class writes to
        /// it.
        /// </summary>
        private List<RedPointManager.NoticeType> mActivityRedPointList = new List<RedPointManager.NoticeType>();
        private ActivityManager()
        {

        }
        #endregion

        #region interface
        private static ActivityManager instance = null;
        /// <summary>
        /// Creates the manager on the first call; every later call returns that same object, and
        /// Clear empties it rather than replacing it.
        /// </summary>
        public static ActivityManager GetInstance()
        {
            if (instance == null)
            {
                instance = new ActivityManager();
            }
            return instance;
        }
        /// <summary>
        /// 单个活动处理
        /// </summary>
        public void UpdateActivity(ACTIVITY_DATA data)
        {
            if (data != null)
            {
                //活动处理
                int batchid = data.iBatchid;
                int activityid = data.iActId;
                // Three paths: known batch and known activity (reload or drop), known batch with a
                // new activity (add), or a new batch (create the inner dictionary with this one
                // entry).
                if (mActivityDataList.ContainsKey(batchid))
                {//包含此批次id
                    if (mActivityDataList[batchid].ContainsKey(activityid))
                    {
                        // An entry is dropped only when it already exists and the incoming end
                        // time is earlier than the server time. For example, with batch 5 holding
                        // only act 1, an expired update for act 1 refreshes it, removes act 1,
                        // then removes batch 5 because it is empty. Already-expired data for an
                        // unknown activity takes an add path instead.
                        if (data.iEndTime < GameUtility.GetServerTimestamp())
                        {//活动失效消除
                            // The entry is reached through the table, so Refresh has to run before
                            // Remove; after removal the indexer would no longer find it.
                            mActivityDataList[batchid][activityid].Refresh();
                            mActivityDataList[batchid].Remove(activityid);
                            if (mActivityDataList[batchid].Count <= 0)
                            {
                                mActivityDataList.Remove(batchid);
                            }
                        }
                        else
                        {
                            // A live entry reloads in place, so other code holding this object
                            // sees the new data without looking it up again.
                            mActivityDataList[batchid][activityid].LoadData(data);
                        }
                    }
                    else
                    {
						// A newly seen limited-time-hero activity resets the shared
						// TimeLimitHerosState and records its act id before the entry is built;
						// updates to an already stored one skip this.
						SQMActivityType type = (SQMActivityType)(data.iBatchType);
						if (type == SQMActivityType.SQM_LIMIT_TIME_HERO) {
							TimeLimitHerosState.ResetState ();
							TimeLimitHerosState.SetActivityId (data.iActId);
						}
                        mActivityDataList[data.iBatchid].Add(activityid, CreateActivityData(data));
                    }
                }
                else
                {
					// Same limited-time-hero reset as for a new activity in a known batch, here
					// for a batch not seen before.
					SQMActivityType type = (SQMActivityType)(data.iBatchType);
					if (type == SQMActivityType.SQM_LIMIT_TIME_HERO) {
						TimeLimitHerosState.ResetState ();
						TimeLimitHerosState.SetActivityId (data.iActId);
					}
                    Dictionary<int, ActivityEntry> tempDic = new Dictionary<int, ActivityEntry>();
                    tempDic.Add(activityid, CreateActivityData(data));
                    mActivityDataList.Add(batchid, tempDic);
                }
                // Runs for every non-null update, removals included, so the notice for this type
                // is re-evaluated after each change to the table.
                NotifyRedPoints((SQMActivityType)data.iBatchType);
            }
        }

        /// <summary>
        /// 设置活动数据
        /// </summary>
        /// <param name="actitityData"></param>
        private ActivityEntry CreateActivityData(ACTIVITY_DATA actitityData)
        {
            ActivityEntry activityItem = null;
            SQMActivityType type = (SQMActivityType)actitityData.iBatchType;
            // Types without a case fall back to a plain ActivityEntry, so every call returns a
            // non-null entry.
            switch (type)
            {
                case SQMActivityType.SQM_RANDOM_REWARD:
                    activityItem = new FlagUpdateActivity(actitityData);
                    break;
                case SQMActivityType.SQM_RECHARGE_REWARD://充值活动
                case SQMActivityType.SQM_COST_REWARD:
                // Limited-time heroes share RewardActivity with recharge, cost and gold chest, so
                // the RewardActivity checks in HasRedPoint apply to them.
                case SQMActivityType.SQM_LIMIT_TIME_HERO:
                case SQMActivityType.SQM_GOLD_CHEST:
                    activityItem = new RewardActivity(actitityData);
                        break;
                case SQMActivityType.SQM_ACTIVITY_GIFT_EVERY_DAY_2:
                case SQMActivityType.SQM_ACTIVITY_GIFT_EVERY_DAY:
                    activityItem = new SimpleRewardActivity(actitityData);
                        break;
                case SQMActivityType.SQM_ACTIVITY_GIFT_COME_AGAIN_2:
                    activityItem = new NextRewardActivity(actitityData);
                        break;
                case SQMActivityType.SQM_LIMIT_TIME_DOUBLE_ACTIVITY:
                    activityItem = new TimedActivity(actitityData);
                        break;
                case SQMActivityType.SQM_LIMIT_TIME_RESOURCE:
                    activityItem = new TimeLimitTreasureActivity(actitityData);
                        break;
                case SQMActivityType.SQM_DISCOUNT_PURCHASE:
				case SQMActivityType.SQM_DISCOUNT_PURCHASE_2:
                    activityItem = new ExchangeActivity(actitityData);
                        break;
                case SQMActivityType.SQM_CONTINUE_LOGIN_7GET://七日登陆领取等级礼包
                    activityItem = new FlagClaimActivity(actitityData);
                    break;
				// All three recruit lottery types build RecruitDiscountActivity, which
				// ActivityRecuitDiscount casts back to after looking them up by type.
				case SQMActivityType.SQM_RECRUIT_LOTTERY:
				case SQMActivityType.SQM_TEN_RECRUIT_LOTTERY:
				case SQMActivityType.SQM_ONE_AND_TEN_RECRUIT_LOTTERY:
					activityItem = new RecruitDiscountActivity (actitityData);
						break;
				case SQMActivityType.SQM_DOUBLE_WORLD_TIME://双倍世界活动（限时）
					activityItem = new DoubleBattleActivity(actitityData);
					break;
                default:
                        activityItem = new ActivityEntry(actitityData);
                        break;
            }
            return activityItem;
        }
        /// <summary>
        /// 活动完成状态处理
        /// </summary>
        /// <param name="data"></param>
        public void UpdateActivityInfo(object data)
        {
            if (data != null)
            {
                // Stays -1 for any other message type; the lookup below then matches only if a
                // batch was stored under -1.
                int batchid=-1;
                if (data is ACTIVITY_INFO)
                {
                    batchid = (data as ACTIVITY_INFO).iBatchId;
                }
                else if (data is ACT_EXCHANGE_INFO)
                {
                    batchid = (data as ACT_EXCHANGE_INFO).iBatchId;
                }
                if (mActivityDataList.ContainsKey(batchid))//判断是否包含此批次活动
                {
                    Dictionary<int, ActivityEntry> tempDataList = mActivityDataList[batchid];
                    // Every entry of the batch gets the same message, leaving each HandleInfo to
                    // pick what applies, and the notice for each entry's type is refreshed once
                    // per entry.
                    foreach (ActivityEntry activityItem in tempDataList.Values)
                    {
                        activityItem.HandleInfo(data);
                        NotifyRedPoints(activityItem.GetActivityType());
                    }
                }
            }
        }
        /// <summary>
        /// 活动完成状态处理
        /// </summary>
        /// <param name="batchId"></param>
        /// <param name="actId"></param>
        public void SetActivityValue(int batchId,int actId)
        {
            if (mActivityDataList.ContainsKey(batchId))//判断是否包含此批次活动
            {
                Dictionary<int, ActivityEntry> tempDataList = mActivityDataList[batchId];
                // As in UpdateActivityInfo, the act id goes to every entry in the batch instead of
                // being looked up; an unknown batch id does nothing.
                foreach (ActivityEntry activityItem in tempDataList.Values)
                {
                    activityItem.MarkRewardClaimable(actId);
                    NotifyRedPoints(activityItem.GetActivityType());
                }
            }
        }
        
        /// <summary>
        /// 获得活动数据
        /// </summary>
        /// <param name="tempBatchId"></param>
        /// <param name="tempActId"></param>
        /// <returns></returns>
        public ActivityEntry GetActivityData(int tempBatchId,int tempActId)
        {
            // Returns null when either the batch or the activity key is missing.
            if (mActivityDataList.ContainsKey(tempBatchId))
            {
                if (mActivityDataList[tempBatchId].ContainsKey(tempActId))
                {
                    return mActivityDataList[tempBatchId][tempActId];
                }
            }
            return null;
        }
        /// <summary>
        /// 获得处于开启时间中的活动类型
        /// </summary>
        /// <returns></returns>
        public ActivityEntry GetCurrentActivity(SQMActivityType tempActType)
        {
            // The window is inclusive at both ends: an entry with start 100 and end 200 counts at
            // every time from 100 through 200. When several run at once, only the first found in
            // dictionary enumeration order is returned; GetCurrentActivities returns them all.
            int tempCurTime = GameUtility.GetServerTimestamp();
            foreach (Dictionary<int, ActivityEntry> activityList in mActivityDataList.Values)
            {
                foreach (ActivityEntry activityItem in activityList.Values)
                {
                    if (activityItem.GetActivityType() == tempActType)
                    {
                        if (activityItem.GetStartTime() <= tempCurTime && activityItem.GetEndTime() >= tempCurTime)
                        {
                            return activityItem;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 获得处于开启时间中的活动类型列表
        /// </summary>
        /// <param name="tempActType"></param>
        /// <returns></returns>
        public List<ActivityEntry> GetCurrentActivities(SQMActivityType tempActType)
        {
            List<ActivityEntry> tempCostActivityList = new List<ActivityEntry>();
            int tempCurTime = GameUtility.GetServerTimestamp();
            foreach (Dictionary<int, ActivityEntry> activityList in mActivityDataList.Values)
            {
                foreach (ActivityEntry activityItem in activityList.Values)
                {
                    if (activityItem.GetActivityType() == tempActType)
                    {
                        if (activityItem.GetStartTime() <= tempCurTime && activityItem.GetEndTime() >= tempCurTime)
                        {
                            tempCostActivityList.Add(activityItem);
                        }
                    }
                }
            }
            return tempCostActivityList;

        }
        /// <summary>
        /// 是否包含处于活动时间中的活动类型
        /// </summary>
        /// <param name="tempType"></param>
        /// <returns></returns>
        public bool IsDoubleBattleActive(DoubleBattleType tempType)
        {
            List<ActivityEntry> tempDoubleList = GetCurrentActivities(SQMActivityType.SQM_DOUBLE_WORLD_TIME);
            // No running double activity means false without converting any ids.
            if (tempDoubleList.Count <= 0)
            {
                return false;
            }
            DoubleBattleType tempDoubleType = DoubleBattleType.Error;
            // Several double activities can run together; the answer is true when any one of them
            // converts, through its activity id, to the requested DoubleBattleType.
            for (int i = 0; i < tempDoubleList.Count; i++)
            {
                tempDoubleType = ConfigTypeConverter.ConvertActivityDoubleType(tempDoubleList[i].GetActivityId());
                if (tempDoubleType == tempType)
                {//双倍类型匹配
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers' changes land in this manager and
        /// Clear empties what they hold.
        /// </summary>
        public List<RedPointManager.NoticeType> RedPointList() { return mActivityRedPointList; }
        /// <summary>
        /// 获得即将开启活动类型
        /// </summary>
        /// <param name="tempActType"></param>
        /// <returns></returns>
        public ActivityEntry GetActiveActivity(SQMActivityType tempActType)
        {
            // Unlike GetCurrentActivity, the start time is not checked, so an entry that has not
            // begun but whose end time is still ahead is returned as well.
            int tempCurTime = GameUtility.GetServerTimestamp();
            foreach (Dictionary<int, ActivityEntry> activityList in mActivityDataList.Values)
            {
                foreach (ActivityEntry activityItem in activityList.Values)
                {
                    if (activityItem.GetActivityType() == tempActType)
                    {
                        if (activityItem.GetEndTime() >= tempCurTime)
                        {
                            return activityItem;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 根据批次id和活动id是否添加此项活动
        /// </summary>
        /// <param name="tempBatchId"></param>
        /// <param name="tempActId"></param>
        /// <returns></returns>
        public bool HasActivity(int tempBatchId, int tempActId)
        {
            if (mActivityDataList.ContainsKey(tempBatchId))
            {
                return mActivityDataList[tempBatchId].ContainsKey(tempActId);
            }
            return false;
        }

        /// <summary>
        /// 是否为日常活动
        /// 金钥匙-燃烧雄师-军团竞技场-冥神秘境-高塔-封神榜
        /// </summary>
        /// <param name="tempType"></param>
        /// <returns></returns>
        public bool IsDailyRewardType(DailyActivityType tempType)
        {
            // A pure membership test on the listed DailyActivityType values; it reads no activity
            // data.
            if (tempType == DailyActivityType.KEY_SECRET_AREA || tempType == DailyActivityType.BURNING_HEROS
                || tempType == DailyActivityType.GROUP_ARENA || tempType == DailyActivityType.ETERNAL_SECRET
                || tempType == DailyActivityType.UNIVERSE_TOWER || tempType == DailyActivityType.GROUP_QUEST
                || tempType == DailyActivityType.DOUBLE_CAMP_LOTTERY
                || tempType == DailyActivityType.NATIONAL_WAR
                || tempType == DailyActivityType.WORLD_BOSS
                || tempType == DailyActivityType.ACTIVITY_ONE_REAL_DISCOUNT
                || tempType == DailyActivityType.ACTIVITY_TEN_REAL_DISCOUNT
                || tempType == DailyActivityType.ACTIVITY_ONE_AND_TEN_REAL_DISCOUNT)
                return true;
            return false;
        }

        #endregion
        #region 红点处理
        /// <summary>
        /// 是否包含红点包含显示内容
        /// </summary>
        public bool HasRedPoint(SQMActivityType type)
        {
            //得到此类型活动
            ActivityEntry tempActivityData = GetCurrentActivity(type);

			// Recharge rewards keep two PlayerPrefs values per player: the batch id last seen,
			// under tempKey, and a server timestamp, under key.
			if (tempActivityData != null && type == SQMActivityType.SQM_RECHARGE_REWARD)
			{
				string key = GameContext.GetInstance().GetPlayerModule().GetPlayerId().ToString() + EncodedStringCache.GetString611();
				string tempKey = key + EncodedStringCache.GetString612();
				if (PlayerPrefs.HasKey (tempKey)) {
					int actId = PlayerPrefs.GetInt (tempKey);
					// A batch different from the stored one marks a new recharge activity: both
					// values are rewritten and the dot shows.
					if (actId != tempActivityData.GetBatchId()) {
						PlayerPrefs.SetInt (tempKey, tempActivityData.GetBatchId());
						PlayerPrefs.SetInt (key, GameUtility.GetServerTimestamp ());
						return true;
					} else {
						// Same batch: the dot shows while the stored timestamp is earlier than the
						// activity's end time.
						int result = PlayerPrefs.GetInt (key);
						if (result < tempActivityData.GetEndTime()) {
							return true;
						}
					}
				} else {
					// First visit for this player: the batch id is stored, a timestamp is written
					// only if none exists, and an existing one is compared with the end time as
					// above. When nothing here returns, the method goes on to the generic checks
					// below.
					PlayerPrefs.SetInt (tempKey, tempActivityData.GetBatchId());
					if (!PlayerPrefs.HasKey (key)) {
						PlayerPrefs.SetInt (key, GameUtility.GetServerTimestamp ());
					} else {
						int result = PlayerPrefs.GetInt (key);
						if (result < tempActivityData.GetEndTime()) {
							return true;
						}
					}
				}
			}

            //七日登陆领取等级礼包
            if (tempActivityData != null && tempActivityData is RewardActivity)
            {
                RewardActivity data = tempActivityData as RewardActivity;
                if (type == SQMActivityType.SQM_CONTINUE_LOGIN_7GET)
                {
                    // On RewardActivity, GetActivityType returns the reward list rather than a
                    // type value.
                    List<ActivityReward> rewards = data.GetActivityType();

                    for (int i = 0; i < rewards.Count; i ++)
                    {
                        // The dot shows for a reward whose day slot is today and whose IsClaimable
                        // is false.
                        if (GetTodayFromActivityStartDay(data, rewards[i]) && !rewards[i].IsClaimable())
                        {
                            return true;
                        }
                    }
                }
            }


            //包含活动且类型为按条件完成或领取或显示主界面相关
            if (tempActivityData != null && tempActivityData is RewardActivity)
            {
                RewardActivity data = tempActivityData as RewardActivity;
                List<ActivityReward> activityList = data.GetActivityType();
                for (int i = 0; i < activityList.Count; i++)
                {
                    // Any reward whose condition is met and whose IsClaimable is false shows the
                    // dot; the first such reward ends the search.
                    if (activityList[i].IsConditionMet() && !activityList[i].IsClaimable())
                    {
                        return true;
                    }
                }
            }
            else if (tempActivityData != null && tempActivityData is TimeLimitTreasureActivity)
            {
                TimeLimitTreasureActivity instantData = tempActivityData as TimeLimitTreasureActivity;
                int tempCurTime=GameUtility.GetServerTimestamp();
                // For TimeLimitTreasureActivity, GetActivityType's value is compared with the
                // server time: at or after it, the dot depends on the score reward being CAN_GET;
                // before it, on GetBatchId being positive.
                if (tempCurTime>=instantData.GetActivityType() && instantData.GetScoreRewardStatus()==TimeLimitTreasureActivity.ScoreRewardGetType.CAN_GET)
                {
					return true;
                }
				if (tempCurTime<instantData.GetActivityType() && instantData.GetBatchId()>0) {
					return true;
				}
            }
            // Also reached when no current activity of the requested type exists.
            return false;
        }

        /// <summary>
        /// Treats reward id n as day n of the activity: the start is moved forward n - 1 days and
        /// only the day-of-month fields are compared. Example: start on the 3rd, reward id 2 gives
        /// the 4th, so the result is true when the current date's day is 4.
        /// </summary>
        private bool GetTodayFromActivityStartDay(ActivityEntry data, ActivityReward config)
        {
            DateTime CurTime = GameUtility.ToDateTimeFromSeconds(GameUtility.GetServerTimestamp());

            DateTime activityStarTime = GameUtility.ToDateTimeFromSeconds(data.GetStartTime());

            activityStarTime = activityStarTime.AddDays(config.GetRewardId() - 1);

            if ((CurTime.Day - activityStarTime.Day) == 0)//表示今天
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 添加活动红点
        /// </summary>
        /// <param name="type"></param>
        private void NotifyRedPoints(SQMActivityType type)
        {
            // Types without a case, such as the recruit lotteries and the double world time,
            // refresh no notice.
            switch (type)
            {
            case SQMActivityType.SQM_COST_REWARD:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_COST_REWARD);
                    break;
                case SQMActivityType.SQM_RECHARGE_REWARD:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_RECHARGE_REWARD);
                    break;
                case SQMActivityType.SQM_ACTIVITY_GIFT_EVERY_DAY_2:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_CHARGE_EVERY_DAY);
                    break;
                case SQMActivityType.SQM_ACTIVITY_GIFT_COME_AGAIN_2:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_CHARGE_LAST_DAY);
                    break;
                case SQMActivityType.SQM_GOLD_CHEST:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_GOLD_CHESH);
                    break;
                case SQMActivityType.SQM_LIMIT_TIME_HERO:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.LIMIT_TIME_HEROS);
                    break;
                case SQMActivityType.SQM_LIMIT_TIME_RESOURCE:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.LIMIT_TIME_TREASURE);
                    break;
                case SQMActivityType.SQM_LIMIT_TIME_DOUBLE_ACTIVITY:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.DOUBLE_DIAMOND);
                    break;
                case SQMActivityType.SQM_RANDOM_REWARD:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.ALL_PEOPLE_COME);
                    break;
                case SQMActivityType.SQM_CONTINUE_LOGIN_7GET:
                    RedPointManager.RefreshNotice(RedPointManager.NoticeType.LGOIN_REWARD_GETS);
                    break;
				case SQMActivityType.SQM_ACTIVITY_GIFT_EVERY_DAY:
					RedPointManager.RefreshNotice(RedPointManager.NoticeType.ACTIVITY_CHARGE_DAILY);
					break;
                default:
                    break;
            }
        }
        #endregion
        public void Clear()
        {
            // The limited-time-hero state is reset here too, because UpdateActivity resets it only
            // when a new hero activity arrives.
            TimeLimitHerosState.ResetState();//删除数据予自动更新
            mActivityDataList.Clear();
            mActivityRedPointList.Clear();
        }
    }
}
