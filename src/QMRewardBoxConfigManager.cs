/*
 * Keeps reward box rows from QMRewardBoxConfig under their iId in a static dictionary. Init
 * empties it before each load, AddConfigUnit fills it, and it offers a single lookup by box id.
 */
using System.Collections.Generic;
using GameConfig;

public class QMRewardBoxConfigManager : GenericBaseConfManager<GameConfig.QMRewardBoxConfig>
{
    public QMRewardBoxConfigManager()
    {
    }

    static Dictionary<int, QMRewardBoxConfig> m_configs = new Dictionary<int, QMRewardBoxConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMRewardBoxConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMRewardBoxConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iId;
            // A repeated id is logged and ForceExit is called. The return keeps Dictionary.Add
            // from throwing on the same key.
            if (m_configs.ContainsKey(id) != false)
            {
                UnityMiddleWare.LogError("QMRewardBoxConfigManager AddConfigUnit, repeated box id " + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(id, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMRewardBoxConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Logs whenever the result is null, which here means the box id was never loaded, and hands
    /// that null back to the caller.
    /// </summary>
    public QMRewardBoxConfig GetQMRewardBoxConfig(int box_id)
    {
        QMRewardBoxConfig config = null;
        if (m_configs.ContainsKey(box_id) != false)
        {
            config = m_configs[box_id];
        }
        if (config == null)
        {
            UnityMiddleWare.LogError("QMRewardBoxConfigManager GetQMRewardBoxConfig config is null boxId is " + box_id);
        }

        return config;
    }
}
