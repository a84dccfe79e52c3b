/*
 * Indexes the shortcut-buy records by iType in a static dictionary that Init clears before
 * loading. A repeated type is logged and then ForceExit is called. GetShortcutBuyConfigByType
 * returns the matching record, or null with a logged error for an unknown type.
 */
using System.Collections.Generic;

/// <summary>
/// 捷径购买
/// </summary>
public class QMShortcutBuyManager : GenericBaseConfManager<GameConfig.QMShortcutBuyConfig>
{
    private static Dictionary<int, GameConfig.QMShortcutBuyConfig> m_configs = new Dictionary<int, GameConfig.QMShortcutBuyConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMShortcutBuyConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMShortcutBuyConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMShortcutBuyConfig item = config_unit;
            int type = item.iType;
            if (m_configs.ContainsKey(type))
            {
				UnityMiddleWare.LogError("QMShortcutBuyManager AddConfigUnit, repeated type " + type);
				// A duplicate type is fatal here instead of being skipped.
				UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(type, item);
            }
        }
        else
        {
			UnityMiddleWare.LogError("QMShortcutBuyManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMShortcutBuyConfig GetShortcutBuyConfigByType(int type)
    {
        if (m_configs.ContainsKey(type))
        {
            return m_configs[type];
        }
		UnityMiddleWare.LogError("QMShortcutBuyManager GetShortcutBuyConfigByType not this type QMShortcutBuyConfig" + type);
        // Callers must handle this null when the type has no record.
        return null;
    }
}
