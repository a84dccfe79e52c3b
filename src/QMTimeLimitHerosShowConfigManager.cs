/*
 * Keeps one display-settings row per activity id from a single table in a static map. Init clears
 * and refills the map through the base loader, and GetConfig returns the row for an activity id.
 */
using GameConfig;
using System.Collections.Generic;

public class QMTimeLimitHerosShowConfigManager : GenericBaseConfManager<QMTimeLimitHerosShowConfig>
{
    private static Dictionary<int, QMTimeLimitHerosShowConfig> m_configs = new Dictionary<int, QMTimeLimitHerosShowConfig>();
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMTimeLimitHerosShowConfig");
        base.Init(load_over_delg);
    }
    protected override void AddConfigUnit(QMTimeLimitHerosShowConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iActivityID;
            // A duplicate activity id is logged and ends the program.
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMTimeLimitHerosShowConfigManager AddConfigUnit, repeated  id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("QMTimeLimitHerosShowConfigManager AddConfigUnit, config unit is null !");
    }
    public QMTimeLimitHerosShowConfig GetConfig(int activityID)
    {
        QMTimeLimitHerosShowConfig basicConfig = null;
        if (m_configs.ContainsKey(activityID))
        {
            basicConfig = m_configs[activityID];
        }
        else
        {
            // Unknown ids are logged and null is returned.
            UnityMiddleWare.LogError("QMTimeLimitHerosShowConfigManager not contains this activity id: "+ activityID);
        }
        return basicConfig;
    }
}
