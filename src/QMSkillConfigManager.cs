/*
 * Loads SkillConfig rows into a static dictionary keyed by iSkill_id. It serves skill lookups, a
 * skill-type conversion and a signature hash. GetSkillType builds on GetSkillConfig and maps a
 * miss to SKILL_TYPE.UNKNOWN. ComputeSign overrides a base hook by folding three fields of every
 * row into one string and hashing it.
 */
using System.Collections.Generic;
using GameConfig;
using System.Text;

public class QMSkillConfigManager : GenuineBaseConfManager<GameConfig.QMSkillConfig>
{

    static Dictionary<int, QMSkillConfig> m_configs = new Dictionary<int, QMSkillConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("SkillConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMSkillConfig config_unit)
    {
        if (null != config_unit)
        {
            int skill_id = config_unit.iSkill_id;

            if (m_configs.ContainsKey(skill_id))
            {
                UnityMiddleWare.LogError("QMSkillConfigManager AddConfigUnit, repeated skill id " + skill_id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(skill_id, config_unit);
            }
        }
        else
            UnityMiddleWare.LogError("QMSkillConfigManager AddConfigUnit, config unit is null !");
    }

    /// <summary>
    /// 获取技能配置信息
    /// </summary>
    public QMSkillConfig GetSkillConfig(int skill_id) {
        // An empty table gets its own error message, so the log tells it apart from an id that is
        // missing from a filled table.
        if (m_configs.Count == 0) {
            UnityMiddleWare.LogError("QMSkillConfigManager GetSkillConfig, config has no content ");
            return null;
        }

        if (!m_configs.ContainsKey(skill_id)) {
            UnityMiddleWare.LogError("QMSkillConfigManager GetSkillConfig, no match skill id " + skill_id);
            return null;
        }
        return m_configs[skill_id];
    }

    /// <summary>
    /// 获取技能类型
    /// </summary>
    public SKILL_TYPE GetSkillType(int skill_id) {
        QMSkillConfig config = GetSkillConfig(skill_id);
        if (null != config) {
            return ConfigTypeConverter.ConvertSkillType(config.iSkill_type);
        }
        // GetSkillConfig has already logged the miss, so this only supplies the fallback value.
        return SKILL_TYPE.UNKNOWN;
    }

    protected override int ComputeSign()
    {
        StringBuilder ret = new StringBuilder();
        
        // Each row appends its three values with no separator; for example, size 3, CD 1.5 and
        // cast 0.2 append "31.50.2". The text follows the dictionary's enumeration order.
        foreach (var v in m_configs.Values)
        {
            ret.Append(v.iAttack_shape_size);
            ret.Append(v.fCd_time);
            ret.Append(v.fCast_duration);
        }

        return ret.ToString().GetHashCode();
    }
}
