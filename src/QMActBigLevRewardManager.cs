/*
 * Reward rows are indexed by the pair (small level id, damage range minimum) for exact lookup. The
 * same rows are also grouped in lists per small level id, in load order. Both static dictionaries
 * are filled together in AddConfigUnit and cleared together in Init, so they always hold the same
 * rows. MaxDamage scans all rows once and caches the largest damage range minimum.
 */
using System.Collections.Generic;
using UnityEngine;
using GameConfig;

public class QMActBigLevRewardManager : GenericBaseConfManager<QMActBigLevRewardConfig>
{
    /// <summary>
    /// Lookups depend on TupleClass equality and hashing, so a caller's key must compare equal to
    /// the one built in AddConfigUnit.
    /// </summary>
    private static Dictionary<TupleClass<int, int>, QMActBigLevRewardConfig> m_configs = new Dictionary<TupleClass<int, int>, QMActBigLevRewardConfig>();
    /// <summary>
    /// Each list keeps rows in the order they were added and is not sorted by damage range.
    /// </summary>
    private static Dictionary<int, List<QMActBigLevRewardConfig>> m_smallLevIDAndConfigsDic = new Dictionary<int, List<QMActBigLevRewardConfig>>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        m_smallLevIDAndConfigsDic.Clear();
        LoadConfigFile("QMActBigLevRewardConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMActBigLevRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            int smallLevID = config_unit.iSamllLevID;
            int rangaMin = config_unit.iDamageRangeMin;
            TupleClass<int,int> key = new TupleClass<int, int>(smallLevID, rangaMin);

            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMActBigLevRewardManager AddConfigUnit, repeated  smallLevID+rangeMin: "
                    +smallLevID+"+"+rangaMin);
                // A repeated (small level id, range min) pair stops the game rather than keeping
                // either row.
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
                // Rows reach this grouping only after passing the duplicate check, so no row
                // appears twice in a list.
                if (m_smallLevIDAndConfigsDic.ContainsKey(config_unit.iSamllLevID))
                {
                    m_smallLevIDAndConfigsDic[config_unit.iSamllLevID].Add(config_unit);
                }
                else
                {
                    List<QMActBigLevRewardConfig> value = new List<QMActBigLevRewardConfig>(){config_unit};
                    m_smallLevIDAndConfigsDic.Add(config_unit.iSamllLevID, value);
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMActBigLevRewardManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Logs an error and returns null when the pair is absent.
    /// </summary>
    public QMActBigLevRewardConfig GetConfig(TupleClass<int, int> smallLevIDAndRangaMin)
    {
        QMActBigLevRewardConfig config = null;

        if (m_configs.ContainsKey(smallLevIDAndRangaMin))
        {
            config = m_configs[smallLevIDAndRangaMin];
        }
        else
        {
            UnityMiddleWare.LogError("QMActBigLevRewardManager GetConfig, config unit is not this smallLevID+rangeMin !"+
                smallLevIDAndRangaMin.Value1 + "+" + smallLevIDAndRangaMin.Value2);
        }

        return config;
    }

    /// <summary>
    /// An unknown id gets a fresh empty list. A known id returns the stored list itself, so a
    /// caller that modifies it changes the cached data.
    /// </summary>
    public List<QMActBigLevRewardConfig> GetListBySamllLevID(int smallLevID)
    {
        if (m_smallLevIDAndConfigsDic.ContainsKey(smallLevID))
        {
            return m_smallLevIDAndConfigsDic[smallLevID];
        }
        return new List<QMActBigLevRewardConfig>();
    }

    /// <summary>
    /// Instance field, not static, and not reset by Init; the value 0 stands for "not computed
    /// yet".
    /// </summary>
    private int mMaxDamage = 0;
    public int MaxDamage
    {
        get
        {
            // If every range minimum is 0, or no rows are loaded, the result stays 0 and the scan
            // repeats on every read. With minimums 0, 5000 and 20000 the cached value is 20000.
            if (mMaxDamage == 0)
            {
                int maxDamage = 0;

                foreach (var item in m_configs.Keys)
                {
                    QMActBigLevRewardConfig config = m_configs[item];
                    if (config.iDamageRangeMin > maxDamage)
                    {
                        maxDamage = config.iDamageRangeMin;
                    }
                }
                mMaxDamage = maxDamage;
            }

            return mMaxDamage;
        }
    }
}
