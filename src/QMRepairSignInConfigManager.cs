/*
 * Indexes the repair sign-in records by iCountIndex in a static dictionary that Init clears before
 * loading. A repeated index is logged and then ForceExit is called. GetConfig returns the matching
 * record or null.
 */
using System.Collections.Generic;

public class QMRepairSignInConfigManager : GenericBaseConfManager<GameConfig.QMRepairSignInConfig>
{
    private static Dictionary<int, GameConfig.QMRepairSignInConfig> m_configs = new Dictionary<int, GameConfig.QMRepairSignInConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMRepairSignInConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMRepairSignInConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMRepairSignInConfig item = config_unit;
            int id = item.iCountIndex;
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("Repeated  id "+id);
				// A duplicate index is fatal here instead of being skipped.
				UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, item);
            }
        }
        else
        {
            UnityMiddleWare.LogError("Config unit is null !");
        }
    }

    public GameConfig.QMRepairSignInConfig GetConfig(int countIndex)
    {
        // An unknown index returns null without any log, so callers must check the result
        // themselves.
        GameConfig.QMRepairSignInConfig config = null;
        if (m_configs.ContainsKey(countIndex))
        {
            config = m_configs[countIndex];
        }
        return config;
    }
}
