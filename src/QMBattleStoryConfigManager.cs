/*
 * Stores battle story rows from QMBattleStoryConfig, keyed by iStoryID, and returns them by story
 * id. Init empties the shared static dictionary before the load. FinishLoadFile only forwards to
 * the base class and adds no work of its own.
 */
using System.Collections.Generic;
using GameConfig;

public class QMBattleStoryConfigManager : GenericBaseConfManager<GameConfig.QMBattleStoryConfig>
{
    public QMBattleStoryConfigManager()
    { 
    }

    static private Dictionary<int, QMBattleStoryConfig> m_configs = new Dictionary<int, QMBattleStoryConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMBattleStoryConfig");

        base.Init(load_over_delg);
    }

    protected override void FinishLoadFile(ConfigWWWLoader loader)
    {
        base.FinishLoadFile(loader);
    }

    protected override void AddConfigUnit(QMBattleStoryConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iStoryID;
            // A repeated story id is logged and ForceExit is called; returning keeps Add from
            // throwing.
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("has contain battle story config of" + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(id, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMBattleStoryConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Missing story ids give null with no log, so callers can test for null to learn that no story
    /// exists.
    /// </summary>
    public QMBattleStoryConfig GetBattleStoryConf(int story_id)
    {
        if (m_configs.ContainsKey(story_id))
        {
            return m_configs[story_id]; 
        }
        else
        {
            return null;
        }
    }
}
