/*
 * Maps each activity id to its single treasure-event row from one table. The map is static, and
 * Init clears and refills it through the base loader.
 */
using GameConfig;
using System.Collections.Generic;

public class QMTimeLimitTreasureConfigManager : GenericBaseConfManager<QMTimeLimitTreasureConfig>
{
    private static Dictionary<int, QMTimeLimitTreasureConfig> m_configs = new Dictionary<int, QMTimeLimitTreasureConfig>();
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMTimeLimitTreasureConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMTimeLimitTreasureConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iActivityId;
            // Each activity id may appear only once; a repeat is logged and forces an exit.
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMTimeLimitTreasureConfigManager AddConfigUnit, repeated activityId " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("QMTimeLimitTreasureConfigManager AddConfigUnit, config unit is null !");
    }

    public QMTimeLimitTreasureConfig GetTimeLimitTreasureConfig(int activityId)
    {
        // A miss returns null without logging anything.
        if (m_configs.ContainsKey(activityId))
        {
            return m_configs[activityId];
        }
        return null;
    }
 
}
