/*
 * Loads trial-fight purchase rows into a static table keyed by iBuyCountMin. A buy count maps to
 * the row whose inclusive range contains it, or else to the row with the largest lower bound.
 */
using GameConfig;
using System.Collections.Generic;
public class QMBuyTrialFightCountConfigManager : GenericBaseConfManager<QMBuyTrialFightCountConfig>
{
    private static Dictionary<int, QMBuyTrialFightCountConfig> m_configs = new Dictionary<int, QMBuyTrialFightCountConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMBuyTrialFightCountConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMBuyTrialFightCountConfig config_unit)
    {
        if (config_unit != null)
        {
            // Rows that share a lower bound are fatal duplicates.
            if (m_configs.ContainsKey(config_unit.iBuyCountMin))
            {
                UnityMiddleWare.LogError("repeated  id " + config_unit.iBuyCountMin);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(config_unit.iBuyCountMin, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    /// <summary>
    /// Unlike the black-market refresh lookup, buyCount is used as given, without adding 1.
    /// </summary>
    public QMBuyTrialFightCountConfig GetConfig(int buyCount)
    {
        return m_configs[GetCorrectKey(buyCount)];
    }

    /// <summary>
    /// 返回数据区间中包含该数据的key，若没有，则返回最大的区间key
    /// </summary>
    /// <param name="buyCount"></param>
    /// <returns></returns>
    private int GetCorrectKey(int buyCount)
    {
        // Example with rows 1–5 and 6–10: buyCount 7 returns key 6, and buyCount 30 or 0 matches
        // nothing and also returns 6.
        foreach (int key in m_configs.Keys)
        {
            if (buyCount >= m_configs[key].iBuyCountMin && buyCount <= m_configs[key].iBuyCountMax)
            {
                return key;
            }
        }
        List<int> temp = new List<int>(m_configs.Keys);
        temp.Sort();

        // With no rows loaded the list is empty and temp[-1] throws ArgumentOutOfRangeException.
        return temp[temp.Count - 1];
    }

}
