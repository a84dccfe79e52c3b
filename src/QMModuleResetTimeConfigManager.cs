/*
 * Indexes reset-time rows by function type, and a duplicate type logs an error and forces an exit.
 * GetResetTimeSeconds goes through the central registry to get this type's row and then its
 * schedule row. It turns each trigger time string into seconds since midnight.
 */
using GameConfig;
using System;
using System.Collections.Generic;

public class QMModuleResetTimeConfigManager : GenericBaseConfManager<QMModuleResetTimeConfig>
{
    private static Dictionary<QMTrigFuncType, QMModuleResetTimeConfig> m_configs = new Dictionary<QMTrigFuncType, QMModuleResetTimeConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMModuleResetTimeConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMModuleResetTimeConfig config_unit)
    {
        if (config_unit != null)
        {
            QMTrigFuncType moduleType = (QMTrigFuncType)config_unit.iIFuncType;

            if (m_configs.ContainsKey(moduleType))
            {
                UnityMiddleWare.LogError("QMModuleResetTimeConfig AddConfigUnit, repeated soldier id " + moduleType);
                UnityMiddleWare.ForceExit();
                return;
            }

            m_configs.Add(moduleType, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMModuleResetTimeConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// A missing type logs an error and returns null.
    /// </summary>
    public QMModuleResetTimeConfig GetConfig(QMTrigFuncType moduleType)
    {
        QMModuleResetTimeConfig moduleResetTimeConfig = null;
        if (m_configs.ContainsKey(moduleType))
        {
            moduleResetTimeConfig = m_configs[moduleType];
        }
        else
        {
            UnityMiddleWare.LogError("Not contains this type: " + moduleType);
        }
        return moduleResetTimeConfig;
    }

    /// <summary>
    /// Returns an empty list if either row is missing. Only the time of day is used, so "05:30:00"
    /// gives 5*3600 + 30*60 = 19800. A string that Convert.ToDateTime cannot parse throws.
    /// </summary>
    public List<int> GetResetTimeSeconds(QMTrigFuncType moduleType)
    {
        List<int> refreshTime = new List<int>();
        QMModuleResetTimeConfig cfg = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(moduleType);
        if (cfg != null)
        {
            QMScheduleConfig scheduleCfg = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(cfg.iIFunctionID);
            if (scheduleCfg != null)
            {
                int count = scheduleCfg.iTriggerAmount;
                for (int i = 0; i < count; ++i)
                {
                    DateTime t = Convert.ToDateTime(CommonTools.GetStringFromByteArr(scheduleCfg.astTriggerTimeList[i].szTrigTime));
                    int second = t.Hour * 3600 + t.Minute * 60 + t.Second;
                    refreshTime.Add(second);
                }
            }
        }

        return refreshTime;
    }
}
