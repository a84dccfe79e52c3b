/*
 * Loads hero star rows into a static table keyed first by hero aptitude and then by star level,
 * and answers star config lookups. Init clears the table before loading, and a repeated star level
 * within one aptitude ends the program through ForceExit. ComputeSign hashes the star level and
 * the four increments of every row.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using GameConfig;

public class QMHeroStarsConfigManager : GenuineBaseConfManager<GameConfig.QMHeroStarsConfig>
{
    /// <summary>
    /// The outer key is iHero_aptitude and the inner key is iStar_level; each inner table is
    /// created when the first row of its aptitude arrives.
    /// </summary>
    static private Dictionary<int, Dictionary<int, GameConfig.QMHeroStarsConfig>> m_configs = new Dictionary<int,Dictionary<int,QMHeroStarsConfig>>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMHeroStarsConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMHeroStarsConfig config_unit)
    {
        if (config_unit != null)
        {
            int star_level = ((QMHeroStarsConfig)config_unit).iStar_level;

            int heroAptitudes = ((QMHeroStarsConfig) config_unit).iHero_aptitude;
            if (m_configs.ContainsKey(heroAptitudes) == false)
            {
                Dictionary<int, QMHeroStarsConfig> newDic = new Dictionary<int, QMHeroStarsConfig>();
                newDic.Add(star_level , (QMHeroStarsConfig) config_unit);
                m_configs.Add(heroAptitudes, newDic);
            }
            else
            {
                if (m_configs[heroAptitudes].ContainsKey(star_level) == false)
                {
                    m_configs[heroAptitudes].Add((int)star_level, ((QMHeroStarsConfig)config_unit));
                }
                else
                {
                    UnityMiddleWare.LogError("QMHeroStarsConfigManager AddConfigUnit, star level repeated " + star_level);
                    UnityMiddleWare.ForceExit();
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroStarsConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Aptitude keys are walked but not appended, so only the per-row fields reach the hashed text.
    /// </summary>
    protected override  int ComputeSign()
    {
        StringBuilder sb = new StringBuilder();
        foreach (int target in m_configs.Keys)
        {
            foreach (var config in m_configs[target].Values)
            {
                sb.Append(config.iStar_level);
                sb.Append(config.iAttack_increment);
                sb.Append(config.iHp_increment);
                sb.Append(config.iMagic_deffence_increment);
                sb.Append(config.iPhy_deffence_increment);
            }
        }
        return sb.ToString().GetHashCode();
    }

    //public interface
    public bool CanUpgradeStar(int hero_aptitudes)
    {
        // Only checks that the aptitude has some star rows; no particular star level is looked at.
        return m_configs.ContainsKey(hero_aptitudes);
    }

    /// <summary>
    /// Returns null with a warning, not an error, when either the aptitude or the star level is
    /// missing.
    /// </summary>
    public QMHeroStarsConfig GetHeroStarsConfig(int hero_aptitudes , int starLevel)
    {
        QMHeroStarsConfig ret = null;

        if (m_configs.ContainsKey(hero_aptitudes) && m_configs[hero_aptitudes].ContainsKey(starLevel))
        {
            ret = m_configs[hero_aptitudes][starLevel];
        }

        if (ret == null)
        {
            UnityMiddleWare.LogWarning("QMHeroStarsConfigManager GetHeroStarsConfig, NOT find config for " + hero_aptitudes + " & start level " + starLevel);
        }

        return ret;
    }
}
