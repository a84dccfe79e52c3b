/*
 * Groups guild level hurt-rank records into lists keyed by iCrossID, held in a static dictionary
 * that Init clears before loading. AddConfigUnit appends each record to the list for its cross ID,
 * creating the list the first time that ID is seen. It skips a record already present in that
 * list. GetHurtRankRewardByIndex scans the list in load order and returns the first record whose
 * rank range holds the index, or null.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 联盟关卡伤害排行配置
/// </summary>
public class QMGuildLevelHurtRankConfigManager : GenericBaseConfManager<GameConfig.QMGuildLevelHurtRankConfig>
{
    //Key CrossID
    private static Dictionary<int, List<GameConfig.QMGuildLevelHurtRankConfig>> m_configs = new Dictionary<int, List<GameConfig.QMGuildLevelHurtRankConfig>>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        base.LoadConfigFile("QMGuildLevelHurtRankConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMGuildLevelHurtRankConfig config_unit)
    {
        if (config_unit != null)
        {
            var key = config_unit.iCrossID;
            if (m_configs.ContainsKey(key))
            {
                var list = m_configs[key];
                // Contains relies on the record type's Equals, which for a reference type defaults
                // to identity.
                if (!list.Contains(config_unit))
                {
                    list.Add(config_unit);
                }
                m_configs[key] = list;
            }
            else
            {
                List<GameConfig.QMGuildLevelHurtRankConfig> infos = new List<GameConfig.QMGuildLevelHurtRankConfig>();
                infos.Add(config_unit);
                m_configs.Add(key, infos);
            }
        }
        else
        {
            UnityMiddleWare.LogError("Config unit is null !");
        }
    }

    public GameConfig.QMGuildLevelHurtRankConfig GetHurtRankRewardByIndex(int crossID, int currentIndex)
    {
        if (m_configs.ContainsKey(crossID))
        {
            List<GameConfig.QMGuildLevelHurtRankConfig> infos = m_configs[crossID];
            for (int i = 0; i < infos.Count; i++)
            {
                var info = infos[i];
                if (info != null)
                {
                    // Both bounds are inclusive: with ranges 1-3 and 4-10, index 3 matches the
                    // first and 4 the second. Overlapping ranges resolve to the record loaded
                    // earlier.
                    if (currentIndex >= info.iRankMin && currentIndex <= info.iRankMax)
                    {
                        return info;
                    }
                }
            }
        }
        return null;
    }
}
