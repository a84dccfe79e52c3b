/*
 * Holds the conquest tower tables: one settings row, level rows keyed by layer index, mystery
 * layer rows keyed by small level id, and buy-challenge rows keyed by buy count. Each manager's
 * Init resets its store, calls LoadConfigFile with its table name, and then calls base.Init with
 * the caller's delegate. Rows reach the stores only through AddConfigUnit, which logs null rows
 * instead of storing them. Lookups return null for a missing key, except the buy-challenge lookup,
 * which falls back to the row for the largest buy count.
 */
using GameConfig;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Single-row table: the last non-null row wins.
/// </summary>
public class QMConquestTowerManager : GenericBaseConfManager<QMConquestTowerConfig>
{
    /// <summary>
    /// Static, so every instance reads and writes the same row; it stays null when no non-null row
    /// has been added since the last Init.
    /// </summary>
    private static QMConquestTowerConfig mConfig;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // Cleared first so that a reload which yields no usable row returns null rather than the
        // previous load's row.
        mConfig = null;

        LoadConfigFile("QMConquestTowerConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMConquestTowerConfig config_unit)
    {
        if (config_unit != null)
        {
            // Each non-null row overwrites the one before, so rows A then B leave B stored.
            mConfig = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMGameIntroConfigManager AddConfigUnit config unit is null !");
        }
    }

    public QMConquestTowerConfig GetConquestTowerConfig()
    {
        return mConfig;
    }
}

/// <summary>
/// Tower levels keyed by layer index; a duplicate layer logs and keeps the first row.
/// </summary>
public class QMConquestTowerLevelManager : GenericBaseConfManager<QMConquestTowerSmallLevelConfig>
{
    /// <summary>
    /// Static and shared by all instances; Init clears it, so a reload drops the previous load's
    /// layers.
    /// </summary>
    private static Dictionary<int, QMConquestTowerSmallLevelConfig> m_configs = new Dictionary<int, QMConquestTowerSmallLevelConfig>();

    /// <summary>
    /// Static and reset in Init, so it holds the highest layer of the current load.
    /// </summary>
    public static int MAX_LAYER = 0;
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        MAX_LAYER = 0;

        LoadConfigFile("QMConquestTowerSmallLevelConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMConquestTowerSmallLevelConfig config_unit)
    {
        if (config_unit != null)
        {
            // Duplicates are skipped before MAX_LAYER is touched, so a repeated layer never
            // changes it; layers 1, 3, 2 leave MAX_LAYER at 3, and negative layers leave it at 0.
            int layerIndex = config_unit.iLayerIndex;
            if (m_configs.ContainsKey(layerIndex))
            {
                UnityMiddleWare.LogError("QMConquestTowerLevelManager AddConfigUnit, the same layerIndex id has existed, layerIndex " + layerIndex);
            }
            else
            {
                // MAX_LAYER tracks the highest layer index loaded.
                if (layerIndex > MAX_LAYER)
                {
                    MAX_LAYER = layerIndex;
                }

                m_configs.Add(layerIndex, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMConquestTowerLevelManager AddConfigUnit config unit is null !");
        }
    }

    public List<QMConquestTowerSmallLevelConfig> GetAllConquestTowerLevel()
    {
        // A new list is built on each call, so callers can change it without touching the store;
        // its order is dictionary enumeration, not ascending layer.
        List<QMConquestTowerSmallLevelConfig> list = new List<QMConquestTowerSmallLevelConfig>();
        list.AddRange(m_configs.Values);
        return list;
    }

    /// <summary>
    /// The key is the layer index; null when absent.
    /// </summary>
    public QMConquestTowerSmallLevelConfig GetConquestTowerLevelConfigById(int towerId)
    {
        if (m_configs.ContainsKey(towerId))
        {
            return m_configs[towerId];
        }
        return null;
    }
}

#region 神秘层

/// <summary>
/// Mystery layer rows keyed by small level id; duplicates log and keep the first.
/// </summary>
public class QMConquestTowerMysteryLayerManager : GenericBaseConfManager<QMConquestTowerMysteryLayerConfig>
{
    /// <summary>
    /// Static and shared by all instances, keyed by iSmallLevelId.
    /// </summary>
    private static Dictionary<int, QMConquestTowerMysteryLayerConfig> m_configs = new Dictionary<int, QMConquestTowerMysteryLayerConfig>();
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMConquestTowerMysteryLayerConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMConquestTowerMysteryLayerConfig config_unit)
    {
        if (config_unit != null)
        {
            int smallLevelId = config_unit.iSmallLevelId;
            if (m_configs.ContainsKey(smallLevelId))
            {
                UnityMiddleWare.LogError("QMConquestTowerMysteryLayerManager AddConfigUnit, the same id has existed, smallLevelId " + smallLevelId);
            }
            else
            {
                m_configs.Add(smallLevelId, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMConquestTowerMysteryLayerManager AddConfigUnit config unit is null !");
        }
    }

    public QMConquestTowerMysteryLayerConfig GetConquestTowerMysteryLayer(int smallLevelId)
    {
        // Unlike the level and daily task getters that log on a miss, this returns null silently.
        if (m_configs.ContainsKey(smallLevelId))
        {
            return m_configs[smallLevelId];
        }
        return null;
    }
}
#endregion

#region 购买挑战次数

/// <summary>
/// Buy-challenge rows keyed by buy count; a duplicate count logs and keeps the first row.
/// </summary>
public class QMConquestTowerBuyDareManager : GenericBaseConfManager<QMConquestTowerBuyDareConfig>
{
    /// <summary>
    /// Static and shared, while MaxBuyTimes is per instance.
    /// </summary>
    private static Dictionary<int, QMConquestTowerBuyDareConfig> m_configs = new Dictionary<int, QMConquestTowerBuyDareConfig>();

    /// <summary>
    /// Reset in Init and updated before the duplicate check, so it holds the largest buy
    /// count of the current load, including duplicate rows.
    /// </summary>
    private int MaxBuyTimes;
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        MaxBuyTimes = 0;

        LoadConfigFile("QMConquestTowerBuyDareConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMConquestTowerBuyDareConfig config_unit)
    {
        if (config_unit != null)
        {
            int buyTimes = config_unit.iBuyTimes;
            if (MaxBuyTimes < buyTimes)
            {
                MaxBuyTimes = buyTimes;
            }
            if (m_configs.ContainsKey(buyTimes))
            {
                UnityMiddleWare.LogError("QMConquestTowerBuyDareManager AddConfigUnit, the same times has existed, times " + buyTimes);
            }
            else
            {
                m_configs.Add(buyTimes, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMConquestTowerBuyDareManager AddConfigUnit config unit is null !");
        }
    }
    /// <summary>
    /// 如果找不到，只返回最大次数的配置
    /// </summary>
    /// <param name="buyTimes"></param>
    /// <returns></returns>
    public QMConquestTowerBuyDareConfig GetConquestTowerBuyDareConfig(int buyTimes)
    {
        if (m_configs.ContainsKey(buyTimes))
        {
            return m_configs[buyTimes];
        }
        // With rows for counts 1, 2 and 3, a request for 5 returns the row for 3. With no rows
        // loaded, MaxBuyTimes stays 0 and there is no key 0, so the indexer throws
        // KeyNotFoundException.
        return m_configs[MaxBuyTimes];
    }
}
#endregion
