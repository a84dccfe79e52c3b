/*
 * Static helpers shared by the display layer: scene loading, percent rolls, resource and quality
 * lookups, label filling, child-object pooling and, above all, server clock arithmetic. Time
 * values flow from GetNowSeconds, which counts local wall-clock seconds since 1970, through
 * GetServerTimestamp, which adds the offset held by GameContext, into GetServerTime, which shifts
 * that by the server time-zone hours. Schedule checks such as IsScheduleActive and
 * GetNextTriggerTimeText combine that server clock with per-schedule trigger strings read from
 * QMConfigCenter. The class keeps no state beyond the fixed epoch field; every other value is read
 * from GameContext or config managers on each call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using System.Text;


using System.Runtime.InteropServices;
using Display;
using Battle2;
using Strings;

namespace Display
{
	public class GameUtility
	{
		/// <summary>
		/// Native function resolved from code linked into the player binary itself rather than from
		/// a separate library.
		/// </summary>
		[DllImport("__Internal",EntryPoint="availableMemory")]
		private static extern float availableMemory();

		/// <summary>
		/// Epoch with unspecified kind; subtracting it from DateTime.Now ignores kinds, so results
		/// count local wall-clock seconds, not UTC seconds.
		/// </summary>
		private static DateTime s_zero_time = new DateTime(1970, 1, 1, 0, 0, 0, 0);

		public static void LoadScene(string sceneName)
		{
			// Coroutines are cleared before the level load so none keep running against objects
			// from the scene being replaced.
			CoroutineDriver.Instance.ClearAllCoroutine();
			Application.LoadLevel(sceneName);
		}

		/// <summary>
		/// Resources.UnloadUnusedAssets runs right after the load request and returns an
		/// AsyncOperation that this method does not wait on.
		/// </summary>
		public static void LoadSceneAndUnload(string sceneName)
		{
			LoadScene(sceneName);
			Resources.UnloadUnusedAssets();
		}
		/// <summary>
		/// Succeeds when the roll does not exceed percent: with percent 30, a roll of 30 passes and
		/// 31 fails, and percent 0 or below never passes for rolls of 1 or more.
		/// </summary>
		public static bool RollChance(int percent)
		{
			int roll = UnityMiddleWare.Random(1, 101);
			if (roll > percent)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// SP, HP and AP share one text, while NONE and any type not listed return an empty string.
		/// </summary>
		public static string GetResourceName(ECONOMY_RESOURCE_TYPE type)
		{
			string name = string.Empty;
			switch (type)
			{
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_GOLD:
				name = LocalizedText2.GetTextByIdColored(15149, ColorTag.Tone27);
				break;
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SOUL_JADE2:
				name = LocalizedText2.GetTextByIdColored(15148, ColorTag.Tone22);
				break;
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_DIAMOND2:
				name = LocalizedText2.GetTextByIdColored(15151, ColorTag.Tone2);
				break;
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_DIAMOND:
				name = LocalizedText2.GetTextByIdColored(15150, ColorTag.Tone30);
				break;
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_MEDAL:
				name = LocalizedText2.GetTextByIdColored(15293, ColorTag.Tone1);
				break;
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SP:
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HP:
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_AP:
				name = LocalizedText2.GetTextByIdColored(15294, ColorTag.Tone1);
				break;
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_NONE:
				name = string.Empty;
				break;
			}
			return name;
		}
		/// <summary>
		/// Convert.ToInt32 rounds the fractional seconds to the nearest whole number instead of
		/// truncating them.
		/// </summary>
		public static int GetNowSeconds()
		{
			return Convert.ToInt32((DateTime.Now - s_zero_time).TotalSeconds);
		}
		/// <summary>
		/// Local seconds plus the server offset from GameContext; GetServerUtcTime and
		/// IsWithinTimeWindow build on this value.
		/// </summary>
		public static int GetServerTimestamp()
		{
			return GetNowSeconds() + GameContext.GetInstance().GetServerTimeOffset();
		}
		/// <summary>
		/// Month length follows the server calendar, so near midnight it can differ from the local
		/// month.
		/// </summary>
		public static int GetDaysInServerMonth()
		{
			int days = 0;
			DateTime now = GetServerTime();
			days = DateTime.DaysInMonth(now.Year, now.Month);
			return days;
		}
		public static DateTime GetServerTime()
		{
			return UtcToServer(GetServerUtcTime());
		}
		/// <summary>
		/// Second of the server day, from 0 to 86399; 13:05:09 yields 47109.
		/// </summary>
		public static int GetServerSecondOfDay()
		{
			DateTime now = GetServerTime();
			return now.Hour * GlobalDefine.SecondsPerHour + now.Minute * GlobalDefine.SecondsPerMin + now.Second;
		}
		/// <summary>
		/// Adds the local-minus-server zone difference; with local UTC+8 and server UTC+9 the
		/// difference is -3600, so the time moves back one hour.
		/// </summary>
		public static DateTime ToServerTime(DateTime time)//UTC到服务器的时间
		{
			return time.AddSeconds((double)GetDiffLocalAndServer());
		}
		/// <summary>
		/// Anchors seconds at a fixed midnight, shifts by ToServerTime and keeps only the time of
		/// day, so whole days drop out: with local UTC+8 and server UTC+9, 3600 becomes 01:00, then
		/// 00:00, giving 0.
		/// </summary>
		public static int GetSecondOfDayFromOffset(int seconds)//是第多少秒
		{
			DateTime time = new DateTime(2000, 7, 3, 0, 0, 0);
			time = time.AddSeconds((double)seconds);
			time = ToServerTime(time);
			return time.Hour * GlobalDefine.SecondsPerHour + time.Minute * GlobalDefine.SecondsPerMin + time.Second;
		}
		/// <summary>
		/// Maps Monday to 1 through Saturday to 6 and Sunday to 7, the day numbers IsScheduleActive
		/// compares with weekly bit positions.
		/// </summary>
		public static int GetIsoDayOfWeek(DateTime date)
		{
			if (date.DayOfWeek == DayOfWeek.Monday)
			{
				return 1;
			}
			if (date.DayOfWeek == DayOfWeek.Tuesday)
			{
				return 2;
			}
			if (date.DayOfWeek == DayOfWeek.Wednesday)
			{
				return 3;
			}
			if (date.DayOfWeek == DayOfWeek.Thursday)
			{
				return 4;
			}
			if (date.DayOfWeek == DayOfWeek.Friday)
			{
				return 5;
			}
			if (date.DayOfWeek == DayOfWeek.Saturday)
			{
				return 6;
			}
			return 7;
		}
		/// <summary>
		/// Epoch plus the server timestamp; GetServerTime then moves this into the server zone
		/// through UtcToServer.
		/// </summary>
		private static System.DateTime GetServerUtcTime()
		{
			DateTime time = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds((double)GetServerTimestamp());
			return time;
		}
		private static DateTime UtcToLocal(DateTime utcDT)
		{
			return utcDT.AddSeconds((double)GetLocalUtcOffset());
		}
		/// <summary>
		/// The local offset added by UtcToLocal cancels inside GetDiffLocalAndServer, so the net
		/// shift is the server zone alone: with UTC+8 local and UTC+9 server it adds 28800 then
		/// 3600, nine hours in total.
		/// </summary>
		private static DateTime UtcToServer(DateTime utcDT)
		{
			return UtcToLocal(utcDT).AddSeconds((double)(-GetDiffLocalAndServer()));
		}
		/// <summary>
		/// Positive when the device zone is east of the server zone; server hours come from
		/// GameContext and are scaled to seconds.
		/// </summary>
		private static int GetDiffLocalAndServer()
		{
			int localOffset = GetLocalUtcOffset();
			int serverOffset = GlobalDefine.SecondsPerHour * GameContext.GetInstance().GetServerTimeZoneHours();
			int diff = localOffset - serverOffset;
			return diff;
		}
		/// <summary>
		/// Measured at midnight on a fixed date, so it reflects the offset in force on that date
		/// rather than today's; the unspecified date is treated as local by ToUniversalTime.
		/// </summary>
		public static int GetLocalUtcOffset()
		{
			DateTime local = new DateTime(2000, 1, 1, 0, 0, 0);
			DateTime utc = local.ToUniversalTime();
			int offset = (int)(local - utc).TotalSeconds;
			return offset;
		}
		/// <summary>
		/// Inverse of ToServerSeconds: both shift by the same server zone hours, so
		/// ToServerSeconds(ToDateTimeFromSeconds(s)) returns s.
		/// </summary>
		public static DateTime ToDateTimeFromSeconds(int seconds)
		{
			return new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds((double)(seconds + GlobalDefine.SecondsPerHour * GameContext.GetInstance().GetServerTimeZoneHours()));
		}
		public static int ToServerSeconds(DateTime time)
		{
			double seconds = (time - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds - GlobalDefine.SecondsPerHour * GameContext.GetInstance().GetServerTimeZoneHours();
			return (int)seconds;
		}
		/// <summary>
		/// Reads at most two trigger times: the first opens the daily window and a nonzero second
		/// closes it, otherwise the window ends at 86400. A schedule with more than two triggers is
		/// logged and treated as inactive, as is an id with no config.
		/// </summary>
		public static bool IsScheduleActive(int scheduleId)
		{
			bool active = false;
			GameConfig.QMScheduleConfig config = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(scheduleId);
			if (config != null)
			{
				if (config.iTriggerAmount > 2)
				{
					UnityMiddleWare.LogError(EncodedStringCache.GetTooManyTriggersError());
					return active;
				}
				int startSeconds = 0;
				int endSeconds = 86400;
				for (int index = 0; index < config.iTriggerAmount; index++)
				{
					string triggerText = CommonTools.GetStringFromByteArr(config.astTriggerTimeList[index].szTrigTime);
					int triggerSeconds = ParseTriggerTimeSeconds(triggerText);
					if (index == 0)
					{
						startSeconds = triggerSeconds;
					}
					else if (index == 1 && triggerSeconds != 0)
					{
						endSeconds = triggerSeconds;
					}
				}
				int nowSeconds = GetServerSecondOfDay();
				bool inWindow = true;
				// Start not before end means the window wraps midnight: with 22:00 to 02:00 only
				// times strictly between 02:00 and 22:00 fall outside, so 01:00 is inside.
				if (startSeconds >= endSeconds)
				{
					if (nowSeconds > endSeconds && nowSeconds < startSeconds)
					{
						inWindow = false;
					}
				}
				else if (nowSeconds < startSeconds || nowSeconds > endSeconds)
				{
					inWindow = false;
				}
				if (inWindow)
				{
					GameConfig.QMCalendarType calendarType = (GameConfig.QMCalendarType)config.iOpenType;
					if (calendarType == GameConfig.QMCalendarType.QM_CALENDAR_TYPE_DAILY)
					{
						active = true;
					}
					else
					{
						// Day numbers are bit positions counted from 1, so an open type that is
						// neither weekly nor monthly leaves today at 0 and never matches.
						List<int> openDays = GetSetBitPositions(config.iOpenParams);
						int today = 0;
						DateTime now = GetServerTime();
						if (calendarType == GameConfig.QMCalendarType.QM_CALENDAR_TYPE_WEEKLY)
						{
							today = GetIsoDayOfWeek(now);
						}
						else if (calendarType == GameConfig.QMCalendarType.QM_CALENDAR_TYPE_MONTHLY)
						{
							today = now.Day;
						}
						// In the early part of a midnight-wrapping window the window opened the
						// day before, so that day is checked: Monday 01:00 in a 22:00 to 02:00
						// window tests day 7.
						if (startSeconds >= endSeconds && nowSeconds < endSeconds)
						{
							today--;
							if (today == 0)
							{
								if (calendarType == GameConfig.QMCalendarType.QM_CALENDAR_TYPE_WEEKLY)
								{
									today = 7;
								}
								else if (calendarType == GameConfig.QMCalendarType.QM_CALENDAR_TYPE_MONTHLY)
								{
									// Rolling back from day 1 takes the last day of the previous
									// month, stepping to December of the prior year in January.
									int month = now.Month;
									month--;
									int year = now.Year;
									if (month == 0)
									{
										month = 12;
										year--;
									}
									int daysInMonth = DateTime.DaysInMonth(year, month);
									today = daysInMonth;
								}
							}
						}                        
                        for (int i = 0; i < openDays.Count; i++)
						{
							if (openDays[i] == today)
							{
								active = true;
								break;
							}
						}
					}
				}
			}
			return active;
		}
        /// <summary>
        /// Convert.ToDateTime parses with the current culture and throws on text it cannot read;
        /// only the time of day is kept, giving 0 to 86399.
        /// </summary>
        public static int ParseTriggerTimeSeconds(string text)//获取时间的从00:00:00开始的秒数 (这里的date是时间，不设计里年，月，日)里的字符串
        {
            DateTime time = Convert.ToDateTime(text);
            int seconds = time.Hour*GlobalDefine.SecondsPerHour + time.Minute*GlobalDefine.SecondsPerMin + time.Second;
            return seconds;//这里仍然没有转换为_UTCOffset的时间。
        }
		/// <summary>
		/// Walks the binary text from its last character, so matches are numbered from the right
		/// starting at 1: in a three-character text, a match at the last character records 1 and at
		/// the first records 3. A negative value yields its 32-character two's-complement text.
		/// </summary>
		public static List<int> GetSetBitPositions(int value)
		{
			List<int> positions = new List<int>();
			string bits = Convert.ToString(value, 2);
			for (int index = bits.Length - 1; index >= 0; index--)
			{
				if (bits.Substring(index, 1) == EncodedStringCache.GetBinaryOneText())
				{
					positions.Add(bits.Length - index);
				}
			}
			return positions;
		}
		/// <summary>
		/// Same seconds basis as GetNowSeconds plus the server offset, so for DateTime.Now it
		/// equals GetServerTimestamp.
		/// </summary>
		public static int ToSecondsSinceEpoch(DateTime time)
		{
			TimeSpan span = time - s_zero_time;
			int seconds = Convert.ToInt32(span.TotalSeconds);
			return seconds + GameContext.GetInstance().GetServerTimeOffset();
		}
		/// <summary>
		/// Adds parsed ticks of 100 nanoseconds each to the epoch converted from UTC into local
		/// time; text that does not form a valid long once the suffix is appended makes long.Parse
		/// throw.
		/// </summary>
		public static DateTime ParseTicksToDateTime(string text)
		{
			DateTime start = s_zero_time.ToLocalTime();
			long ticks = long.Parse(text + EncodedStringCache.GetTicksSuffix());
			TimeSpan span = new TimeSpan(ticks);
			return start.Add(span);
		}
		/// <summary>
		/// Date parts are parsed but contribute nothing, so two texts on different days with the
		/// same clock time return the same value.
		/// </summary>
		public static int ParseDateTimeSeconds(string text)//处理有年月日的，获取时间的从00:00:00开始的秒数（字符串）
		{
			DateTime time = DateTime.Parse(text);
			return time.Hour * GlobalDefine.SecondsPerHour + time.Minute * GlobalDefine.SecondsPerMin + time.Second;
		}
		/// <summary>
		/// Duration makes the span non-negative, so swapping the two texts gives the same result.
		/// </summary>
		public static TimeSpan GetTimeSpanBetween(string startText, string endText)
		{
			DateTime start = ParseTicksToDateTime(startText);
			DateTime end = ParseTicksToDateTime(endText);
			TimeSpan span = end.Subtract(start).Duration();
			return span;
		}
		/// <summary>
		/// Converts today's server-date moment at the given clock time into seconds, then a
		/// timestamp more than a day before it returns true, one within the day before it returns
		/// true only once now has reached it, and one at or after it returns false. With target
		/// 05:00, a timestamp from 06:00 yesterday gives false at 04:00 and true at 05:30.
		/// </summary>
		public static bool IsWithinTimeWindow(int timestamp, int hour, int minute, int second)
		{
			DateTime now = GetServerTime();
			DateTime target = new DateTime(now.Year, now.Month, now.Day, hour, minute, second);
			TimeSpan span = target - s_zero_time;
			int targetSeconds = Convert.ToInt32(span.TotalSeconds) + GetDiffLocalAndServer() + GameContext.GetInstance().GetServerTimeOffset();
			int nowSeconds = GetServerTimestamp();
			if (timestamp < targetSeconds - 86400)
			{
				return true;
			}
			if (timestamp >= targetSeconds - 86400 && timestamp < targetSeconds)
			{
				if (nowSeconds < targetSeconds)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Formats the absolute gap between two tick texts through GetTimeString, with timeLimit
		/// deciding whether the hours field is forced.
		/// </summary>
		public static string GetRemainingTimeText(string startText, string endText, int timeLimit)
		{
			return GetTimeString(GetTimeSpanBetween(startText, endText), timeLimit);
		}
		/// <summary>
		/// All three fields read one GetServerTime result, so they cannot straddle a second
		/// boundary.
		/// </summary>
		public static string GetCurrentClockText()
		{
			string text = string.Empty;
			DateTime now = GetServerTime();
			string hours = string.Format(EncodedStringCache.GetTwoDigitFormat(), now.Hour);
			string minutes = string.Format(EncodedStringCache.GetTwoDigitFormat(), now.Minute);
			string seconds = string.Format(EncodedStringCache.GetTwoDigitFormat(), now.Second);
			text = hours + EncodedStringCache.GetTimeSeparator() + minutes + EncodedStringCache.GetTimeSeparator() + seconds;
			return text;
		}
		/// <summary>
		/// Hours fold whole days in, so a span of 1 day 2 hours prints 26. The hours field appears
		/// when timeLimit is at least 3 or the span's own hour component is nonzero.
		/// </summary>
		private static string GetTimeString(TimeSpan timespan, int timeLimit)
		{
			string text = string.Empty;
			string hours = string.Format(EncodedStringCache.GetTwoDigitFormat(), timespan.Hours + timespan.Days * 24);
			string minutes = timespan.Minutes.ToString(EncodedStringCache.GetTwoDigitNumberFormat());
			string seconds = string.Format(EncodedStringCache.GetTwoDigitFormat(), timespan.Seconds);
			if (timeLimit >= 3 || timespan.Hours > 0)
			{
				text = text + hours + EncodedStringCache.GetTimeSeparator();
			}
			if (timeLimit >= 2 || timespan.Minutes >= 0)
			{
				text = text + minutes + EncodedStringCache.GetTimeSeparator();
			}
			if (timeLimit >= 1 || timespan.Seconds >= 0)
			{
				text += seconds;
			}
			return text;
		}
		/// <summary>
		/// 125 gives minutes 2 and seconds 5; minutes are not capped at 59, and negative input
		/// keeps C# truncating division, so -65 yields -1 and -5.
		/// </summary>
		public static string FormatMinutesSeconds(int totalSeconds)
		{
			int minutes = totalSeconds / 60;
			int seconds = totalSeconds % 60;
			string text = minutes.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetTimeSeparator() + seconds.ToString(EncodedStringCache.GetTwoDigitNumberFormat());
			return text;
		}
		/// <summary>
		/// Negative input prints zeros in every field; 3725 splits into 1 hour, 2 minutes and 5
		/// seconds, and hours are not capped at 23.
		/// </summary>
		public static string FormatHoursMinutesSeconds(int totalSeconds)
		{
			int hours = totalSeconds >= 0 ? totalSeconds / GlobalDefine.SecondsPerHour : 0;
			int minutes = totalSeconds >= 0 ? (totalSeconds % GlobalDefine.SecondsPerHour) / GlobalDefine.SecondsPerMin : 0;
			int seconds = totalSeconds >= 0 ? totalSeconds % 60 : 0;
			string text = hours.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetTimeSeparator() + minutes.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetTimeSeparator() + seconds.ToString(EncodedStringCache.GetTwoDigitNumberFormat());
			return text;
		}
		/// <summary>
		/// Seconds are dropped rather than rounded, except that any positive total under a minute
		/// shows one minute: 30 prints 0 hours 1 minute, while 3659 prints 1 hour 0 minutes. 90061
		/// takes the day branch as 1 day, 1 hour, 1 minute; negative input prints zeros.
		/// </summary>
		public static string FormatDuration(int totalSeconds)
		{
			int days = totalSeconds >= 0 ? totalSeconds / 86400 : 0;
			int hours = totalSeconds >= 0 ? ((totalSeconds % 86400) / GlobalDefine.SecondsPerHour) : 0;
			int minutes = totalSeconds >= 0 ? (totalSeconds % GlobalDefine.SecondsPerHour) / GlobalDefine.SecondsPerMin : 0;
			if (days == 0 && hours == 0 && minutes == 0 && totalSeconds > 0)
			{
				minutes = 1;
			}
			string text = string.Empty;
			if (days > 0)
			{
				text = days.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetDaySuffix() + hours.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetHourSuffix() + minutes.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetTrailingUnitText();
			}
			else
			{
				text = hours.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetHourSuffix() + minutes.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetTrailingUnitText();
			}
			return text;
		}
		/// <summary>
		/// Converts through ToDateTimeFromSeconds, so month, day, hour and minute are in the server
		/// zone; month and day are unpadded while hour and minute are padded.
		/// </summary>
		public static string FormatDateTimeText(int seconds)
		{
			DateTime time = ToDateTimeFromSeconds(seconds);
			return time.Month.ToString() + EncodedStringCache.GetTrailingUnitText() + time.Day.ToString() + EncodedStringCache.GetDayTimeSeparator() + time.Hour.ToString(EncodedStringCache.GetTwoDigitNumberFormat()) + EncodedStringCache.GetTimeSeparator() + time.Minute.ToString(EncodedStringCache.GetTwoDigitNumberFormat());
		}
		/// <summary>
		/// Reuses existing children, activating each, then trims or grows the list to count.
		/// Surplus children are only deactivated and left in the hierarchy, not destroyed. Growing
		/// clones the first child, so a count above childCount needs at least one child; count 0 or
		/// less deactivates all and returns an empty list.
		/// </summary>
		public static List<GameObject> GetOrCreateChildObjects(Transform parent, int count)
		{
			List<GameObject> objects = new List<GameObject>();
			for (int index = 0; index < parent.childCount; index++)
			{
				parent.GetChild(index).gameObject.SetActive(true);
				objects.Add(parent.GetChild(index).gameObject);
			}
			if (count <= objects.Count)
			{
				for (int index = objects.Count - 1; index >= count; index--)
				{
					objects[index].SetActive(false);
					objects.RemoveAt(index);
				}
			}
			else
			{
				for (int index = objects.Count; index < count; index++)
				{
                    GameObject clone = UnityMiddleWare.InstantiateGameObject(objects[0]);
					// Assigning parent keeps the world transform, so scale and local position are
					// copied from the first child afterwards, stacking clones on its spot.
					clone.transform.parent = objects[0].transform.parent;
					clone.transform.localScale = objects[0].transform.localScale;
					clone.transform.localPosition = objects[0].transform.localPosition;
					objects.Add(clone);
				}
			}
			return objects;
		}
		/// <summary>
		/// Same trimming as GetOrCreateChildObjects, but new objects come from template, sit at the
		/// parent's origin and are activated explicitly, so an empty parent is allowed.
		/// </summary>
		public static List<GameObject> GetOrCreateChildObjectsFromTemplate(Transform parent, GameObject template, int count)
		{
			List<GameObject> objects = new List<GameObject>();
			for (int index = 0; index < parent.childCount; index++)
			{
				parent.GetChild(index).gameObject.SetActive(true);
				objects.Add(parent.GetChild(index).gameObject);
			}
			if (count <= objects.Count)
			{
				for (int index = objects.Count - 1; index >= count; index--)
				{
					objects[index].SetActive(false);
					objects.RemoveAt(index);
				}
			}
			else
			{
				for (int index = objects.Count; index < count; index++)
				{
                    GameObject clone = UnityMiddleWare.InstantiateGameObject(template);
					clone.transform.parent = parent;
					clone.transform.localScale = template.transform.localScale;
					clone.transform.localPosition = Vector3.zero;
					clone.SetActive(true);
					objects.Add(clone);
				}
			}
			return objects;
		}
		/// <summary>
		/// Any quality not listed falls through to the initial WHITE_PLUS value.
		/// </summary>
		public static ITEM_QUALITY GetUpgradedQuality(ITEM_QUALITY quality)
		{
			ITEM_QUALITY upgraded = ITEM_QUALITY.ITEM_QUALITY_WHITE_PLUS;
			switch (quality)
			{
			case ITEM_QUALITY.ITEM_QUALITY_BLUE:
				upgraded = ITEM_QUALITY.ITEM_QUALITY_GRAY;
				break;
			case ITEM_QUALITY.ITEM_QUALITY_GREEN:
				upgraded = ITEM_QUALITY.ITEM_QUALITY_YELLOW;
				break;
			case ITEM_QUALITY.ITEM_QUALITY_PURPLE:
				upgraded = ITEM_QUALITY.ITEM_QUALITY_LIGHT_BLUE;
				break;
			case ITEM_QUALITY.ITEM_QUALITY_WHITE:
				upgraded = ITEM_QUALITY.ITEM_QUALITY_WHITE_PLUS;
				break;
			case ITEM_QUALITY.ITEM_QUALITY_RED:
				upgraded = ITEM_QUALITY.ITEM_QUALITY_RED_PLUS;
				break;
			case ITEM_QUALITY.ITEM_QUALITY_ELITE:
				upgraded = ITEM_QUALITY.ITEM_QUALITY_Elite;
				break;
			default:
				break;
			}
			return upgraded;
		}
		public static float GetFullPercent()
		{
			return 100f;
		}
		/// <summary>
		/// Drop types not matched by any branch are skipped, so the result can be shorter than
		/// drops; order follows the input.
		/// </summary>
		public static List<TupleClass<GameConfig.enResourceType, string>> ConvertDropInfoList(List<GameProtocol.SingleDropInfo> drops)
		{
			List<TupleClass<GameConfig.enResourceType, string>> result = new List<TupleClass<GameConfig.enResourceType, string>>();
			foreach (GameProtocol.SingleDropInfo current in drops)
			{
				if (current.iDropType == 210)
				{
					result.Add(GetPropPara2(current));
				}
				if (current.iDropType == 206)
				{
					result.Add(GetDiamondPara2(current));
				}
				if (current.iDropType == 207)
				{
					result.Add(GetGoldPara2(current));
				}
				if (current.iDropType == 20003)
				{
					result.Add(GetSoulJadePara2(current));
				}
			}
			return result;
		}
		/// <summary>
		/// Item text is the quality-coloured name plus a Tone1 amount built from the prefix, the
		/// amount and text 13208. A missing config logs the id and calls ForceExit before returning
		/// null.
		/// </summary>
		private static TupleClass<GameConfig.enResourceType, string> GetPropPara2(GameProtocol.SingleDropInfo sdi)
		{
			PropConfig config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(sdi.iDropID);
			if (config != null)
			{
				ITEM_QUALITY quality = config.Quality;
				ColorTag color = QMNGUITools.GetFontColorByQuality(quality);
				string name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(config.NameId);
				string coloredName = LocalizedText2.ApplyColor(name, color);
				string amount = LocalizedText2.ApplyColor(EncodedStringCache.GetAmountPrefix() + sdi.iDropAmt.ToString() + LocalizedText2.GetTextById(13208), ColorTag.Tone1);
				TupleClass<GameConfig.enResourceType, string> entry = new TupleClass<GameConfig.enResourceType, string>(GameConfig.enResourceType.RESOURCE_TYPE_PROP, coloredName + amount);
				return entry;
			}
			UnityMiddleWare.LogError(EncodedStringCache.GetMissingPropError() + sdi.iDropID);
			UnityMiddleWare.ForceExit();
			return null;
		}
		/// <summary>
		/// Diamond and gold entries carry only the bare amount, with no name or colour, unlike prop
		/// and soul-jade entries.
		/// </summary>
		private static TupleClass<GameConfig.enResourceType, string> GetDiamondPara2(GameProtocol.SingleDropInfo sdi)
		{
			return new TupleClass<GameConfig.enResourceType, string>(GameConfig.enResourceType.RESOURCE_TYPE_DIAMOND, sdi.iDropAmt.ToString());
		}
		private static TupleClass<GameConfig.enResourceType, string> GetGoldPara2(GameProtocol.SingleDropInfo sdi)
		{
			return new TupleClass<GameConfig.enResourceType, string>(GameConfig.enResourceType.RESOURCE_TYPE_GOLD, sdi.iDropAmt.ToString());
		}
		private static TupleClass<GameConfig.enResourceType, string> GetSoulJadePara2(GameProtocol.SingleDropInfo sdi)
		{
			string name = LocalizedText2.GetTextByIdColored(200174, ColorTag.Tone1);
			string amount = LocalizedText2.ApplyColor(EncodedStringCache.GetAmountPrefix() + sdi.iDropAmt.ToString(), ColorTag.Tone1);
			TupleClass<GameConfig.enResourceType, string> entry = new TupleClass<GameConfig.enResourceType, string>(GameConfig.enResourceType.RESOURCE_TYPE_SOUL_JADE, name + amount);
			return entry;
		}
		/// <summary>
		/// All outputs start at defaults and keep them for types not listed or ids without config;
		/// heroQuality is set only for heroes, and item quality stays white for them.
		/// </summary>
		public static void GetResourceDisplayInfo(ECONOMY_RESOURCE_TYPE type, int id, out string name, out string icon, out ITEM_QUALITY quality, out HERO_QUALITY_TYPE heroQuality)
		{
			name = string.Empty;
			icon = string.Empty;
			quality = ITEM_QUALITY.ITEM_QUALITY_WHITE;
			heroQuality = HERO_QUALITY_TYPE.HERO_QUALITY_INVALID;
			switch (type)
			{
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_Prop:
			{
				PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
				if (propConfig != null)
				{
					name = LocalizedText2.GetTextById(propConfig.NameId);
					icon = propConfig.Icon;
					quality = propConfig.Quality;
				}
				break;
			}
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_Equip:
			{
				EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
				if (equipConfig != null)
				{
					name = LocalizedText2.GetTextById(equipConfig.Name);
					icon = equipConfig.Icon;
					quality = equipConfig.Quality;
				}
				break;
			}
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_Hero:
			{
				GameConfig.QMHeroUnlockConfig heroConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(id);
				if (heroConfig != null)
				{
					name = LocalizedText2.GetTextById(heroConfig.iHero_name_id);
					icon = CommonTools.GetStringFromByteArr(heroConfig.szHero_icon);
					heroQuality = ConfigTypeConverter.ConvertHeroQuality(heroConfig.iHero_quality);
				}
				break;
			}
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_MEDAL:
				name = GetResourceName(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_MEDAL);
				icon = EncodedStringCache.GetMedalIcon();
				quality = ITEM_QUALITY.ITEM_QUALITY_WHITE;
				break;
			case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SP:
				name = GetResourceName(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SP);
				icon = EncodedStringCache.GetSpIcon();
				quality = ITEM_QUALITY.ITEM_QUALITY_WHITE;
				break;
			}
		}
		/// <summary>
		/// Multiplies offset component-wise by the local scale of current and each parent up to,
		/// but excluding, ancestor; rotation and position are ignored. With scales 2 then 3 below
		/// ancestor, (1,1,1) becomes (6,6,6). If ancestor is not above current, the root's scale is
		/// included too.
		/// </summary>
		public static Vector3 GetScaledOffsetToAncestor(Transform current, Transform ancestor, Vector3 offset)//算上父 计算世界坐标。
		{
			if (current == ancestor)
			{
				return offset;
			}
			if (current != null)
			{
				offset = new Vector3(offset.x * current.localScale.x, offset.y * current.localScale.y, offset.z * current.localScale.z);
			}
			if (current.parent != null)
			{
				return GetScaledOffsetToAncestor(current.parent, ancestor, offset);
			}
			return offset;
		}
		/// <summary>
		/// Replaces each #id# token with the localized text for that id. The output buffer starts at
		/// 512 UTF-8 bytes and grows for longer expansions. A token with no closing # runs to
		/// the end of the input.
		/// </summary>
		public static string ExpandTokenText(string text)
		{
			byte[] source = System.Text.Encoding.UTF8.GetBytes(text);
			byte[] output = new byte[512];
			int textId = 0;
			int outIndex = 0;
			for (int index = 0; index < source.Length; index++)
			{
				// Byte 35 is # in ASCII; UTF-8 multibyte sequences never contain bytes below 128,
				// so scanning bytes cannot split a character.
				if (source[index] == 35)
				{
					index++;
					textId = 0;
					int digitCount = 1;
					// Each byte up to the next # is folded in as a decimal digit; bytes that are
					// not digits count as 0, so #12# gives id 12 and ## gives id 0.
					for (; index < source.Length && source[index] != 35; index++)
					{
						textId = textId * 10 + ParseDigit(source[index]);
						digitCount++;
					}
					string replacement = LocalizedText2.GetTextById(textId);
					byte[] replacementBytes = System.Text.Encoding.UTF8.GetBytes(replacement);
					for (int i = 0; i < replacementBytes.Length; i++)
					{
						WriteOutputByte(ref output, outIndex, replacementBytes[i]);
						outIndex++;
					}
				}
				else
				{
					WriteOutputByte(ref output, outIndex, source[index]);
					outIndex++;
				}
			}
			return CommonTools.GetStringFromByteArr(output);
		}
		private static void WriteOutputByte(ref byte[] buffer, int index, byte value)
		{
			// Keeps at least one zero byte after the written data.
			if (index + 1 >= buffer.Length)
			{
				// Doubling keeps the number of copies low: writing index 511 into the 512-byte
				// buffer first grows it to 1024. The ref parameter hands the new array back to
				// ExpandTokenText.
				Array.Resize(ref buffer, buffer.Length * 2);
			}
			buffer[index] = value;
		}
		/// <summary>
		/// int.Parse of the byte's decimal text is the byte value itself; codes 48 to 57 are ASCII
		/// 0 to 9, and any other byte returns 0.
		/// </summary>
		public static int ParseDigit(byte value)
		{
			int digit = 0;
			switch (int.Parse(value.ToString()))
			{
			case 48:
				digit = 0;
				break;
			case 49:
				digit = 1;
				break;
			case 50:
				digit = 2;
				break;
			case 51:
				digit = 3;
				break;
			case 52:
				digit = 4;
				break;
			case 53:
				digit = 5;
				break;
			case 54:
				digit = 6;
				break;
			case 55:
				digit = 7;
				break;
			case 56:
				digit = 8;
				break;
			case 57:
				digit = 9;
				break;
			}
			return digit;
		}
		/// <summary>
		/// Null or empty text also returns true, so callers treat it the same as text holding a
		/// forbidden character.
		/// </summary>
		public static bool ContainsForbiddenChars(string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				string forbidden = EncodedStringCache.GetForbiddenChars();
				char[] chars = forbidden.ToCharArray();
				if (text.IndexOfAny(chars) > -1)
				{
					return true;
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// Equip, prop and hero ids are dereferenced without a null check, so they must exist in
		/// config. Fixed-text types keep the default effect colour, and unlisted types leave the
		/// label unchanged.
		/// </summary>
		public static void SetResourceLabel(QMUILabelExtend label, ECONOMY_RESOURCE_TYPE type, int id)
		{
			LocalizedText2 text = null;
			Color32 effectColor = new Color32(64, 54, 44, 255);
			if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_Equip)
			{
				EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
				text = new LocalizedText2(equipConfig.Name, QMNGUITools.GetFontColorByQuality(equipConfig.Quality));
				effectColor = QMNGUITools.GetEquipQualityEffectColor(equipConfig.Quality);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_Prop)
			{
				PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
				text = new LocalizedText2(propConfig.NameId, QMNGUITools.GetFontColorByQuality(propConfig.Quality));
				effectColor = QMNGUITools.GetEquipQualityEffectColor(propConfig.Quality);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_Hero)
			{
				HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(id);
				text = new LocalizedText2(heroConfig.SoldierNameID, QMNGUITools.GetFontColorByHeroQuality(heroConfig.Quality));
				effectColor = QMNGUITools.GetHeroQualityEffectColor(heroConfig.Quality);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_MEDAL)
			{
				text = new LocalizedText2(15293, ColorTag.Tone1);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SP)
			{
				text = new LocalizedText2(15294, ColorTag.Tone1);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TIANXING_CUITIE)
			{
				text = new LocalizedText2(132607, ColorTag.Tone1);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_REBORN_GEM)
			{
				text = new LocalizedText2(132606, ColorTag.Tone1);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIP_STONE_EXP_ITEM)
			{
				text = new LocalizedText2(13410, ColorTag.Tone1);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_BLUEPRINTS)
			{
				text = new LocalizedText2(13809, ColorTag.Tone1);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_ORNAMENTS)
			{
				text = new LocalizedText2(17330, ColorTag.Tone1);
			}
            if (text != null)
			{
				label.SetText(text);
				label.effectColor = effectColor;
			}
		}
		/// <summary>
		/// UNKNOWN through THIRD and any unlisted index share the initial module.
		/// </summary>
		public static GameConfig.QMModuleType GetFightEquipModule(FIGHT_EQUIP_INDEX index)
		{
			GameConfig.QMModuleType module = GameConfig.QMModuleType.QM_MODULE_TEAMUPGRADE_EQUIPMENT;
			switch (index)
			{
			case FIGHT_EQUIP_INDEX.UNKNOWN:
			case FIGHT_EQUIP_INDEX.FIRST:
			case FIGHT_EQUIP_INDEX.SECOND:
			case FIGHT_EQUIP_INDEX.THIRD:
				module = GameConfig.QMModuleType.QM_MODULE_TEAMUPGRADE_EQUIPMENT;
				break;
			case FIGHT_EQUIP_INDEX.FORTH:
				module = GameConfig.QMModuleType.QM_MODULE_TEAMUPGRADE_EQUIPMENT_THIRD;
				break;
			case FIGHT_EQUIP_INDEX.FIFTH:
				module = GameConfig.QMModuleType.QM_MODULE_EQUIP_ADD_1;
				break;
			case FIGHT_EQUIP_INDEX.SIXTH:
				module = GameConfig.QMModuleType.QM_MODULE_EQUIP_ADD_2;
				break;
			case FIGHT_EQUIP_INDEX.SEVENTH:
				module = GameConfig.QMModuleType.QM_MODULE_EQUIP_ADD_3;
				break;
			case FIGHT_EQUIP_INDEX.EIGHTH:
				module = GameConfig.QMModuleType.QM_MODULE_EQUIP_ADD_4;
				break;
			case FIGHT_EQUIP_INDEX.NINTH:
				module = GameConfig.QMModuleType.QM_MODULE_EQUIP_ADD_5;
				break;
			case FIGHT_EQUIP_INDEX.TENTH:
				module = GameConfig.QMModuleType.QM_MODULE_EQUIP_ADD_6;
				break;
			}
			return module;
		}
		/// <summary>
		/// Returns the first trigger in list order that is more than 10 seconds ahead of now,
		/// otherwise the first trigger, for the next day. With triggers 12:00 and 18:00, 17:59:55
		/// is inside the margin, so 12:00 is returned. No config or no triggers gives empty text.
		/// </summary>
		public static string GetNextTriggerTimeText(int scheduleId)//计算开始时间     一直算到出去设定时间段的最大时间的结束
		{
			GameConfig.QMScheduleConfig config = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(scheduleId);
			if (config != null)
			{
				int nowSeconds = GetServerSecondOfDay();
				string firstTrigger = config.iTriggerAmount > 0 ? CommonTools.GetStringFromByteArr(config.astTriggerTimeList[0].szTrigTime) : string.Empty;
				for (int index = 0; index < config.iTriggerAmount; index++)
				{
					GameConfig.QMSubScheduleConfig subConfig = config.astTriggerTimeList[index];
					string triggerText = CommonTools.GetStringFromByteArr(subConfig.szTrigTime);
					int triggerSeconds = ParseTriggerTimeSeconds(triggerText);
					if (nowSeconds + 10 < triggerSeconds)
					{
						return triggerText;
					}
				}
				return firstTrigger;
			}
			return string.Empty;
		}
		/// <summary>
		/// A prop counts only when its type is equip, with UseParam read as the equipment id; the
		/// result is true only for a NormalEquipConfig whose SuitId is nonzero.
		/// </summary>
		public static bool IsSuitEquip(ECONOMY_RESOURCE_TYPE type, int id)
		{
			EquipConfig equipConfig = null;
			if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_Equip)
			{
				equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_Prop)
			{
				PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
				if (propConfig != null && propConfig.Type == PROP_TYPE.PROP_TYPE_EQUIP)
				{
					equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
				}
			}
			if (equipConfig != null && equipConfig is NormalEquipConfig && ((NormalEquipConfig)equipConfig).SuitId != 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// The number appended is GetNowSeconds, without the server offset that GetServerTimestamp
		/// would add.
		/// </summary>
		public static string AppendServerSeconds(string text)
		{
			return text + EncodedStringCache.GetServerSecondsSeparator() + GetNowSeconds();

		}
		/// <summary>
		/// Positions 1 to 6 map in order; any other value is logged and falls back to the equipment
		/// module.
		/// </summary>
		public static GameConfig.QMModuleType GetHeroTeamModule(QM_POSY_INDEX_IN_HERO_TEAM position)
		{
			switch (position)
			{
			case QM_POSY_INDEX_IN_HERO_TEAM.POS_1:
				return GameConfig.QMModuleType.QM_MODULE_MISSION_PICK;
			case QM_POSY_INDEX_IN_HERO_TEAM.POS_2:
				return GameConfig.QMModuleType.QM_MODULE_MISSION_PICK_1;
			case QM_POSY_INDEX_IN_HERO_TEAM.POS_3:
				return GameConfig.QMModuleType.QM_MODULE_MISSION_PICK_2;
			case QM_POSY_INDEX_IN_HERO_TEAM.POS_4:
				return GameConfig.QMModuleType.QM_MODULE_MISSION_PICK_3;
			case QM_POSY_INDEX_IN_HERO_TEAM.POS_5:
				return GameConfig.QMModuleType.QM_MODULE_MISSION_PICK_4;
			case QM_POSY_INDEX_IN_HERO_TEAM.POS_6:
				return GameConfig.QMModuleType.QM_MODULE_MISSION_PICK_5;
			default:
				UnityMiddleWare.LogError(EncodedStringCache.GetUnknownHeroPositionError() + position);
				return GameConfig.QMModuleType.QM_MODULE_TEAMUPGRADE_EQUIPMENT;
			}
		}
		/// <summary>
		/// Physical, magic and ranged attack attributes require the matching output type; every
		/// other attribute is valid with any output.
		/// </summary>
		public static bool IsSoldierOutputValid(SOLDIER_ATTRIBUTE_TYPE attribute, SOLDIER_OUTPUT_TYPE output)
		{
			bool valid = false;
			switch (attribute)
			{
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTRIBUTE_PHYATTACK:
				if (output == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_WARROIR)
				{
					valid = true;
				}
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTRIBUTE_MAGICATTACK:
				if (output == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_MAGE)
				{
					valid = true;
				}
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTRIBUTE_RANGEATTACK:
				if (output == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_RANGE)
				{
					valid = true;
				}
				break;
			default:
				valid = true;
				break;
			}
			return valid;
		}
	}
}
