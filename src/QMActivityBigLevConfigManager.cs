/*
 * Keeps the activity big-level rows from the QMActivityBigLevelConfig table in a static dictionary
 * keyed by iBigLevID, so every instance shares one table. Init empties that dictionary and then
 * requests the load. Rows reach the AddConfigUnit override, and GetConfig reads from the filled
 * dictionary.
 */
using System.Collections.Generic;
using GameConfig;

public class QMActivityBigLevConfigManager : GenericBaseConfManager<GameConfig.QMActivityBigLevelConfig>
{
    public QMActivityBigLevConfigManager()
    {
    }

    /// <summary>
    /// Static, so an Init on any instance clears what every instance sees.
    /// </summary>
    static Dictionary<int, QMActivityBigLevelConfig> m_configs = new Dictionary<int, QMActivityBigLevelConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMActivityBigLevelConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMActivityBigLevelConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iBigLevID;
            // A repeated id is logged and ForceExit is called. The return skips the Add, which
            // would otherwise throw on the duplicate key.
            if (m_configs.ContainsKey(id) != false)
            {
                UnityMiddleWare.LogError("QMActivityBigLevConfigManager AddConfigUnit, repeated  id " + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(id, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMActivityBigLevConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Returns null and logs when the id was never loaded, so callers must check the result.
    /// </summary>
    public QMActivityBigLevelConfig GetConfig(int bigLevID)
    {
        QMActivityBigLevelConfig config = null;
        if (m_configs.ContainsKey(bigLevID) != false)
        {
            config = m_configs[bigLevID];
        }
        else
        {
            UnityMiddleWare.LogError("Not contains this id: " + bigLevID);
        }

        return config;
    }
}
