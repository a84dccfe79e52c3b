using UnityEngine;
using System.Collections.Generic;
using Display;
using System.Reflection;
using App.Smithy;
using Strings;

/// <summary>
/// 时间控制器 
/// 支持两种类型，可实时监测。 活动、倒计时结束提示、boss出现时间
/// 1、指定时间点激活的物体 
/// 2、指定时间点触发的事件
/// </summary>
[Obfuscation(Exclude = true)]
public class TimingController : MonoBehaviour
{

    #region Instance

    private static TimingController m_instance = null;
    public static TimingController Instance
    {
        get
        {
            if( m_instance == null )
            {
                GameObject obj = new GameObject( EncodedStringCache.GetString1469() );
                DontDestroyOnLoad( obj );
                m_instance = obj.AddComponent<TimingController>();
            }
            return m_instance;
        }
    }

    #endregion

    List<TimedEntry>  m_activeList = new List<TimedEntry>();
    List<TimedEntry>  m_dateList = new List<TimedEntry>();
    float mTimeDis = 0;
    int mLastSecond = -1;

    // True if target lies in the server seconds passed since the last check, (mLastSecond, now].
    private bool IsDue( int target, int now )
    {
        if( mLastSecond < 0 || mLastSecond == now ) return target == now;
        if( mLastSecond < now ) return target > mLastSecond && target <= now;
        if( mLastSecond - now > 12 * 3600 ) return target > mLastSecond || target <= now;
        return target == now;
    }

    /// <summary>
    /// 注册物体显示监听
    /// 只有指定gameObject等于指定才会执行
    /// </summary>
    public void RegisterObjTimerController( int hour, int minute, int second, string str, GameObject go, TimedEntry.TimeOver timeOver )
    {
        // An object entry with a key that is already registered is ignored and the first
        // registration is kept.
        TimedEntry tmp = new TimedEntry( hour, minute, second, str, go, timeOver );
        for( int i = 0; i < m_activeList.Count; ++i )
        {
            TimedEntry obj = m_activeList[i];
            if( obj.Key == str )
            {
                return;
            }
        }
        m_activeList.Add( tmp );
    }

    /// <summary>
    /// 注册事件触发监听
    /// 直接时间到达指定时间，执行操作
    /// </summary>
    public void RegisterDateTimerController( int hour, int minute, int second, string str, TimedEntry.TimeOver timeOver )
    {
        TimedEntry tmp = new TimedEntry( hour, minute, second, str, timeOver );
        for( int i = 0; i < m_dateList.Count; i++ )
        {
            // Unlike object entries, a repeated key here replaces the old entry, so the latest
            // time and callback win.
            if( m_dateList[i].Key == str )
            {
                m_dateList[i] = tmp;
                return;
            }
        }
        m_dateList.Add( tmp );
    }

    void Update()
    {
        // Entries are checked at most about once per second. The accumulated time is reset to 0,
        // not reduced by 1.
        mTimeDis += Time.deltaTime;
        if( mTimeDis >= 1 )
        {
            mTimeDis = 0;
            int now = GameUtility.GetServerSecondOfDay();
            // Iterates backwards so RemoveAt does not skip the next entry. Each entry fires once
            // and is removed.
            for( int i = m_dateList.Count - 1; i >= 0; --i )
            {
                if( IsDue( m_dateList[i].TriggerSecondOfDay, now )
                    && m_dateList[i].OnTimeOver != null )
                {
                    m_dateList[i].OnTimeOver();
                    m_dateList.RemoveAt( i );
                }
            }
            for( int i = m_activeList.Count - 1; i >= 0; --i )
            {
                // An object entry fires only if its object is alive and active at the check that
                // covers its server second. Otherwise it stays registered and is checked again the
                // next time that second of day comes round.
                if( IsDue( m_activeList[i].TriggerSecondOfDay, now )
                    && m_activeList[i].TargetObject != null
                    && m_activeList[i].TargetObject.activeSelf 
                    && m_activeList[i].OnTimeOver != null )
                {
                    m_activeList[i].OnTimeOver();
                    m_activeList.RemoveAt( i );
                }
            }
            mLastSecond = now;
        }
    }
}

namespace App.Smithy {
    /// <summary>
    /// 倒计时定时结束监听
    /// </summary>
    public class TimedEntry
    {
        public delegate void TimeOver();
        public string Key;
        public GameObject TargetObject;
        public int TriggerSecondOfDay;
        public TimeOver OnTimeOver;

        /// <summary>
        /// 监测是否显示
        /// </summary>
        public TimedEntry( int hour, int minute, int second, string str, GameObject go, TimeOver timeOver )
        {
            // Seconds since midnight, for example 13:05:30 gives 13*3600 + 5*60 + 30 = 47130. This
            // is compared with the server seconds of day passed since the last check.
            TriggerSecondOfDay = hour * 3600 + minute * 60 + second;
            Key = str;
            TargetObject = go;
            OnTimeOver = timeOver;
        }
        /// <summary>
        /// 事件触发监测
        /// </summary>
        public TimedEntry( int hour, int minute, int second, string str, TimeOver timeOver )
            : this( hour, minute, second, str, null, timeOver )
        {
        }
    }
}
