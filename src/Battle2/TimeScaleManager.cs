/*
 * Keeps a battle clock that leaves out paused time and counts sped-up stretches at their speed,
 * while driving the engine scale through TimeScale. All state is static. m_speed_cur_list holds
 * the requests from StartSpeedUp and EndSpeedUp, and the scale is the product of the open ones.
 * m_speed_up_list is a timeline of scale segments that SetTimeScale closes and opens on each
 * change, and ElapsedTime adds that timeline up minus m_ignore_time, the paused spans Resume
 * gathers. Pause only freezes the clock; PauseRealTime also sets the scale to zero.
 */
namespace Battle2
{
    using Display;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class TimeScaleManager
    {
        private static bool m_is_paused = false;
        private static bool m_is_real_paused = false;
        private static float m_ignore_time = 0f;
        private static float m_pause_time = 0f;
        private static float m_pre_time_scale = 0f;
        private static List<SpeedUpCell> m_speed_up_list = new List<SpeedUpCell>();
        private static List<SpeedUpCell> m_speed_cur_list = new List<SpeedUpCell>();
        private const float ORIGINAL_TIME_SCALE = 1f;

        public static float ElapsedTime()
        {
            // While paused the clock stays frozen at the moment of the pause, minus the time
            // ignored so far, with the speed-ups up to that moment.
            float now = m_is_paused ? m_pause_time : TimeScale.RealtimeSinceStartup();
            float num = now - m_ignore_time;
            // Each segment adds (speed - 1) times its unpaused length, so a second at speed 2
            // counts twice. Example: one open segment of speed 2 from 10, read at 16, gives 16 + 1
            // × 6 = 22. A negative speed is skipped, and a zero speed takes its whole length away.
            for (int i = 0; i < m_speed_up_list.Count; i++)
            {
                SpeedUpCell cell = m_speed_up_list[i];
                if (cell.speed >= 0f)
                {
                    if (cell.endTime > 0f)
                    {
                        num += (cell.speed - 1f) * ((cell.endTime - cell.startTime) - cell.ignoreTime);
                        continue;
                    }
                    // An open segment (endTime -1) is measured up to now (the pause's moment while paused).
                    num += (cell.speed - 1f) * ((now - cell.startTime) - cell.ignoreTime);
                }
            }
            return num;
        }

        public static float RealTimeSinceStartup()
        {
            // Reads TimeScale.Time(), a different clock from the TimeScale.RealtimeSinceStartup()
            // that every other timing in this class uses.
            return TimeScale.Time();
        }

        public static void Pause()
        {
            // Repeated calls keep the first pause moment. The engine scale is left as it is, so
            // only ElapsedTime stops.
            if (!m_is_paused)
            {
                m_is_paused = true;
                m_pause_time = TimeScale.RealtimeSinceStartup();
            }
        }

        public static void Resume()
        {
            if (m_is_paused && !m_is_real_paused)
            {
                m_is_paused = false;
                TimeScale.set_Scale(CalculateCurrentScale());
                // The paused span goes into m_ignore_time and into the latest segment's
                // ignoreTime, so the pause is counted neither as time nor at that segment's extra
                // speed. Example: speed 2 from 10, paused from 12 to 15, read at 16: 16 − 3 + 1 ×
                // (16 − 10 − 3) = 16, which matches 10 + 2 × 3 running seconds.
                m_ignore_time += TimeScale.RealtimeSinceStartup() - m_pause_time;
                if (m_speed_up_list.Count > 0)
                {
                    float ignoreTime = m_speed_up_list[m_speed_up_list.Count - 1].ignoreTime;
                    ignoreTime += TimeScale.RealtimeSinceStartup() - m_pause_time;
                    // SpeedUpCell is a struct, so a list entry can't be changed in place; a
                    // rebuilt copy is stored back.
                    m_speed_up_list[m_speed_up_list.Count - 1] = new SpeedUpCell(m_speed_up_list[m_speed_up_list.Count - 1].uid, m_speed_up_list[m_speed_up_list.Count - 1].speed, m_speed_up_list[m_speed_up_list.Count - 1].startTime, m_speed_up_list[m_speed_up_list.Count - 1].endTime, ignoreTime);
                }
            }
        }

        public static void PauseRealTime()
        {
            // Ends any soft pause first, folding its span into the ignored time. If a real pause
            // is already on, Resume does nothing and the check below fails, so a second call
            // changes nothing.
            Resume();
            if (!m_is_paused && !m_is_real_paused)
            {
                m_is_real_paused = true;
                m_pre_time_scale = TimeScale.get_Scale();
                TimeScale.set_Scale(0f);
                Pause();
            }
        }

        public static void ResumeRealTime()
        {
            if (m_is_paused && m_is_real_paused)
            {
                m_pre_time_scale = 0f;
                // The flag must be cleared first, because Resume does nothing while it is set and
                // CalculateCurrentScale would give 0.
                m_is_real_paused = false;
                Resume();
            }
        }

        public static bool IsRealPaused()
        {
            return m_is_real_paused;
        }

        public static string StartSpeedUp(float speed)
        {
            string uid = Guid.NewGuid().ToString();
            // endTime -1 marks the request open, so its speed is multiplied in; open requests of 2
            // and 1.5 give a scale of 3.
            SpeedUpCell item = new SpeedUpCell(uid, speed, TimeScale.RealtimeSinceStartup(), -1f, 0f);
            m_speed_cur_list.Add(item);
            SetTimeScale(CalculateCurrentScale());
            return uid;
        }

        public static void EndSpeedUp(string uid)
        {
            if (m_speed_cur_list.Count > 0)
            {
                // An unknown uid changes no request, but the scale is still reapplied below, which
                // opens a new segment.
                int targetCurTimeCellIndex = GetTargetCurTimeCellIndex(uid);
                if (targetCurTimeCellIndex >= 0)
                {
                    SpeedUpCell cell = m_speed_cur_list[targetCurTimeCellIndex];
                    if (m_is_paused)
                    {
                        float ignoreTime = cell.ignoreTime;
                        ignoreTime += TimeScale.RealtimeSinceStartup() - m_pause_time;
                        cell = new SpeedUpCell(cell.uid, cell.speed, cell.startTime, cell.endTime, ignoreTime);
                    }
                    // Only an open request is closed, so ending a uid twice keeps the first end
                    // time; closed requests stay in the list and CalculateCurrentScale skips them.
                    if (cell.endTime <= 0f)
                    {
                        m_speed_cur_list[targetCurTimeCellIndex] = new SpeedUpCell(uid, cell.speed, cell.startTime, TimeScale.RealtimeSinceStartup(), cell.ignoreTime);
                    }
                }
            }
            SetTimeScale(CalculateCurrentScale());
        }

        private static float CalculateCurrentScale()
        {
            float num = 1f;
            // During a real pause the scale is 0, whatever speed-ups are open.
            if (!m_is_real_paused)
            {
                for (int i = 0; i < m_speed_cur_list.Count; i++)
                {
                    if (m_speed_cur_list[i].endTime <= 0f)
                    {
                        num *= m_speed_cur_list[i].speed;
                    }
                }
                return num;
            }
            return 0f;
        }

        /// <summary>
        /// Closes the latest segment at the current time and opens a new one at the new scale, so
        /// ElapsedTime can add up each stretch. While paused, the current time is the moment of the
        /// pause, so the whole paused span falls in the new segment that Resume takes it out of.
        /// </summary>
        private static void SetTimeScale(float timeScale)
        {
            float now = m_is_paused ? m_pause_time : TimeScale.RealtimeSinceStartup();
            if (m_speed_up_list.Count > 0)
            {
                m_speed_up_list[m_speed_up_list.Count - 1] = new SpeedUpCell(m_speed_up_list[m_speed_up_list.Count - 1].uid, m_speed_up_list[m_speed_up_list.Count - 1].speed, m_speed_up_list[m_speed_up_list.Count - 1].startTime, now, m_speed_up_list[m_speed_up_list.Count - 1].ignoreTime);
            }
            SpeedUpCell item = new SpeedUpCell(string.Empty, timeScale, now, -1f, 0f);
            m_speed_up_list.Add(item);
            TimeScale.set_Scale(timeScale);
        }

        private static int GetTargetTimeCellIndex(string uid)
        {
            for (int i = 0; i < m_speed_up_list.Count; i++)
            {
                if (m_speed_up_list[i].uid.Equals(uid))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int GetTargetCurTimeCellIndex(string uid)
        {
            for (int i = 0; i < m_speed_cur_list.Count; i++)
            {
                if (m_speed_cur_list[i].uid.Equals(uid))
                {
                    return i;
                }
            }
            return -1;
        }

        public static void Reset()
        {
            // m_is_real_paused and m_speed_cur_list stay as they are, so open requests still count
            // at the next CalculateCurrentScale. The scale returns to 1 without a new segment.
            m_is_paused = false;
            m_ignore_time = 0f;
            m_pause_time = 0f;
            m_pre_time_scale = 0f;
            m_speed_up_list.Clear();
            TimeScale.set_Scale(1f);
        }

        public static void SetPaused(bool resume)
        {
            // The flag means resume: true ends a real pause and false starts one.
            if (resume)
            {
                ResumeRealTime();
            }
            else
            {
                PauseRealTime();
            }
        }

        private struct SpeedUpCell
        {
            public float speed;
            public float startTime;
            public float endTime;
            public string uid;
            public float ignoreTime;
            public SpeedUpCell(string newUid, float newSpeed, float newStartTime, float newEndTime, float newIgnoreTime)
            {
                this.uid = newUid;
                this.speed = newSpeed;
                this.startTime = newStartTime;
                this.endTime = newEndTime;
                this.ignoreTime = newIgnoreTime;
            }
        }
    }
}
