/*
 * Loads degree elevation rows into a static two-level table, keyed first by race and then by
 * stage, and supplies the multiplier rows used for the hero manager's degree-based growth. Each
 * row's numeric race passes through ConfigTypeConverter.ConvertRace before it becomes a key, so
 * numeric values that convert to the same race share one inner table. Init clears the table before
 * loading, and a repeated race and stage pair ends the program through ForceExit.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using GameConfig;

public class QMHeroDegreeElevationConfigManager : GenuineBaseConfManager<QMHeroDegreeElevationConfig>
{
    /// <summary>
    /// The outer key is the converted race and the inner key is the stage number; each inner table
    /// is created when the first row of its race arrives.
    /// </summary>
    static private Dictionary<SOLDIER_RACE, Dictionary<int, QMHeroDegreeElevationConfig>> m_configs =
        new Dictionary<SOLDIER_RACE, Dictionary<int, QMHeroDegreeElevationConfig>>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMHeroDegreeElevationConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMHeroDegreeElevationConfig config_unit)
    {
        if (config_unit != null)
        {
            SOLDIER_RACE race = ConfigTypeConverter.ConvertRace(((QMHeroDegreeElevationConfig)config_unit).iRace);
            int stage = ((QMHeroDegreeElevationConfig)config_unit).iStage;
            if (m_configs.ContainsKey(race) == false)
            {
                Dictionary<int, QMHeroDegreeElevationConfig> newDic = new Dictionary<int, QMHeroDegreeElevationConfig>();
                newDic.Add(stage, (QMHeroDegreeElevationConfig)config_unit);
                m_configs.Add(race, newDic);
            }
            else
            {
                if (m_configs[race].ContainsKey(stage) == false)
                {
                    m_configs[race].Add(stage, (QMHeroDegreeElevationConfig)config_unit);
                }
                else
                {
                    UnityMiddleWare.LogError("QMHeroConfigManager AddConfigUnit,this race" + race + " stage repeated " + stage);
                    // A repeated stage within one race is fatal: it is logged and the program is
                    // forced to exit.
                    UnityMiddleWare.ForceExit();
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroTrainExperienceConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Walks every race and every stage row, appending the stage and the four multipliers, and
    /// hashes the combined text; the race key itself is not appended.
    /// </summary>
    protected override int ComputeSign()
    {
        StringBuilder sb = new StringBuilder();
        foreach (var race in m_configs.Keys)
        {
            foreach (var config in m_configs[race].Values)
            {
                sb.Append(config.iStage);
                sb.Append(config.fAttack_multiplier);
                sb.Append(config.fHp_multiplier);
                sb.Append(config.fPhy_deffence_multiplier);
                sb.Append(config.fMagic_deffence_multiplier);
            }
        }
        return sb.ToString().GetHashCode();
    }

    /// <summary>
    /// Returns null, with a separate log message, for an unknown race and for an unknown stage
    /// within a known race.
    /// </summary>
    public QMHeroDegreeElevationConfig GetDegreeElevationConfig(SOLDIER_RACE race, int stage)
    {
        if (m_configs.ContainsKey(race))
        {
            if (m_configs[race].ContainsKey(stage))
            {
                return m_configs[race][stage];
            }
            else
            {
                UnityMiddleWare.LogError("QMHeroDegreeElevationConfigManager GetDegreeElevationConfig, thist race" +
                                         race + " stage is not exist! " + stage);
                return null;
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroDegreeElevationConfigManager GetDegreeElevationConfig, race is not exist! " + race);
            return null;
        }

    }
}
