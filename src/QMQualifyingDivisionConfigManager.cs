/*
 * Keeps the arena division records in a static list, sorts it by ascending iScore in
 * FinishLoadFile, and maps a ladder score to a division. Init clears the list before loading, and
 * AddConfigUnit appends non-null units in file order. Every lookup depends on that sort: index 0
 * is the lowest threshold and the last index is the highest. A score belongs to the last entry
 * whose iScore does not exceed it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QMQualifyingDivisionConfigManager : GenericBaseConfManager<GameConfig.QMQualifyingDivisionConfig>
{
    private static List<GameConfig.QMQualifyingDivisionConfig> m_configs = new List<GameConfig.QMQualifyingDivisionConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMQualifyingDivisionConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMQualifyingDivisionConfig config_unit)
    {
        if (config_unit != null)
        {
            m_configs.Add(config_unit);
        }
        else
        {
			UnityMiddleWare.LogError("QMQualifyingDivisionConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 加载完成后执行.
    /// </summary>
    /// <param name="loader"></param>
	override protected void FinishLoadFile(ConfigWWWLoader loader)
	{
		// This sort is what makes index 0 the lowest threshold and Count - 1 the highest in the
		// lookups below.
		base.FinishLoadFile(loader);
        //进行List的升序排序操作
        m_configs.Sort(CompareDivision);
    }

    /// <summary>
    /// Orders entries by iScore only; if either side is null the pair compares as equal.
    /// </summary>
    private int CompareDivision(GameConfig.QMQualifyingDivisionConfig left, GameConfig.QMQualifyingDivisionConfig right)
    {
        if (left != null && right != null)
        {
            if (left.iScore < right.iScore)
            {
                return -1;
            }
            else if(left.iScore > right.iScore)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        return 0;
    }

    /// <summary>
    /// 根据天梯积分找到对应的段位配置
    /// </summary>
    public GameConfig.QMQualifyingDivisionConfig GetDivisionConfigByIntegration(int integration)
    {
        GameConfig.QMQualifyingDivisionConfig divisionConfig = null;
        // An empty list throws here, because m_configs[0] is read first. Scores at or below the
        // first threshold get the first division.
        if (integration <= m_configs[0].iScore)
        {
            divisionConfig = m_configs[0];
        }
        else if (integration >= m_configs[m_configs.Count - 1].iScore)
        {
            divisionConfig = m_configs[m_configs.Count - 1];
        }
        else
        {
            // Finds i with iScore[i] <= score < iScore[i+1]. With thresholds 0, 100 and 300, score
            // 150 fails at i = 0 because 100 is not above 150, then matches at i = 1, so the 100
            // entry is returned.
            for (int i = 0; i < m_configs.Count; i++)
            {
                if (integration >= m_configs[i].iScore &&
                    i + 1 < m_configs.Count && m_configs[i + 1].iScore > integration)
                {
                    divisionConfig = m_configs[i];
                    break;
                }
            }
        }

        return divisionConfig;
    }

    /// <summary>
    /// 获取最高段位配置
    /// </summary>
    public GameConfig.QMQualifyingDivisionConfig GetMaxDivisionConfig()
    {
        // The highest division after the sort; an empty list throws.
        return m_configs[m_configs.Count - 1];
    }

    /// <summary>
    /// 根据天梯积分找到下一个段位配置
    /// </summary>
    public GameConfig.QMQualifyingDivisionConfig GetNextDivisionConfigByIntegration(int integration)
    {
        GameConfig.QMQualifyingDivisionConfig divisionConfig = null;
        if (integration <= m_configs[0].iScore)
        {
            // At or below the lowest threshold the next division is index 1, so this branch needs
            // at least two entries. At or above the top threshold the top entry itself is
            // returned.
            divisionConfig = m_configs[1];
        }
        else if (integration >= m_configs[m_configs.Count - 1].iScore)
        {
            divisionConfig = m_configs[m_configs.Count - 1];
        }
        else
        {
            for (int i = 0; i < m_configs.Count; i++)
            {
                if (integration >= m_configs[i].iScore &&
                    i + 1 < m_configs.Count && m_configs[i + 1].iScore > integration)
                {
                    // With thresholds 0, 100 and 300, score 150 matches at i = 1 and returns the
                    // 300 entry.
                    divisionConfig = m_configs[i + 1];
                    break;
                }
            }
        }

        return divisionConfig;
    }

    public List<GameConfig.QMQualifyingDivisionConfig> GetAllQualifyingConfigs()
    {
        // The shared sorted list itself, not a copy.
        return m_configs;
    }
}
