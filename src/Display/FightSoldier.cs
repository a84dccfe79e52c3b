/*
 * Builds and holds one combatant's battle state, either from a player's Hero or from a
 * MonsterConfig, and runs that combatant's per-attack rolls and damage. Loading stacks attributes
 * in a fixed order. Config base values come first, then flat train and degree increments folded
 * into the base values, then summed percentage multipliers, then flat equipment, jewelry, posy and
 * team-talent modifiers. After that the skill lists are rebuilt and sorted for selection. During a
 * fight, callers use skill selection, hit and crit rolls and damage creation, which share the crit
 * flag stored by the roll, while UpdateBuffs advances buffs and skill cooldowns each frame.
 * Current HP goes through GenuineGuard and is clamped to the max HP modifier, so max HP has to be
 * set before HP is.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using Traps;
using IntroBehaviours;
using Buffs;
using GameRequests;
using Battle2;
using App.Smithy;
using Strings;
using TupleClass_2_Type = TupleClass<int, Traps.SkillInstance>;
namespace Display
{
    /// <summary>
	/// 战士属性类
	/// 负责战斗NPC的属性管理功能
	/// </summary>
	public class FightSoldier
	{
        #region 成员变量
        /// <summary>
        /// 玩家的战士ID
        /// 队伍里战士对应的ID，可以多个战士相同的ID
        /// 获取队伍信息的时候传回
        /// </summary>
        private	int	m_user_soldier_id;
		/// <summary>
		/// 战士ID
		/// </summary>
		private	int	m_soldier_id;
		/// <summary>
		/// 战士等级
		/// </summary>
		private	int	m_soldier_level;

        /// <summary>
        /// 死亡技能ID
        /// </summary>
        private int m_dead_skill_id;
        /// <summary>
        /// 输出类型
        /// </summary>
        private SOLDIER_OUTPUT_TYPE m_output_type;
        /// <summary>
		/// 战士在战斗配置表中对应的配置对象
		/// </summary>
		private	FightRoleConfig	m_fight_role_config;
		/// <summary>
		/// 当前攻击的目标
		/// </summary>
		private	FightSoldier	m_target_soldier;
        /// <summary>
        /// 暴击技能
        /// </summary>
        private SkillInstance m_crit_skill;
        
        //基础属性
        /// <summary>
		/// 初始阵营
		/// </summary>
		private	PARTY_TYPE	m_base_party;
		/// <summary>
		/// 初始攻击力
		/// </summary>
		private	IntModifier	m_base_attack;
		/// <summary>
		/// 初始生命值
		/// </summary>
		private	IntModifier	m_base_hp;
		/// <summary>
		/// 初始输出间隔时间
		/// </summary>
		private	float	m_base_output_gap_time;
		/// <summary>
		/// 初始输出范围x
		/// </summary>
		private	float	m_base_output_range_x;
		/// <summary>
		/// 初始输出范围y
		/// </summary>
		private	float	m_base_output_range_y;
        /// <summary>
        /// 初始暴击几率
        /// </summary>
        private FloatModifier m_base_luck_hit_rate;
        /// <summary>
        /// 初始暴击伤害系数
        /// </summary>
        private float m_base_luck_factor;
		/// <summary>
		/// 初始移动速度
		/// </summary>
		private	FloatModifier	m_base_move_speed;
		/// <summary>
		/// 初始搜索范围
		/// </summary>
		private	float	m_base_search_range;
		/// <summary>
		/// 初始物理防御力
		/// </summary>
		private	IntModifier	m_base_physical_defense;
		/// <summary>
		/// 初始魔法防御力
		/// </summary>
		private	IntModifier	m_base_magic_defense;
        /// <summary>
        /// 初始最低输出伤害系数
        /// </summary>
        private float m_base_bottom_output_factor;
        /// <summary>
        /// 初始顶级输出伤害系数
        /// </summary>
        private float m_base_top_output_factor;
		/// <summary>
		/// 初始攻击速度
		/// </summary>
		private	FloatModifier	m_base_attack_speed;
		/// <summary>
		/// 初始闪避率
		/// </summary>
		private	FloatModifier	m_base_dodge_rate;
		/// <summary>
		/// 初始命中率
		/// </summary>
		private	FloatModifier	m_base_hit_rate;
        /// <summary>
        /// 初始暴击防卫几率
        /// </summary>
        private IntModifier m_base_lucky_defense_rate;
		
		//基础属性
        /// <summary>
        /// 血脉加成属性
        /// </summary>
        private float m_blood_rate; //获取战士属性的时候配置
        /// <summary>
        /// 伤害系数
        /// </summary>
        private float m_damage_scale;
        /// <summary>
        /// 伤害附加值
        /// </summary>
        private float m_damage_offset;

		/// <summary>
		/// 战斗阵营
		/// </summary>
		private	PARTY_TYPE	m_fight_party;
		/// <summary>
		/// 战斗攻击力
		/// </summary>
		private	IntModifier	m_fight_attack;
		/// <summary>
		/// 最大生命值
		/// </summary>
		private	IntModifier	m_max_hp;
		/// <summary>
		/// 当前生命值
		/// </summary>
		private	int	m_current_hp;
		/// <summary>
		/// 战斗输出间隔时间
		/// </summary>
		private	FloatModifier	m_fight_output_gap_time;
        /// <summary>
        /// 战斗输出范围x
        /// </summary>
        private float m_fight_output_range_x;
        /// <summary>
        /// 战斗输出范围y
        /// </summary>
        private float m_fight_output_range_y;
        /// <summary>
        /// 暴击
        /// </summary>
        private FloatModifier m_fight_luck_hit_rate;
        /// <summary>
        /// 战斗暴击伤害系数
        /// </summary>
        private float m_fight_luck_factor;
		/// <summary>
		/// 移动速度
		/// </summary>
		private	FloatModifier	m_fight_move_speed;
		/// <summary>
		/// 搜索范围
		/// </summary>
		private	float	m_fight_search_range;
		/// <summary>
		/// 物理防御力
		/// </summary>
		private	IntModifier	m_fight_physical_defense;
		/// <summary>
		/// 魔法防御力
		/// </summary>
		private	IntModifier	m_fight_magic_defense;
        /// <summary>
        /// 战斗最低输出伤害系数
        /// </summary>
        private float m_fight_bottom_output_factor;
        /// <summary>
        /// 战斗顶级输出伤害系数
        /// </summary>
        private float m_fight_top_output_factor;
		/// <summary>
		/// 攻击速度
		/// </summary>
		private	FloatModifier	m_fight_attack_speed;
		/// <summary>
		/// 闪避率
		/// </summary>
		private	FloatModifier	m_fight_dodge_rate;
		/// <summary>
		/// 命中率
		/// </summary>
		private	FloatModifier	m_fight_hit_rate;
        /// <summary>
        /// 暴击防卫几率
        /// </summary>
        private IntModifier m_fight_lucky_defense_rate;
        /// <summary>
        /// 加血
        /// </summary>
        private IntModifier m_be_heal;
        //战斗属性

        /// <summary>
        /// 下一次攻击是否暴击
        /// </summary>
        private bool m_next_attack_crit;
        
		/// <summary>
		/// 装备列表
		/// </summary>
		private	Dictionary<GameProtocol.enHeroEquipType, NormalEquipment>	m_equipment_list = new Dictionary<GameProtocol.enHeroEquipType, NormalEquipment>();
        
        /// <summary>
        /// 普通技能列表
        /// </summary>
        private List<TupleClass_2_Type> m_normal_skill_list = new List<TupleClass_2_Type>();
		/// <summary>
		/// 自动技能列表
		/// </summary>
		private	List<TupleClass_2_Type>	m_auto_skill_list = new List<TupleClass_2_Type>();
        /// <summary>
        /// 技能输出技能列表
        /// </summary>
        private List<SkillInstance> m_skill_output_skill_list = new List<SkillInstance>();
		/// <summary>
		/// 主动技能列表
		/// Key:技能ID Value:技能属性
		/// </summary>
		private	Dictionary<int, SkillInstance>	m_positive_skill_list = new Dictionary<int, SkillInstance>();
		/// <summary>
		/// 被动技能列表
		/// </summary>
		private	Dictionary<PASSIVE_SKILL_TYPE, List<SkillInstance>>	m_passive_skill_list = new Dictionary<PASSIVE_SKILL_TYPE, List<SkillInstance>>();
		
        //技能属性
        /// <summary>
        /// 当前Buff列表
        /// </summary>
        private List<Buff> m_buff_list = new List<Buff>();

        /// <summary>
        /// 动画长度表
        /// 将动画长度数据缓存起来，避免每次都要动态地去寻找动画
        /// </summary>
        private Dictionary<string, float>	m_animation_length = new Dictionary<string, float>();
        /// <summary>
        /// 动画速度表
        /// 将动画速度数据缓存起来，避免每次都要动态地去寻找动画
        /// </summary>
        private Dictionary<string, float> m_animation_speed = new Dictionary<string, float>();

        /// <summary>
        /// 所有可使用技能（目前包括自动技能和主动技能）
        /// </summary>
        private List<SkillInstance> mAllSkillList = new List<SkillInstance>();
        /// <summary>
        /// 待替换的Buff
        /// </summary>
        private List<Buff> m_tmp_replace_buffs = new List<Buff>();
        /// <summary>
        /// 已结束待移除的Buff
        /// </summary>
        private List<Buff> m_disposed_buffs = new List<Buff>();
        #endregion

        #region API
        /// <summary>
        /// Loads everything from the hero through LoadFromSoldier, including the fight-power
        /// computation. The party fields stay at their defaults until SetParties is called, which
        /// the next constructor does.
        /// </summary>
        public FightSoldier(Hero soldier)
        {
            this.LoadFromSoldier(soldier);
        }

        /// <summary>
        /// Chains to the hero constructor so all attributes and skills are loaded first, then sets
        /// the base party and the fight party to the same value.
        /// </summary>
        public FightSoldier(Hero soldier, PARTY_TYPE party)
            : this(soldier)
        {
            this.SetParties(party);
        }

        /// <summary>
        /// 初始化怪物属性类
        /// </summary>
        /// <param name="user_soldier_id"></param>
        /// <param name="party"></param>
        /// <param name="fightRole"></param>
        public FightSoldier(int user_soldier_id, PARTY_TYPE party, MonsterConfig fightRole)
        {
            // Builds a monster. The ids and config must be set before InitBaseAttribute, which
            // reads m_fight_role_config for every stat. No train, degree, percentage or equipment
            // layers apply here and no fight power is computed, so LastFightPower stays 0.
            m_user_soldier_id = user_soldier_id;
            m_soldier_id = fightRole.SoldierID;
            m_fight_role_config = fightRole;

            this.SetParties(party);
            InitBaseAttribute();
            InitMonsterSkill();

            // InitAllSkill reads the auto and positive lists that InitMonsterSkill fills, so it
            // has to come after it.
            InitAllSkill();
        }

        /// <summary>
        /// 初始化战士属性类
        /// </summary>
        /// <param name="qmsoldier"></param>
        /// <param name="computeFightPower"></param>
        public void LoadFromSoldier(Hero qmsoldier, bool computeFightPower = true)
        {
            // A null hero only logs an error and leaves every field untouched, so the object keeps
            // whatever state it had, which is the field defaults when this is called from a
            // constructor.
            if (qmsoldier != null)
            {
                List<int> m_fightList = new List<int>();
                // Each friend soldier id is resolved through the owner and converted to its config
                // id, and ids the owner cannot resolve are skipped. For example, friend ids [11,
                // 12] where only 11 resolves, to config id 305, give [305]. The list built here is
                // passed on as the friend-id list, not as the fight list.
                List<int> m_friendList = qmsoldier.Owner().GetFriendSoldiers();

                for (int i = 0; i < m_friendList.Count; i++)
                {
                    int id = m_friendList[i];
                    Hero friend = qmsoldier.Owner().GetHero(id);
                    if (friend != null)
                    {
                        m_fightList.Add(friend.ConfigId());
                    }
                }
                // The owner's GetFightSoldiers() list is passed on as the fight list, and bond bonuses check it
                // for m_user_soldier_id.
                this.ApplySoldierAttributes(qmsoldier, qmsoldier.Owner().GetFightSoldiers(), m_fightList, computeFightPower);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.zn());
            }
        }

        /// <summary>
        /// 初始化战士属性类
        /// </summary>
        /// <param name="qmsoldier"></param>
        public void ApplySoldierAttributes(Hero qmsoldier, List<int> fightList, List<int> friendsSolderIdList, bool computeFightPower = true)
        {
            // Rebuilds the whole soldier from the hero. m_user_soldier_id is the hero's Uid, which
            // is the value GetBondAttributeAddValue later looks for in fightList. The config is
            // fetched by ConfigId before InitBaseAttribute reads it.
            m_user_soldier_id = qmsoldier.Uid();

            m_soldier_id = qmsoldier.ConfigId();
            m_soldier_level = qmsoldier.TrainLevel();
            m_fight_role_config = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(m_soldier_id);
            m_blood_rate = qmsoldier.AttackBonusRate();

            // Existing buffs are terminated before the stats are rebuilt, because the layers below
            // rebuild every stat from the config instead of adjusting the current values.
            ClearBuffs();

            // The order matters. InitBaseAttribute resets every value from config. The train and
            // degree steps then raise the base values and rebuild each fight modifier from its
            // base, so any modifier added before them would be lost. The percentage multipliers
            // come next and the flat equipment, posy and team-talent sources after them. Skills
            // are loaded last, and InitAllSkill sorts the combined list.
            InitBaseAttribute();
            InitTrainAttribute(qmsoldier);
            InitDegreeAttribute(qmsoldier);
            InitMultiplicationAttribute(qmsoldier, fightList, friendsSolderIdList);
            InitEquipmentAttribute(qmsoldier);
            InitPosyAttribute(qmsoldier);
            InitTeamTalentIntAttribute(qmsoldier);
            InitHeroSkill(qmsoldier);
            InitAllSkill();
            if (computeFightPower)
            {
                // The previous power is read before the new one is stored so that a change can be
                // detected. The notice goes out only for the local player's own hero, and only
                // when the owner is not mid-calculation, holds this hero, has a settled fight and
                // has the hero in the line-up. It also needs the stored value to have changed, for
                // example from 1520 to 1544.
                int oldFightPower = this.LastFightPower();
                LastFightPower(ComputeFightPower());
                if (!(qmsoldier.Owner().IsFightPowerCalculating()))
                {
                    if (qmsoldier.Owner().GetPlayerId() == GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
                    {
                        if (qmsoldier.Owner().GetAllHeroes().Contains(qmsoldier))
                        {
                            if (qmsoldier.Owner().IsFightSettled())
                            {
                                if (qmsoldier.Owner().IsInLineUp(qmsoldier))
                                {
                                    if (oldFightPower != this.LastFightPower())
                                    {
                                        qmsoldier.Owner().NoticeFightPowerChange();
                                    }
                                }
                            }

                        }
                    }
                }


            }
            // Both animation caches are emptied after a reload, so CacheAnimationLengths must be
            // called again. Until then GetSkillAnimationLength returns 0 and GetAnimationSpeed
            // returns 1.
            m_animation_length.Clear();
            m_animation_speed.Clear();
        }

        public void SetHpByRatio(float ratio)
        {
            // Only the length cache is cleared here, not the speed cache. CacheAnimationLengths
            // keeps the first speed it saw for a name, so speeds survive while lengths are read
            // again.
            m_animation_length.Clear();

            // The new HP is max HP times ratio, truncated and then clamped by the CurrentHp
            // setter. Max 1000 with ratio 0.25 gives 250, and a ratio above 1 gives 1000.
            // ResetFightState then clears buffs and reruns the passive update.
            this.CurrentHp((int)(this.MaxHp().GetCurrentValue() * ratio));

            this.ResetFightState();

        }

        public void SetParties(PARTY_TYPE party)
        {
            // The base party and fight party start out equal. FightParty can be changed later
            // while BaseParty keeps the original side, and IsSameSoldier compares BaseParty.
            m_base_party = party;
            m_fight_party = party;
        }
        #endregion

        #region 初始化
        #region 基础属性
        private void InitBaseAttribute()
        {
            // Resets every base and fight stat straight from the role config and discards all
            // earlier modifiers, so this must run before any layer that adds to them.
            m_output_type = m_fight_role_config.OutputType;

            // A boss whose config is a MonsterConfig gets config HP times BossHPMultiple truncated
            // to an int, or times 1 when the multiple is 0 or less. HP 5000 with multiple 2.7
            // gives 10000. A boss config that is not a MonsterConfig only logs, and this method
            // sets none of its HP fields.
            if (m_fight_role_config.FightRoleType == FIGHT_ROLE_TYPE.BOSS) //boss按照倍数加血
            {
                MonsterConfig monsterConfig = m_fight_role_config as MonsterConfig;
                if (monsterConfig != null)
                {
                    int multiple = monsterConfig.BossHPMultiple > 0 ? (int)monsterConfig.BossHPMultiple : 1;
                    this.MaxHp(new IntModifier(monsterConfig.HP * multiple));
                    // MaxHp is assigned before CurrentHp because the CurrentHp setter clamps
                    // against MaxHp().
                    m_base_hp = new IntModifier(this.MaxHp());
                    this.CurrentHp(this.MaxHp().GetCurrentValue());
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.zO() + m_fight_role_config.SoldierID);
                }
            }
            else
            {
                // Base HP and max HP are separate modifier instances built from the same value,
                // and current HP starts full.
                m_base_hp = new IntModifier(m_fight_role_config.HP);
                this.MaxHp(new IntModifier(m_base_hp));
                this.CurrentHp(m_base_hp.GetCurrentValue());
            }
            m_base_attack = new IntModifier(m_fight_role_config.Attack);
            // The fight attack starts as a separate modifier built from the base. Later layers
            // change the fight value, while m_base_attack holds the config value plus the train
            // and degree increments.
            this.FightAttack(new IntModifier(m_base_attack));

            // Only the fight output range is set from config; this method does not assign the base
            // range fields.
            m_fight_output_range_x = m_fight_role_config.AttackRangeX;
            m_fight_output_range_y = m_fight_role_config.AttackRangeY;

            // The base gap time is the plain value that CreateOutput and CalculateOutputValue add
            // to each duration. The fight gap time is a separate modifier exposed through
            // FightOutputGapTime.
            m_base_output_gap_time = m_fight_role_config.AttackGap;
            m_fight_output_gap_time = new FloatModifier(m_fight_role_config.AttackGap);

            m_base_luck_hit_rate = new FloatModifier(m_fight_role_config.LuckyRate);
            this.FightLuckHitRate(new FloatModifier(m_fight_role_config.LuckyRate));
            m_base_luck_factor = m_fight_role_config.LuckyFactor;
            m_fight_luck_factor = m_fight_role_config.LuckyFactor;
            m_base_move_speed = new FloatModifier((float)m_fight_role_config.MoveSpeed);
            m_fight_move_speed = new FloatModifier((float)m_fight_role_config.MoveSpeed);
            m_base_search_range = m_fight_role_config.SearchRange;
            m_fight_search_range = m_fight_role_config.SearchRange;
            m_base_physical_defense = new IntModifier(m_fight_role_config.PhysicalDefense);
            m_fight_physical_defense = new IntModifier(m_fight_role_config.PhysicalDefense);
            m_base_magic_defense = new IntModifier(m_fight_role_config.MagicDefense);
            m_fight_magic_defense = new IntModifier(m_fight_role_config.MagicDefense);
            m_base_bottom_output_factor = m_fight_role_config.BottomFloatFactor;
            m_fight_bottom_output_factor = m_fight_role_config.BottomFloatFactor;
            m_base_top_output_factor = m_fight_role_config.TopFloatFactor;
            m_fight_top_output_factor = m_fight_role_config.TopFloatFactor;

            m_base_attack_speed = new FloatModifier((float)m_fight_role_config.AttackRate);
            m_fight_attack_speed = new FloatModifier((float)m_fight_role_config.AttackRate);
            // Dodge, hit and lucky defence each get a base and fight pair built from the config.
            // The percentage and flat layers later change only the fight side.
            m_base_dodge_rate = new FloatModifier(m_fight_role_config.DodgeRate);
            this.FightDodgeRate(new FloatModifier(m_fight_role_config.DodgeRate));
            m_base_hit_rate = new FloatModifier(m_fight_role_config.HitRate);
            this.FightHitRate(new FloatModifier(m_fight_role_config.HitRate));
            m_base_lucky_defense_rate = new IntModifier(m_fight_role_config.LuckyDefenseRate);
            this.FightLuckyDefenseRate(new IntModifier(m_fight_role_config.LuckyDefenseRate));
            // The heal modifier starts empty and is only raised by SOLDIER_POSY_ADD_HEAL in
            // CalculateAdditiveAttribute. GetDamage adds the target's heal value to magic output.
            this.m_be_heal = new IntModifier();
            
            // A damage scale of 1, an offset of 0 and a flat defence of 0 leave the physical
            // formula in GetDamage unchanged until something else sets them.
            this.DamageScale(1f);
            this.DamageOffset(0f);
            this.FlatDefense(0);
        }

        private void InitNormalSkill()
        {
            // Rebuilds the weighted normal-attack list. Each entry keeps its rate as Value1 and a
            // new skill at cooldown stage 0 as Value2, and GetRandomNormalSkillID walks these
            // rates. Skill ids without a config are skipped without logging.
            m_normal_skill_list.Clear();
            if (m_fight_role_config != null)
            {
                for (int i = 0; i < m_fight_role_config.NormalAttacks.Count; ++i)
                {
                    QMNormalAttack normalAttack = m_fight_role_config.NormalAttacks[i];
                    int rate = normalAttack.iRate;
                    int skillId = normalAttack.iID;
                    QMSkillConfig skillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(skillId);
                    if (skillConfig != null)
                    {
                        SkillInstance skillAttribute = new SkillInstance(skillConfig);
                        skillAttribute.ApplyCooldownStage(0);

                        TupleClass_2_Type skillTuple = new TupleClass_2_Type(rate, skillAttribute);
                        m_normal_skill_list.Add(skillTuple);
                    }
                }

                // m_crit_skill is only assigned when the crit skill config exists, so a missing
                // config keeps any earlier value.
                int crit_skill_id = m_fight_role_config.CritAttack;
                QMSkillConfig crit_skill_config = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(crit_skill_id);
                if (crit_skill_config != null)
                {
                    m_crit_skill = new SkillInstance(crit_skill_config);
                    m_crit_skill.ApplyCooldownStage(0);
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.zo());
            }
        }

		private void InitAutoSkill()
		{
            // The dead-skill flag is reset before the scan, so it ends true only if a skill in
            // this config has a zero-parameter condition. When several do, m_dead_skill_id keeps
            // the last one.
            this.HasDeadSkill(false);
            m_auto_skill_list.Clear();
			if(m_fight_role_config != null)
			{
				for(int i = 0; i < m_fight_role_config.AutoAttacks.Count; ++i)
				{
					QMAutoAttack autoAtack = m_fight_role_config.AutoAttacks[i];
					int rate		= autoAtack.iRate;
					int skillId		= autoAtack.iID;
                    QMSkillConfig skillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(skillId);
					if(skillConfig != null)
					{
						SkillInstance skillAttribute = new SkillInstance(skillConfig);
                        skillAttribute.ApplyCooldownStage(0);

                        TupleClass_2_Type skillTuple = new TupleClass_2_Type(rate, skillAttribute);
                        // Dead skills stay in the auto list but do not feed the output list, and
                        // SelectSkillId skips them by the same HasZeroParamCondition test.
                        if(skillAttribute.HasZeroParamCondition()) //死亡技能
                        {
                            this.HasDeadSkill(true);
                            m_dead_skill_id = skillAttribute.GetSkillId();
                        }
                        else
                        {
                            AddOutputSkillAtt(skillAttribute);
                        }
						m_auto_skill_list.Add(skillTuple);
					}
				}
			}
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.zP());
			}
		}

        /// <summary>
        /// 将技能输出流的技能加入到输出技能list中
        /// </summary>
        private void AddOutputSkillAtt(SkillInstance skillAttribute)
        {
            // Follows the nested-skill chain recursively and adds every nested skill but not the
            // starting one. For A nesting B nesting C, B and C are added. The recursion ends when
            // GetNestedSkill returns null.
            if (skillAttribute != null && skillAttribute.GetNestedSkill() != null)
            {
                m_skill_output_skill_list.Add(skillAttribute.GetNestedSkill());
                AddOutputSkillAtt(skillAttribute.GetNestedSkill());
            }            
        }

        /// <summary>
        /// 初始化怪物技能属性
        /// </summary>
        private void InitMonsterSkill()
        {
            // The output list is cleared once here because both InitAutoSkill and the SPECIAL
            // branch below append to it.
            m_skill_output_skill_list.Clear();
            
            InitNormalSkill();
            InitAutoSkill();

            if (m_fight_role_config != null && m_fight_role_config is MonsterConfig)
            { 
                // Dictionary.Add throws on a repeated SPECIAL skill id in the monster's skill
                // list, unlike the hero path, which checks ContainsKey first.
                m_positive_skill_list.Clear();
                m_passive_skill_list.Clear();

                MonsterConfig monsterfightRole = (MonsterConfig)m_fight_role_config;
                List<int> skillIdList = monsterfightRole.Skills;
                for(int i = 0; i < skillIdList.Count; ++i)
                {
                    int skillId = skillIdList[i];
                    QMSkillConfig skillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(skillId);
                    if(skillConfig != null)
                    {
                        SkillInstance skillAttribute = new SkillInstance(skillConfig);
                        skillAttribute.ApplyCooldownStage(0);

                        // Only SPECIAL and PASSIVE types are handled here. Anything else, AUTO
                        // included, is logged and dropped.
                        if(skillAttribute.GetSkillType() == SKILL_TYPE.SPECIAL)
                        {
                            m_positive_skill_list.Add(skillAttribute.GetSkillId(), skillAttribute);
                            AddOutputSkillAtt(skillAttribute);
                        }
                        else if(skillAttribute.GetSkillType() == SKILL_TYPE.PASSIVE)
                        {
                            InitPassiveSkill(skillAttribute);
                        }
                        else
                        {
                            UnityMiddleWare.LogError(EncodedStringCache.zp() + skillAttribute.GetSkillId());
                        }
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.zQ() + m_fight_role_config.GetType() + EncodedStringCache.zq());
            }
            // These dispatches run after every skill list is filled. ResetFightState then clears
            // buffs and dispatches PASSIVE_SKILL_UPDATE.
            PassiveSkillDispatcher.DispatchPassiveSkill(this, null, PASSIVE_SKILL_TYPE.POSITIVE_SKILL_INIT);
            PassiveSkillDispatcher.DispatchPassiveSkill(this, null, PASSIVE_SKILL_TYPE.INITIATIVE_SKILL_UPDATE);
            this.ResetFightState();
        }
        private void InitHeroAutoSkill(SkillInstance skill_attribute)
        {
            // Hero auto skills get a fixed weight of 50 instead of a config rate. The dead-skill
            // and output-chain handling is the same as in InitAutoSkill.
            TupleClass_2_Type skillTuple = new TupleClass_2_Type(50, skill_attribute);
            if(skill_attribute.HasZeroParamCondition()) //死亡技能
            {
                this.HasDeadSkill(true);
                m_dead_skill_id = skill_attribute.GetSkillId();
            }
            else
            {
                AddOutputSkillAtt(skill_attribute);
            }
            m_auto_skill_list.Add(skillTuple);
        }

        /// <summary>
        /// 初始化英雄技能属性
        /// </summary>
        private void InitHeroSkill(Hero qmsoldier)
        {
            // heroNum becomes this hero's 1-based position among the occupied formation slots 0 to
            // 8, counted up to and including the hero. Occupied slots 0, 2 and 5 with this hero in
            // slot 5 give 3. If the hero is not found, heroNum ends as the count of all occupied
            // slots, and with no owner it stays 0.
            int heroNum = 0;
            if(qmsoldier.Owner() != null)
            {
                // The local player's heroes use the fight list type chosen in GameContext. Other
                // players' heroes are looked up in BATTLING_HERO_LIST.
                if (qmsoldier.Owner().GetPlayerId() == GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
                {
                    for (int i = 0; i <= 8; ++i)
                    {
                        Hero num = qmsoldier.Owner().GetFightHero(GameContext.GetInstance().GetSelfFightListType(), (FormationSlot)i);
                        if (num != null)
                        {
                            ++heroNum;
                            if (num.Uid() == qmsoldier.Uid())
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    for(int j = 0; j <= 8; ++j)
                    { 
                        Hero soldier = qmsoldier.Owner().GetFightHero(FIGHT_LIST_TYPE.BATTLING_HERO_LIST, (FormationSlot)j);
                        if (soldier != null)
                        {
                            ++heroNum;
                            if (soldier.Uid() == qmsoldier.Uid())
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Unlike the monster path, InitAutoSkill is not called, so the auto list is filled
            // only from the hero's own skill configs. InitNormalSkill still supplies the normal
            // and crit attacks from the role config.
            this.HasDeadSkill(false);
            m_auto_skill_list.Clear();
            m_skill_output_skill_list.Clear();

            InitNormalSkill();

            if(qmsoldier != null )
            {
                m_positive_skill_list.Clear();
                m_passive_skill_list.Clear();

                List<QMSkillConfig> skillConfigList = qmsoldier.FightSkillConfigs();
                for(int i = 0; i < skillConfigList.Count; ++i)
                {
                    QMSkillConfig skillConfig = skillConfigList[i];
                    // Each fight skill config becomes a new SkillInstance. PASSIVE skills get no
                    // cooldown stage applied in this loop.
                    SkillInstance skillAttribute = new SkillInstance(skillConfig);
                    //将主动技能和队长技能加入到列表
                    if(skillAttribute.GetSkillType() == SKILL_TYPE.SPECIAL)
                    {                        
                        // SPECIAL skills take their cooldown stage from their position only in IsPvpMode()
                        // mode; otherwise they stay at the stage set by their constructor.
                        if (GameContext.GetInstance().IsPvpMode())
                        {
                            skillAttribute.ApplyCooldownStage(heroNum);
                        }

                        // A repeated SPECIAL id keeps the first instance in the dictionary, but
                        // its nested chain is still appended to the output list again.
                        if (!m_positive_skill_list.ContainsKey(skillAttribute.GetSkillId()))
                        {
                            m_positive_skill_list.Add(skillAttribute.GetSkillId(), skillAttribute);
                        }
                        AddOutputSkillAtt(skillAttribute);
                    }
                    else if (skillAttribute.GetSkillType() == SKILL_TYPE.PASSIVE)
                    {
                        InitPassiveSkill(skillAttribute);
                    }
                    else if (skillAttribute.GetSkillType() == SKILL_TYPE.AUTO)
                    {
                        // AUTO skills always take their cooldown stage from heroNum, whatever the
                        // mode.
                        skillAttribute.ApplyCooldownStage(heroNum);

                        InitHeroAutoSkill(skillAttribute);                        
                    }
                    else
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.zR() + skillAttribute.GetSkillId());
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.zr());
            }
            PassiveSkillDispatcher.DispatchPassiveSkill(this, null, PASSIVE_SKILL_TYPE.POSITIVE_SKILL_INIT);
            PassiveSkillDispatcher.DispatchPassiveSkill(this, null, PASSIVE_SKILL_TYPE.INITIATIVE_SKILL_UPDATE);
            this.ResetFightState();
        }

        /// <summary>
        /// Merges the auto skills, dead skills included, with the positive skills and sorts them by
        /// CompareSkill, which gives the order SelectSkillId scans. List.Sort is not stable, so
        /// skills that compare equal may end up in any order.
        /// </summary>
        private void InitAllSkill()
        {
            mAllSkillList.Clear();
            for (int i = 0; i < m_auto_skill_list.Count; i++)
            {
                mAllSkillList.Add(m_auto_skill_list[i].Value2);
            }
            mAllSkillList.AddRange(m_positive_skill_list.Values);

            mAllSkillList.Sort(new Comparison<SkillInstance>(CompareSkill));
        }

        private int CompareSkill(SkillInstance left, SkillInstance right)
        {
            // Skills with an auto-cast config sort before skills without one. Between two
            // configured skills the lower iCastPriority comes first, so 1 sorts before 3. Two
            // unconfigured skills, or two with equal priority, compare as 0.
            HeroSkillAutoCastConfig leftSac = QMConfigCenter.Instance.HeroSkillAutoCastConfigManager.GetSkillCastConf(left.GetSkillId());
            HeroSkillAutoCastConfig rightSac = QMConfigCenter.Instance.HeroSkillAutoCastConfigManager.GetSkillCastConf(right.GetSkillId());
            if (leftSac != null && rightSac == null)
            {
                return -1;
            }
            else if (leftSac == null && rightSac != null)
            {
                return 1;
            }
            else if (leftSac != null && rightSac != null)
            {
                if (leftSac.iCastPriority < rightSac.iCastPriority)
                {
                    return -1;
                }
                else if(leftSac.iCastPriority > rightSac.iCastPriority)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// 初始化被动技能属性,类型有:队长技能
        /// </summary>
        private void InitPassiveSkill(SkillInstance skill_attribute)
        {
            // Groups passive skills by passive type and creates each group's list on first use.
            // Duplicates are kept, so the same id can appear twice in a group.
            PASSIVE_SKILL_TYPE passiveSkillType = skill_attribute.GetPassiveSkillType();
            if(!m_passive_skill_list.ContainsKey(passiveSkillType))
            {
                m_passive_skill_list.Add(passiveSkillType, new List<SkillInstance>());
            }
            m_passive_skill_list[passiveSkillType].Add(skill_attribute);
        }

		/// <summary>
		/// 初始化装备属性,一件装备中有相关属性必须大于0才会传递过来
		/// 属性传递到客户端只从英雄队伍内获取
		/// </summary>
		/// <param name="qmsoldier"></param>
		private void InitEquipmentAttribute(Hero qmsoldier)
		{
			// The equipment map is cleared first and only refilled when the hero is in a line-up.
			// IsInLineUp fills tfindex, which selects the FightEquipment whose items are read;
			// FIRST is only the value passed in.
			m_equipment_list.Clear();
			if(qmsoldier != null)
			{
                FIGHT_EQUIP_INDEX tfindex = FIGHT_EQUIP_INDEX.FIRST;

                if (qmsoldier.Owner().IsInLineUp(qmsoldier, ref tfindex))
                {
                    FightEquipment fightEquip = qmsoldier.Owner().GetFightEquipment(tfindex);

                    if (fightEquip != null)
                    {
                        // Every enHeroEquipType slot is visited. Whatever GetSavedEquip returns
                        // decides the branch, and only NormalEquipment and JewelryItem2
                        // contribute.
                        Array enumArray = Enum.GetValues(typeof(enHeroEquipType));
                        for (int i = 0; i < enumArray.Length; ++i)
                        {
                            GameProtocol.enHeroEquipType enum_tmp = (GameProtocol.enHeroEquipType)enumArray.GetValue(i);
                            EquipmentBase baseEquip = fightEquip.GetSavedEquip(enum_tmp);

                            // Normal equipment counts only when FightIndex() is non-null. It is
                            // then recorded for GetEquipment, and each attribute from ItemCount()
                            // goes through SoldierAttributeDispatcher. Jewelry adds its
                            // IsEquipped() attributes as flat RING modifiers keyed by the item's
                            // SlotId.
                            if (baseEquip is NormalEquipment)
                            {
                                if (((NormalEquipment)baseEquip).FightIndex() != null) //没取到装备数据是不计算的
                                {
                                    m_equipment_list.Add(enum_tmp, ((NormalEquipment)baseEquip));

                                    Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> attributeDict = ((NormalEquipment)baseEquip).ItemCount();
                                    foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object> item in attributeDict)
                                    {
                                        SoldierAttributeDispatcher.ApplyAttribute(this, (NormalEquipment)baseEquip, item.Key, item.Value);
                                    }
                                }
                            }
                            else if (baseEquip is JewelryItem2)
                            {
                                Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> attributeDict = ((JewelryItem2)baseEquip).IsEquipped();
                                foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> item in attributeDict)
                                {
                                    CalculateAdditiveAttribute(ATTRIBUTE_SOURCE_TYPE.RING, ((ItemBase)baseEquip).SlotId(), item.Key, item.Value);
                                }
                            }

                        }

                        // Suit bonuses are applied once per suit id from BuildSuitBonuses, after
                        // all slots have been read.
                        Dictionary<int, SuitConfig.SuitAttributeType> attr_dict = fightEquip.BuildSuitBonuses();
                        foreach (int item in attr_dict.Keys)
                        {
                            SuitConfig suitcfg = QMConfigCenter.Instance.SuitConfigManager.GetQMSuitConfig(item);
                            SuitAttributeApplier.ApplySuitAttributes(this, suitcfg, attr_dict[item]);
                        }                        
                    }
                }
			}            
		}

        private void InitPosyAttribute(Hero qmsoldier)
        {
            // Flat posy bonuses come from the same line-up FightEquipment as the equipment step.
            // They are skipped entirely for a hero outside the line-up or without an equipment
            // set.
            if (qmsoldier == null)
            {
                return;
            }

            FIGHT_EQUIP_INDEX tfindex = FIGHT_EQUIP_INDEX.FIRST;

            if (qmsoldier.Owner().IsInLineUp(qmsoldier, ref tfindex))
            {
                FightEquipment fightEquip = qmsoldier.Owner().GetFightEquipment(tfindex);

                if (fightEquip == null)
                {
                    return;
                }

                Array enumArray = Enum.GetValues(typeof(QM_POSY_INDEX_IN_HERO_TEAM));

                for (int i = 0; i < enumArray.Length; i++)
                {
                    QM_POSY_INDEX_IN_HERO_TEAM enum_tmp = (QM_POSY_INDEX_IN_HERO_TEAM)enumArray.GetValue(i);
                    InscriptionItem posy = fightEquip.GetPosy(enum_tmp);

                    if (posy == null)
                    {
                        continue;
                    }

                    Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> dict = posy.ObtainedTime();

                    // The extra percentage depends on the ids of all sorted posies, so it is the
                    // same for every slot, though it is recomputed on each pass of the loop.
                    List<InscriptionItem> indexPosys = fightEquip.SortedPosies();
                    List<int> posyIdList = new List<int>();
                    for (int j = 0; j < indexPosys.Count; j++) //此处为英雄法宝队伍内获得同种类的法宝id的列表
                    {
                        posyIdList.Add(indexPosys[j].ItemId());
                    }

                    int extralValue = QMConfigCenter.Instance.PosyExtraConfigManager.GetAllExtra(posyIdList);

                    foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> item in dict)
                    {
                        // An attribute is kept only if it is valid for this soldier's output type.
                        // It is then scaled by the extra percentage and truncated, so 200 with an
                        // extra of 50 gives (int)(200 * 1.5) = 300.
                        if (GameUtility.IsSoldierOutputValid(item.Key, OutputType()))
                        {
                            int attributeValue = (int)(item.Value * (1 + extralValue / 100f));
                            SOLDIER_ATTRIBUTE_TYPE type = item.Key;
                            // The posy HP, physical-defence and magic-defence bonus types are
                            // redirected to FIGHT_SOLDIER_ATTACK before being added.
                            if (type == SOLDIER_ATTRIBUTE_TYPE.SOLDIER_POSY_BONUS_HP || type == SOLDIER_ATTRIBUTE_TYPE.SOLDIER_POSY_BONUS_PHY_DEF || type == SOLDIER_ATTRIBUTE_TYPE.SOLDIER_POSY_BONUS_MAGIC_DEF) //血量，物防，魔防
                            {
                                type = SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK;
                            }
                            // The source id joins the enum position and the posy's SlotId as
                            // decimal text and parses the result. Position 2 with SlotId 37 gives
                            // 237. int.Parse throws OverflowException if the joined digits exceed
                            // the int range.
                            string posyMixId = i.ToString() + ((ItemBase)posy).SlotId().ToString(); //法宝位置组合法宝id
                            int posyMixIdInt = int.Parse(posyMixId);
                            CalculateAdditiveAttribute(ATTRIBUTE_SOURCE_TYPE.POSY, posyMixIdInt, type, attributeValue);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 阵法天赋影响的战斗属性
        /// </summary>
        /// <param name="qmsoldier"></param>
        private void InitTeamTalentIntAttribute(Hero qmsoldier)
        {
            // Team talent bonuses apply only when the owner's IsInLineUp() check passes for this hero.
            if (qmsoldier != null && qmsoldier.Owner().IsInLineUp(qmsoldier))
            {
                // Each integer talent attribute is added as a flat modifier whose source id is the
                // talent index.
                TeamTalentData tinfo = qmsoldier.Owner().GetTeamTalentInfo();

                if (tinfo != null)
                {
                    Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> dict = tinfo.IntAttributes();

                    foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> item in dict)
                    {
                        CalculateAdditiveAttribute(ATTRIBUTE_SOURCE_TYPE.TEAM_TALENT, tinfo.TalentIndex, item.Key, item.Value);
                    }
                }
            }
        }

		/// <summary>
		/// 初始化基础修炼属性
		/// </summary>
		/// <param name="soldier"></param>
		private void InitTrainAttribute(Hero soldier)
		{
			if(soldier != null)
			{
                // Adds the per-train-level increments for seven stats into the base values.
                // CalculateBaseAttribute ignores increments of 0 or below and truncates the
                // integer stats, so 12.7 attack adds 12.
                QMHeroConfigManager heroConfigManager = QMConfigCenter.Instance.HeroConfigManager;
				//生命
				CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP, heroConfigManager.GetHeroPropertyIncrement(soldier.ConfigId(), soldier.TrainLevel(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP));
				//攻击
				CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK, heroConfigManager.GetHeroPropertyIncrement(soldier.ConfigId(), soldier.TrainLevel(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK));
				//物防
				CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE, heroConfigManager.GetHeroPropertyIncrement(soldier.ConfigId(), soldier.TrainLevel(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE));
				//魔防
				CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE, heroConfigManager.GetHeroPropertyIncrement(soldier.ConfigId(), soldier.TrainLevel(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE));
                //爆击几率
                CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_LUCK_HIT_RATE, heroConfigManager.GetHeroPropertyIncrement(soldier.ConfigId(), soldier.TrainLevel(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_LUCK_HIT_RATE));
                //命中
                CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HIT_RATE, heroConfigManager.GetHeroPropertyIncrement(soldier.ConfigId(), soldier.TrainLevel(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HIT_RATE));
                //闪避
                CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_DODGE_RATE, heroConfigManager.GetHeroPropertyIncrement(soldier.ConfigId(), soldier.TrainLevel(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_DODGE_RATE));
            }
		}

        /// <summary>
        /// 初始化阶级系数
        /// </summary>
        /// <param name="soldier"></param>
        private void InitDegreeAttribute(Hero soldier)
        {
            if (soldier != null)
            {
                // The degree config lookup by race and degree stage only decides whether this step
                // runs. The increments themselves come from the hero config manager by config id
                // and stage. A missing degree config is logged and nothing is applied.
                QMHeroDegreeElevationConfig heroDegreeElevationConfigManager = QMConfigCenter.Instance.HeroDegreeElevationConfigManager.GetDegreeElevationConfig(soldier.Config().Race, soldier.DegreeStage());
                if (heroDegreeElevationConfigManager != null)
                {
                    QMHeroConfigManager heroConfigManager = QMConfigCenter.Instance.HeroConfigManager;
                    //生命
                    float hp = heroConfigManager.GetHeroPropertyIncrementByDegree(soldier.ConfigId(), soldier.DegreeStage(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP);
                    CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP, hp);
                    //攻击
                    float attack = heroConfigManager.GetHeroPropertyIncrementByDegree(soldier.ConfigId(), soldier.DegreeStage(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK);
                    CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK, attack);
                    //物防
                    float phyDef = heroConfigManager.GetHeroPropertyIncrementByDegree(soldier.ConfigId(), soldier.DegreeStage(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE);
                    CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE, phyDef);
                    //魔防
                    float magicDef = heroConfigManager.GetHeroPropertyIncrementByDegree(soldier.ConfigId(), soldier.DegreeStage(), SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE);
                    CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE.ALLOT_EXP, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE, magicDef);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.zS() + soldier.ConfigId() + EncodedStringCache.zs() + soldier.DegreeStage());
                }
            }
        }

        /// <summary>
        /// 初始化效果系数
        /// </summary>
        /// <param name="qmsoldier"></param>
        private void InitMultiplicationAttribute(Hero qmsoldier, List<int> fightList, List<int> friendsSolderIdList)
        {
            // Percentages from every source are first summed per attribute and then applied as one
            // multiplier each. A 0.2 star HP bonus and a 0.1 bond HP bonus become a single factor
            // of 1.3, not 1.2 and then 1.1. All of them are recorded under the FRIENDSHIP source
            // type.
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, float>();

            GetBondAttributeAddValue(qmsoldier, fightList, friendsSolderIdList, attAddValues);
            GetStarLevelAttributeAddValue(qmsoldier, attAddValues);
            GetJewelryPercentAttributeAddValue(qmsoldier, attAddValues);
            GetTeamTalentPercentAttributeAddValue(qmsoldier, attAddValues);

            GetPosyPercentAttributeAddValue(qmsoldier, attAddValues);

            // Each summed entry goes through CalculateMultiplicationAttribute, which skips sums of
            // 0 or below.
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> item in attAddValues)
            {
                CalculateMultiplicationAttribute(ATTRIBUTE_SOURCE_TYPE.FRIENDSHIP, item.Key, item.Value);
            }
        }

        /// <summary>
        /// 获取星级影响的属性
        /// </summary>
        /// <param name="soldier"></param>
        /// <param name="attAddValues"></param>
        private void GetStarLevelAttributeAddValue(Hero soldier, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            if (soldier != null)
            {
                // Star increments are whole percentages divided by 100, so iHp_increment 20 adds
                // 0.2 to the HP sum. A missing stars config only logs.
                QMHeroStarsConfig heroStarsConfig = QMConfigCenter.Instance.HeroStarsConfigManager.GetHeroStarsConfig(soldier.Config().IAptitude, soldier.Star());
                if (heroStarsConfig != null)
                {
                    AddAttributeDirectoyValue(attAddValues, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP, (float)heroStarsConfig.iHp_increment / 100);
                    AddAttributeDirectoyValue(attAddValues, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK, (float)heroStarsConfig.iAttack_increment / 100);
                    AddAttributeDirectoyValue(attAddValues, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE, (float)heroStarsConfig.iPhy_deffence_increment / 100);
                    AddAttributeDirectoyValue(attAddValues, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE, (float)heroStarsConfig.iMagic_deffence_increment / 100);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.zS() + soldier.ConfigId() + EncodedStringCache.zs() + soldier.DegreeStage());
                }
            }
        }

        /// <summary>
        /// 获取饰品影响的属性
        /// </summary>
        /// <param name="soldier"></param>
        /// <param name="attAddValues"></param>
        private void GetJewelryPercentAttributeAddValue(Hero soldier, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            if (soldier != null)
            {
                FIGHT_EQUIP_INDEX tfindex = FIGHT_EQUIP_INDEX.FIRST;

                if (soldier.Owner().IsInLineUp(soldier, ref tfindex))
                {
                    FightEquipment fightEquip = soldier.Owner().GetFightEquipment(tfindex);

                    if (fightEquip != null)
                    {
                        Array enumArray = Enum.GetValues(typeof(enHeroEquipType));
                        for (int i = 0; i < enumArray.Length; i++)
                        {
                            enHeroEquipType enum_tmp = (enHeroEquipType)enumArray.GetValue(i);
                            JewelryItem2 ring = fightEquip.GetSavedEquip(enum_tmp) as JewelryItem2;

                            if (ring != null)
                            {
                                // Jewelry percentages count only when ObtainedTime() is non-null.
                                // Each FightIndex() entry is summed as given, without the division
                                // by 100 used for stars.
                                if (ring.ObtainedTime() != null) //没取到饰品数据是不计算的
                                {
                                    Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> dict = ring.FightIndex();

                                    foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> item in dict)
                                    {
                                        AddAttributeDirectoyValue(attAddValues, item.Key, item.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the posy percent attribute add value.
        /// </summary>
        /// <param name="soldier">Soldier.</param>
        /// <param name="attAddValues">Att add values.</param>
        private void GetPosyPercentAttributeAddValue(Hero soldier, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            if (soldier != null)
            {
                FIGHT_EQUIP_INDEX tfindex = FIGHT_EQUIP_INDEX.FIRST;

                if (soldier.Owner().IsInLineUp(soldier, ref tfindex))
                {
                    FightEquipment fightEquip = soldier.Owner().GetFightEquipment(tfindex);

                    if (fightEquip == null)
                    {
                        return;
                    }

                    // Unlike the flat posy step, the extra percentage is added to each posy
                    // percentage before dividing by 100. A value of 10 with an extra of 15 adds
                    // 0.25.
                    List<InscriptionItem> indexPosys = fightEquip.SortedPosies();
                    List<int> posyIdList = new List<int>();
                    for (int j = 0; j < indexPosys.Count; j++)
                    {
                        posyIdList.Add(indexPosys[j].ItemId());
                    }

                    int extralValue = QMConfigCenter.Instance.PosyExtraConfigManager.GetAllExtra(posyIdList);

                    Array enumArray = Enum.GetValues(typeof(QM_POSY_INDEX_IN_HERO_TEAM));

                    for (int i = 0; i < enumArray.Length; i++)
                    {
                        QM_POSY_INDEX_IN_HERO_TEAM enum_tmp = (QM_POSY_INDEX_IN_HERO_TEAM)enumArray.GetValue(i);
                        InscriptionItem posy = fightEquip.GetPosy(enum_tmp);

                        if (posy == null)
                        {
                            continue;
                        }

                        Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> dict = posy.GetFloatAttributes();

                        foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> item in dict)
                        {
                            SOLDIER_ATTRIBUTE_TYPE type = item.Key;
                            // The bonus types are remapped to attack as in InitPosyAttribute, but
                            // the output-type check still tests the original key.
                            if (type == SOLDIER_ATTRIBUTE_TYPE.SOLDIER_POSY_BONUS_HP || type == SOLDIER_ATTRIBUTE_TYPE.SOLDIER_POSY_BONUS_PHY_DEF || type == SOLDIER_ATTRIBUTE_TYPE.SOLDIER_POSY_BONUS_MAGIC_DEF) //血量，物防，魔防
                            {
                                type = SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK;
                            }
                            if (GameUtility.IsSoldierOutputValid(item.Key, OutputType()))
                            {
                                AddAttributeDirectoyValue(attAddValues, type, (item.Value + extralValue) / (float)100);
                            }
                        }

                    }

                }

            }

        }

        private void GetBondAttributeAddValue(Hero qmsoldier, List<int> fightList, List<int> friendsSoldierIdList, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            // Bond bonuses apply only to heroes, and only when fightList contains this soldier's
            // m_user_soldier_id. A null fightList skips them.
            if (m_fight_role_config.FightRoleType != FIGHT_ROLE_TYPE.HERO) //只计算英雄羁绊的情况
            {
                return;
            }

            if (fightList == null)
            {
                return;
            }

            // The bond list is looked up by the hero's config id. Each entry's Type selects the
            // check, and null entries are skipped.
            if (fightList.Contains(m_user_soldier_id)) //战斗队伍挑了当前战士才有
            {
                List<BondConfig> bondConfigList = QMConfigCenter.Instance.BondConfigManager.GetBondConfigListByHeroId(qmsoldier.ConfigId());
                for (int i = 0; i < bondConfigList.Count; i++)
                {
                    BondConfig bc = bondConfigList[i];
                    if (bc != null)
                    {
                        BondConfig.BondType bondType = bc.Type;
                        switch (bondType)
                        {
                            // Hero-type bonds add nothing in this method. Equip and jewelry bonds
                            // require every related item id to be equipped.
                            case BondConfig.BondType.Hero:
                                break;
                            case BondConfig.BondType.Equip:
                                CalculateEquipBondAttributeAddValue(qmsoldier, bc, attAddValues);
                                break;
                            case BondConfig.BondType.Jewelry:
                                CalculateJewelryBondAttributeAddValue(qmsoldier, bc, attAddValues);
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gets the team talent percent attribute add value.
        /// </summary>
        /// <param name="soldier">Soldier.</param>
        /// <param name="attAddValues">Att add values.</param>
        private void GetTeamTalentPercentAttributeAddValue(Hero soldier, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            if (soldier != null && soldier.Owner().IsInLineUp(soldier))
            {
                TeamTalentData tinfo = soldier.Owner().GetTeamTalentInfo();

                if (tinfo != null)
                {
                    Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> dict = tinfo.PercentAttributes();

                    foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> item in dict)
                    {
                        AddAttributeDirectoyValue(attAddValues, item.Key, item.Value);
                    }
                }
            }
        }

        /// <summary>
        /// 计算战士羁绊影响的属性
        /// </summary>
        /// <param name="qmsoldier"></param>
        /// <param name="fightList"></param>
        /// <param name="friendsSoldierIdList"></param>
        /// <param name="bc"></param>
        /// <param name="attAddValues"></param>
        private void CalculateHeroBondAttributeAddValue(Hero qmsoldier, List<int> fightList, List<int> friendsSoldierIdList, BondConfig bc, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            // Collects the config ids of the fight-list heroes the owner can resolve, plus the
            // given friend ids. The bond is granted only if every RelateList id is among them, so
            // an empty RelateList always qualifies.
            List<int> rids = new List<int>();

            for (int i = 0; i < fightList.Count; i++) //获取上阵英雄加入队伍
            {
                int id = fightList[i];
                Hero num = qmsoldier.Owner().GetHero(id);
                if (num != null)
                {
                    rids.Add(num.ConfigId());
                }
            }

            if (friendsSoldierIdList != null) //还有一些不在阵上的我方的战士id
            {
                for (int i = 0; i < friendsSoldierIdList.Count; i++)
                {
                    int friendsSoldierId = friendsSoldierIdList[i];
                    rids.Add(friendsSoldierId);
                }
            }

            for (int i = 0; i < bc.RelateList.Count; i++)
            {
                int relateSoldierId = bc.RelateList[i];
                if (!rids.Contains(relateSoldierId))
                {
                    return;
                }
            }

            foreach (KeyValuePair<AttributeType, float> item in bc.AttributeAddList)
            {
                CalculateBondAttributeAddValue(item.Key, item.Value, attAddValues);
            }
        }

        /// <summary>
        /// 计算装备羁绊影响的属性 羁绊上面的英雄装备
        /// </summary>
        /// <param name="qmsoldier"></param>
        /// <param name="bc"></param>
        /// <param name="attAddValues"></param>
        private void CalculateEquipBondAttributeAddValue(Hero qmsoldier, BondConfig bc, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            // Gathers the ids of line-up normal equipment whose FightIndex() is non-null. A single
            // missing RelateList id returns without any bonus, and an empty RelateList always
            // grants it.
            List<int> equipIds = new List<int>();
            if (qmsoldier != null)
            {
                FIGHT_EQUIP_INDEX tfindex = FIGHT_EQUIP_INDEX.FIRST;

                if (qmsoldier.Owner().IsInLineUp(qmsoldier, ref tfindex))
                {
                    FightEquipment fightEquip = qmsoldier.Owner().GetFightEquipment(tfindex);

                    if (fightEquip != null)
                    {
                        Array enumArray = Enum.GetValues(typeof(enHeroEquipType));
                        for (int i = 0; i < enumArray.Length; i++)
                        {
                            enHeroEquipType enum_tmp = (enHeroEquipType)enumArray.GetValue(i);
                            NormalEquipment heroEquip = fightEquip.GetSavedEquip(enum_tmp) as NormalEquipment;

                            if (heroEquip != null)
                            {
                                if (heroEquip.FightIndex() != null) //没取到装备数据是不计算的
                                {
                                    equipIds.Add(heroEquip.ItemId());
                                }
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < bc.RelateList.Count; i++)
            {
                int equipId = bc.RelateList[i];
                if (!equipIds.Contains(equipId))
                {
                    return;
                }
            }

            foreach (KeyValuePair<AttributeType, float> item in bc.AttributeAddList)
            {
                CalculateBondAttributeAddValue(item.Key, item.Value, attAddValues);
            }
        }


        /// <summary>
        /// 计算饰品羁绊影响的属性 羁绊上面的英雄饰品
        /// </summary>
        /// <param name="qmsoldier"></param>
        /// <param name="bc"></param>
        /// <param name="attAddValues"></param>
        private void CalculateJewelryBondAttributeAddValue(Hero qmsoldier, BondConfig bc, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            // Uses the same all-or-nothing check as the equipment bond, but over jewelry whose
            // ObtainedTime() is non-null.
            List<int> ringIds = new List<int>();
            if (qmsoldier != null)
            {
                FIGHT_EQUIP_INDEX tfindex = FIGHT_EQUIP_INDEX.FIRST;

                if (qmsoldier.Owner().IsInLineUp(qmsoldier, ref tfindex))
                {
                    FightEquipment fightEquip = qmsoldier.Owner().GetFightEquipment(tfindex);

                    if (fightEquip != null)
                    {
                        Array enumArray = Enum.GetValues(typeof(enHeroEquipType));
                        for (int i = 0; i < enumArray.Length; i++)
                        {
                            enHeroEquipType enum_tmp = (enHeroEquipType)enumArray.GetValue(i);
                            JewelryItem2 ring = fightEquip.GetSavedEquip(enum_tmp) as JewelryItem2;

                            if (ring != null)
                            {
                                if (ring.ObtainedTime() != null) //没取到饰品数据是不计算的
                                {
                                    ringIds.Add(ring.ItemId());
                                }
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < bc.RelateList.Count; i++)
            {
                int equipId = bc.RelateList[i];
                if (!ringIds.Contains(equipId))
                {
                    return;
                }
            }

            foreach (KeyValuePair<AttributeType, float> item in bc.AttributeAddList)
            {
                CalculateBondAttributeAddValue(item.Key, item.Value, attAddValues);
            }
        }

        /// <summary>
        /// 计算羁绊影响的属性效果系数
        /// </summary>
        /// <param name="attr_type"></param>
        /// <param name="value"></param>
        /// <param name="attAddValues"></param>
        private void CalculateBondAttributeAddValue(AttributeType attr_type, float value, Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues)
        {
            // Only positive values count, and only the attack, HP and two defence types map to
            // soldier attributes. Other AttributeType values are ignored without logging.
            if (value > 0)
            {
                switch (attr_type)
                {
                    case AttributeType.Attack:
                        AddAttributeDirectoyValue(attAddValues, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK, value);
                        break;
                    case AttributeType.HP:
                        AddAttributeDirectoyValue(attAddValues, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP, value);
                        break;
                    case AttributeType.MagicDefence:
                        AddAttributeDirectoyValue(attAddValues, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE, value);
                        break;
                    case AttributeType.PhyDefence:
                        AddAttributeDirectoyValue(attAddValues, SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE, value);
                        break;
                }
            }
        }

        private void AddAttributeDirectoyValue(Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attAddValues, SOLDIER_ATTRIBUTE_TYPE type, float value)
        {
            // Accumulates into the shared map, so several sources for one attribute add up before
            // InitMultiplicationAttribute applies them.
            if (attAddValues.ContainsKey(type))
            {
                attAddValues[type] += value;
            }
            else
            {
                attAddValues.Add(type, value);
            }
        }


        /// <summary>
        /// 计算基础属性
        /// </summary>
        private void CalculateBaseAttribute(ATTRIBUTE_SOURCE_TYPE source_type, SOLDIER_ATTRIBUTE_TYPE attr_type, float value)
		{	
			// Adds to a base value and then rebuilds the fight modifier from the new base, which
			// drops every modifier previously applied to that fight value. Callers therefore have
			// to run before the multiplicative and additive layers.
			if(value > 0)
			{
				switch(attr_type)
				{
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK:
						m_base_attack = new IntModifier(m_base_attack.GetCurrentValue() + (int)value);
						this.FightAttack(new IntModifier(m_base_attack));
						break;
				    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK_SPEED:
                        m_base_attack_speed = new FloatModifier(m_base_attack_speed.GetCurrentValue() + value);
                        m_fight_attack_speed = new FloatModifier(m_base_attack_speed);
                        break;
                    // Gap time, the ranges, search range and FIGHT_SOLDIER_HIT are accepted and
                    // ignored in this layer.
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_GAP_TIME:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_OUTPUT_RANGE_X:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_OUTPUT_RANGE_Y:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_SEARCH_RANGE:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HIT:
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_LUCK_HIT_RATE:
                        m_base_luck_hit_rate = new FloatModifier(m_base_luck_hit_rate.GetCurrentValue() + value);
                        this.FightLuckHitRate(new FloatModifier(m_base_luck_hit_rate));
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_DODGE_RATE:
					    m_base_dodge_rate = new FloatModifier(m_base_dodge_rate.GetCurrentValue() + value);
					    this.FightDodgeRate(new FloatModifier(m_base_dodge_rate));
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HIT_RATE:
					    m_base_hit_rate = new FloatModifier(m_base_hit_rate.GetCurrentValue() + value);
					    this.FightHitRate(new FloatModifier(m_base_hit_rate));
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_LUCK_DEFENSE_RATE:
					    m_base_lucky_defense_rate = new IntModifier(m_base_lucky_defense_rate.GetCurrentValue() + (int)value);
					    this.FightLuckyDefenseRate(new IntModifier(m_base_lucky_defense_rate));
						break;
					// An HP increase also refills current HP to the new base, so HP is full after
					// loading.
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP:
					    m_base_hp = new IntModifier(m_base_hp.GetCurrentValue() + (int)value);
					    this.MaxHp(new IntModifier(m_base_hp));
                        this.CurrentHp(m_base_hp.GetCurrentValue());
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE:
					    m_base_magic_defense = new IntModifier(m_base_magic_defense.GetCurrentValue() + (int)value);
					    m_fight_magic_defense = new IntModifier(m_base_magic_defense); 
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MOVE_SPEED:
					    m_base_move_speed = new FloatModifier(m_base_move_speed.GetCurrentValue() + value);
					    m_fight_move_speed = new FloatModifier(m_base_move_speed);
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE:
					    m_base_physical_defense = new IntModifier(m_base_physical_defense.GetCurrentValue() + (int)value);
					    m_fight_physical_defense = new IntModifier(m_base_physical_defense); 
						break;
					// Other attribute types are logged and ignored.
					default:
                        UnityMiddleWare.LogError(EncodedStringCache.zT() + attr_type);
						break;
				}
			}
		}

		
		/// <summary>
		/// 计算效果系数
		/// </summary>
		private void CalculateMultiplicationAttribute(ATTRIBUTE_SOURCE_TYPE source_type, SOLDIER_ATTRIBUTE_TYPE attr_type, float value)
		{
			// Each positive percentage becomes a source with factor 1 + value, applied with the
			// modifier types' * operator, so 0.3 becomes a factor of 1.3. Zero or negative values
			// are ignored, so this layer never lowers a stat. Every source takes its name from
			// EncodedStringCache.zt(), so sources differ only by type and factor.
			if(value > 0)
			{
				ModifierBase.Source s = new ModifierBase.Source(source_type, EncodedStringCache.zt(), 1 + value);
				switch(attr_type)
				{
				    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK:    
						this.FightAttack(this.FightAttack() * s);
						break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK_SPEED:
					    m_fight_attack_speed *= s;
						break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_GAP_TIME:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_OUTPUT_RANGE_X:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_OUTPUT_RANGE_Y:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_SEARCH_RANGE:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HIT:
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_LUCK_HIT_RATE:   
						this.FightLuckHitRate(this.FightLuckHitRate() * s);
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_DODGE_RATE:   
						this.FightDodgeRate(this.FightDodgeRate() * s);
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HIT_RATE:   
						this.FightHitRate(this.FightHitRate() * s);
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_LUCK_DEFENSE_RATE:   
						this.FightLuckyDefenseRate(this.FightLuckyDefenseRate() * s);
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP:    
						// Scaling max HP also resets current HP to the new max.
						this.MaxHp(this.MaxHp() * s);
                        this.CurrentHp(this.MaxHp().GetCurrentValue());
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE:    
						m_fight_magic_defense *= s;
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MOVE_SPEED:    
					    m_fight_move_speed *= s; 
						break;
					case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE: 
					    m_fight_physical_defense *= s; 
						break;
					default:
                        UnityMiddleWare.LogError(EncodedStringCache.zU() + attr_type);
						break;
				}
			}
		}

        /// <summary>
        /// 计算加或者减影响的属性
        /// </summary>
        /// <param name="source_type"></param>
        /// <param name="id"></param>
        /// <param name="attr_type"></param>
        /// <param name="value"></param>
        private void CalculateAdditiveAttribute(ATTRIBUTE_SOURCE_TYPE source_type, int id, SOLDIER_ATTRIBUTE_TYPE attr_type, int value)
        {
            // Flat bonuses become a source named by the source type and the id text, added with
            // the modifier types' + operator. Values of 0 or less are ignored. Only this layer
            // handles SOLDIER_POSY_ADD_HEAL, which raises the heal modifier that magic output
            // uses.
            if (value > 0)
            {
                ModifierBase.Source s = new ModifierBase.Source(source_type, id.ToString(), value);
                switch (attr_type)
                {
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK:
                        this.FightAttack(this.FightAttack() + s);
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_ATTACK_SPEED:
                        m_fight_attack_speed += s;
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_GAP_TIME:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_OUTPUT_RANGE_X:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_OUTPUT_RANGE_Y:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_SEARCH_RANGE:
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HIT:
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_LUCK_HIT_RATE:
                        this.FightLuckHitRate(this.FightLuckHitRate() + s);
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_DODGE_RATE:
                        this.FightDodgeRate(this.FightDodgeRate() + s);
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HIT_RATE:
                        this.FightHitRate(this.FightHitRate() + s);
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_LUCK_DEFENSE_RATE:
                        this.FightLuckyDefenseRate(this.FightLuckyDefenseRate() + s);
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_HP:
                        this.MaxHp(this.MaxHp() + s);
                        this.CurrentHp(this.MaxHp().GetCurrentValue());
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MAGIC_DEFENSE:
                        m_fight_magic_defense += s;
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_MOVE_SPEED:
                        m_fight_move_speed += s;
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.FIGHT_SOLDIER_PHY_DEFENSE:
                        m_fight_physical_defense += s;
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_POSY_ADD_HEAL:
                        this.m_be_heal +=s;
                        break;
                    default:
                        UnityMiddleWare.LogError(EncodedStringCache.zU() + attr_type);
                        break;
                }
            }
        }
        #endregion

        #region 动画设置
        /// <summary>
        /// 为战士类设置动画对象
        /// </summary>
        public void CacheAnimationLengths(BaseSoldierBehaviour behaviour)
        {
            // Caches each animation state's length and speed by name from the behaviour's bone
            // animation. Both caches must be empty or hold the same names, since
            // ApplySoldierAttributes clears them after every load.
            if(behaviour != null)
            {
                SmoothMoves.BoneAnimation smoothAnimation = behaviour.GetSoldierAnimation();
                if(smoothAnimation != null) 
				{
					foreach (SmoothMoves.AnimationStateSM animState in smoothAnimation)
					{
						if (m_animation_length.ContainsKey(animState.name))
						{
                            UnityMiddleWare.LogError(EncodedStringCache.zu() + animState.name);
						}
						else 
						{
							// A repeated name logs an error and keeps the first length.
							m_animation_length.Add(animState.name, animState.length);
						}
                        // Speeds also keep the first value seen for a name, without logging.
                        if (!m_animation_speed.ContainsKey(animState.name))
                        {
                            m_animation_speed.Add(animState.name, animState.speed);
                        }
					}
				}
                else
				{
                    UnityMiddleWare.LogError(EncodedStringCache.zV());
				}
            }
        }
        #endregion
        #endregion

        #region 算法
        /// <summary>
        /// 计算战斗力
        /// 攻击，物防，魔防，生命，命中率，闪避，爆击，防暴，基础伤害，受到伤害，爆击倍数
        /// </summary>
        /// <returns></returns>
        private int ComputeFightPower()
        {
            // Fight power is a weighted sum of the current stat values, with weights from the
            // fight power config, scaled by fFactor and truncated. Without a config it is 0.
            // Attack 300 with fAttackFac 2 and every other term 0, times fFactor 1.5, gives 900.
            QMFightPowerConfig fightPowerConfig = QMConfigCenter.Instance.FightPowerConfigManager.GetFightPowerConfig();

            float fightPower = 0;

            if (fightPowerConfig != null)
            {
                fightPower += FightAttack().GetCurrentValue() * fightPowerConfig.fAttackFac;
                fightPower += m_fight_physical_defense.GetCurrentValue() * fightPowerConfig.fPhyDeffenceFac;
                fightPower += m_fight_magic_defense.GetCurrentValue() * fightPowerConfig.fMagicDeffenceFac;
                fightPower += MaxHp().GetCurrentValue() * fightPowerConfig.fHpFac;
                fightPower += FightHitRate().GetCurrentValue() * fightPowerConfig.fHitFac;
                fightPower += FightDodgeRate().GetCurrentValue() * fightPowerConfig.fDodgeFac;
                fightPower += FightLuckHitRate().GetCurrentValue() * fightPowerConfig.fLuckHitFac;
                fightPower += this.DamageOffset() * fightPowerConfig.fHurtFac;
                fightPower += this.FlatDefense() * fightPowerConfig.fFreeHurtFac;
                fightPower += FightLuckyDefenseRate().GetCurrentValue() * fightPowerConfig.fLuckDefenseFac;
                fightPower += m_be_heal.GetCurrentValue() * fightPowerConfig.fBeHeal;
                fightPower *= fightPowerConfig.fFactor;
            }

            return (int)fightPower;
        }

        /// <summary>
        /// 按指定战士重新加载属性并计算战斗力
        /// </summary>
        /// <param name="qmsoldier"></param>
        /// <returns></returns>
        public int PreviewFightPower(Hero qmsoldier)
        {
            // Reloads this same object from the given hero without updating LastFightPower or
            // sending a power notice. The previous stats and skills of this instance are replaced.
            this.LoadFromSoldier(qmsoldier, false);
            return ComputeFightPower();
        }
		#endregion

		#region SET/GET方法
		[System.Runtime.CompilerServices.SpecialName]
		public int UserSoldierId()
		{
			return m_user_soldier_id;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public int SoldierId()
		{
			return m_soldier_id;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public int SoldierLevel()
		{
			return m_soldier_level;
        }
        public int ClampedAttack()
        {
            // A negative attack counts as 0, so the damage formulas never multiply by a negative
            // attack.
            if (FightAttack().GetCurrentValue() < 0) return 0;
                return FightAttack().GetCurrentValue();
        }
		[System.Runtime.CompilerServices.SpecialName]
		public IntModifier FightAttack()
		{
			return m_fight_attack;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightAttack(IntModifier value)
		{
			m_fight_attack = value;
		}
        [System.Runtime.CompilerServices.SpecialName]
        public IntModifier BeHealValue()
        {
            return this.m_be_heal;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void BeHealValue(IntModifier value)
        {
            this.m_be_heal = value;
        }
		[System.Runtime.CompilerServices.SpecialName]
		public float LuckFactor()
		{
            return m_fight_luck_factor;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public FloatModifier FightLuckHitRate()
		{
			return m_fight_luck_hit_rate;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightLuckHitRate(FloatModifier value)
		{
			m_fight_luck_hit_rate = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public IntModifier FightLuckyDefenseRate()
        {
            return m_fight_lucky_defense_rate;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void FightLuckyDefenseRate(IntModifier value)
        {
            m_fight_lucky_defense_rate = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public int CurrentHp()
        {
            // HP is kept in the form GenuineGuard.XorInt produces, and the getter converts it back
            // through GenuineGuard.XorIntWithKey. Code here reads and writes HP only through these
            // accessors.
            return GenuineGuard.XorIntWithKey(m_current_hp);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void CurrentHp(int value)
        {
            // Clamps to the range from 0 to the current max HP before storing. With max 1000, 1200
            // is stored as 1000 and -5 as 0. MaxHp() must already be set, which is why every
            // loader assigns max HP first.
            int num = 0;
            if (value >= 0)
            {
                if (value > this.MaxHp().GetCurrentValue())
                { 
                    num = this.MaxHp().GetCurrentValue();
                }
                else
                {
                    num = value;
                }                
            }
            else
            {
                num = 0;
            }
            m_current_hp = GenuineGuard.XorInt(num);            
        }
		[System.Runtime.CompilerServices.SpecialName]
		public IntModifier MaxHp()
		{
			return m_max_hp;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void MaxHp(IntModifier value)
		{
			m_max_hp = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public IntModifier FightPhysicalDefense()
		{
			return m_fight_physical_defense;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightPhysicalDefense(IntModifier value)
		{
			m_fight_physical_defense = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public IntModifier FightMagicDefense()
		{
			return m_fight_magic_defense;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightMagicDefense(IntModifier value)
		{
			m_fight_magic_defense = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public FloatModifier FightAttackSpeed()
		{
			return m_fight_attack_speed;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightAttackSpeed(FloatModifier value)
		{
			m_fight_attack_speed = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public SOLDIER_OUTPUT_TYPE OutputType()
		{
			return m_output_type;
		}

		/// <summary>
		/// The accessors below are alternative names. Each forwards to one of the stat getters or
		/// skill lookups in this class, so several names return the same value; Force, Attack and
		/// Output all return FightAttack().
		/// </summary>
		public IntModifier Hp() { return MaxHp(); }

		public IntModifier Force() { return FightAttack(); }

		/// <summary>
		/// Endurance returns the int from MaxHp().Value() rather than the modifier.
		/// </summary>
		public int Endurance() { return MaxHp().Value(); }

		public IntModifier Intelli() { return FightMagicDefense(); }

		public FloatModifier Agility() { return FightAttackSpeed(); }

		public IntModifier Attack() { return FightAttack(); }

		public IntModifier Defense() { return FightPhysicalDefense(); }

		public IntModifier Magic() { return FightMagicDefense(); }

		public IntModifier GetAttack() { return FightAttack(); }

		public IntModifier Output() { return FightAttack(); }

		public IntModifier PhysicalDefense() { return FightPhysicalDefense(); }

		public int GetPhysicalDefense() { return FightPhysicalDefense(); }

		public IntModifier MagicDefense() { return FightMagicDefense(); }

		public IntModifier GetMagicDefense() { return FightMagicDefense(); }

		public FloatModifier GetEnergy() { return FightLuckHitRate(); }

		public SOLDIER_OUTPUT_TYPE GetSoldierOutputType() { return OutputType(); }

		public SOLDIER_OUTPUT_TYPE GetOutPutType() { return OutputType(); }

		public FightRoleConfig GetFightRoleInfo() { return RoleConfig(); }

		/// <summary>
		/// GetTotalMiss and GetTotalCritical return the current float values of the dodge and
		/// luck-hit rates, not the modifiers.
		/// </summary>
		public float GetTotalMiss() { return FightDodgeRate().GetCurrentValue(); }

		public float GetTotalCritical() { return FightLuckHitRate().GetCurrentValue(); }

		/// <summary>
		/// GetTotalDps is the clamped attack, which is 0 for a negative attack.
		/// </summary>
		public int GetTotalDps() { return ClampedAttack(); }

		public IntModifier GetTotalPhysicsAttack() { return FightAttack(); }

		public IntModifier GetTotalPhysicsDefend() { return FightPhysicalDefense(); }

		public IntModifier GetTotalMagicDefend() { return FightMagicDefense(); }

		public IntModifier GetTotalHeath() { return MaxHp(); }

		public IntModifier GetTotalPhysicsRescRegain() { return FightPhysicalDefense(); }

		public IntModifier GetTotalMaigcRescRegain() { return FightMagicDefense(); }

		public FloatModifier GetTotalMaxSp() { return GetEnergy(); }

		public IntModifier GetAtkProp() { return FightAttack(); }

		public IntModifier GetHpProp() { return MaxHp(); }

		public IntModifier GetMpProp() { return FightMagicDefense(); }

		public float GetWits() { return FightHitRate().GetCurrentValue(); }

		public FightRoleConfig GetCurrentHeroConfig() { return RoleConfig(); }

		public List<SkillInstance> GetCurrentHeroSkillConfig() { return PositiveSkills(); }

		public SkillInstance GetCurrentHeroSkill(int index) { return GetPositiveSkillAt(index); }
		[System.Runtime.CompilerServices.SpecialName]
		public FloatModifier FightDodgeRate()
		{
			return m_fight_dodge_rate;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightDodgeRate(FloatModifier value)
		{
			m_fight_dodge_rate = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public FloatModifier FightHitRate()
		{
			return m_fight_hit_rate;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightHitRate(FloatModifier value)
		{
			m_fight_hit_rate = value;
		}
        /// <summary>
        /// Returns the fight output range set from config. IsInOutputRange compares distances
        /// against the same two values.
        /// </summary>
        public UnityEngine.Vector2 GetOutputRange()
        {
            return new UnityEngine.Vector2(m_fight_output_range_x, m_fight_output_range_y);
        }
		[System.Runtime.CompilerServices.SpecialName]
		public PARTY_TYPE BaseParty()
		{
			return m_base_party;
		}
		[System.Runtime.CompilerServices.SpecialName]
		private void BaseParty(PARTY_TYPE value)
		{
			m_base_party = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public PARTY_TYPE FightParty()
		{
			return m_fight_party;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightParty(PARTY_TYPE value)
		{
			m_fight_party = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public FloatModifier FightOutputGapTime()
		{
			return m_fight_output_gap_time;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightOutputGapTime(FloatModifier value)
		{
			m_fight_output_gap_time = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public FloatModifier FightMoveSpeed()
		{
			return m_fight_move_speed;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightMoveSpeed(FloatModifier value)
		{
			m_fight_move_speed = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public FloatModifier BaseMoveSpeed()
		{
			return m_base_move_speed;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public float FightSearchRange()
		{
			return m_fight_search_range;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void FightSearchRange(float value)
		{
            // Negative search ranges are ignored and the previous range is kept.
            if (value >= 0)
            {
                m_fight_search_range = value;
            }
		}
		[System.Runtime.CompilerServices.SpecialName]
		public float BaseSearchRange()
		{
			return m_base_search_range;
		}
        /// <summary>
        /// 获取随机输出系数
        /// </summary>
        /// <returns></returns>
        public float RandomOutputFactor()
        {
            // Draws the output factor between the bottom and top factors from config. The damage
            // formulas multiply by it, so equal factors give fixed damage.
            return UnityMiddleWare.Random(m_fight_bottom_output_factor, m_fight_top_output_factor);
        }
        public UnityEngine.Vector2 OutputFactorRange()
        {
            return new UnityEngine.Vector2(m_fight_bottom_output_factor, m_fight_top_output_factor);
        }
        /// <summary>
        /// 本次攻击是否会暴击
        /// </summary>
        /// <returns></returns>
        private bool NextAttackCrit()
        {
            // There is no crit without a target. A luck rate of 1000000 or more always crits.
            // Otherwise the threshold (luck rate - target lucky defence / 1.8) / 100 + 6 is
            // compared with a roll from UnityMiddleWare.Random(1f, 100f). Luck 300 against defence
            // 180 gives 200 / 100 + 6 = 8, so rolls up to 8 crit.
            if (this.TargetSoldier() != null)
            {
                if (this.FightLuckHitRate().GetCurrentValue() >= 1000000)
                {
                    return true;
                }
                float seed = UnityMiddleWare.Random(1f, 100f);
                float tmp = (this.FightLuckHitRate().GetCurrentValue() - this.TargetSoldier().FightLuckyDefenseRate().GetCurrentValue() / 1.8f) / 100 + 6;
                
                if (tmp > 0 && seed <= tmp)
                {
                    return true;
                }
                return false;
            }
            return false;        
        }
        [System.Runtime.CompilerServices.SpecialName]
        public float DamageScale()
        {
            return m_damage_scale;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void DamageScale(float value)
        {
            m_damage_scale = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public float DamageOffset()
        {
            return m_damage_offset;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void DamageOffset(float value)
        {
            m_damage_offset =value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public int FlatDefense()
        {
            return m_flat_defense;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void FlatDefense(int value)
        {
            m_flat_defense = value;
        }
        /// <summary>
        /// The flat amount subtracted from physical damage when this soldier is the target in
        /// GetDamage. InitBaseAttribute resets it to 0, and fight power weights it by fFreeHurtFac.
        /// </summary>
        private int m_flat_defense;
        [System.Runtime.CompilerServices.SpecialName]
        private void LastFightPower(int value)
        {
            m_last_fight_power = value;
        }
        /// <summary>
        /// Stored only by ApplySoldierAttributes when fight power is computed, and compared with
        /// the new value to decide whether the owner is notified.
        /// </summary>
        private int m_last_fight_power;
        [System.Runtime.CompilerServices.SpecialName]
        public int LastFightPower()
        {
            return m_last_fight_power;
        }
        /// <summary>
        /// Set by the auto-skill loaders when any skill has a zero-parameter condition. DeadSkillId
        /// holds the id of the last such skill found.
        /// </summary>
        private bool m_has_dead_skill;
        #endregion

        #region 技能处理
        public SkillInstance CritSkill()
        {
            return m_crit_skill;
        }
        public List<SkillInstance> NormalSkills()
        {
            // Returns a new list on each call, so callers may change it without affecting the
            // weighted normal-skill list.
            List<SkillInstance> skillList = new List<SkillInstance>();
            for (int i = 0; i < m_normal_skill_list.Count; ++i)
            {
                TupleClass_2_Type skillTuple = m_normal_skill_list[i];
                skillList.Add(skillTuple.Value2);
            }
            return skillList;
        }
        private int GetRandomNormalSkillID()
        {
            // Weighted pick: a roll from UnityMiddleWare.Random(1, 101) is walked down the rates
            // until one covers it. With rates 30 and 70 and a roll of 45, 30 < 45 leaves 15, then
            // 70 >= 15 picks the second skill. If the rates never cover the roll, or the list is
            // empty, it logs and returns 0.
            int code = UnityMiddleWare.Random(1, 101);
            for (int i = 0; i < m_normal_skill_list.Count; ++i)
            {
                TupleClass_2_Type skillTuple = m_normal_skill_list[i];
                int rate = skillTuple.Value1;
                if (rate >= code && skillTuple.Value2 != null)
                {
                    return skillTuple.Value2.GetSkillId();
                }
                else
                {
                    code = code - rate;
                }
            }
            UnityMiddleWare.LogError(EncodedStringCache.zv() + m_soldier_id + EncodedStringCache.zW() + m_normal_skill_list.Count);
            return 0;
        }
        public int SelectSkillId(bool bancast) //选择一个技能发起攻击(只从主动技能和自动技能中获取)
        {
            int skillID = 0;
            // A ban returns 0 at once. Otherwise the first skill in mAllSkillList's sorted order
            // that is eligible, has no zero-parameter condition and passes CanUseSkill wins. 0
            // means no skill can be used.
            if (bancast)
            {
                return 0;
            }

            for (int i = 0; i < mAllSkillList.Count; i++)
            {
                SkillInstance skill = mAllSkillList[i];

                // AUTO skills are always eligible. SPECIAL skills are eligible only under
                // auto-cast, under the GameContext IsPvpMode() mode, or for the UNION party when IsSpecialLevelC()
                // holds.
                if (skill.GetSkillType() == SKILL_TYPE.AUTO
                    || (skill.GetSkillType() == SKILL_TYPE.SPECIAL && (FightController.GetInstance().IsAutoCaseSkill() || GameContext.GetInstance().IsPvpMode() || (GameContext.GetInstance().IsSpecialLevelC() && this.BaseParty() == PARTY_TYPE.UNION))))
                {
                    // Skills with a zero-parameter condition are never picked here, even when
                    // their type is eligible.
                    if (!skill.HasZeroParamCondition() && skill.CanUseSkill(this, this.TargetSoldier()))
                    {
                        skillID = skill.GetSkillId();
                        break;
                    }
                }
            }
            return skillID;
        }

        public List<SkillInstance> AutoSkills()
        {
            List<SkillInstance> skillList = new List<SkillInstance>();
            for (int i = 0; i < m_auto_skill_list.Count; ++i)
            {
                TupleClass_2_Type skillTuple = m_auto_skill_list[i];
                skillList.Add(skillTuple.Value2);
            }
            return skillList;
        }
        private SkillInstance GetAutoSkill(int skill_id)
        {
            // Linear search by id that returns null when no auto skill matches.
            for (int i = 0; i < m_auto_skill_list.Count; ++i)
            {
                TupleClass_2_Type autoSkillTuple = m_auto_skill_list[i];
                if (autoSkillTuple.Value2.GetSkillId() == skill_id)
                {
                    return autoSkillTuple.Value2;
                }
            }
            return null;
        }

        /// <summary>
        /// 选择普通技能有此方法
        /// </summary>
        /// <param name="is_crit"></param>
        /// <returns></returns>
        public int ChooseAttackSkill(out bool is_crit) //只从普通技能中获取技能ID
        {
            // Rolls the crit and keeps it in m_next_attack_crit for the damage call that follows.
            // If the roll crits but there is no crit skill, is_crit is false and a normal skill is
            // chosen. The stored flag stays true in that case, so GetDamage still applies the luck
            // factor.
            m_next_attack_crit = NextAttackCrit();
            if (m_next_attack_crit && m_crit_skill != null)
            {
                is_crit = true;
                // The crit skill's id replaces the weighted normal pick.
                return m_crit_skill.GetSkillId();
            }
            else
            {
                is_crit = false;
                return this.GetRandomNormalSkillID();
            }
        }

        /// <summary>
        /// 获取指定类型的技能
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public List<SkillInstance> CollectSkillsByType(int groupId)
        {
            // Collects skills with a matching group id from the normal, auto, crit, positive and
            // passive skills, in that order. The nested output list is not searched.
            List<SkillInstance> result = new List<SkillInstance>();
            for (int i = 0; i < m_normal_skill_list.Count; ++i)
            {
                TupleClass_2_Type skillTuple = m_normal_skill_list[i];
                if (skillTuple.Value2.GetSkillGroupId() == groupId)
                {
                    result.Add(skillTuple.Value2);
                }
            }
            for (int j = 0; j < m_auto_skill_list.Count; ++j)
            {
                TupleClass_2_Type skillTuple = m_auto_skill_list[j];
                if (skillTuple.Value2.GetSkillGroupId() == groupId)
                {
                    result.Add(skillTuple.Value2);
                }
            }
            if (m_crit_skill != null && m_crit_skill.GetSkillGroupId() == groupId)
            {
                result.Add(m_crit_skill);
            }
            foreach (SkillInstance positiveSkill in m_positive_skill_list.Values)
            {
                if (positiveSkill.GetSkillGroupId() == groupId)
                {
                    result.Add(positiveSkill);
                }
            }
            foreach (PASSIVE_SKILL_TYPE passiveType in m_passive_skill_list.Keys)
            {
                for (int k = 0; k < m_passive_skill_list[passiveType].Count; ++k)
                {
                    SkillInstance passiveSkill = m_passive_skill_list[passiveType][k];
                    if (passiveSkill.GetSkillGroupId() == groupId)
                    {
                        result.Add(passiveSkill);
                    }
                }
            }
            return result;
        }
        public List<SkillInstance> AllActiveSkills()
        {
            // Covers only auto, positive and passive skills; normal and crit attacks are left out.
            // A new list is built on each call.
            List<SkillInstance> skillList = new List<SkillInstance>();
            for (int i = 0; i < m_auto_skill_list.Count; ++i)
            {
                TupleClass_2_Type skillTuple = m_auto_skill_list[i];
                skillList.Add(skillTuple.Value2);
            }

            foreach (SkillInstance skillAttribute in m_positive_skill_list.Values)
            {
                skillList.Add(skillAttribute);
            }
            foreach (PASSIVE_SKILL_TYPE passive_skill_type in m_passive_skill_list.Keys)
            {
                for (int i = 0; i < m_passive_skill_list[passive_skill_type].Count; ++i)
                {
                    SkillInstance skillAttribute = m_passive_skill_list[passive_skill_type][i];
                    skillList.Add(skillAttribute);
                }
            }
            return skillList;
        }

        public SkillInstance FindSkill(int skillId)
        {
            // Searches the crit, normal, auto, positive, passive and finally nested output skills
            // and returns the first id match, so an id present in several lists resolves to the
            // earliest. An id that is not found logs an error and returns null.
            if (m_crit_skill != null && m_crit_skill.GetSkillId() == skillId)
            {
                return m_crit_skill;
            }
            for (int i = 0; i < m_normal_skill_list.Count; ++i)
            {
                TupleClass_2_Type skillTuple = m_normal_skill_list[i];
                if (skillTuple.Value2.GetSkillId() == skillId)
                {
                    return skillTuple.Value2;
                }
            }
            for (int j = 0; j < m_auto_skill_list.Count; ++j)
            {
                TupleClass_2_Type skillTuple = m_auto_skill_list[j];
                if (skillTuple.Value2.GetSkillId() == skillId)
                {
                    return skillTuple.Value2;
                }
            }
            if (m_positive_skill_list.ContainsKey(skillId))
            {
                return m_positive_skill_list[skillId];
            }
            foreach (PASSIVE_SKILL_TYPE passiveType in m_passive_skill_list.Keys)
            {
                for (int k = 0; k < m_passive_skill_list[passiveType].Count; ++k)
                {
                    SkillInstance passiveSkill = m_passive_skill_list[passiveType][k];
                    if (passiveSkill.GetSkillId() == skillId)
                    {
                        return passiveSkill;
                    }
                }
            }
            for (int l = 0; l < m_skill_output_skill_list.Count; ++l)
            {
                SkillInstance outputSkill = m_skill_output_skill_list[l];
                if (outputSkill.GetSkillId() == skillId)
                {
                    return outputSkill;
                }
            }
            UnityMiddleWare.LogError(EncodedStringCache.zw() + m_user_soldier_id + EncodedStringCache.Wh() + BaseParty() + EncodedStringCache.zX() + skillId);
            return null;
        }

        /// <summary>
        /// 获取主动技能列表
        /// </summary>
        /// <returns></returns>
        public List<SkillInstance> PositiveSkills()
        {
            // Copies the dictionary values, so changing the returned list does not change the
            // positive skills.
            return new List<SkillInstance>(m_positive_skill_list.Values);
        }
        /// <summary>
        /// 根据主动技能ID获取主动技能属性
        /// </summary>
		public SkillInstance FindPositiveSkill(int skillId)
		{
			if(m_positive_skill_list.ContainsKey(skillId))
			{
				return m_positive_skill_list[skillId];
			}
			// A missing id logs a warning rather than an error and returns null.
			UnityMiddleWare.LogWarning(EncodedStringCache.zx() + m_soldier_id + EncodedStringCache.zY() + skillId);
			return null;
		}
        /// <summary>
        /// [技能流派]
        /// 根据下标获取主动技能属性
        /// </summary>
		public SkillInstance GetPositiveSkillAt(int index)
		{
            // The index follows the dictionary's enumeration order, the same order
            // IndexOfPositiveSkill counts in. An index that is negative or past the end returns
            // null.
            SkillInstance result = null;
            int current = 0;
            foreach (SkillInstance skill in m_positive_skill_list.Values)
            {
                if (index == current)
                {
                    result = skill;
                    break;
                }
                ++current;
            }
			return result;
        }
        /// <summary>
        /// [技能流派]
        /// 获取指定主动技能的下标
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public int IndexOfPositiveSkill(SkillInstance target)
        {
            // Matches by skill id and returns the position in enumeration order. An unmatched
            // skill also returns 0, the same as the first position.
            int result = 0;
            int current = 0;
            foreach (SkillInstance skill in m_positive_skill_list.Values)
            {
                if (skill.GetSkillId() == target.GetSkillId())
                {
                    result = current;
                    break;
                }
                ++current;
            }
            return result;
        }
        /// <summary>
        /// 获取被动技能列表
        /// </summary>
        /// <param name="skill_type"></param>
        /// <returns></returns>
        public List<SkillInstance> GetPassiveSkills(PASSIVE_SKILL_TYPE skill_type)
        {
            if(m_passive_skill_list.ContainsKey(skill_type))
            {
                // Returns the stored list itself when the type exists, so changes made by callers
                // affect the soldier. An unknown type gets a new empty list.
                return m_passive_skill_list[skill_type];
            }
            return new List<SkillInstance>();
        }
        /// <summary>
        /// 获取所有的被动技能
        /// </summary>
        /// <returns></returns>
        public List<SkillInstance> AllPassiveSkills()
        {
            List<SkillInstance> result = new List<SkillInstance>();
            foreach (List<SkillInstance> skills in m_passive_skill_list.Values)
            {
                result.AddRange(skills);
            }
            return result;
        }
        /// <summary>
        /// 获取技能输出流的技能
        /// </summary>
        /// <returns></returns>
        public List<SkillInstance> SkillOutputSkills()
        {
            // Returns the internal list, which the skill loaders clear and refill.
            return m_skill_output_skill_list;
        }

        /// <summary>
        /// 使用技能：重置冷却并通知
        /// </summary>
        /// <param name="skillId"></param>
        public void UseSkill(int skillId)
        {
            // Acts only when the skill is found and IsCooldownReady() is false. Each such skill
            // then has its current cooldown set to the total, and the buff handles are notified.
            SkillInstance skillAttribute = this.FindSkill(skillId);
            if (skillAttribute != null && !skillAttribute.IsCooldownReady())
            {
                // Only SPECIAL and AUTO uses send the verification request; other types still
                // restart their cooldown.
                if (skillAttribute.GetSkillType() == SKILL_TYPE.SPECIAL || skillAttribute.GetSkillType() == SKILL_TYPE.AUTO)
                {
                    FightVerifyNotifyRequest.Send(this, skillId);
                }
                skillAttribute.SetCurrentCooldown(skillAttribute.GetTotalCooldown());
                BuffHandles.NotifyBuffHandle(this, BUFF_HANDLE_TYPE.A4, null);
            }
        }

        /// <summary>
        /// 冷却结束时重置技能冷却
        /// </summary>
        /// <param name="skillId"></param>
        public void RefreshSkillCooldown(int skillId)
        {
            SkillInstance skillAttribute = this.FindSkill(skillId);
            // Restarts the cooldown only once it has run down to float.Epsilon or below. A skill
            // still counting down is left unchanged.
            if (skillAttribute != null && skillAttribute.GetCurrentCooldown() <= float.Epsilon)
            {
                skillAttribute.SetCurrentCooldown(skillAttribute.GetTotalCooldown());
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public bool HasDeadSkill()
        {
            return m_has_dead_skill;
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void HasDeadSkill(bool value)
        {
            m_has_dead_skill = value;
        }
        public int DeadSkillId()
        {
            return m_dead_skill_id;
        }
        #endregion
        #region 战斗方法
        [System.Runtime.CompilerServices.SpecialName]
        public FightSoldier TargetSoldier()
        {
            // NextAttackCrit reads the target's lucky defence, and SelectSkillId passes the target
            // to CanUseSkill. With no target, crits never happen.
            return m_target_soldier;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void TargetSoldier(FightSoldier target)
        {
            m_target_soldier = target;
        }
        /// <summary>
        /// 增加生命值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int AddHealth(int value)
        {
            // Adds the value, positive or negative, through the clamping CurrentHp setter and
            // returns the resulting HP. With max 1000 and 950 current, adding 80 gives 1000. When
            // the mode check fails, HP is unchanged but is still returned.
            ElementType eff = GameContext.GetInstance().CurrentGameMode();
            // Health changes only when the effect type is unset, Tooltip or Banner, or during an
            // unfinished fight in the IsPveMode() or IsPvpMode() modes; otherwise the current HP is returned
            // unchanged.
            if (eff == default(ElementType) || eff == ElementType.Tooltip || eff == ElementType.Banner || (GameContext.GetInstance().IsPveMode() && !FightController.GetInstance().IsFightEnded()) || (GameContext.GetInstance().IsPvpMode() && !FightController.GetInstance().IsFightEnded()))
            {
                this.CurrentHp(this.CurrentHp() + value);
            }
            return this.CurrentHp();
        }
        
        public bool IsInOutputRange(UnityEngine.Vector2 distance)
        {
            // Both components must be within the fight output range, with 0.001 allowed over.
            // Range (2, 1) accepts (2.0005, 0.9) and rejects (2.01, 0.9). Components are compared
            // as given, so negative values always pass.
            float x = distance.x;
            float y = distance.y;
            if(x - m_fight_output_range_x <= 0.001f && y - m_fight_output_range_y <= 0.001f)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断是否在搜索范围内
        /// </summary>
		public bool IsInSearchRange(float distance)
		{
			// Inclusive at both ends; negative distances are rejected.
			if(distance >= 0 && distance <= m_fight_search_range)
			{
				return true;
			}
			return false;		
		}
        #endregion

        #region Buff系统
        /// <summary>
        /// 增加Buff
        /// </summary>
        public bool AddBuff(Buff buff)
        {
            // Adds the buff without any relation check and notifies the buff handles. A null buff
            // logs a warning and returns false. The relation check is in TryApplyBuff, which does
            // not add the buff itself.
            if (buff != null)
            {
                m_buff_list.Add(buff);
                BuffHandles.NotifyBuffHandle(this, BUFF_HANDLE_TYPE.A0, null);
                return true;
            }
            else
            {
                UnityMiddleWare.LogWarning(EncodedStringCache.zy());
            }
            return false;
        }
        /// <summary>
        /// 增加Buff
        /// </summary>
        public bool TryApplyBuff(Buff buff, BUFF_ACTION_TYPE actionType)
        {
            if (buff != null)
            {
                // The buff is not added here. In Tooltip mode the relation check always runs; in
                // other modes it runs only while this soldier has HP and the fight has not ended.
                // True means the buff may be added, and any buffs it replaces have already been
                // removed.
                BUFF_TYPE buffType = buff.GetBuffType();
                ElementType eff = GameContext.GetInstance().CurrentGameMode();
                if (eff != ElementType.Tooltip && this.CurrentHp() > 0 && !FightController.GetInstance().IsFightEnded() || eff == ElementType.Tooltip)
                {
                    if (this.HandleBuffRelation(buffType, actionType))
                    {
                        return true;
                    }
                }

            }
            return false;
        }
        /// <summary>
        /// 处理Buff关系
        /// </summary>
        private bool HandleBuffRelation(BUFF_TYPE buff_type, BUFF_ACTION_TYPE buff_action_type)
        {
            // Uses a shared scratch list for the replacement candidates. Relations are looked up
            // as (existing type, new type). Any BR_DETER blocks at once, BR_REPLACE marks the
            // existing buff for removal, BR_SEPARATE lets both coexist, and other relations are
            // logged but do not block.
            m_tmp_replace_buffs.Clear();

            for (int i = 0; i < m_buff_list.Count; ++i)
            {
                Buff buff = m_buff_list[i];

                BUFF_RELATION buff_relation = BuffConfig.GetBuffRelation(buff.GetBuffType(), buff_type);
                if (buff_relation == BUFF_RELATION.BR_REPLACE)
                {
                    m_tmp_replace_buffs.Add(buff);
                }
                else if (buff_relation == BUFF_RELATION.BR_DETER)
                {
                    UnityMiddleWare.Log(EncodedStringCache.zZ() + buff.GetBuffType() + EncodedStringCache.zz() + buff_type);
                    return false;
                }
                else if (buff_relation == BUFF_RELATION.BR_SEPARATE)
                {
                    continue;
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.aAA() + buff_relation + EncodedStringCache.aAa() + buff.GetBuffType() + EncodedStringCache.aAB() + buff_type);
                }
            }
            // Value2 starts true and the buff handles receive the tuple, so a handler can clear it
            // to refuse the buff. Replaced buffs are removed only when it stays true.
            TupleClass<BUFF_ACTION_TYPE, bool> buffAction = new TupleClass<BUFF_ACTION_TYPE, bool>(buff_action_type, true); //标记是否能替换当前buff

            BuffHandles.NotifyBuffHandle(this, BUFF_HANDLE_TYPE.A6, buffAction);

            if (buffAction.Value2)
            {
                if (m_tmp_replace_buffs.Count > 0)
                {
                    for (int i = 0; i < m_tmp_replace_buffs.Count; ++i)
                    {
                        Buff replace_buff = m_tmp_replace_buffs[i];
                        this.RemoveBuff(replace_buff);
                    }
                }
                return true;
            }

            return false;            
        }
        /// <summary>
        /// 根据ID结束BUFF
        /// </summary>
        /// <param name="buffId"></param>
        public void ResetBuffsById(int buffId)
        {
            // Terminates the matching buffs but leaves them in the list. UpdateBuffs removes
            // entries once IsRemoved() reports true.
            for (int i = 0; i < m_buff_list.Count; ++i)
            {
                if (m_buff_list[i].GetBuffId() == buffId)
                {
                    m_buff_list[i].Terminate();
                }
            }
        }
        /// <summary>
        /// 移除Buff
        /// </summary>
        public void RemoveBuff(Buff buff)
        {
            if (buff != null)
            {
                // Terminate runs before the removal, and List.Remove drops only the first matching
                // entry.
                buff.Terminate();
                m_buff_list.Remove(buff);
            }
            else
            {
                UnityMiddleWare.LogWarning(EncodedStringCache.aAb());
            }
        }
        /// <summary>
        /// 获取Buff列表
        /// </summary>
        /// <returns></returns>
        public List<Buff> BuffList()
        {
            return m_buff_list;
        }
        /// <summary>
        /// 是否拥有指定的Buff
        /// </summary>
        public bool HasBuff(BUFF_TYPE buffType)
        {
            for (int i = 0; i < m_buff_list.Count; ++i)
            {
                // Buffs already marked as removed do not count.
                if (!m_buff_list[i].IsRemoved() && m_buff_list[i].GetBuffType() == buffType)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 战斗属性刷新
        /// </summary>
        public void ResetFightState()
        {
            // Clears every buff and then dispatches PASSIVE_SKILL_UPDATE. The skill loaders and
            // SetHpByRatio both end by calling this.
            ClearBuffs();

            InitAttributeBuff();

            PassiveSkillDispatcher.DispatchPassiveSkill(this, null, PASSIVE_SKILL_TYPE.PASSIVE_SKILL_UPDATE);
        }
        /// <summary>
        /// 清除当前战斗影响属性的BUFF
        /// </summary>
        public void ClearBuffs()
        {
            // Every buff is terminated before the list is emptied.
            for (int i = 0; i < m_buff_list.Count; ++i)
            {
                m_buff_list[i].Terminate();
            }
            m_buff_list.Clear();
        }
        private void InitAttributeBuff()
        {
        }
        public void UpdateBuffs()
        {
            // Expired buffs are collected first and removed after the loop, because RemoveBuff
            // changes m_buff_list. If a buff's expiry leaves this soldier at 0 HP the method
            // returns at once, so no buffs are removed and skill cooldowns are not advanced on
            // that call.
            m_disposed_buffs.Clear();
            for (int i = 0; i < m_buff_list.Count; ++i)
            {
                Buff buff = m_buff_list[i];
                buff.CheckExpire();
                if (this.CurrentHp() <= 0)
                {
                    return;
                }
                if (buff.IsRemoved())
                {
                    m_disposed_buffs.Add(buff);
                }
            }
            for (int i = 0; i < m_disposed_buffs.Count; ++i)
            {
                Buff buff = m_disposed_buffs[i];
                this.RemoveBuff(buff);
            }


            UpdateSkillCDTime();
        }
        private void UpdateSkillCDTime()
        {
            // Ticks each positive and auto skill by Time.deltaTime. A pending start cooldown
            // counts down first. Otherwise, when IsCooldownReady() is true, the current cooldown
            // counts down. Otherwise a stage cooldown counts down, but only during auto fight.
            // Normal, crit and passive skills are not ticked.
            foreach (SkillInstance skill in m_positive_skill_list.Values)
            {
                if (skill != null && skill.HasStartCooldown())
                {
                    skill.SetStartCooldown(skill.GetStartCooldown() - UnityEngine.Time.deltaTime);
                }
                else if (skill != null && skill.IsCooldownReady())
                {
                    skill.SetCurrentCooldown(skill.GetCurrentCooldown() - UnityEngine.Time.deltaTime);
                }
                else if (skill != null && !skill.IsCooldownReady() && skill.HasStageCooldown() && FightController.GetInstance().IsAutoFight())
                {
                    skill.SetStageCooldownDelta(skill.GetStageCooldownDelta() - UnityEngine.Time.deltaTime);
                }
            }
            for (int i = 0; i < m_auto_skill_list.Count; ++i)
            {
                SkillInstance skill = m_auto_skill_list[i].Value2;
                if (skill != null && skill.HasStartCooldown())
                {
                    skill.SetStartCooldown(skill.GetStartCooldown() - UnityEngine.Time.deltaTime);
                }
                else if (skill != null && skill.IsCooldownReady())
                {
                    skill.SetCurrentCooldown(skill.GetCurrentCooldown() - UnityEngine.Time.deltaTime);
                }
                else if (skill != null && !skill.IsCooldownReady() && skill.HasStageCooldown() && FightController.GetInstance().IsAutoFight())
                {
                    skill.SetStageCooldownDelta(skill.GetStageCooldownDelta() - UnityEngine.Time.deltaTime);
                }
            }
        }
        #endregion

        #region 方法计算
        /// <summary>
        /// 攻击出手时，根据闪避率和命中率判断是否命中
        /// </summary>
        /// <returns>true 命中 false 闪避</returns>
        public bool RollHit(FightSoldier target)
        {
            if (target != null)
            {
                // A zero denominator is logged and counted as a hit, which avoids dividing by zero
                // below.
                if (this.FightHitRate().GetCurrentValue() + target.FightDodgeRate().GetCurrentValue() / 12f == 0)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.aAC() + FightParty() + EncodedStringCache.xa() + SoldierId() + EncodedStringCache.aAc() + FightHitRate().GetCurrentValue() + EncodedStringCache.aAD() + target.FightParty() + EncodedStringCache.xa() + target.SoldierId() + EncodedStringCache.aAd() + target.FightDodgeRate().GetCurrentValue());
                    return true;
                }

                // A dodge rate of 1000000 or more always misses, and a null target also counts as
                // a miss. Otherwise chance = 100 * hit / (hit + dodge / 12) is compared with a
                // roll from UnityMiddleWare.Random(1, 101). Hit 90 and dodge 120 give 100 * 90 /
                // 100 = 90, so rolls up to 90 hit.
                if (target.FightDodgeRate().GetCurrentValue() < 1000000)
                {

                    float chance = 100 * (this.FightHitRate().GetCurrentValue() / (this.FightHitRate().GetCurrentValue() + target.FightDodgeRate().GetCurrentValue() / 12f));
                    int code = UnityMiddleWare.Random(1, 101);
                    if (chance >= code)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 根据输出类型计算本次输出
        /// </summary>
        /// <param name="duration"></param>
        /// <param name="skillId"></param>
        /// <param name="target"></param>
        public Skill CreateOutput(float duration, int skillId, FightSoldier target)
        {
            // The duration is extended by the base gap time. Output type ONE goes through the
            // magic branch, and TWO and THREE go through the physical branch, where THREE uses the
            // target's magic defence and TWO its physical defence. Any other type logs and returns
            // null.
            float playTime = duration + m_base_output_gap_time;
            if (this.OutputType() == SOLDIER_OUTPUT_TYPE.ONE)
            {
                return this.GetDamage(skillId, SKILL_OUTPUT_TYPE.MAGIC, playTime, target);
            }
            else if (this.OutputType() == SOLDIER_OUTPUT_TYPE.THREE || this.OutputType() == SOLDIER_OUTPUT_TYPE.TWO)
            {
                return this.GetDamage(skillId, SKILL_OUTPUT_TYPE.PHYSICS, playTime, target);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.aAE() + SoldierId() + EncodedStringCache.aAe() + OutputType() + EncodedStringCache.aAF());
                return null;
            }
        }
        private Skill GetDamage(int skill_id, SKILL_OUTPUT_TYPE damage_type, float damage_duration, FightSoldier target)
        {
            // Builds the Skill result and consumes m_next_attack_crit, which is reset to false at
            // the end whichever branch runs.
            Skill s = new Skill(0, BloodFlyType.d, skill_id, this);

            if (damage_type == SKILL_OUTPUT_TYPE.MAGIC)
            {
                float outputFactor = this.RandomOutputFactor(); 

                bool crit = m_next_attack_crit;
                float factor = crit ? this.LuckFactor() : 1f;

                // Magic output is positive: attack * 0.5 * output factor * crit factor * duration,
                // plus the target's heal modifier. Attack 200, factor 1, no crit, duration 2 and
                // heal 10 give 210.
                s.Slot((int)(this.ClampedAttack() * 0.5f * outputFactor * factor * damage_duration + target.BeHealValue().GetCurrentValue()));
                if (crit)
                {
                    // Crit and non-crit results get different BloodFlyType kinds, and the physical
                    // branch uses its own pair.
                    s.Kind(BloodFlyType.b);
                }
                else
                {
                    s.Kind(BloodFlyType.B);
                }
            }
            else if (damage_type == SKILL_OUTPUT_TYPE.PHYSICS)
            {
                if (target != null)
                {
                    int defenseValue = 0;
                    if (this.OutputType() == SOLDIER_OUTPUT_TYPE.THREE)
                    {
                        defenseValue = target.FightMagicDefense().GetCurrentValue();
                    }
                    else if (this.OutputType() == SOLDIER_OUTPUT_TYPE.TWO)
                    {
                        defenseValue = target.FightPhysicalDefense().GetCurrentValue();
                    }

                    float outputFactor = this.RandomOutputFactor();
                    bool crit = m_next_attack_crit;
                    float factor = crit ? this.LuckFactor() : 1f;

                    // Physical output is (max(attack/3 - defence/3, 0) + attack/12) * output
                    // factor * duration. It is then scaled by DamageScale, offset by DamageOffset,
                    // reduced by the target's flat defence, multiplied by the crit factor and
                    // negated. Attack 300, defence 150, factor 1, duration 2, scale 1, offset 0,
                    // flat 10 and crit factor 1.5 give (50 + 25) * 2 = 150, then 140, then 210,
                    // returned as -210.
                    float rawTerm = (System.Math.Max(1.0f / 3 * this.ClampedAttack() - 1.0f / 3 * defenseValue, 0) + 1.0f / 12 * this.ClampedAttack()) * outputFactor * damage_duration;
                    int freeFormDefence = target.FlatDefense();
                    float deltaValue = rawTerm * this.DamageScale() + this.DamageOffset() - freeFormDefence; //增加自由防御值的计算
                    s.Slot(-(int)(deltaValue * factor));
                    if (crit)
                    {
                        s.Kind(BloodFlyType.a);
                    }
                    else
                    {
                        s.Kind(BloodFlyType.A);
                    }


                }
                else
                {
                    // A null target on the physical path logs an error, and the Skill is returned
                    // without a value set by this method.
                    UnityMiddleWare.LogError(EncodedStringCache.aAf());
                }
            }
            else
            {
                UnityMiddleWare.LogWarning(EncodedStringCache.aAG() + damage_type);
            }

            m_next_attack_crit = false;
            return s;
        }
        /// <summary>
        /// 获取指定技能的伤害
        /// 主要给富文本用
        /// </summary>
        public int CalculateOutputValue(float duration, int skillId)
        {
            float playTime = duration + m_base_output_gap_time;
            // A preview value for display text. It uses the physical formula without defence, flat
            // defence or the target's heal, and reads the stored crit flag without rolling or
            // resetting it. Attack 300, factor 1 and play time 2 give (100 + 25) * 2 = 250,
            // returned as -250.
            float factor = this.RandomOutputFactor();
            bool crit = m_next_attack_crit;
            float critialFactor = crit ? this.LuckFactor() : 1f;
            
            float rawDamage = (System.Math.Max(1.0f / 3 * this.ClampedAttack(), 0) + 1.0f / 12 * this.ClampedAttack()) * factor * playTime;
            float deltaValue = rawDamage * this.DamageScale() + this.DamageOffset(); 
            return -(int)(deltaValue * critialFactor);
        }
        /// <summary>
        /// 仅获取当前战斗伤害数值,该方法会重新计算是否暴击,不计算是否闪避
        /// </summary>
        /// <param name="skillId"></param>
        /// <param name="outputType"></param>
        /// <param name="target"></param>
        public Skill CreateSkillDamage(int skillId, SKILL_OUTPUT_TYPE outputType, FightSoldier target)
        {
            // Rerolls the crit and uses a duration of 1 without adding the gap time. Hit and dodge
            // are not checked.
            m_next_attack_crit = NextAttackCrit();

            return this.GetDamage(skillId, outputType, 1.0f, target);
        }
        /// <summary>
        /// 判断两个属性类是否同个阵营的战士
        /// </summary>
        public static bool IsSameSoldier(FightSoldier first, FightSoldier second)
        {
            if(first!= null && second != null)
            {
                // Two instances count as the same soldier when their base party and user soldier
                // id match; FightParty is not compared. A null argument gives false.
                if(first.m_base_party == second.m_base_party && first.UserSoldierId() == second.UserSoldierId())
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion

        #region 其他处理

        /// <summary>
        /// 根据装备类型获取装备
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public NormalEquipment GetEquipment(GameProtocol.enHeroEquipType type)
        {
            // Only normal equipment that passed the FightIndex() check during loading is held
            // here; other slots return null.
            if (m_equipment_list.ContainsKey(type))
            {
                return m_equipment_list[type];
            }
            return null;
        }
        public FightRoleConfig RoleConfig()
        {
            return m_fight_role_config;
        }

        public FightRoleConfig GetSoldierConfig() { return RoleConfig(); }

        public FightRoleConfig GetConfig() { return RoleConfig(); }

        /// <summary>
        /// 获取技能动画的长度
        /// 若没有该动作的缓存，则累加各阶段动画长度及发招时间
        /// </summary>
        public float GetSkillAnimationLength(int skillId)
        {
            // A cached length for the cast action name is returned directly. Otherwise the lengths
            // of two suffixed clips are summed, with missing clips counting as 0, and the skill's
            // cast duration is added only when a third suffixed clip is cached. The computed sum
            // is not stored. A skill without an action name gives 0.
            string actionName = string.Empty;
            SkillInstance skillAttribute = this.FindSkill(skillId);
            if (skillAttribute != null)
            {
                actionName = skillAttribute.GetCastAction();
            }
            if (!string.IsNullOrEmpty(actionName))
            {
                if (m_animation_length.ContainsKey(actionName))
                {
                    return m_animation_length[actionName];
                }
                else
                {
                    // All three clip names are the action name plus a fixed suffix read from
                    // EncodedStringCache.
                    string clipName = actionName + EncodedStringCache.Zq();

                    float tmp = AnimationLength(clipName);

                    clipName = actionName + EncodedStringCache.Zr();

                    tmp += AnimationLength(clipName);

                    clipName = actionName + EncodedStringCache.ZR();

                    if (skillAttribute != null && m_animation_length.ContainsKey(clipName)) //此处当动画不存在的时候也不插发招系数的时间进去
                    {
                        tmp += skillAttribute.GetCastDuration();
                    }
                    
                    return tmp;
                }
            }
            return 0;            
        }
        private float AnimationLength(string clip_name)
        {
            if (m_animation_length.ContainsKey(clip_name))
            {
                return m_animation_length[clip_name];
            }
            return 0;
        }
        public float GetAnimationSpeed(string clipName)
        {
            if (m_animation_speed.ContainsKey(clipName))
            {
                return m_animation_speed[clipName];
            }
            // Clips without a cached speed play at speed 1.
            return 1f;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string BirthEffectName()
		{
			string effectName = string.Empty;
			FightRoleConfig roleConfig = this.RoleConfig();
			// Only monster configs carry a birth effect; other roles get an empty string.
			if(FightRoleConfig.IsMonster(roleConfig))
			{
                MonsterConfig monsterConfig = (MonsterConfig)roleConfig;
                effectName = monsterConfig.BirthEffectName;
			}
			return effectName;
		}

        /// <summary>
        /// 等级提升
        /// </summary>
        public void RestoreState(int level, int maxHp, int currentHp, int attack, int physiczalviNiase, int magicDefense)
        {
            // Overwrites stats directly from the given values. Max HP is replaced before
            // CurrentHp, which clamps to it. The base attack is left unchanged while the fight
            // attack is replaced, and buffs and skills are not touched.
            m_soldier_level = level;
            m_max_hp = new IntModifier(maxHp);
            this.CurrentHp(currentHp);
            m_base_physical_defense = new IntModifier(physiczalviNiase);
            m_fight_physical_defense = new IntModifier(physiczalviNiase);
            m_base_magic_defense = new IntModifier(magicDefense);
            m_fight_magic_defense = new IntModifier(magicDefense);
            this.FightAttack(new IntModifier(attack));
        }

        public static bool IsMonsterSoldier(FightSoldier soldier)
        {
            // A null soldier is treated as a monster and returns true.
            if(soldier != null)
            {
                return (soldier.m_fight_role_config is MonsterConfig);
            }
            return true;
        }
		#endregion
	}
}
