/*
 * Keeps the small-level group table in a static dictionary keyed by iGroupID. Init clears it and
 * AddConfigUnit fills it. QMSmallLevelConfigManager.GetMode reads a group's iType through
 * GetSmallLevelGroupConfig to pick a level's mode.
 */
using System.Collections.Generic;
using GameConfig;

public class QMSmallLevelGroupConfigManager : GenericBaseConfManager<GameConfig.QMSmallLevelGroupConfig>
{

    static Dictionary<int, QMSmallLevelGroupConfig> m_configs = new Dictionary<int, QMSmallLevelGroupConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMSmallLevelGroupConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMSmallLevelGroupConfig config_unit)
    {
        if (null != config_unit)
        {
            int groupId = config_unit.iGroupID;

            // A repeated group id is fatal: it is logged and ForceExit is called.
            if (m_configs.ContainsKey(groupId))
            {
                UnityMiddleWare.LogError("QMSmallLevelGroupConfigManager AddConfigUnit, repeated groupId " + groupId);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(groupId, config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("QMSmallLevelGroupConfigManager AddConfigUnit, config unit is null !");
    }

    /// <summary>
    /// 通过小关卡组ID得到小关卡组配置表
    /// </summary>
    /// <param name="groupId"></param>
    public QMSmallLevelGroupConfig GetSmallLevelGroupConfig(int groupId)
    {
        QMSmallLevelGroupConfig config = null;
        // A missing group logs an error and returns null; GetMode in the small-level manager then
        // falls back to NORMAL.
        if (m_configs.ContainsKey(groupId))
        {
            config = m_configs[groupId];
        }
        else
        {
            UnityMiddleWare.LogError("QMSmallLevelGroupConfigManager QMSmallLevelGroupConfig, config unit is not this groupId !" + groupId);
        }
        return config;
    }
}
