/*
 * Indexes the hero recruit records by iType cast to QMExtractHeroType, in a static dictionary that
 * Init clears before loading. A repeated type is logged and then ForceExit is called.
 * GetRecruitHeroConfigByType returns null, with a logged error, for an unknown type.
 */
using System.Collections.Generic;

/// <summary>
/// 伙伴抽取
/// </summary>
public class QMRecruitHeroConfigManager : GenericBaseConfManager<GameConfig.QMRecruitHeroConfig>
{
    private static Dictionary<GameConfig.QMExtractHeroType, GameConfig.QMRecruitHeroConfig> m_configs = new Dictionary<GameConfig.QMExtractHeroType, GameConfig.QMRecruitHeroConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMRecruitHeroConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMRecruitHeroConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMRecruitHeroConfig item = config_unit;
            // The cast has no range check, so any int becomes a key, whether or not the enum names
            // it.
            GameConfig.QMExtractHeroType type = (GameConfig.QMExtractHeroType)item.iType;
            if (m_configs.ContainsKey(type))
            {
                UnityMiddleWare.LogError("QMRecruitHeroConfigManager AddConfigUnit, repeated QMExtractHeroType " + type);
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
            UnityMiddleWare.LogError("QMRecruitHeroConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMRecruitHeroConfig GetRecruitHeroConfigByType(GameConfig.QMExtractHeroType type)
    {
        if(m_configs.ContainsKey(type))
            return m_configs[type];
        UnityMiddleWare.LogError("QMRecruitHeroConfigManager GetRecruitHeroConfigByType,m_configs is not this type" + type);
        // Callers must handle this null.
        return null;
    }
}
