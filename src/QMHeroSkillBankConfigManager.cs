/*
 * Holds one skill bank row per hero class id and turns each row's skill entries into skill configs
 * looked up from the skill config manager. Init clears the static table and loads the file, and a
 * repeated hero id ends the program through ForceExit. Every query walks the row's entries up to
 * iSkill_total, also stopping at the array length. The queries differ in how they filter those
 * entries: by exact unlock degree, by degree at or below a limit, by the view flag, or by positive
 * skill type. Entries whose skill id has no skill config are logged and left out.
 */
using System.Collections.Generic;
using UnityEngine;
using GameConfig;

/// <summary>
/// Pairs a skill config with the degree at which the hero unlocks it, as built by
/// GetHeroAllSkillConfigs.
/// </summary>
public class HeroSkillConfig
{
    public HeroSkillConfig(int degree , QMSkillConfig qmSkillConfig)
    {
        this.UnLockDegree = degree ;
        this.SkillConfig = qmSkillConfig ;
    }

    public int UnLockDegree { get; set; }
    public QMSkillConfig SkillConfig { get; set; }
}

public class QMHeroSkillBankConfigManager : GenericBaseConfManager<QMHeroSkillBankConfig>
{
    /// <summary>
    /// Static table keyed by hero class id; each row is stored as loaded, not wrapped.
    /// </summary>
    static private Dictionary<int, QMHeroSkillBankConfig> m_configs = new Dictionary<int, QMHeroSkillBankConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("HeroSkillBankConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMHeroSkillBankConfig config_unit)
    {
        if (config_unit != null)
        {
            int soldier_id = config_unit.iHero_class_id;
            if (m_configs.ContainsKey(soldier_id))
            {
                UnityMiddleWare.LogError(soldier_id + " repeated ");
                // A repeated hero id is logged and then ends the program through ForceExit.
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(soldier_id, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroSkillBankConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Returns the stored row, or null with a logged error when the hero has no row.
    /// </summary>
    public QMHeroSkillBankConfig GetHeroSkillBankBySoldierId(int hero_class_id)
    {
        if (m_configs.ContainsKey(hero_class_id))
        {
            return m_configs[hero_class_id];
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroSkillBankBySoldierId not this Soldier SkillBank + " + hero_class_id);
            return null;
        }
    }

    /// <summary>
    /// Returns the skill config of the first entry whose unlock level equals degree exactly. If
    /// that entry's skill config is missing, the search goes on to later entries, and null comes
    /// back when no entry matches.
    /// </summary>
    public QMSkillConfig GetHeroSkillByHeroDegree(int hero_class_id , int degree)
    {
        if (m_configs.ContainsKey(hero_class_id))
        {
            QMHeroSkillBankConfig skillBank = m_configs[hero_class_id];
            int skill_total = skillBank.iSkill_total;
            
            // The loop is bounded by both the declared total and the array length, so a total of 5
            // with three entries reads three entries, and a total of 2 with five entries reads
            // two.
            for (int i = 0; i < skill_total && i < skillBank.astSkill_ids.Length; i++)
            {
                QMClientHeroSkill qmClientHeroSkill = skillBank.astSkill_ids[i];
                
                if (qmClientHeroSkill.iUnlock_level == degree)
                {
                    QMSkillConfig qmSkillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(qmClientHeroSkill.iSkill_id);
                    if (qmSkillConfig != null)
                    {
                        return qmSkillConfig;
                    }
                    else
                    {
                        UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroSkillByHeroDegree  skill id is not find " + qmClientHeroSkill.iSkill_id);
                    }
                }
            }

        }
        else
        {
            UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroSkillByHeroDegree, NOT find hero class id " + hero_class_id);
        }

        return null;
    }

    /// <summary>
    /// Collects the skill config of each entry in order, skipping and logging ids the skill manager
    /// does not know; an unknown hero gives an empty list.
    /// </summary>
    public List<QMSkillConfig> GetHeroAllSkills(int hero_class_id)
    {
        List<QMSkillConfig> ret = new List<QMSkillConfig>();

        if (m_configs.ContainsKey(hero_class_id))
        {
            QMHeroSkillBankConfig skillBank = m_configs[hero_class_id];
            int skill_total = skillBank.iSkill_total;

            for (int i = 0; i < skill_total && i < skillBank.astSkill_ids.Length; i++)
            {
                QMClientHeroSkill qmClientHeroSkill = skillBank.astSkill_ids[i];
                QMSkillConfig qmSkillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(qmClientHeroSkill.iSkill_id);
                if (qmSkillConfig != null)
                {
                    ret.Add(qmSkillConfig);
                }
                else
                {
                    UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroAllSkills  skill id is not find " + qmClientHeroSkill.iSkill_id);
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroAllSkills, NOT find hero class id " + hero_class_id);
        }
        return ret ;
    }

     /// <summary>
     /// Builds pairs of unlock degree and skill config; entries with skill id 0 are skipped without
     /// a log, before any lookup.
     /// </summary>
     public List<HeroSkillConfig> GetHeroAllSkillConfigs(int hero_class_id, bool isNeedView)
     {
         List<HeroSkillConfig> ret = new List<HeroSkillConfig>();

         if (m_configs.ContainsKey(hero_class_id))
         {
             QMHeroSkillBankConfig skillBank = m_configs[hero_class_id];
             int skill_total = skillBank.iSkill_total;

             for (int i = 0; i < skill_total && i < skillBank.astSkill_ids.Length; i++)
             {
                 QMClientHeroSkill qmClientHeroSkill = skillBank.astSkill_ids[i];
                 if (qmClientHeroSkill.iSkill_id != 0)
                 {
                     // With isNeedView true every entry passes; with false, only entries whose
                     // iIs_view is 0 are kept.
                     if (isNeedView || qmClientHeroSkill.iIs_view == 0)
                     {
                         QMSkillConfig qmSkillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(qmClientHeroSkill.iSkill_id);
                         if (qmSkillConfig != null)
                         {
                             ret.Add(new HeroSkillConfig(qmClientHeroSkill.iUnlock_level, qmSkillConfig));
                         }
                         else
                         {
                             UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroAllSkills  skill id is not find " +
                                                      qmClientHeroSkill.iSkill_id);
                         }
                     }
                 }
             }
         }
         else
         {
             UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroAllSkills, NOT find hero class id " + hero_class_id);
         }
         return ret;
     }

    /// <summary>
    /// Returns the raw skill ids, 0 included, with no skill config lookup; an unknown hero gives an
    /// empty list and no log.
    /// </summary>
    public List<int> GetHeroSkillIdList(int hero_class_id)
    {
        List<int> ret = new List<int>();

        if (m_configs.ContainsKey(hero_class_id))
        {
            QMHeroSkillBankConfig skillBank = m_configs[hero_class_id];

            int skill_total = skillBank.iSkill_total;
            for (int i = 0; i < skill_total && i < skillBank.astSkill_ids.Length; i++)
            {
                ret.Add(skillBank.astSkill_ids[i].iSkill_id);
            }
        }
        return ret ;
    }

    /// <summary>
    /// Keeps every entry unlocked at or below degree; for degree 3, entries unlocked at 1 and 3 are
    /// kept and one unlocked at 4 is not.
    /// </summary>
    public List<QMSkillConfig> GetHeroSkillListByDegree(int hero_class_id,int degree)
    {
        List<QMSkillConfig> list = new List<QMSkillConfig>();

        if (m_configs.ContainsKey(hero_class_id))
        {
            QMHeroSkillBankConfig skillBank = m_configs[hero_class_id];

            int skill_total = skillBank.iSkill_total;
            for (int i = 0; i < skill_total && i < skillBank.astSkill_ids.Length; i++)
            {
                QMClientHeroSkill qmClientHeroSkill = skillBank.astSkill_ids[i];

                if (qmClientHeroSkill.iUnlock_level <= degree)
                {
                    QMSkillConfig qmSkillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(qmClientHeroSkill.iSkill_id);
                    if (qmSkillConfig != null)
                    {
                        list.Add(qmSkillConfig);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroSkillListByDegree  skill id is not find " +
                                                 qmClientHeroSkill.iSkill_id);
                    }
                }
            }

        }
        else
        {
            UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetHeroSkillListByDegree, NOT find hero class id " + hero_class_id);
        }

        return list;
    }

     /// <summary>
     /// Keeps only entries whose skill config exists and converts to SKILL_TYPE.POSITIVE; every
     /// other entry is written through Log, not LogError.
     /// </summary>
     public List<QMSkillConfig> GetAllHeroPositiveSkillList(int hero_class_id)
     {
         List<QMSkillConfig> listPositive = new List<QMSkillConfig>();

         if (m_configs.ContainsKey(hero_class_id))
         {
             QMHeroSkillBankConfig skillBank = m_configs[hero_class_id];

             int skill_total = skillBank.iSkill_total;
             for (int i = 0; i < skill_total && i < skillBank.astSkill_ids.Length; i++)
             {
                 QMClientHeroSkill qmClientHeroSkill = skillBank.astSkill_ids[i];
                 QMSkillConfig qmSkillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(qmClientHeroSkill.iSkill_id);
                 if (qmSkillConfig != null && ConfigTypeConverter.ConvertSkillType(qmSkillConfig.iSkill_type) == SKILL_TYPE.POSITIVE)
                 {
                     listPositive.Add(qmSkillConfig);
                 }
                 else
                 {
                     UnityMiddleWare.Log("QMHeroSkillBankConfigManager GetAllHeroPositiveSkillList  skill id is not find " +
                                              qmClientHeroSkill.iSkill_id);
                 }
             }
         }
         else
         {
             UnityMiddleWare.LogError("QMHeroSkillBankConfigManager GetAllHeroPositiveSkillList, NOT find hero class id " + hero_class_id);
         }

         return listPositive;
     }
}
