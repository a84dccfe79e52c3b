/*
 * Keeps new mop-up config rows in a list in load order and picks the row whose inclusive buy count
 * range holds a given count. Init clears the list before loading so a reload does not duplicate
 * rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class QMNewLevelMopUpManager : GenericBaseConfManager<GameConfig.QMNewLevelMopUpConfig>
{
   

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMNewLevelMopUpConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMNewLevelMopUpConfig config_unit)
    {
        if (config_unit != null)
        {

            m_configs.Add(config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMNewLevelMopUpManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// buyCount is compared as passed, with no increment. With overlapping ranges the earlier row
    /// wins, so rows 0-5 and 5-10 give the first row for 5. No match logs an error and returns
    /// null.
    /// </summary>
    public GameConfig.QMNewLevelMopUpConfig GetNewLevelMopUpConfig(int buyCount)
    {
        for (int i=0; i<m_configs.Count;++i)
        {
            if(buyCount>= m_configs[i].iMinBuyCount && buyCount <= m_configs[i].iMaxBuyCount)
            {
                return m_configs[i];
            }
        }

        UnityMiddleWare.LogError("QMNewLevelMopUpManager GetNewLevelMopUpConfig QMNewLevelMopUpConfig is null buyCount ====" + buyCount);
        return null;
    }

    private List<GameConfig.QMNewLevelMopUpConfig> m_configs = new List<GameConfig.QMNewLevelMopUpConfig>();
}
