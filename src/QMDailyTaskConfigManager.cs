/*
 * Loads daily task rows into a static table keyed by task id and totals their integral values as
 * they arrive. It offers lookup by id, a list of all tasks and the task count.
 */
using GameConfig;
using System.Collections.Generic;
public class QMDailyTaskConfigManager : GenericBaseConfManager<QMDailyTaskConfig>
{
    private static Dictionary<int, QMDailyTaskConfig> m_configs = new Dictionary<int, QMDailyTaskConfig>();
    /// <summary>
    /// Sum of integral over accepted tasks. It is reset in Init, so a reload starts from
    /// zero.
    /// </summary>
    public int TOTAL_INTEGRAL;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        TOTAL_INTEGRAL = 0;

        LoadConfigFile("QMDailyTaskConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMDailyTaskConfig config_unit)
    {
        if (config_unit != null)
        {
            int taskId = config_unit.iTaskId;
            // A repeated task id is logged and skipped, so the first row stays and the duplicate's
            // integral is not added to TOTAL_INTEGRAL.
            if (!m_configs.ContainsKey(taskId))
            {
                m_configs.Add(taskId, config_unit);
                TOTAL_INTEGRAL += config_unit.iTaskIntegral;
            }
            else
            {
                UnityMiddleWare.LogError("QMDailyTaskManager AddConfigUnit, the same taskId has existed, taskId " + taskId);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMDailyTaskManager AddConfigUnit config unit is null !");
        }
    }

    /// <summary>
    /// Logs and returns null for an unknown id.
    /// </summary>
    public QMDailyTaskConfig GetDailyTaskConfig(int taskId)
    {
        if (m_configs.ContainsKey(taskId))
        {
            return m_configs[taskId];
        }

        UnityMiddleWare.LogError("QMDailyTaskConfigManager GetDailyTaskConfig mconfigs not have this taskId " + taskId);
        return null;
    }

    /// <summary>
    /// Builds a new list on each call in dictionary enumeration order; changing it does not affect
    /// m_configs.
    /// </summary>
    public List<QMDailyTaskConfig> GetAllDailyTask()
    {
        List<QMDailyTaskConfig> list = new List<QMDailyTaskConfig>();
        list.AddRange(m_configs.Values);
        return list;
    }

    /// <summary>
    /// Counts only accepted rows, so duplicates are excluded.
    /// </summary>
    public int GetAllDailyTaskCount()
    {
        return m_configs.Count;
    }
}
