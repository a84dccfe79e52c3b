/*
 * Groups score-reward rows by activity id and answers which row, if any, covers a given rank. Each
 * row gives an inclusive rank band from iOrderMin to iOrderMax. Both rank lookups scan an
 * activity's rows in the order they arrive and stop at the first band that contains the rank.
 */
using System.Collections.Generic;

public class QMTimeLimitTreasureScoreRewardConfigManager : GenericBaseConfManager<GameConfig.QMTimeLimitTreasureScoreRewardConfig>
{
    //key:activityId value:config
    private static Dictionary<int, List<GameConfig.QMTimeLimitTreasureScoreRewardConfig>> m_configs = new Dictionary<int, List<GameConfig.QMTimeLimitTreasureScoreRewardConfig>>();
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMTimeLimitTreasureScoreRewardConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMTimeLimitTreasureScoreRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iActivityId;
            // Several rows per activity are normal, one per rank band, so repeats are appended
            // rather than rejected.
            if (m_configs.ContainsKey(id))
            {
                m_configs[id].Add(config_unit);
            }
            else
            {
                List<GameConfig.QMTimeLimitTreasureScoreRewardConfig> list = new List<GameConfig.QMTimeLimitTreasureScoreRewardConfig>();
                list.Add(config_unit);
                m_configs.Add(id, list);
            }
        }
        else
            UnityMiddleWare.LogError("QMTimeLimitTreasureScoreRewardConfigManager AddConfigUnit, config unit is null !");
    }

    public List<GameConfig.QMTimeLimitTreasureScoreRewardConfig> GetTimeLimitTreasureRewardConfig(int activityId)
    {
        // Returns the cached list itself, not a copy, so changes made by the caller are seen by
        // later lookups; an unknown id gives null.
        if (m_configs.ContainsKey(activityId))
        {
            return m_configs[activityId];
        }
        return null;
    }
    //根据当前排名是否可取排行榜奖励
    public bool GetCanGetScoreRewardByRank(int activityId ,int rank)
    {
        // True exactly when GetRankRewardConfigByRank would return a row for the same arguments;
        // an unknown activity gives false.
        if (m_configs.ContainsKey(activityId))
        {
            List<GameConfig.QMTimeLimitTreasureScoreRewardConfig> list = m_configs[activityId];
            for (int i = 0; i < list.Count; i++)
            {
                // Both ends are inclusive: with bands 1–3 and 4–10, rank 4 matches the second
                // band, while rank 11 matches none and yields false.
                if (rank >= list[i].iOrderMin && rank <= list[i].iOrderMax)
                {
                    return true;
                }
            }
        }
        return false;
    }
    //根据排名获取对应的数据
    public GameConfig.QMTimeLimitTreasureScoreRewardConfig GetRankRewardConfigByRank(int activityId, int rank)
    {
        if (m_configs.ContainsKey(activityId))
        {
            List<GameConfig.QMTimeLimitTreasureScoreRewardConfig> list = m_configs[activityId];
            for (int i = 0; i < list.Count; i++)
            {
                // When bands overlap, the row that arrived first wins.
                if (rank >= list[i].iOrderMin && rank <= list[i].iOrderMax)
                {
                    return list[i];
                }
            }
        }
        return null;
    }
}
