/*
 * Keeps the hero reward bank records in a static dictionary keyed by iType, and Init clears it
 * before loading. A repeated iType is logged and then ForceExit is called. GetHeroRewardBankConfig
 * returns null, with a logged error, for an unknown type.
 */
using System.Collections.Generic;

/// <summary>
/// 英雄计划轮回奖励
/// </summary>
public class QMHeroRewardBankConfigManager : GenericBaseConfManager<GameConfig.QMHeroRewardBankConfig>
{
    private static Dictionary<int, GameConfig.QMHeroRewardBankConfig> m_configs = new Dictionary<int, GameConfig.QMHeroRewardBankConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMHeroRewardBankConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMHeroRewardBankConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMHeroRewardBankConfig item = config_unit;
            int type = item.iType;
            if (m_configs.ContainsKey(type))
            {
                UnityMiddleWare.LogError("QMHeroRewardBankConfigManager AddConfigUnit, repeated type id " + type);
				// A duplicate type is treated as fatal here instead of being skipped.
				UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(type, item);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroRewardBankConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMHeroRewardBankConfig GetHeroRewardBankConfig(int type)
    {
        if (m_configs.ContainsKey(type))
            return m_configs[type];
        UnityMiddleWare.LogError("QMHeroRewardBankConfigManager GetHeroRewardBankConfig,m_configs is not this type id" + type);
        // Callers must handle this null.
        return null;
    }
}
