/*
 * Indexes tailor material rows by iStuffId in a static dictionary that Init clears before each
 * load. A repeated id is logged and the first row kept rather than forcing an exit.
 */
using System.Collections.Generic;
using UnityEngine;

public class QMTailorStuffConfigManager : GenericBaseConfManager<GameConfig.QMTailorStuffConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMTailorStuffConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMTailorStuffConfig config_unit)
    {
        if (config_unit != null)
        {

            // Checking first keeps Dictionary.Add from throwing on a repeated id.
            if (!m_configs.ContainsKey(config_unit.iStuffId))
            {
                m_configs.Add(config_unit.iStuffId,config_unit);
            }
            else
            {
                UnityMiddleWare.LogError("Repeated id: " + config_unit.iStuffId);
            }
        }
        else
        {
            UnityMiddleWare.LogError("Config unit is null !"  );
        }
    }

    /// <summary>
    /// An unknown id logs an error and returns null, so callers must check the result.
    /// </summary>
    public GameConfig.QMTailorStuffConfig GetConfig(int id)
    {
        GameConfig.QMTailorStuffConfig config = null;

        if (m_configs.ContainsKey(id))
        {
            config = m_configs[id];
        }
        else
        {
            UnityMiddleWare.LogError("Not Contains this id: " + id);
        }

        return config;
    }

    private static Dictionary<int,GameConfig.QMTailorStuffConfig> m_configs = new Dictionary<int,GameConfig.QMTailorStuffConfig>();

}
