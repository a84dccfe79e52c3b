/*
 * Groups reward rows from one table by activity id, so one activity can have many rows, kept in
 * the order they arrive. Init clears the static map and queues the file, and the base loader calls
 * AddConfigUnit for each row.
 */
using GameConfig;
using System.Collections.Generic;

public class QMTimeLimitHerosRewardsConfigManager : GenericBaseConfManager<QMTimeLimitHerosRewardsConfig>
{
    private static Dictionary<int, List<QMTimeLimitHerosRewardsConfig>> m_configs = new Dictionary<int, List<QMTimeLimitHerosRewardsConfig>>();
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMTimeLimitHerosRewardsConfig");
        base.Init(load_over_delg);
    }
    protected override void AddConfigUnit(QMTimeLimitHerosRewardsConfig config_unit)
    {
        if (config_unit != null)
        {
            int activityID = config_unit.iActivityID;
            // Repeated activity ids are expected here: the row is appended to that activity's list
            // instead of being rejected.
            if (m_configs.ContainsKey(activityID))
            {
                m_configs[activityID].Add(config_unit);
            }
            else
            {
                m_configs.Add(activityID, new List<QMTimeLimitHerosRewardsConfig>() {config_unit});
            }
        }
        else
            UnityMiddleWare.LogError("QMTimeLimitHerosRewardsConfigManager AddConfigUnit, config unit is null !");
    }
    public List<QMTimeLimitHerosRewardsConfig> GetRewardsConfig(int activityID)
    {
        // Returns a new list, so callers can change it without touching the cache; an unknown id
        // gives an empty list and a logged error, never null.
        List<QMTimeLimitHerosRewardsConfig> configs = new List<QMTimeLimitHerosRewardsConfig>();
        if (m_configs.ContainsKey(activityID))
        {
            configs.AddRange(m_configs[activityID]);
        }
        else
        {
            UnityMiddleWare.LogError("not contains this activity id: "+ activityID);
        }
        return configs;
    }
}
