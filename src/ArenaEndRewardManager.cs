/*
 * Holds the arena end reward rows in a static dictionary keyed by battle result and turns a win or
 * loss into a reward ID. Rows reach AddConfigUnit, where a repeated battle result logs an error
 * and forces an exit.
 */
using System.Collections.Generic;
using UnityEngine;

//竞技场结算表
public class ArenaEndRewardManager : GenericBaseConfManager<GameConfig.ArenaEndRewardConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        // Clearing first lets Init run again without every reloaded row tripping the duplicate
        // check and forcing an exit.
        m_configs.Clear();

        LoadConfigFile("ArenaEndRewardConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.ArenaEndRewardConfig config_unit)
    {
        if (config_unit != null)
        {
           
            int id = config_unit.iBattleResult;

            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("ArenaEndRewardManager AddConfigUnit, repeated times " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("ArenaEndRewardManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// A win reads the row with battle result 1 and a loss reads the row with result 2; a missing
    /// row yields 0.
    /// </summary>
    public int GetArenaEndRewardID(bool isWin)
    {
        if (isWin)
        {
            if (m_configs.ContainsKey(1))
            {
                return m_configs[1].iRewardID;
            }
            else
            {
                return 0;
            }
            
        }
        else
        {
            if (m_configs.ContainsKey(2))
            {
                return m_configs[2].iRewardID;
            }
            else
            {
                return 0;
            }
        }
    }

    private static Dictionary<int, GameConfig.ArenaEndRewardConfig> m_configs = new Dictionary<int, GameConfig.ArenaEndRewardConfig>();
}
