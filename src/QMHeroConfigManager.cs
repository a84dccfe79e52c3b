/*
 * Loads hero attribute rows into a static table keyed by hero class id, wrapping each row in a
 * HeroConfig, and answers lookups and growth calculations from it. Init clears the table and then
 * loads the file, and AddConfigUnit receives the rows one at a time. ComputeSign hashes the
 * combined text of every stored hero's stats. GetHeroPropertyIncrement clamps the training level
 * to the train config manager's MAX_LEVEL. GetHeroPropertyIncrementByDegree reads per-race
 * multipliers from the degree elevation manager, so both of those managers must be loaded before
 * either method gives useful results.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using GameConfig;

public class QMHeroConfigManager : GenuineBaseConfManager<GameConfig.QMHeroAttributeConfig>
{
    /// <summary>
    /// The table is static, so every instance of this manager shares it; keys are hero class ids,
    /// and the first row for an id is the one kept.
    /// </summary>
    static private Dictionary<int, HeroConfig> m_configs = new Dictionary<int, HeroConfig>() ;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // The table is cleared before loading so a second Init does not find every id already
        // present and reject each row as a repeat.
        m_configs.Clear();
        LoadConfigFile("QMHeroAttributeConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMHeroAttributeConfig config_unit)
    {
        if (config_unit != null)
        {
            int hero_class_id = ((GameConfig.QMHeroAttributeConfig)config_unit).iHero_Class_ID;
            // A duplicate id is logged and the later row is dropped, and loading carries on.
            if (m_configs.ContainsKey(hero_class_id) == false)
            {
                HeroConfig config = new HeroConfig((GameConfig.QMHeroAttributeConfig)config_unit);
                m_configs.Add(hero_class_id, config);
            }
            else
            {
                UnityMiddleWare.LogError("QMHeroConfigManager AddConfigUnit, soldier_id is repeat !" + hero_class_id);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroConfigManager AddConfigUnit, config unit is null !");
        }
    }
    /// <summary>
    /// Appends every listed stat of every hero in turn, with no separator, and hashes the text, so
    /// a change to any of these stats changes the text being hashed; an empty table hashes the
    /// empty string.
    /// </summary>
    protected override  int ComputeSign()
    {
        StringBuilder sb = new StringBuilder();
        foreach (HeroConfig config in m_configs.Values)
        {
            sb.Append(config.Attack);
            sb.Append(config.AttackGap);
            sb.Append(config.AttackRate);
            sb.Append(config.BaseStar);
            sb.Append(config.BottomFloatFactor);
            sb.Append(config.CritAttack);
            sb.Append(config.DodgeRate);
            sb.Append(config.FightPower);
            sb.Append(config.GrowAttack) ;
            sb.Append(config.GrowDodgeRate) ;
            sb.Append(config.GrowHitRate) ;
            sb.Append(config.GrowHp) ;
            sb.Append(config.GrowLuckyRate) ;
            sb.Append(config.GrowMagicDefense) ;
            sb.Append(config.GrowPhysicalDefense) ;
            sb.Append(config.HitRate) ;
            sb.Append(config.HP) ;
            sb.Append(config.Level) ;
            sb.Append(config.LuckyDefenseRate) ;
            sb.Append(config.LuckyFactor) ;
            sb.Append(config.LuckyRate) ;
            sb.Append(config.MagicDefense) ;
            sb.Append(config.MoveSpeed) ;
            sb.Append(config.PhysicalDefense) ;
            sb.Append(config.TopFloatFactor) ;
        }
        return sb.ToString().GetHashCode();
    }


    //external interface
    public HeroConfig GetHeroConfig(int hero_class_id)
    {
        // There are two distinct failures, each with its own log message: nothing is loaded at
        // all, or this id is absent. Both return null, so callers must check the result.
        if (m_configs.Count == 0)
        {
            UnityMiddleWare.LogError("QMHeroConfigManager GetHeroConfig, config has no content ");
            return null ;
        }
        if (!m_configs.ContainsKey(hero_class_id))
        {
            UnityMiddleWare.LogError("QMHeroConfigManager GetHeroConfig, no match soldier id " + hero_class_id);
            return null;
        }

        return m_configs[hero_class_id];
    }

    /// <summary>
    /// Collects IconName from every non-null entry in dictionary enumeration order; returns an
    /// empty list when nothing is loaded.
    /// </summary>
    public List<string> GetAllHeroIconNames()
    {
        List<string> ret = new List<string>();

        foreach (HeroConfig config in m_configs.Values)
        {
            if (config != null)
            {
                ret.Add(config.IconName);
            }
        }

        return ret;
    }

    /// <summary>
    /// Falls back to 0 for an unknown hero, after GetHeroConfig has already logged the miss.
    /// </summary>
    public int GetBaseStar(int hero_class_id)
    {
        HeroConfig config = GetHeroConfig(hero_class_id);
        if (config != null)
        {
            return config.BaseStar;
        }
        else
        {
            return 0;
        }
    }


    /// <summary>
    /// Returns the growth over the base value for one stat at a training level: the stat's
    /// per-level growth times (train_level - 1), so level 1 adds nothing. With GrowHp 12 and
    /// train_level 5 the result is 12 * 4 = 48. With MAX_LEVEL 10 and train_level 15, the level is
    /// first clamped to 10, giving 12 * 9 = 108.
    /// </summary>
    public float GetHeroPropertyIncrement(int hero_class_id, int train_level, SOLDIER_ATTRIBUTE_TYPE type)
    {
        // Only the upper bound is clamped, and it relies on the train config manager already being
        // loaded so that MAX_LEVEL holds the highest level row.
        if (train_level > QMConfigCenter.Instance.HeroTrainConfigManager.MAX_LEVEL)
        {
            train_level = QMConfigCenter.Instance.HeroTrainConfigManager.MAX_LEVEL;
        }

        float increment_number = 0f;
        
        HeroConfig config = GetHeroConfig(hero_class_id);
        
        if (config != null)
        {
            switch (type)
            {
                case SOLDIER_ATTRIBUTE_TYPE.HP:
                    increment_number += config.GrowHp * (train_level - 1);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.ATTACK:
                    increment_number += config.GrowAttack * (train_level - 1);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE:
                    increment_number += config.GrowMagicDefense * (train_level - 1);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE:
                    increment_number += config.GrowPhysicalDefense * (train_level - 1);
                    break;
                // CRIT_RATE takes its growth from GrowLuckyRate.
                case SOLDIER_ATTRIBUTE_TYPE.CRIT_RATE:
                    increment_number += config.GrowLuckyRate * (train_level - 1);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.HIT_RATE:
                    increment_number += config.GrowHitRate * (train_level - 1);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.DODGE_RATE:
                    increment_number += config.GrowDodgeRate * (train_level - 1);
                    break;
                // These types, and any other value, have no growth here and yield 0.
                case SOLDIER_ATTRIBUTE_TYPE.ATTACK_SPEED_RATE:
                case SOLDIER_ATTRIBUTE_TYPE.BLOOD_SUCK_RATE:
                case SOLDIER_ATTRIBUTE_TYPE.BLOOD_RECOVER:
                case SOLDIER_ATTRIBUTE_TYPE.CD_REDUCE:
                case SOLDIER_ATTRIBUTE_TYPE.CD_CLEAR_RATE:
                case SOLDIER_ATTRIBUTE_TYPE.LUCKY_HEAL_RATE:
                default:
                    break;
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroConfigManager GetHeroPropertyIncrement QMHeroAttributeConfig is null " + hero_class_id);
        }

        return increment_number;
    }

    /// <summary>
    /// Scales a stat's growth value by the multiplier the degree elevation table gives for this
    /// hero's race and degree, instead of by a level count; GrowAttack 5 with fAttack_multiplier
    /// 2.5 gives 12.5.
    /// </summary>
    public float GetHeroPropertyIncrementByDegree(int hero_class_id, int degree, SOLDIER_ATTRIBUTE_TYPE type)
    {
        float increment_number = 0f;
        
        HeroConfig config = GetHeroConfig(hero_class_id);
        
        if (config != null)
        {
            // If the race or degree is missing, the elevation manager logs it and returns null,
            // and the result stays 0.
            QMHeroDegreeElevationConfig degreeConfig = QMConfigCenter.Instance.HeroDegreeElevationConfigManager.GetDegreeElevationConfig(config.Race , degree) ;
            if(degreeConfig != null)
            {
                // Only HP, attack and the two defenses have multipliers; every other type returns
                // 0.
                switch (type)
                {
                    case SOLDIER_ATTRIBUTE_TYPE.HP:
                        increment_number += config.GrowHp * (degreeConfig.fHp_multiplier);
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.ATTACK:
                        increment_number += config.GrowAttack * (degreeConfig.fAttack_multiplier);
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE:
                        increment_number += config.GrowMagicDefense * (degreeConfig.fMagic_deffence_multiplier);
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE:
                        increment_number += config.GrowPhysicalDefense * (degreeConfig.fPhy_deffence_multiplier);
                        break;
                }
            }
            
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroConfigManager GetHeroPropertyIncrement QMHeroAttributeConfig is null " + hero_class_id);
        }

        return increment_number;
    }


}
