/*
 * Holds the client-side state of the limited-time hero recruit activity in static fields: activity
 * id, points, rank, recruit count, the next free-recruit time and the ranking list. Activity start
 * and end times are not stored; they are read from the current activity each time. The
 * free-recruit time is computed lazily from the activity start and the activity config whenever it
 * holds 0, so clearing it forces a fresh calculation. The recruit count and config together decide
 * how many recruits remain before a guaranteed hit, and BuildRecruitTip turns that count into
 * display text.
 */
using Activities;
using Display;
using GameConfig;
using GameProtocol;
using System.Collections.Generic;

namespace App.Smithy
{
	public class TimeLimitHerosState
	{
		public static int GetActivityId()
		{
			return TimeLimitHerosState.mActivityId;
		}

		public static void SetActivityId(int value)
		{
			TimeLimitHerosState.mActivityId = value;
		}

		/// <summary>
		/// The current activity is fetched on every call, and 0 is returned when none is active, so
		/// callers get 0 rather than an exception.
		/// </summary>
		public static int GetActivityStartTime()
		{
			ActivityEntry activity = ActivityManager.GetInstance().GetCurrentActivity(SQMActivityType.SQM_ACTIVITY_LIMIT_TIME_HERO);
			if (activity == null)
			{
				return 0;
			}
			return activity.GetStartTime();
		}

		public static int GetActivityEndTime()
		{
			ActivityEntry activity = ActivityManager.GetInstance().GetCurrentActivity(SQMActivityType.SQM_ACTIVITY_LIMIT_TIME_HERO);
			if (activity == null)
			{
				return 0;
			}
			return activity.GetEndTime();
		}

		/// <summary>
		/// Both ends of the window are inclusive. With no current activity both bounds are 0, so
		/// any positive server timestamp reads as closed.
		/// </summary>
		public static bool IsActivityOpen()
		{
			return GameUtility.GetServerTimestamp() >= TimeLimitHerosState.GetActivityStartTime() && !(GameUtility.GetServerTimestamp() > TimeLimitHerosState.GetActivityEndTime());
		}

		/// <summary>
		/// A value of 0 means the time has not been computed yet. Example: start time 1000 and
		/// iFirstFreeRecruitCD 3600 give 4600. Any nonzero value set through SetFreeRecruitTime is
		/// returned unchanged, and ResetState sets 0 so the next call recomputes.
		/// </summary>
		public static int GetFreeRecruitTime()
		{
			if (TimeLimitHerosState.s_free_recuit_time == 0)
			{
				QMTimeLimitHerosBasicConfig config = QMConfigCenter.Instance.LimitTimeHerosBasicConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());
				TimeLimitHerosState.s_free_recuit_time = TimeLimitHerosState.GetActivityStartTime() + config.iFirstFreeRecruitCD;
			}
			return TimeLimitHerosState.s_free_recuit_time;
		}

		public static void SetFreeRecruitTime(int value)
		{
			TimeLimitHerosState.s_free_recuit_time = value;
		}

		public static bool IsFreeRecruitReady()
		{
			return GameUtility.GetServerTimestamp() >= TimeLimitHerosState.GetFreeRecruitTime();
		}

		public static int GetMyPoints()
		{
			return TimeLimitHerosState.mMyPoints;
		}

		public static void SetMyPoints(int value)
		{
			TimeLimitHerosState.mMyPoints = value;
		}

		public static int GetLastPoints()
		{
			return TimeLimitHerosState.mLastPoints;
		}

		public static void SetLastPoints(int value)
		{
			TimeLimitHerosState.mLastPoints = value;
		}

		public static int GetRecruitedCount()
		{
			return TimeLimitHerosState.mRecruitedCount;
		}

		public static void SetRecruitedCount(int value)
		{
			TimeLimitHerosState.mRecruitedCount = value;
		}

		/// <summary>
		/// The first guaranteed hit comes after iOriginMustCount recruits and each later one every
		/// iCommonMustCount recruits. Example with origin 10 and common 5: 3 recruited gives 7; 12
		/// gives (12-10)%5=2, so 3; 15 gives 0, so 5. Once past the origin the result is never 0.
		/// </summary>
		private static int RestMustBingoCount
		{
			get
			{
				QMTimeLimitHerosBasicConfig config = QMConfigCenter.Instance.LimitTimeHerosBasicConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());
				int iOriginMustCount = config.iOriginMustCount;
				int iCommonMustCount = config.iCommonMustCount;
				if (TimeLimitHerosState.GetRecruitedCount() < iOriginMustCount)
				{
					return iOriginMustCount - TimeLimitHerosState.GetRecruitedCount();
				}
				int num = (TimeLimitHerosState.GetRecruitedCount() - iOriginMustCount) % iCommonMustCount;
				return iCommonMustCount - num;
			}
		}

		/// <summary>
		/// When exactly one recruit remains, a fixed text is used. Otherwise the remaining count is
		/// colored and inserted into a format text.
		/// </summary>
		public static string BuildRecruitTip()
		{
			string empty = string.Empty;
			if (TimeLimitHerosState.RestMustBingoCount == 1)
			{
				empty = new LocalizedText2(270176, ColorTag.Tone1).GetText();
			}
			else
			{
				string text = new LocalizedText2(TimeLimitHerosState.RestMustBingoCount.ToString(), ColorTag.Tone9).GetText();
				empty = new LocalizedText2(270164, ColorTag.Tone1, new string[]
				{
					text
				}).GetText();
			}
			return empty;
		}

		public static int GetMyOrder()
		{
			return TimeLimitHerosState.mMyOrder;
		}

		public static void SetMyOrder(int value)
		{
			TimeLimitHerosState.mMyOrder = value;
		}

		public static int GetTotalOrderCount()
		{
			return TimeLimitHerosState.mTotalOrderCount;
		}

		public static void SetTotalOrderCount(int value)
		{
			TimeLimitHerosState.mTotalOrderCount = value;
		}

		/// <summary>
		/// A new list is returned, so callers can change it without touching the stored ranking.
		/// </summary>
		public static List<BESTHEORDBINFO> GetOrderPlayers()
		{
			List<BESTHEORDBINFO> list = new List<BESTHEORDBINFO>();
			list.AddRange(TimeLimitHerosState.mOrderPlayers);
			return list;
		}

		/// <summary>
		/// The stored list is cleared and refilled from the caller's list, so the caller keeps
		/// ownership of its own list.
		/// </summary>
		public static void SetOrderPlayers(List<BESTHEORDBINFO> list)
		{
			TimeLimitHerosState.mOrderPlayers.Clear();
			TimeLimitHerosState.mOrderPlayers.AddRange(list);
		}

		/// <summary>
		/// The activity id, last points and total order count keep their values. The free-recruit
		/// time is zeroed so it is recalculated on next use.
		/// </summary>
		public static void ResetState()
		{
			TimeLimitHerosState.SetFreeRecruitTime(0);
			TimeLimitHerosState.SetMyOrder(0);
			TimeLimitHerosState.SetMyPoints(0);
			TimeLimitHerosState.SetRecruitedCount(0);
			TimeLimitHerosState.mOrderPlayers.Clear();
		}

		private static int mRecruitedCount;
		private static int mActivityId;
		private static int mMyPoints;
		private static int mLastPoints;
		private static int mMyOrder;
		private static int mTotalOrderCount;
        private static int s_free_recuit_time = 0;
        private static List<BESTHEORDBINFO> mOrderPlayers = new List<BESTHEORDBINFO>();
    }
}
