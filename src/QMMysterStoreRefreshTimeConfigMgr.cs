/*
 * Holds the single free-refresh-count row and its time points as a sorted list. Each added row
 * appends its points and re-sorts. Init clears the list but not m_config.
 */
using System;
using System.Collections.Generic;
using GameConfig;

public class QMMysterStoreRefreshTimeConfigMgr : GenericBaseConfManager<QMMysteriousStoreFreeRefreshCountAddingConfig>
{
    private static QMMysteriousStoreFreeRefreshCountAddingConfig m_config = null;
    private static List<int> m_timePointList = new List<int>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_timePointList.Clear();
        LoadConfigFile("QMMysteriousStoreFreeRefreshCountAddingConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMMysteriousStoreFreeRefreshCountAddingConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
            InitTimePointList();
        }
        else
        {
            UnityMiddleWare.LogError("QMMysteriousStoreFreeRefreshCountAddingConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Copies the first iTimePointAmount entries, which must not exceed the array length. With
    /// points 18, 9 and 12 the list becomes 9, 12, 18.
    /// </summary>
    private void InitTimePointList()
    {
        int[] tp = m_config.TimePoint;
        for (int i = 0; i < m_config.iTimePointAmount; i++)
        {
            m_timePointList.Add(tp[i]);
        }
        m_timePointList.Sort();
    }

    /// <summary>
    /// Returns the live cached list, so a caller's changes affect every later caller until the next
    /// Init.
    /// </summary>
    public List<int> GetTimePointList()
    {
        return m_timePointList;
    }
}
