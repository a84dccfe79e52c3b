/*
 * Wraps each skill-buff row in a BuffConfig that turns raw fields into enums, strings and colours,
 * and keeps these wrappers in a static table keyed by buff id. BuffConfig.GetBuffRelation passes
 * pairs of buff types on to the relation manager held by QMConfigCenter. The manager's ComputeSign
 * folds the adjustable timing and strength values of all loaded buffs into one integer.
 */
using GameConfig;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class BuffConfig
{
	private QMSkillBuffConfig m_config;
	/// <summary>
	/// Effect names are decoded once here, while the enum-typed properties below are converted from
	/// m_config on every read.
	/// </summary>
	public BuffConfig(QMSkillBuffConfig qm_config)
	{
		m_config = qm_config;
		BuffType = ConfigTypeConverter.ConvertBuffType(qm_config.iBuff_type);
		BirthEffectName = CommonTools.GetStringFromByteArr(qm_config.szBuff_birth_effect);
		// Clearing the byte arrays on the shared row leaves only the decoded strings, so a second
		// BuffConfig built from the same row would find these fields null.
		qm_config.szBuff_birth_effect = null;
		DurativeEffectName = CommonTools.GetStringFromByteArr(qm_config.szBuff_sustain_effect);
		qm_config.szBuff_sustain_effect = null;
		EndEffectName = CommonTools.GetStringFromByteArr(qm_config.szBuff_end_effect);
		qm_config.szBuff_end_effect = null;

		// These values are copied into settable properties, so they can be changed on this object
		// without touching the row. ComputeSign reads these copies.
		Param = m_config.fBuff_param;
		DurationTime = m_config.iBuff_duration;
		GapTime = m_config.fBuff_gap;
	}

	public int ID
	{
		get
		{
			return m_config.iBuff_id;
		}
	}


	public int Category
	{
		get
		{
			return m_config.iBuff_catg;
		}
	}


	public SKILL_HANDLE_STATE Condition
	{
		get
		{
			return ConfigTypeConverter.ConvertSkillHandleState(m_config.iBuff_condition);
		}
	}


	public SKILL_TARGET_TYPE TargetType
	{
		get
		{
			return ConfigTypeConverter.ConvertTargetType(m_config.iBuff_target);
		}
	}


	public int Rate
	{
		get
		{
			return m_config.iBuff_rate;
		}
	}


	public BUFF_TYPE BuffType { get; private set; }

	public float Param { get; set; }

	public int DurationTime { get; set; }

	public float GapTime { get; set; }

	public string BirthEffectName { get; private set; }

	public string DurativeEffectName { get; private set; }

	public string EndEffectName { get; private set; }

	public float EffectPos
	{
		get
		{
			return m_config.fBuff_effect_pos;
		}
	}


	public int EffectInspector
	{
		get
		{
			int inspector = m_config.iBuff_effect_inspect;
			// A configured 0 is reported as -1.
			if (0 == inspector)
			{
				return -1;
			}else
			{
				return inspector;
			}
		}
	}


	public EFFECT_POS EffectPos_BodyPart
	{
		get
		{
			return ConfigTypeConverter.ConvertEffectPosType(m_config.iBuff_effect_pos_bodypart);
		}
	}


	public Color BuffColor
	{
		get
		{
			return new Color(m_config.fBuff_color_r, m_config.fBuff_color_g, m_config.fBuff_color_b);
		}
	}


	public SoldierBuffEffectType BuffColorType
	{
		get
		{
			// Any colour type other than FLASH_COLOR and STAY_COLOR maps to eNone.
			SoldierBuffEffectType type = SoldierBuffEffectType.eNone;
			QMBuffSoldierColor cfg_type = (QMBuffSoldierColor)(m_config.iBuff_color_type);
			switch (cfg_type)
			{
				case QMBuffSoldierColor.FLASH_COLOR:
					type = SoldierBuffEffectType.eFlash;
					break;

				case QMBuffSoldierColor.STAY_COLOR:
					type = SoldierBuffEffectType.eStay;
					break;
			}

			return type;
		}
	}

	/// <summary>
	/// Returns UNKNOWN without a lookup when either type is UNKNOWN, so the relation manager is
	/// never asked about its placeholder row.
	/// </summary>
	public static BUFF_RELATION GetBuffRelation(BUFF_TYPE had_buff, BUFF_TYPE new_buff)
	{
		BUFF_RELATION relation = BUFF_RELATION.UNKNOWN;
		if (BUFF_TYPE.UNKNOWN != had_buff && BUFF_TYPE.UNKNOWN != new_buff)
		{
			relation = QMConfigCenter.Instance.BuffRelationConfigManager.GetBuffRelation(had_buff, new_buff);
		}

		return relation;
		
	}
}

public class QMBuffConfigManager : GenuineBaseConfManager<QMSkillBuffConfig>
{
	private static Dictionary<int, BuffConfig> m_configs = new Dictionary<int, BuffConfig>();
	public override void Init(LoadOverDelegate load_over_delg)
	{
		m_configs.Clear();

		LoadConfigFile("SkillBuffConfig");

		base.Init(load_over_delg);
	}

	protected override void AddConfigUnit(QMSkillBuffConfig config_unit)
	{
		if (null != config_unit)
		{
			int buff_id = config_unit.iBuff_id;
			// A repeated buff id is fatal.
			if (false == m_configs.ContainsKey(buff_id))
			{
				m_configs.Add(buff_id, new BuffConfig(config_unit));
			}else
			{
                UnityMiddleWare.LogError("QMBuffConfigManager AddConfigUnit, repeated config id " + buff_id);
                UnityMiddleWare.ForceExit();
			}
		}else
		{
            UnityMiddleWare.LogError("QMBuffConfigManager AddConfigUnit, config unit can NOT be NULL ");
		}
	}

	/// <summary>
	/// Logs and returns null when no row has this id.
	/// </summary>
	public BuffConfig GetBuffConfig(int buff_id)
	{
		if (m_configs.ContainsKey(buff_id))
		{
			return m_configs[buff_id];
		}else
		{
            UnityMiddleWare.LogError("QMBuffConfigManager GetBuffConfig, NOT find match config for buff id " + buff_id);
			return null;
		}
	}

	/// <summary>
	/// Appends DurationTime, GapTime, Param and Rate of every loaded buff, in dictionary
	/// enumeration order, into one string and returns that string's GetHashCode. Changes made
	/// through the settable properties therefore feed into the result.
	/// </summary>
	protected override int ComputeSign()
	{
		StringBuilder sb = new StringBuilder();
		foreach(BuffConfig config in m_configs.Values)
		{
			sb.Append(config.DurationTime);
			sb.Append(config.GapTime);
			sb.Append(config.Param);
			sb.Append(config.Rate);
		}

		return sb.ToString().GetHashCode();
	}

}
