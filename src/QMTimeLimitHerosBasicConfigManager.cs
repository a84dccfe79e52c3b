/*
 * Loads one table of per-activity basic settings into a static map keyed by activity id, and
 * serves lookups by that id. Init clears the map and queues the file, and the base loader feeds
 * each row to AddConfigUnit.
 */
using GameConfig;
using System.Collections.Generic;

public class QMTimeLimitHerosBasicConfigManager : GenericBaseConfManager<QMTimeLimitHerosBasicConfig>
{
    private static Dictionary<int, QMTimeLimitHerosBasicConfig> m_configs = new Dictionary<int, QMTimeLimitHerosBasicConfig>();
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMTimeLimitHerosBasicConfig");
        base.Init(load_over_delg);
    }
    protected override void AddConfigUnit(QMTimeLimitHerosBasicConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iActivityID;
            // Activity ids must be unique; a repeat is logged and the program is forced to exit.
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMTimeLimitHerosBasicConfigManager AddConfigUnit, repeated  id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("QMTimeLimitHerosBasicConfigManager AddConfigUnit, config unit is null !");
    }
    public QMTimeLimitHerosBasicConfig GetConfig(int activityID)
    {
        QMTimeLimitHerosBasicConfig basicConfig = null;
        if (m_configs.ContainsKey(activityID))
        {
             basicConfig =m_configs[activityID];
        }
        else
        {
            // A missing id is logged and null is returned, so callers must check the result.
            UnityMiddleWare.LogError("QMTimeLimitHeroConfigManager GetConfig, NOT match config for activityID "+ activityID);
        }
        return basicConfig;
    }
}
