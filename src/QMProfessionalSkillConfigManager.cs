/*
 * Indexes professional skill rows by their module type code cast to QMModuleType, and a duplicate
 * type logs an error and forces an exit. Rows can be fetched one type at a time or copied out all
 * together.
 */
using GameConfig;
using System.Collections.Generic;

public class QMProfessionalSkillConfigManager : GenericBaseConfManager<QMProfessionalSkillConfig>
{
    private static Dictionary<QMModuleType, QMProfessionalSkillConfig> m_configs = new Dictionary<QMModuleType, QMProfessionalSkillConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMProfessionalSkillConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMProfessionalSkillConfig config_unit)
    {
        if (config_unit != null)
        {
            QMModuleType moduleType = (QMModuleType)config_unit.iIModuleType;

            if (m_configs.ContainsKey(moduleType))
            {
                UnityMiddleWare.LogError("QMProfessionalSkillConfig AddConfigUnit, repeated soldier id " + moduleType);
                UnityMiddleWare.ForceExit();
                return;
            }

            m_configs.Add(moduleType, config_unit);
        }
		else
		{
			UnityMiddleWare.LogError("QMProfessionalSkillConfig AddConfigUnit, config unit is null !");
		}
    }

    /// <summary>
    /// A missing type logs an error and returns null.
    /// </summary>
    public QMProfessionalSkillConfig GetProfessionalSkill(QMModuleType module_type)
    {
        QMProfessionalSkillConfig skill = null;

        if (m_configs.ContainsKey(module_type) == true)
        {
            skill = m_configs[module_type];
        }
        else
        {
            UnityMiddleWare.LogError("QMProfessionalSkillConfig QMProfessionalSkillConfig, config unit is not this QMProfessionalSkillConfig !" + module_type);
        }

        return skill;
    }


    /// <summary>
    /// Builds a new list on each call, in dictionary enumeration order. Adding or removing entries
    /// in it leaves the stored table unchanged.
    /// </summary>
    public List<QMProfessionalSkillConfig> GetAllProfessionalSkills()
    {
        List<QMProfessionalSkillConfig> retVal = new List<QMProfessionalSkillConfig>();
        foreach (QMProfessionalSkillConfig config in m_configs.Values)
        {
            retVal.Add(config);
        }

        return retVal;
    }
}
