/*
 * Indexes tailor graph material rows by iTailorLevel in a static dictionary that Init clears
 * before loading. A repeated level is logged and the first row kept, and GetConfig logs an error
 * and returns null for an unknown level.
 */
using System.Collections.Generic;
using UnityEngine;

public class QMTailorGraphStuffConfigManager : GenericBaseConfManager<GameConfig.QMTailorGraphStuffConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMTailorGraphStuffConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMTailorGraphStuffConfig config_unit)
    {
        if (config_unit != null)
        {

            // The check keeps the first row for a level rather than letting Dictionary.Add throw
            // on the repeat.
            if (!m_configs.ContainsKey(config_unit.iTailorLevel))
            {
                m_configs.Add(config_unit.iTailorLevel, config_unit);
            }
            else
            {
                UnityMiddleWare.LogError("Repeated QMTailorGraphStuffConfig level: " + config_unit.iTailorLevel);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMTailorGraphStuffConfig unit is null !");
        }
    }

    public GameConfig.QMTailorGraphStuffConfig GetConfig(int tailorLevel)
    {
        GameConfig.QMTailorGraphStuffConfig config = null;

        if (m_configs.ContainsKey(tailorLevel))
        {
            config = m_configs[tailorLevel];
        }
        else
        {
            UnityMiddleWare.LogError("Not Contains this tailorLevel: " + tailorLevel);
        }

        return config;
    }

    /// <summary>
    /// Counts distinct loaded levels. This matches the highest level only when levels run from 1
    /// upward without gaps; for example, levels 1, 2 and 4 give 3.
    /// </summary>
    public int GetTailorLevelCount()
    {
        return m_configs.Count;
    }

    private static Dictionary<int, GameConfig.QMTailorGraphStuffConfig> m_configs = new Dictionary<int, GameConfig.QMTailorGraphStuffConfig>();

}
