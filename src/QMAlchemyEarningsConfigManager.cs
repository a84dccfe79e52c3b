/*
 * Maps a player level to its alchemy earnings row, loaded from the AlchemyEarningsConfig file.
 * Init empties the static dictionary, asks for the file, then hands the callback to the base
 * class. Each row that reaches AddConfigUnit is stored under iPlayer_level, and
 * GetAlchemyEarningsConfig looks up an exact level.
 */
using System.Collections.Generic;
using GameConfig;

public class QMAlchemyEarningsConfigManager : GenericBaseConfManager<GameConfig.QMAlchemyEarningsConfig>
{
    public QMAlchemyEarningsConfigManager()
    {
    }

    static Dictionary<int, QMAlchemyEarningsConfig> m_configs = new Dictionary<int, QMAlchemyEarningsConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("AlchemyEarningsConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMAlchemyEarningsConfig config_unit)
    {
        if (config_unit != null)
        {
            // The player level is the key, so the table needs exactly one row per level.
            int id = config_unit.iPlayer_level;
            // On a duplicate level, the code logs it and calls ForceExit. The return avoids
            // Dictionary.Add throwing on the repeated key.
            if (m_configs.ContainsKey(id) != false)
            {
                UnityMiddleWare.LogError("QMAlchemyEarningsConfigManager AddConfigUnit, repeated soldier id " + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(id, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMAlchemyEarningsConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Exact match only: a level with no row, such as one above the highest listed, yields null
    /// after a log entry.
    /// </summary>
    public QMAlchemyEarningsConfig GetAlchemyEarningsConfig(int player_level)
    {
        QMAlchemyEarningsConfig config = null;
        if (m_configs.ContainsKey(player_level) != false)
        {
            config = m_configs[player_level];
        }
        else
        {
            UnityMiddleWare.LogError("QMAlchemyEarningsConfigManager GetAlchemyEarningsConfig, config unit is not this palyerlevel !" + player_level);
        }

        return config;
    }
}
