/*
 * Loads hero training rows keyed by level into a static table and tracks the highest level seen in
 * MAX_LEVEL, which the hero manager uses to clamp training levels. Init clears the table before
 * loading, and a repeated level is logged and the later row dropped.
 */
using System.Collections.Generic;
using GameConfig;
using UnityEngine;

public class QMHeroTrainConfigManager : GenericBaseConfManager<QMHeroTrainConfig>
{
    static Dictionary<int, QMHeroTrainConfig> m_configs = new Dictionary<int,QMHeroTrainConfig>();

    /// <summary>
    /// Starts at 0 and only rises as rows are added; levels need not be contiguous, so with rows 1,
    /// 2 and 5 it becomes 5.
    /// </summary>
    public int MAX_LEVEL = 0;    

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMHeroTrainConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMHeroTrainConfig config_unit)
    {
        if(config_unit != null)
        {
            int level = config_unit.iLevel;
            if (m_configs.ContainsKey(level) == false)
            {
                if (MAX_LEVEL < level)
                {
                    MAX_LEVEL = level;
                }
                m_configs.Add(level, config_unit);
            }
            else
            {
                UnityMiddleWare.LogError("QMHeroTrainConfigManager AddConfigUnit, stage is repeat!" + level);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroTrainConfigManager AddConfigUnit, config unit is null !");
        }
    }

    //public interface
    public QMHeroTrainConfig GetHeroTrainConfig(int train_level)
    {
        // Returns null with a logged error for a level that has no row, including levels that fall
        // in a gap below MAX_LEVEL.
        if (m_configs.ContainsKey(train_level))
        {
            return m_configs[train_level];
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroTrainConfigManager GetHeroTrainConfig config is null train_level is" + train_level);
            return null;
        }
    }
}
