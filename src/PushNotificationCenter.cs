/*
 * Schedules game reminders through NotificationService when the app goes to the background or
 * quits, and clears them when it starts or resumes. Scheduling in RegisterNotification and in the
 * paused branch of OnApplicationPause reads the same inputs: three daily start times from the
 * energy config, the time left from PlayerCostHelper.GetRestTimeToMaxEnergy, and two trigger times
 * from the schedule config. Each reminder is gated by its own PushSettingsStore switch and is
 * passed to the service with its PushType as an int and a text ID chosen per group. Both
 * PushOnThisTime overloads end in RegisterGPByDateTime, which receives only an hour and a minute.
 */
using UnityEngine;
using System;
using GameConfig;
using App.Smithy;
using Battle2;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class PushNotificationCenter : MonoBehaviour
{
    /// <summary>
    /// Each Awake sets this, so it refers to the most recently awakened component.
    /// </summary>
    static PushNotificationCenter m_instance = null;
    public static PushNotificationCenter Instance { get { return m_instance; }}

    /// <summary>
    /// Binds to a function linked into the player itself ("__Internal"), as Unity does for
    /// statically linked native plugins.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void _InitXgPush(string account);

    void Awake()
    {
        m_instance = this;

        // If an object with this name exists and it is not this object, this object is destroyed
        // immediately.
        GameObject syncgo = GameObject.Find("SapphireSdk");
        if (syncgo != null && syncgo != gameObject)
        {
            DestroyImmediate(gameObject);
        }

        // Drops every reminder registered at the last quit or pause once the game starts again.
        CleanNotification();
    }

    /// <summary>
    /// Quitting schedules reminders the same way a pause does.
    /// </summary>
    void OnApplicationQuit()
    {
        RegisterNotification();
    }

    public void RegisterNotification()
    {
        // Nothing is scheduled from the logon scene or outside the game scene, so the configs and
        // player data below are read only during play.
        if (Application.loadedLevelName != GlobalDefine.kLogOnSceneName && GameContext.GetInstance().IsInGameScene())
        {
            // iStartTime is in seconds since midnight, because PushOnThisTime splits it into hours
            // and minutes.
            int nEnergyTime = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMDGET_ENERGY).iStartTime;
            int nShakeTime = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMDGET_SHAKE).iStartTime;
            int nMagicBoxTime = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMDGET_MAGICBOX).iStartTime;

            if (PushSettingsStore.IsPushOn(PushType.PUSH_ENERGY))
            {
                // Subtracting 300 seconds makes the reminder fire five minutes early: a start time
                // of 36000 (10:00) registers a daily alert at 9:55.
                PushOnThisTime(13723,PushType.PUSH_ENERGY,nEnergyTime - 300,true);
            }

            if (PushSettingsStore.IsPushOn(PushType.PUSH_HAMMER))
            {
                PushOnThisTime(13723,PushType.PUSH_HAMMER, nShakeTime - 300,true);
            }

            if (PushSettingsStore.IsPushOn(PushType.PUSH_MAGICBOX))
            {
                PushOnThisTime(13723,PushType.PUSH_MAGICBOX, nMagicBoxTime - 300,true);
            }

            // Unlike the daily reminders, this one is registered without repeating, at the current
            // time plus the remaining seconds, and only when that remainder is positive.
            int restTime = PlayerCostHelper.GetRestTimeToMaxEnergy();
            if (restTime > 0 && PushSettingsStore.IsPushOn(PushType.PUSH_LIFE))
            {
                PushAfterSomeTime(13722,PushType.PUSH_LIFE, restTime, false);
            }

            DateTime onLineTime = new DateTime();
            DateTime offLineTime = new DateTime();

            int ModuleOnlineTimeID = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(QMTrigFuncType.QMTRIG_FUNC_PUSH_ONLINE).iIFunctionID;
            QMScheduleConfig moduleTimeScheduleConfig = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(ModuleOnlineTimeID);
            // Only the first trigger time of each schedule is used. Convert.ToDateTime parses its
            // text and throws FormatException on text it cannot read, and only the time of day is
            // kept from the result.
            DateTime newOnlineTimeCurrent = System.Convert.ToDateTime(CommonTools.GetStringFromByteArr(moduleTimeScheduleConfig.astTriggerTimeList[0].szTrigTime));
            // The time of day in seconds is used only to order the two trigger times.
            int onlineTimeInSeconds = newOnlineTimeCurrent.Hour * GlobalDefine.SecondsPerHour +
                newOnlineTimeCurrent.Minute * GlobalDefine.SecondsPerMin +
                newOnlineTimeCurrent.Second;

            int ModuleOfflineTimeID = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(QMTrigFuncType.QMTRIG_FUNC_PUSH_OFFLINE).iIFunctionID;
            QMScheduleConfig newModuleOfflineScheduleConfig = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(ModuleOfflineTimeID);
            DateTime newModuleOfflineTimeCurrent = System.Convert.ToDateTime(CommonTools.GetStringFromByteArr(newModuleOfflineScheduleConfig.astTriggerTimeList[0].szTrigTime));
            int offlineTimeInSeconds = newModuleOfflineTimeCurrent.Hour * GlobalDefine.SecondsPerHour +
                newModuleOfflineTimeCurrent.Minute * GlobalDefine.SecondsPerMin +
                newModuleOfflineTimeCurrent.Second;

            // The earlier time becomes the online reminder and the later one the offline reminder,
            // whichever config each came from. For example, trigger times of 20:00 and 12:00 give
            // online 12:00 and offline 20:00. Equal times take the else branch, which gives the
            // same result.
            if (onlineTimeInSeconds < offlineTimeInSeconds)
            {
                onLineTime = newOnlineTimeCurrent;
                offLineTime = newModuleOfflineTimeCurrent;
            }
            else
            {
                offLineTime = newOnlineTimeCurrent;
                onLineTime = newModuleOfflineTimeCurrent;
            }

            // Both times move five minutes earlier, so 12:00 and 20:00 register as 11:55 and
            // 19:55.
            onLineTime = onLineTime.AddSeconds(-300);
            offLineTime = offLineTime.AddSeconds(-300);

            // These two reminders share one text ID, differ only in PushType, and both repeat
            // daily.
            if (PushSettingsStore.IsPushOn(PushType.PUSH_ONLINE))
            {
                PushOnThisTime(16525, PushType.PUSH_ONLINE, onLineTime, true);
            }

            if (PushSettingsStore.IsPushOn(PushType.PUSH_OFFLINE))
            {
                PushOnThisTime(16525,PushType.PUSH_OFFLINE, offLineTime, true);
            }
        }
    }

    /// <summary>
    /// The paused branch repeats RegisterNotification step for step, so any change to scheduling
    /// has to be made in both places. Resuming (paused false) clears every registered notification
    /// instead.
    /// </summary>
    void OnApplicationPause(bool paused)
    {        
        if (Application.loadedLevelName != GlobalDefine.kLogOnSceneName && GameContext.GetInstance().IsInGameScene())
        {
            if (paused)
            {
                int nEnergyTime = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMDGET_ENERGY).iStartTime;
                int nShakeTime = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMDGET_SHAKE).iStartTime;
                int nMagicBoxTime = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMDGET_MAGICBOX).iStartTime;                                

                if (PushSettingsStore.IsPushOn(PushType.PUSH_ENERGY))
                {
                    PushOnThisTime(13723, PushType.PUSH_ENERGY, nEnergyTime - 300, true);
                }
                                
                if (PushSettingsStore.IsPushOn(PushType.PUSH_HAMMER))
                {
                    PushOnThisTime(13723, PushType.PUSH_HAMMER,nShakeTime - 300, true);                    
                }
                
                if (PushSettingsStore.IsPushOn(PushType.PUSH_MAGICBOX))
                {
                    PushOnThisTime(13723, PushType.PUSH_MAGICBOX, nMagicBoxTime - 300, true);
                }

                
                int restTime = PlayerCostHelper.GetRestTimeToMaxEnergy();
                if (restTime > 0 && PushSettingsStore.IsPushOn(PushType.PUSH_LIFE))
                {
                    PushAfterSomeTime(13722,PushType.PUSH_LIFE, restTime, false);
                }
                
                DateTime onLineTime = new DateTime();
                DateTime offLineTime = new DateTime();

                int ModuleOnlineTimeID = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(QMTrigFuncType.QMTRIG_FUNC_PUSH_ONLINE).iIFunctionID;
                QMScheduleConfig moduleTimeScheduleConfig = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(ModuleOnlineTimeID);
                DateTime newOnlineTimeCurrent = System.Convert.ToDateTime(CommonTools.GetStringFromByteArr(moduleTimeScheduleConfig.astTriggerTimeList[0].szTrigTime));
                int onlineTimeInSeconds = newOnlineTimeCurrent.Hour * GlobalDefine.SecondsPerHour +
                    newOnlineTimeCurrent.Minute * GlobalDefine.SecondsPerMin +
                    newOnlineTimeCurrent.Second;

                int ModuleOfflineTimeID = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(QMTrigFuncType.QMTRIG_FUNC_PUSH_OFFLINE).iIFunctionID;
                QMScheduleConfig newModuleOfflineScheduleConfig = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(ModuleOfflineTimeID);
                DateTime newModuleOfflineTimeCurrent = System.Convert.ToDateTime(CommonTools.GetStringFromByteArr(newModuleOfflineScheduleConfig.astTriggerTimeList[0].szTrigTime));
                int offlineTimeInSeconds = newModuleOfflineTimeCurrent.Hour * GlobalDefine.SecondsPerHour +
                    newModuleOfflineTimeCurrent.Minute * GlobalDefine.SecondsPerMin +
                    newModuleOfflineTimeCurrent.Second;

                if (onlineTimeInSeconds < offlineTimeInSeconds)
                {
                    onLineTime = newOnlineTimeCurrent;
                    offLineTime = newModuleOfflineTimeCurrent;
                }
                else
                {
                    offLineTime = newOnlineTimeCurrent;
                    onLineTime = newModuleOfflineTimeCurrent;
                }

                onLineTime = onLineTime.AddSeconds(-300);
                offLineTime = offLineTime.AddSeconds(-300);

                if(PushSettingsStore.IsPushOn(PushType.PUSH_ONLINE))
                {
                    PushOnThisTime(16525,PushType.PUSH_ONLINE, onLineTime, true);
                }

                if (PushSettingsStore.IsPushOn(PushType.PUSH_OFFLINE))
                {
                    PushOnThisTime(16525, PushType.PUSH_OFFLINE, offLineTime, true);
                }
            }
            else
            {
                CleanNotification();
            }
        }       
    }

    /// <summary>
    /// Splits seconds since midnight into hour, minute and second, so 35700 gives hour 9, minute
    /// 55, second 0. Only the hour and minute reach RegisterGPByDateTime, together with the repeat
    /// flag and the PushType as an int.
    /// </summary>
    void PushOnThisTime(int textID,PushType type, int timeInEveryDaySeconds, bool isRepeatDay)
    {
        int hour = timeInEveryDaySeconds / GlobalDefine.SecondsPerHour;
        int minute = (timeInEveryDaySeconds % GlobalDefine.SecondsPerHour) / GlobalDefine.SecondsPerMin;
        int seconds = timeInEveryDaySeconds - hour * GlobalDefine.SecondsPerHour - minute * GlobalDefine.SecondsPerMin;

        DateTime dt = GameUtility.GetServerTime();
        int year = dt.Year;
        int month = dt.Month;
        int day = dt.Day;

        DateTime newDT = new DateTime(year,month,day,hour,minute,seconds);
        newDT = GameUtility.ToServerTime(newDT);

        NotificationService.GetInstance().RegisterGPByDateTime((int)type, textID, hour, minute, isRepeatDay);
    }

    /// <summary>
    /// Takes the server time, passes it through ToServerTime, adds restTime seconds and hands the
    /// result to the DateTime overload. A time of 14:50 plus 1800 seconds registers 15:20. Because
    /// only the hour and minute survive, the date of the result is dropped and seconds are
    /// truncated.
    /// </summary>
    void PushAfterSomeTime(int textID, PushType type,int restTime,bool isRepeatDay)
    {
        DateTime current = GameUtility.GetServerTime();
        current = GameUtility.ToServerTime(current);
        DateTime dt = current.AddSeconds(restTime);

        PushOnThisTime(textID,type, dt, isRepeatDay);
    }

    /// <summary>
    /// Only the hour and minute of newDate are registered; its date and seconds are discarded, so
    /// 19:55:40 registers as 19:55.
    /// </summary>
    void PushOnThisTime(int textID,PushType type,DateTime newDate,bool isRepeatDay)
    {
        string text = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(textID);

        NotificationService.GetInstance().RegisterGPByDateTime((int)type, textID, newDate.Hour, newDate.Minute, isRepeatDay);
    }

    void CleanNotification()
    {
        // Removes every registration through the service, including the daily repeating ones.
        NotificationService.GetInstance().UnRegisterAllGP();
    }

    /// <summary>
    /// 初始化信鸽推送
    /// </summary>
    public void InitXgPush()
    {
    }
}
