/*
 * Indexes the schedule records by iScheduleID in a static dictionary that Init clears before
 * loading. A repeated id is logged and then ForceExit is called. GetConfig returns null, with a
 * logged error, when the id is missing.
 */
using System.Collections.Generic;

public class QMScheduleConfigManager : GenericBaseConfManager<GameConfig.QMScheduleConfig>
{
    private static Dictionary<int, GameConfig.QMScheduleConfig> m_configs = new Dictionary<int, GameConfig.QMScheduleConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMScheduleConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMScheduleConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMScheduleConfig item = config_unit;
            int schID = item.iScheduleID;
            if (!m_configs.ContainsKey(schID))
            {
                m_configs.Add(schID, item);
            }
            else
            {
				UnityMiddleWare.LogError("QMScheduleConfigManager AddConfigUnit, repeated  id " + schID);
				// A duplicate schedule id is fatal here instead of being skipped.
				UnityMiddleWare.ForceExit();
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMScheduleConfigManager Add ConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMScheduleConfig GetConfig(int schID)
    {
        GameConfig.QMScheduleConfig config = null;
        if (m_configs.ContainsKey(schID))
        {
            config = m_configs[schID];
        }
        else
        {
            UnityMiddleWare.LogError("QMScheduleConfigManager GetConfig, config unit is not this ScheduleID !" + schID);
        }
        // Null when the id was not found; callers must handle it.
        return config;
    }
}
