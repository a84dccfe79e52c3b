/*
 * Keeps one reward row per tutorial id from a single table in a static map. Init clears and
 * refills the map through the base loader, and the map can return single rows or all of them.
 */
using System.Collections.Generic;
using GameConfig;

public class QMTutorialRewardConfigManager : GenericBaseConfManager<QMTutorialRewardConfig>
{
    private static Dictionary<int, QMTutorialRewardConfig> m_configs = new Dictionary<int, QMTutorialRewardConfig>();
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMTutorialRewardConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMTutorialRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            int tuto_id = config_unit.iTutorialId;
            // A repeated tutorial id is only logged; the first row stays and the later one is
            // ignored.
            if (!m_configs.ContainsKey(tuto_id))
                m_configs.Add(tuto_id, config_unit);
            else
                UnityMiddleWare.LogError("QMTutorialRewardConfigManager AddConfigUnit, the same TutorialId has existed, iTutorialId " + tuto_id);
        }
        else
            UnityMiddleWare.LogError("QMTutorialRewardConfigManager AddConfigUnit config unit is null !");
    }

    public QMTutorialRewardConfig GetTutorialRewardConfig(int tutoId)
    {
        if (m_configs.ContainsKey(tutoId))
            return m_configs[tutoId];
        // Misses are logged and yield null.
        UnityMiddleWare.LogError("QMTutorialRewardConfigManager GetTutorialRewardConfig m_configs not this iTutorialId" + tutoId);
        return null;
    }
    /// <summary>
    /// 获取所有的解锁Config
    /// </summary>
    /// <returns></returns>
    public List<QMTutorialRewardConfig> GetTutorialRewardList()
    {
        // A new list on each call, filled in the order the map enumerates its values, and empty
        // when nothing is loaded.
        List<QMTutorialRewardConfig> list = new List<QMTutorialRewardConfig>();
        list.AddRange(m_configs.Values);
        return list;
    }
}
