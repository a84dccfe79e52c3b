/*
 * Holds the sign-in table in a static dictionary keyed by iDayIndex. Init clears it and starts the
 * load, AddConfigUnit fills it one row at a time, and GetConfig reads it back.
 */
using System.Collections.Generic;
using GameConfig;

public class QMSignInConfigManager : GenericBaseConfManager<GameConfig.QMSignInConfig>
{

    static Dictionary<int, QMSignInConfig> m_configs = new Dictionary<int, QMSignInConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMSignInConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMSignInConfig config_unit)
    {
        if (null != config_unit)
        {
            int dayIndex = config_unit.iDayIndex;

            // Two rows for the same day index are fatal: the error is logged and ForceExit is
            // called.
            if (m_configs.ContainsKey(dayIndex))
            {
                UnityMiddleWare.LogError("Repeated  id " + dayIndex);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(dayIndex, config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("Config unit is null !");
    }

    /// <summary>
    /// 通过签到日期 获取奖励信息;
    /// </summary>
    public QMSignInConfig GetConfig(int dayIndex)
    {
        // A day index with no row logs an error and returns null, so callers must check before
        // reading rewards.
        QMSignInConfig config = null;
        if (m_configs.ContainsKey(dayIndex))
        {
            config = m_configs[dayIndex];
        }
        else
        {
            UnityMiddleWare.LogError("Not Contains This DayIndex: " + dayIndex);
        }        
        return config;
    }
}
