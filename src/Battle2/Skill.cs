using App.Smithy;
using Display;

namespace Battle2
{
	public class Skill
	{
		private int m_slot;
		private BloodFlyType m_kind;
		private FightSoldier m_config;
		private EffectHandle m_extra;
		private int m_level;
		/// <summary>
		/// Starts unresolved; setting Level or Kind later does not reset this cache, so a value
		/// resolved before a level change stays in force.
		/// </summary>
		private int m_is_skill = -1;

		/// <summary>
		/// Default constructor
		/// Sets kind to BloodFlyType.d
		/// </summary>
		public Skill()
		{
			Kind = BloodFlyType.d;
			m_is_skill = -1;
		}

		/// <param name="kind">The skill's kind</param>
		/// <param name="level">The skill level</param>
		public Skill(BloodFlyType kind, int level)
		{
			Kind = kind;
			Level = level;
		}

		/// <param name="slot">The skill's slot</param>
		/// <param name="kind">The skill's kind</param>
		/// <param name="level">The skill level</param>
		public Skill(int slot, BloodFlyType kind, int level) : this(kind, level)
		{
			Slot = slot;
			// Config is reset here and filled in afterward by the overloads that take a soldier.
			Config = null;
		}

		/// <param name="slot">The skill's slot</param>
		/// <param name="kind">The skill's kind</param>
		/// <param name="level">The skill level</param>
		/// <param name="config">The soldier the skill belongs to</param>
		public Skill(int slot, BloodFlyType kind, int level, FightSoldier config) : this(slot, kind, level)
		{
			Config = config;
		}

		/// <param name="slot">The skill's slot</param>
		/// <param name="kind">The skill's kind</param>
		/// <param name="level">The skill level</param>
		/// <param name="config">The soldier the skill belongs to</param>
		/// <param name="extra">The skill's effect</param>
		public Skill(int slot, BloodFlyType kind, int level, FightSoldier config, EffectHandle extra) : this(slot, kind, level, config)
		{
			Extra = extra;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="other">Skill to copy</param>
		public Skill(Skill other)
		{
			// A null source leaves the defaults: zero slot and level, null soldier and effect, and
			// the zero-valued kind.
			if(other != null)
			{
				Kind = other.Kind;
				Level = other.Level;
				Slot = other.Slot;
				Config = other.Config;
				Extra = other.Extra;
			}
		}

		public int Slot
		{
			get
			{
				return m_slot;
			}
			set
			{
				m_slot = value;
			}
		}

		public BloodFlyType Kind
		{
			get
			{
				return m_kind;
			}
			set
			{
				m_kind = value;
			}
		}

		public FightSoldier Config
		{
			get
			{
				return m_config;
			}
			set
			{
				m_config = value;
			}
		}

		public EffectHandle Extra
		{
			get
			{
				return m_extra;
			}
			set
			{
				m_extra = value;
			}
		}

		public int Level
		{
			get
			{
				return m_level;
			}
			set
			{
				m_level = value;
			}
		}

		/// <summary>
		/// Returns true if the kind is BloodFlyType.a or BloodFlyType.b
		/// </summary>
		/// <param name="skill">Skill to check</param>
		public static bool IsPassive(Skill skill)
		{
			if(skill != null)
			{
				if(skill.Kind == BloodFlyType.a || skill.Kind == BloodFlyType.b)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if the kind is BloodFlyType.a or the zero kind
		/// </summary>
		/// <param name="skill">Skill to check</param>
		public static bool IsActive(Skill skill)
		{
			if(skill != null)
			{
				// Comparing against 0 also matches any kind whose underlying enum value is zero,
				// so IsActive and IsPassive overlap on BloodFlyType.a.
				if(skill.Kind == BloodFlyType.a || skill.Kind == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if the kind is BloodFlyType.b or BloodFlyType.B
		/// </summary>
		/// <param name="skill">Skill to check</param>
		public static bool IsAttack(Skill skill)
		{
			if(skill != null)
			{
				if(skill.Kind == BloodFlyType.b || skill.Kind == BloodFlyType.B)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if the skill holds valid data
		/// </summary>
		/// <param name="skill">Skill to check</param>
		/// <returns>True if the skill is valid, false otherwise</returns>
		public static bool IsValid(Skill skill)
		{
			// Only BloodFlyType.c is rejected; every other kind, including the default-constructed
			// BloodFlyType.d, counts as valid.
			if(skill == null || skill.Kind == BloodFlyType.c)
			{
				return false;
			}
			return true;
		}
        
		/// <summary>
		/// Returns true if the skill is active and of a skill config type
		/// </summary>
		public bool CanTriggerSkill
		{
			get
			{
				// Both checks must pass, and IsActive runs first, so the config lookup is skipped
				// for non-active kinds.
				if(IsActive(this) && IsSkillConfigType)
				{
					return true;
				}
				return false;
			}
		}

        /// <summary>
		/// Determines from the skill config whether this is a general, combo or pet skill.
		/// </summary>
        public bool IsSkillConfigType
		{
			get
			{
			    // m_is_skill caches the lookup: -1 means not yet resolved, 0 means not a
			    // triggerable type, 1 means triggerable. A missing config leaves it at -1, so the
			    // lookup is retried on every read until a config exists.
			    if(m_is_skill == -1)
			    {
	                // The skill config is looked up by Level, not by Kind or Slot, so the level
	                // value doubles as the config key here.
	                GameConfig.QMSkillConfig skillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(this.Level);
	                if(skillConfig != null)
	                {
	                    SKILL_TYPE skillType = ConfigTypeConverter.ConvertSkillType(skillConfig.iSkill_type);
	                    if(skillType == SKILL_TYPE.GeneralSkill || skillType == SKILL_TYPE.ComboSkill || skillType == SKILL_TYPE.PetSkill)
	                    {
	                        m_is_skill = 1;
	                    }
	                    else
	                    {
	                        m_is_skill = 0;
	                    }
	                }
			    }
			    //不合法
			    if(m_is_skill == -1 || m_is_skill == 0)
			    {
			        return false;
			    }
				return true;
			}
		}
	}
}

// The callers also use the method form of the properties above.
public static class SkillMethodForm
{
	public static int Slot(this Battle2.Skill skill) { return skill.Slot; }
	public static void Slot(this Battle2.Skill skill, int value) { skill.Slot = value; }
	public static BloodFlyType Kind(this Battle2.Skill skill) { return skill.Kind; }
	public static void Kind(this Battle2.Skill skill, BloodFlyType value) { skill.Kind = value; }
	public static FightSoldier Config(this Battle2.Skill skill) { return skill.Config; }
	public static void Config(this Battle2.Skill skill, FightSoldier value) { skill.Config = value; }
	public static EffectHandle Extra(this Battle2.Skill skill) { return skill.Extra; }
	public static void Extra(this Battle2.Skill skill, EffectHandle value) { skill.Extra = value; }
	public static int Level(this Battle2.Skill skill) { return skill.Level; }
	public static void Level(this Battle2.Skill skill, int value) { skill.Level = value; }
}
