/*
 * Builds one MonsterConfig per monster id at load, and a duplicate id logs an error and forces an
 * exit. A lookup works out a level, which is 1 when the small level id is 0 and otherwise that
 * small level's difficulty. It then re-runs InitSomeAttributesBy on the cached object, so every
 * caller shares one instance per id.
 */
using GameConfig;
using System.Collections.Generic;

public class QMMonsterConfigManager : GenericBaseConfManager<QMMonsterAttributeConfig>
{
    private static Dictionary<int, MonsterConfig> m_configs = new Dictionary<int, MonsterConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMMonsterAttributeConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMMonsterAttributeConfig config_unit)
    {
        if (config_unit != null)
        {
            int monsterId = config_unit.iSoldier_id;

            if (m_configs.ContainsKey(monsterId))
            {
                UnityMiddleWare.LogError("QMMonsterConfigManager AddConfigUnit, repeated soldier id " + monsterId);
                UnityMiddleWare.ForceExit();
                return;
            }

            MonsterConfig monsterConfig = new MonsterConfig(config_unit);
            m_configs.Add(monsterId, monsterConfig);
        }
        else
        {
            UnityMiddleWare.LogError("QMMonsterConfigManager AddConfigUnit, config unit is null !");
        }
    }


    /// <summary>
    /// An unknown small level id logs an error and returns null. For example, smallLevId 0 goes
    /// straight to level 1 without reading the small level table.
    /// </summary>
    public MonsterConfig GetConfigByMonsterIdAndSmallLevId(int monsterId, int smallLevId)
    {
        // 普通关卡
        if (smallLevId == 0)
        {
            return GetConfigByMonsterIdAndLevel(monsterId, 1);
        }

        GameConfig.QMSmallLevelConfig smallLevCfg = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevId);
        if (smallLevCfg != null)
        {
            return GetConfigByMonsterIdAndLevel(monsterId, smallLevCfg.iLevelDifficultyLevel);
        }
        else
        {
            UnityMiddleWare.LogError("Can not find!!! SmallLevelId: " + smallLevId);
        }
        return null;
    }

    /// <summary>
    /// Mutates the shared cached object. A reference kept from an earlier call sees its stats
    /// change when the same monster is later fetched for another level.
    /// </summary>
    private MonsterConfig GetConfigByMonsterIdAndLevel(int monsterId, int monsterLev)
    {
        MonsterConfig config = null;
        if (m_configs.ContainsKey(monsterId))
        {
            config = m_configs[monsterId];
        }
        if (config != null)
        {
            config.InitSomeAttributesBy(monsterLev);
        }
        else
        {
            UnityMiddleWare.LogError("Can not find!!! MonsterId: " + monsterId);
        }
        return config;
    }
}
