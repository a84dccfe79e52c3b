/*
 * Turns one skill configuration record into a runtime skill for battle code. The constructor
 * resolves enum fields, cooldowns, the condition lists and the output, buff, related-skill and
 * trap lists through QMConfigCenter, and the getters expose them. Cooldown state has four parts: a
 * current cooldown stored as a scaled, GenuineGuard-encoded int, a total cooldown, a start
 * cooldown and a stage cooldown set by ApplyCooldownStage. CanUseSkill routes to PveCanUse or
 * PvpCanUse, which both require IsCooldownReady to be false and no stage cooldown before walking
 * their condition lists. CollectTargets and EvaluatePvpTargets pick soldiers from
 * FightController's lists, using the attack shape for area picks and private random and max/min
 * helpers for PvP picks.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GameConfig;
using Display;
using Battle2;
using Strings;
using IntroBehaviours;

namespace Traps
{
    /// <summary>
    /// Holds one skill's config-derived data plus mutable battle state: cooldowns, the priority
    /// cache and the trap list. Each instance owns its four lists, and a SkillReplace output
    /// creates a separate nested instance with its own state.
    /// </summary>
    public class SkillInstance
    {
        private const int FANNED_ANGLE = 150;
        #region 配置转换

        /// <summary>
        /// Builds everything from config in a fixed order: type conversions, the condition config
        /// lookup, cooldowns, strings and enums, then the four lists. The loops trust
        /// iTotal_direct_output, iTotal_buff, iTotal_related_skill and iTotal_trap as entry counts,
        /// so a count larger than its ast array throws IndexOutOfRangeException.
        /// </summary>
        public SkillInstance(QMSkillConfig config)
        {
            // Field initializers have already created these lists before this body runs, so these
            // Clear calls act on empty lists.
            m_direct_outputs.Clear();
            m_direct_buff_list.Clear();
            m_related_skills.Clear();
            m_direct_trap_list.Clear();

            m_config = config;

            if (null != m_config)
            {
                m_skill_type = ConfigTypeConverter.ConvertSkillType(m_config.iSkill_type);

                m_cast_target_type = ConfigTypeConverter.ConvertCastSkillTargetType(m_config.iCast_target_type);

                // The passive subtype is converted only for Passive skills; other skill types keep
                // the enum's default value in m_passive_skill_type.
                if (m_skill_type == SKILL_TYPE.Passive)
                {
                    m_passive_skill_type = ConfigTypeConverter.ConvertPassiveSkillType(m_config.iPassive_skill_subtype);
                }

                // Condition lists come from a separate config keyed by iSkill_condition_id. When
                // that lookup finds nothing, mConditionList and mPvpConditionList stay null, and
                // PveCanUse and PvpCanUse treat null as having no conditions.
                SkillConditionConfig conditionConfig = QMConfigCenter.Instance.SkillConditionConfigManager.GetSkillConditionConfigById(m_config.iSkill_condition_id);

                if (conditionConfig != null)
                {
                    mConditionList = conditionConfig.GetAllConditions();
                    mPvpConditionList = conditionConfig.GetAllPvpConditions();

                    // A positive StartCDTime makes HasStartCooldown true, and IsCooldownReady then
                    // returns true whatever the current cooldown holds.
                    SetStartCooldown(conditionConfig.StartCDTime);
                }
                else
                {
                    SetStartCooldown(0);
                }

                // Set through SetCurrentCooldown so the stored int carries the same encoding that
                // GetCurrentCooldown reverses; writing m_current_cd_sign directly with a plain
                // number would read back as a different value.
                SetCurrentCooldown(0);
                // SetTotalCooldown clamps the configured value to at most 9999 seconds.
                SetTotalCooldown(m_config.fCd_time);

                // The fixed-size byte fields of the config are turned into strings with
                // CommonTools.GetStringFromByteArr; the effect, icon and action strings below are
                // stored as returned.
                SetTriggerEffect(CommonTools.GetStringFromByteArr(m_config.szTrigger_effect));
                m_effect_type = ConfigTypeConverter.ConvertSkillEffectType(m_config.iSkill_effect_type);
                m_effect_name = CommonTools.GetStringFromByteArr(m_config.szSkill_effect_name);
                m_effect_param = CommonTools.GetStringFromByteArr(m_config.szSkill_effect_param);
                m_icon_name = CommonTools.GetStringFromByteArr(m_config.szIcon_name);
                m_cast_action = CommonTools.GetStringFromByteArr(m_config.szCast_action);
                // The cast condition is cast straight to the enum without a converter, so any
                // integer in config is kept as is.
                m_cast_condition = (SKILL_CAST_CONDITION_TYPE)m_config.iCast_condition;
                m_target_pos_type = ConfigTypeConverter.ConvertSkillTargetPos(m_config.iTarget_pos_type);
                // The target offset is built from integer config coordinates and converted to
                // float by Vector2.
                m_target_position = new Vector2(m_config.iTarget_pos_x, m_config.iTarget_pos_y);

                // A zero shape leaves m_attack_shape_type at the enum's default value.
                // SoldierInRange logs an error and reports out of range for any shape other than
                // ShapeCircle and ShapeFanned.
                if (m_config.iAttack_shape != 0)
                {
                    m_attack_shape_type = (QMAttackShapeType)m_config.iAttack_shape;
                }

                for (int i = 0; i < m_config.iTotal_direct_output; i++)
                {
                    QMSkillDirectOutput qm_direct_output = m_config.astDirect_outputs[i];

                    SkillDirectOutput direct_output = new SkillDirectOutput(qm_direct_output);

                    m_direct_outputs.Add(direct_output);


                    // Only the first SkillReplace output whose replacement config is found becomes
                    // the nested skill; later SkillReplace outputs are still added to
                    // m_direct_outputs, but the null check skips them. The nested instance runs
                    // this same constructor, so its own replace outputs nest further.
                    if (direct_output.OutputType == SKILL_OUTPUT_TYPE.SkillReplace && GetNestedSkill() == null)
                    {
                        // For a SkillReplace output, OutputValue is read as the id of the
                        // replacement skill.
                        QMSkillConfig new_skill_config = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(direct_output.OutputValue);
                        if (null != new_skill_config)
                        {
                            SetNestedSkill(new SkillInstance(new_skill_config));
                        }
                    }
                }


                // One BuffState is made per configured buff entry, in config order, from whatever
                // BuffConfigManager returns for its id.
                for (int i = 0; i < m_config.iTotal_buff; i++)
                {
                    QMSkillBuff qm_skill_buff = m_config.astSkill_buff_ids[i];

                    BuffConfig buffConfig = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(qm_skill_buff.iBuff_id);

                    m_direct_buff_list.Add(new BuffState(buffConfig));
                }

                // Related skills keep only their group id; see RelatedSkill.
                for (int i = 0; i < m_config.iTotal_related_skill; i++)
                {
                    QMRelatedSkill qm_related_skill = m_config.astRelated_skills[i];

                    RelatedSkill related_skill = new RelatedSkill(qm_related_skill);

                    m_related_skills.Add(related_skill);
                }

                // Trap runtime data is built in config order; ReplaceTrap later rebuilds this same
                // list from config.
                for (int i = 0; i < m_config.iTotal_trap; i++)
                {
                    QMSkillTrap config_trap = m_config.astSkill_traps[i];

                    TrapConfig trap_config = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(config_trap.iTrap_id);

                    m_direct_trap_list.Add(new TrapRuntimeData(trap_config));
                }
            }
            else
            {
                // Without a config only the empty lists exist and every field keeps its default.
                // Getters that read m_config, such as GetSkillId or GetLevel, then throw
                // NullReferenceException.
                UnityMiddleWare.LogError(EncodedStringCache.yX());
            }
        }

        #endregion

        #region 属性

        //内部对象
        private QMSkillConfig m_config;

        /// <summary>
        /// The enum fields below are converted once in the constructor; their getters return the
        /// stored value without reading config again.
        /// </summary>
        private SKILL_TYPE m_skill_type;
        private CastSkillTargetType m_cast_target_type;
        private PASSIVE_SKILL_TYPE m_passive_skill_type;
        /// <summary>
        /// Remaining stage cooldown. HasStageCooldown tests it against float.Epsilon, and
        /// ApplyCooldownStage overwrites it.
        /// </summary>
        private float m_stage_cd_delta;
        /// <summary>
        /// Stage cooldown value as last set by ApplyCooldownStage; this class only stores it for
        /// callers.
        /// </summary>
        private float m_stage_cd_total;
        /// <summary>
        /// Delay taken from the condition config's StartCDTime, or 0 without one; a positive value
        /// makes IsCooldownReady return true.
        /// </summary>
        private float m_start_cd;
        private SKILL_EFFECT_TYPE m_effect_type;
        private string m_effect_name;
        private string m_effect_param;
        private SKILL_CAST_CONDITION_TYPE m_cast_condition;
        private SKILL_TARGET_POS m_target_pos_type;
        private Vector2 m_target_position;
        private string m_icon_name;
        private string m_cast_action;
        private QMAttackShapeType m_attack_shape_type;
        private string m_trigger_effect;
        /// <summary>
        /// Skill built from the first resolvable SkillReplace output, or null when there is none.
        /// </summary>
        private SkillInstance m_nested_skill;
        /// <summary>
        /// Cache for GetCastPriority. -1 means not yet resolved, and any value of zero or below
        /// triggers a new lookup on the next call.
        /// </summary>
        private int m_priority = -1;

        public int GetShakeRate()
        {
            // Reads straight from config, as do the other getters that use m_config; all of them
            // need a non-null config from the constructor.
            return m_config.iShake_rate;
        }


        //协议id
        public int GetSkillId()
        {
            return m_config.iSkill_id;
        }

        // 技能名称ID
        public int GetSkillNameId()
        {
            return m_config.iSkill_name_id;
        }

        /// <summary>
        /// 技能优先级
        /// </summary>
        public int GetCastPriority()
        {
            // The auto-cast lookup repeats on every call until it yields a positive priority. With
            // no auto-cast config, -1 is returned each time. For example, iCastPriority 3 is
            // cached and returned from then on, while 0 is stored but fetched again on the next
            // call.
            if (m_priority <= 0)
            {
                HeroSkillAutoCastConfig autoCastConfig = QMConfigCenter.Instance.HeroSkillAutoCastConfigManager.GetSkillCastConf(GetSkillId());
                if (null != autoCastConfig)
                {
                    m_priority = autoCastConfig.iCastPriority;
                }
            }
            return m_priority;
        }

        /// <summary>
        /// Reads the tens digit of iBlackSlow for CastArea and CastLinear skills only. For example,
        /// iBlackSlow 12 gives 12 / 10 = 1, so true, while 7 gives 0, so false. Other skill types
        /// and a missing auto-cast config give false.
        /// </summary>
        public bool HasBlackSlowTens()
        {
            if (GetSkillType() == SKILL_TYPE.CastArea || GetSkillType() == SKILL_TYPE.CastLinear)
            {
                HeroSkillAutoCastConfig autoCastConfig = QMConfigCenter.Instance.HeroSkillAutoCastConfigManager.GetSkillCastConf(GetSkillId());
                if (null != autoCastConfig)
                {
                    // Integer division truncates toward zero, so any value from -9 to 9 gives 0
                    // and returns false, and negative values never give a positive digit.
                    int black = autoCastConfig.iBlackSlow / 10;
                    return black > 0;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same gate as HasBlackSlowTens but reads the ones digit: iBlackSlow 12 gives 12 % 10 = 2,
        /// so true, and 10 gives 0, so false.
        /// </summary>
        public bool HasBlackSlowOnes()
        {
            if (GetSkillType() == SKILL_TYPE.CastArea || GetSkillType() == SKILL_TYPE.CastLinear)
            {
                HeroSkillAutoCastConfig autoCastConfig = QMConfigCenter.Instance.HeroSkillAutoCastConfigManager.GetSkillCastConf(GetSkillId());
                if (null != autoCastConfig)
                {
                    // In C# the remainder of a negative value is zero or negative, so a negative
                    // iBlackSlow always gives false here.
                    int black = autoCastConfig.iBlackSlow % 10;
                    return black > 0;
                }
                return false;
            }
            return false;
        }

        // 技能类型
        public SKILL_TYPE GetSkillType()
        {
            return m_skill_type;
        }

        // 技能目标类型
        public CastSkillTargetType GetCastTargetType()
        {
            return m_cast_target_type;
        }

        public int GetSkillGroupId()
        {
            return m_config.iSkill_group_id;
        }

        /// <summary>
        /// 天赋类型
        /// </summary>
        public PASSIVE_SKILL_TYPE GetPassiveSkillType()
        {
            return m_passive_skill_type;
        }

        //CD时间 单位是秒 200f表示200秒
        private float m_total_cd;
        /// <summary>
        /// Current cooldown kept as an int: seconds times 100000, passed through
        /// GenuineGuard.XorInt. Read and write it only through GetCurrentCooldown and
        /// SetCurrentCooldown so the encoding stays paired.
        /// </summary>
        private int m_current_cd_sign;

        // 技能的冷却时间
        public float GetTotalCooldown()
        {
            return this.m_total_cd;
        }

        /// <summary>
        /// Values above 9999 are clamped to 9999; smaller values, including negative ones, are
        /// stored unchanged.
        /// </summary>
        public void SetTotalCooldown(float value)
        {
            if (value > 9999.0f)
            {
                this.m_total_cd = 9999.0f;
            }
            else
            {
                this.m_total_cd = value;
            }
        }

        // 技能的冷却计费时间 单位是秒 200f表示200秒
        public float GetCurrentCooldown()
        {
            // Reverses the encoding applied in SetCurrentCooldown and scales back to seconds: a
            // stored 150000 reads as 1.5.
            return GenuineGuard.XorIntWithKey(this.m_current_cd_sign) / 100000f;
        }

        public void SetCurrentCooldown(float value)
        {
            // Multiplies by 100000 and truncates toward zero before encoding, so 1.5 seconds
            // becomes 150000 and anything finer than 0.00001 second is dropped. After scaling,
            // values above about 21474 seconds exceed the int range; the 9999 clamp on the total
            // keeps values clamped to the total below that.
            this.m_current_cd_sign = GenuineGuard.XorInt((int)(value * 100000f));
        }

        /// <summary>
        /// Returns true when a start cooldown is set, or when the current cooldown is above
        /// float.Epsilon. It returns false only when there is no start cooldown and the current
        /// cooldown is zero or below. PveCanUse and PvpCanUse go on only when this is false, and
        /// AreRelatedSkillsReady returns false when it is true for a matching allied skill.
        /// </summary>
        public bool IsCooldownReady()
        {
            if (!this.HasStartCooldown())
            {
                if (this.GetCurrentCooldown() > float.Epsilon)
                {
                    if (GetTotalCooldown() >= 1000000)
                    {
                        SetCurrentCooldown(GetTotalCooldown());
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// True while the remaining stage cooldown is above float.Epsilon; PveCanUse and PvpCanUse
        /// refuse the skill in that case.
        /// </summary>
        public bool HasStageCooldown()
        {
            if (this.GetStageCooldownDelta() > float.Epsilon)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public float GetStageCooldownDelta()
        {
            return m_stage_cd_delta;
        }

        public void SetStageCooldownDelta(float value)
        {
            // Plain setter with no clamping; ApplyCooldownStage and outside callers decide the
            // value.
            m_stage_cd_delta = value;
        }

        public float GetStageCooldownTotal()
        {
            return m_stage_cd_total;
        }

        public void SetStageCooldownTotal(float value)
        {
            m_stage_cd_total = value;
        }

        public float GetStartCooldown()
        {
            return m_start_cd;
        }

        public void SetStartCooldown(float value)
        {
            m_start_cd = value;
        }

        /// <summary>
        /// True for any start cooldown above float.Epsilon; zero or negative values count as none.
        /// </summary>
        public bool HasStartCooldown()
        {
            if (this.GetStartCooldown() > float.Epsilon)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // 等级
        public int GetLevel()
        {
            return this.m_config.iLevel;
        }

        // 调整当前冷却时间
        public void AddCurrentCooldown(int num)
        {
            // Adds whole seconds, then clamps by the sign of num: a positive step is capped at the
            // total cooldown, and a zero or negative step is floored at 0. For example, current 3,
            // total 6 and num 5 give 8, capped to 6; current 2 and num -5 give -3, raised to 0.
            this.SetCurrentCooldown(GetCurrentCooldown() + num);
            if (num > 0)
            {
                if (GetCurrentCooldown() > GetTotalCooldown())
                {
                    SetCurrentCooldown(GetTotalCooldown());
                }

            }
            else
            {
                if (GetCurrentCooldown() < 0)
                {
                    SetCurrentCooldown(0);
                }
            }
        }

        // 增加buff
        public void AddDirectBuff(BuffState buff)
        {
            // Appends to the runtime buff list only. HasBuff checks the config entries, so it will
            // not see buffs added here.
            m_direct_buff_list.Add(buff);
        }

        public ReadOnlyCollection<BuffState> GetDirectBuffs()
        {
            // Callers get a read-only view over the live list, so later AddDirectBuff calls show
            // through a view taken earlier.
            ReadOnlyCollection<BuffState> buffList = this.m_direct_buff_list.AsReadOnly();

            return buffList;
        }

        // 获得技能的输出
        public List<SkillDirectOutput> GetDirectOutputs()
        {
            // Returns the internal list itself, so callers can add to it or reorder it and can
            // change OutputValue and Param, which have public setters.
            return this.m_direct_outputs;
        }

        // 获取关联技能
        public List<RelatedSkill> GetRelatedSkills()
        {
            // Returns the internal list itself, not a read-only view.
            return this.m_related_skills;
        }

        /// <summary>
        /// 获取陷阱信息
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<TrapRuntimeData> GetDirectTraps()
        {
            // Read-only view over the live list. ReplaceTrap clears and refills that same list, so
            // a view taken earlier shows the new contents.
            ReadOnlyCollection<TrapRuntimeData> trapList = this.m_direct_trap_list.AsReadOnly();

            return trapList;
        }

        // 释放技能效果类型
        public SKILL_EFFECT_TYPE GetSkillEffectType()
        {
            return m_effect_type;
        }

        // 释放技能效果的特效预制体
        public string GetEffectName()
        {
            return m_effect_name;
        }

        // 释放技能效果特效的预制体的参数
        public string GetEffectParam()
        {
            return m_effect_param;
        }

        public bool IsSpecialCastCondition()
        {
            // Only the Absolute cast condition counts as special.
            return this.GetCastConditionType() == SKILL_CAST_CONDITION_TYPE.Absolute;
        }

        // 释放技能条件
        public SKILL_CAST_CONDITION_TYPE GetCastConditionType()
        {
            return m_cast_condition;
        }

        // 技能的目标位置类型
        public SKILL_TARGET_POS GetTargetPosType()
        {
            return m_target_pos_type;
        }

        // 技能的目标位置相对于自己的偏移
        public UnityEngine.Vector2 GetTargetPosition()
        {
            return m_target_position;
        }

        //释放技能的图片资源的obj名称
        public string GetIconName()
        {
            return m_icon_name;
        }

        //播放技能激活动作
        public string GetCastAction()
        {
            return m_cast_action;
        }

        /// <summary>
        /// 施法持续时间
        /// </summary>
        public float GetCastDuration()
        {
            return m_config.fCast_duration;
        }

        /// <summary>
        /// 攻击形状
        /// </summary>
        public QMAttackShapeType GetAttackShapeType()
        {
            return m_attack_shape_type;
        }

        /// <summary>
        /// 选中攻击范围
        /// </summary>
        public int GetAttackShapeSize()
        {
            return m_config.iAttack_shape_size;
        }

        /// <summary>
        /// 施法距离
        /// </summary>
        public Vector2 GetCastDistance()
        {
            // Built fresh from the integer config values on each call, so changing the returned
            // vector does not affect the skill.
            return new Vector2(m_config.iCast_distance_x, m_config.iCast_distance_y);
        }

        /// <summary>
        /// 施法音效
        /// </summary>
        public int GetCastAudio()
        {
            return m_config.iCast_Audio;
        }

        /// <summary>
        /// 持续音效
        /// </summary>
        public int GetDurationAudio()
        {
            return m_config.iDuration_Audio;
        }

        //触发特效
        public string GetTriggerEffect()
        {
            return m_trigger_effect;
        }

        protected void SetTriggerEffect(string value)
        {
            m_trigger_effect = value;
        }

        public SkillInstance GetNestedSkill()
        {
            return m_nested_skill;
        }

        protected void SetNestedSkill(SkillInstance value)
        {
            m_nested_skill = value;
        }

        #endregion

        /// <summary>
        /// Rebuilds the whole trap list from config rather than editing one entry, so each call
        /// drops any earlier replacement and only one is in effect. A trapIndex outside 0 to
        /// iTotal_trap - 1 gives the plain config list. For example, with three config traps and
        /// trapIndex 1, the list becomes config trap 0, the trap for trapId, then config trap 2.
        /// </summary>
        public void ReplaceTrap(int trapIndex, int trapId)
        {
            m_direct_trap_list.Clear();

            for (int i = 0; i < m_config.iTotal_trap; i++)
            {
                TrapConfig trap_config = null;
                if (trapIndex != i)
                {
                    QMSkillTrap config_trap = m_config.astSkill_traps[i];
                    trap_config = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(config_trap.iTrap_id);
                }
                else
                {
                    trap_config = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(trapId);
                }

                m_direct_trap_list.Add(new TrapRuntimeData(trap_config));
            }
        }

        /// <summary>
        /// Searches the config's buff entries, not m_direct_buff_list, so buffs added through
        /// AddDirectBuff are not found. Null entries are skipped, and the first matching id returns
        /// true.
        /// </summary>
        public bool HasBuff(int buffId)
        {
            for (int i = 0; i < m_config.iTotal_buff; i++)
            {
                QMSkillBuff qm_skill_buff = m_config.astSkill_buff_ids[i];
                if (qm_skill_buff != null)
                {
                    if (qm_skill_buff.iBuff_id == buffId)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the stage cooldown from the condition config's per-stage time for time 1 to 5. The
        /// delta is reset to zero first, so each addition amounts to an assignment. Any other time,
        /// or a missing condition config, leaves both delta and total at zero. For example, time 2
        /// with TwoCDTime 8 gives a delta of 8 and a total of 8.
        /// </summary>
        public void ApplyCooldownStage(int time)
        {
            this.SetStageCooldownDelta(0);
            SkillConditionConfig conditionConfig = QMConfigCenter.Instance.SkillConditionConfigManager.GetSkillConditionConfigById(m_config.iSkill_condition_id);

            if (null != conditionConfig)
            {
                if (1 == time)
                {
                    SetStageCooldownDelta(GetStageCooldownDelta() + conditionConfig.FirstCDTime);
                }
                else if (2 == time)
                {
                    SetStageCooldownDelta(GetStageCooldownDelta() + conditionConfig.TwoCDTime);
                }
                else if (3 == time)
                {
                    SetStageCooldownDelta(GetStageCooldownDelta() + conditionConfig.ThreeCDTime);
                }
                else if (4 == time)
                {
                    SetStageCooldownDelta(GetStageCooldownDelta() + conditionConfig.FourCDTime);
                }
                else if (5 == time)
                {
                    SetStageCooldownDelta(GetStageCooldownDelta() + conditionConfig.FiveCDTime);
                }
            }

            // The total copies the delta as it stands right after the assignment; later changes
            // through SetStageCooldownDelta do not update it.
            this.SetStageCooldownTotal(GetStageCooldownDelta());
        }
        //获取技能的目标
        public List<FightSoldier> CollectTargets(SKILL_TARGET_TYPE target_type, FightSoldier caster, FightSoldier current_target)
        {
            // Builds a fresh list on each call; a null caster returns it empty. Each case reads
            // FightController state at call time. Cases that need a position first resolve a
            // soldier's behaviour by party and user soldier id, and add nothing when it is not
            // found.
            List<FightSoldier> skill_target_list = new List<FightSoldier>();
            if (null != caster)
            {
                // The party used for every list lookup below: GetTargetableSoldiers gets the
                // caster's side and GetOpponentTargetableSoldiers the other side.
                PARTY_TYPE party_type = caster.BaseParty();

                // The caster's behaviour gives the position and FaceToward for caster-centered
                // cases and lets IsSameSoldier exclude the caster. Cases that need it add nothing
                // when it is null.
                BaseSoldierBehaviour caster_behavior = FightController.GetInstance().GetSoldierById(caster.BaseParty(), caster.UserSoldierId());

                switch (target_type)
                {
                    // Self always yields exactly the caster.
                    case SKILL_TARGET_TYPE.Self:
                        skill_target_list.Add(caster);
                        break;
                    // Takes whatever GetLowestHpSoldier returns for the caster's party; nothing is
                    // added when it returns null.
                    case SKILL_TARGET_TYPE.Hero:
                        BaseSoldierBehaviour hero_behavior = FightController.GetInstance().GetLowestHpSoldier(party_type);
                        if (hero_behavior != null)
                        {
                            skill_target_list.Add(hero_behavior.GetSoldierAttribute());
                        }
                        break;
                    case SKILL_TARGET_TYPE.Target:
                        if (current_target != null)
                        {
                            skill_target_list.Add(current_target);
                        }
                        break;
                    // HangsUp is not collected here: it logs an error and the list stays empty.
                    case SKILL_TARGET_TYPE.HangsUp:
                        UnityMiddleWare.LogError(EncodedStringCache.yx() + target_type);
                        break;
                    // Yields exactly one soldier: the current target when there is one, otherwise
                    // the caster.
                    case SKILL_TARGET_TYPE.SelfAndTarget:
                        if (current_target != null)
                        {
                            skill_target_list.Add(current_target);
                        }
                        else
                        {
                            skill_target_list.Add(caster);
                        }
                        break;
                    // Every targetable soldier of the caster's party; null entries are skipped.
                    case SKILL_TARGET_TYPE.AllAlliedSoldiersTarget:
                        List<BaseSoldierBehaviour> targetList = FightController.GetInstance().GetTargetableSoldiers(party_type);
                        for (int i = 0; i < targetList.Count; i++)
                        {
                            BaseSoldierBehaviour behaviour = targetList[i];
                            if (null != behaviour)
                            {
                                skill_target_list.Add(behaviour.GetSoldierAttribute());
                            }
                        }
                        break;
                    // The same list, with the caster removed by IsSameSoldier comparison against
                    // its behaviour.
                    case SKILL_TARGET_TYPE.AllAlliedSoldiersExceptSelf:
                        List<BaseSoldierBehaviour> targetSoldiers = FightController.GetInstance().GetTargetableSoldiers(party_type);
                        for (int i = 0; i < targetSoldiers.Count; i++)
                        {
                            BaseSoldierBehaviour behaviour = targetSoldiers[i];
                            if (null != behaviour)
                            {
                                if (!BaseSoldierBehaviour.IsSameSoldier(caster_behavior, behaviour))
                                {
                                    skill_target_list.Add(behaviour.GetSoldierAttribute());
                                }
                            }
                        }
                        break;
                    // Centers the attack shape on the current target's position and uses the
                    // target's facing, then tests the caster's party except the caster. Under
                    // ShapeFanned this keeps soldiers on the side the target faces. When the
                    // target's behaviour cannot be resolved, the party and id are logged as an
                    // error.
                    case SKILL_TARGET_TYPE.AroundTheAlliedSoldier:
                        if (current_target != null)
                        {
                            BaseSoldierBehaviour around_sol_behavior = FightController.GetInstance().GetSoldierById(current_target.BaseParty(), current_target.UserSoldierId());
                            if (null != around_sol_behavior)
                            {
                                Vector2 targetSolPosi = (Vector2)around_sol_behavior.PivotLocalPosition();
                                List<BaseSoldierBehaviour> haveTargetList = FightController.GetInstance().GetTargetableSoldiers(party_type);
                                for (int i = 0; i < haveTargetList.Count; i++)
                                {
                                    BaseSoldierBehaviour behaviour = haveTargetList[i];
                                    if (null != behaviour && !BaseSoldierBehaviour.IsSameSoldier(behaviour, caster_behavior))
                                    {
                                        bool isIn = SoldierInRange(behaviour, targetSolPosi, around_sol_behavior.FaceToward);
                                        if (isIn)
                                        {
                                            skill_target_list.Add(behaviour.GetSoldierAttribute());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                UnityMiddleWare.LogError(string.Concat(new object[] { EncodedStringCache.yY(), current_target.BaseParty(), EncodedStringCache.yy(), current_target.UserSoldierId() }));
                            }
                        }
                        break;
                    // Same geometry as AroundTheAlliedSoldier, centered on the current target and
                    // tested against the caster's party, but the caster is not excluded and a
                    // missing behaviour is not logged.
                    case SKILL_TARGET_TYPE.OrientationEnemy:
                        if (current_target != null)
                        {
                            BaseSoldierBehaviour click_sol_behavior = FightController.GetInstance().GetSoldierById(current_target.BaseParty(), current_target.UserSoldierId());
                            if (null != click_sol_behavior)
                            {
                                Vector2 targetPosition = (Vector2)click_sol_behavior.PivotLocalPosition();
                                List<BaseSoldierBehaviour> targetList1 = FightController.GetInstance().GetTargetableSoldiers(party_type);
                                for (int i = 0; i < targetList1.Count; i++)
                                {
                                    BaseSoldierBehaviour behaviour = targetList1[i];
                                    if (null != behaviour)
                                    {
                                        bool isIn = SoldierInRange(behaviour, targetPosition, click_sol_behavior.FaceToward);

                                        if (isIn)
                                        {
                                            skill_target_list.Add(behaviour.GetSoldierAttribute());
                                        }
                                    }

                                }
                            }


                        }
                        break;
                    // Centers the shape on the caster with the caster's facing and collects
                    // members of the caster's party in range, excluding the caster.
                    case SKILL_TARGET_TYPE.AroundEnemyMe:
                        if (caster_behavior != null)
                        {
                            Vector2 casterPosition = (Vector2)caster_behavior.PivotLocalPosition();
                            List<BaseSoldierBehaviour> casterList = FightController.GetInstance().GetTargetableSoldiers(party_type);
                            for (int i = 0; i < casterList.Count; i++)
                            {
                                BaseSoldierBehaviour behaviour = casterList[i];
                                if (null != behaviour && !BaseSoldierBehaviour.IsSameSoldier(caster_behavior, behaviour))
                                {
                                    bool isIn = SoldierInRange(behaviour, casterPosition, caster_behavior.FaceToward);
                                    if (isIn)
                                    {
                                        skill_target_list.Add(behaviour.GetSoldierAttribute());
                                    }
                                }
                            }
                        }
                        break;

                    // Same as AroundEnemyMe, but the caster is tested too. Under ShapeCircle with
                    // a non-negative size the caster always passes, since its distance is 0 minus
                    // half its width. ShapeFanned rejects it because its x offset is zero.
                    case SKILL_TARGET_TYPE.AroundTheTarget:
                        if (caster_behavior != null)
                        {
                            Vector2 casterPosition = (Vector2)caster_behavior.PivotLocalPosition();
                            List<BaseSoldierBehaviour> casterList = FightController.GetInstance().GetTargetableSoldiers(party_type);
                            for (int i = 0; i < casterList.Count; i++)
                            {
                                BaseSoldierBehaviour behaviour = casterList[i];
                                if (null != behaviour)
                                {
                                    bool isIn = SoldierInRange(behaviour, casterPosition, caster_behavior.FaceToward);
                                    if (isIn)
                                    {
                                        skill_target_list.Add(behaviour.GetSoldierAttribute());
                                    }
                                }
                            }
                        }
                        break;

                    // Takes what GetFirstDeadSoldier returns for the caster's party; the caster
                    // behaviour only gates the call.
                    case SKILL_TARGET_TYPE.HaveEnemyHero:
                        if (caster_behavior != null)
                        {
                            BaseSoldierBehaviour enemyHero = FightController.GetInstance().GetFirstDeadSoldier(party_type);
                            if (null != enemyHero)
                            {
                                skill_target_list.Add(enemyHero.GetSoldierAttribute());
                            }
                        }
                        break;
                    // GetRandomOtherSelf receives the caster behaviour; a null result adds
                    // nothing.
                    case SKILL_TARGET_TYPE.HaveAlliedHero:
                        if (caster_behavior != null)
                        {
                            BaseSoldierBehaviour haveAlliedHero = FightController.GetInstance().GetRandomOtherSelf(caster_behavior);
                            if (null != haveAlliedHero)
                            {
                                skill_target_list.Add(haveAlliedHero.GetSoldierAttribute());
                            }
                        }
                        break;
                    // Picks through GetRandomSelf, which takes no party argument; the caster
                    // behaviour only gates the call.
                    case SKILL_TARGET_TYPE.MainSoldier:
                        if (caster_behavior != null)
                        {
                            BaseSoldierBehaviour mainSoldier = FightController.GetInstance().GetRandomSelf();
                            if (null != mainSoldier)
                            {
                                skill_target_list.Add(mainSoldier.GetSoldierAttribute());
                            }
                        }
                        break;

                    // Every targetable soldier of the opposing side, skipping null entries, with
                    // no range test.
                    case SKILL_TARGET_TYPE.HaveEnemySoldier:
                        List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);
                        for (int i = 0; i < enemyList.Count; i++)
                        {
                            BaseSoldierBehaviour behaviour = enemyList[i];
                            if (null != behaviour)
                            {
                                skill_target_list.Add(behaviour.GetSoldierAttribute());
                            }
                        }
                        break;

                    // Centers on the current target with its facing, tests the opposing side, and
                    // excludes the target itself.
                    case SKILL_TARGET_TYPE.AroundEnemyExceptTarget:
                        if (current_target != null)
                        {
                            BaseSoldierBehaviour click_sol_behavior = FightController.GetInstance().GetSoldierById(current_target.BaseParty(), current_target.UserSoldierId());
                            if (null != click_sol_behavior)
                            {
                                Vector2 clickTargetPosition = (Vector2)click_sol_behavior.PivotLocalPosition();
                                List<BaseSoldierBehaviour> clickTargetList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);

                                for (int i = 0; i < clickTargetList.Count; i++)
                                {
                                    BaseSoldierBehaviour behaviour = clickTargetList[i];
                                    if (null != behaviour && !BaseSoldierBehaviour.IsSameSoldier(click_sol_behavior, behaviour))
                                    {
                                        bool isIn = SoldierInRange(behaviour, clickTargetPosition, click_sol_behavior.FaceToward);
                                        if (isIn)
                                        {
                                            skill_target_list.Add(behaviour.GetSoldierAttribute());
                                        }
                                    }

                                }
                            }
                        }
                        break;

                    // Same as AroundEnemyExceptTarget, but the target is tested too. Under
                    // ShapeCircle it is in range at distance zero, and under ShapeFanned the zero
                    // x offset rejects it.
                    case SKILL_TARGET_TYPE.AroundEnemy:
                        if (current_target != null)
                        {
                            BaseSoldierBehaviour click_sol_behavior = FightController.GetInstance().GetSoldierById(current_target.BaseParty(), current_target.UserSoldierId());
                            if (null != click_sol_behavior)
                            {
                                Vector2 clickTargetPosition = (Vector2)click_sol_behavior.PivotLocalPosition();
                                List<BaseSoldierBehaviour> clickTargetList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);

                                for (int i = 0; i < clickTargetList.Count; i++)
                                {
                                    BaseSoldierBehaviour behaviour = clickTargetList[i];
                                    if (null != behaviour)
                                    {
                                        bool isIn = SoldierInRange(behaviour, clickTargetPosition, click_sol_behavior.FaceToward);
                                        if (isIn)
                                        {
                                            skill_target_list.Add(behaviour.GetSoldierAttribute());
                                        }
                                    }

                                }
                            }
                        }
                        break;

                    // Centers on the caster with the caster's facing and collects opposing
                    // soldiers in range.
                    case SKILL_TARGET_TYPE.AroundEnemyNearMe:
                        if (caster_behavior != null)
                        {
                            Vector2 casterPosition = (Vector2)caster_behavior.PivotLocalPosition();
                            List<BaseSoldierBehaviour> casterList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);
                            for (int i = 0; i < casterList.Count; i++)
                            {
                                BaseSoldierBehaviour behaviour = casterList[i];
                                if (null != behaviour)
                                {
                                    bool isIn = SoldierInRange(behaviour, casterPosition, caster_behavior.FaceToward);
                                    if (isIn)
                                    {
                                        skill_target_list.Add(behaviour.GetSoldierAttribute());
                                    }
                                }
                            }
                        }
                        break;

                    // GetRandomOpponent gets the caster's party and its current target; the
                    // result, if there is one, is the only entry.
                    case SKILL_TARGET_TYPE.TargetWantedPursuit:
                        if (caster_behavior != null)
                        {
                            BaseSoldierBehaviour targetPursuit = FightController.GetInstance().GetRandomOpponent(caster_behavior.GetParty(), caster_behavior.GetTargetSoldier());
                            if (null != targetPursuit)
                            {
                                skill_target_list.Add(targetPursuit.GetSoldierAttribute());
                            }
                        }
                        break;

                    case SKILL_TARGET_TYPE.RandAlliedSoldierOptional:
                        if (caster_behavior != null)
                        {
                            // Chooses a random physics-race member of the caster's party other
                            // than the caster. When none qualifies the caster itself is used, so
                            // this case always adds one soldier once the caster behaviour exists.
                            BaseSoldierBehaviour randSoldier = GetRandomThisSelfSoidier(party_type, (BaseSoldierBehaviour soldier) =>
                            {
                                if (null != soldier)
                                {
                                    if (soldier.GetSoldierAttribute().RoleConfig().Race == SOLDIER_RACE.SOLDIER_RACE_PHYSICS)
                                    {
                                        if (!BaseSoldierBehaviour.IsSameSoldier(soldier, caster_behavior))
                                        {
                                            return true;
                                        }
                                    }
                                }
                                return false;
                            });
                            if (null == randSoldier)
                            {
                                randSoldier = caster_behavior;
                            }
                            skill_target_list.Add(randSoldier.GetSoldierAttribute());
                        }
                        break;
                    default:
                        // Unhandled target types log an error and add nothing.
                        UnityMiddleWare.LogError(EncodedStringCache.yZ() + target_type);
                        break;
                }
            }

            return skill_target_list;
        }

        /// <summary>
        /// Tests one soldier against this skill's attack shape centered on center_pos. Distances
        /// subtract half the target's body width, so a soldier counts once its edge, not its pivot,
        /// reaches the shape size. Returns false for a null target and, after logging, for
        /// unsupported shapes.
        /// </summary>
        private bool SoldierInRange(BaseSoldierBehaviour target, Vector2 center_pos, FACE_TOWARD caster_face_toward)
        {
            bool isIn = false;
            if (null != target)
            {
                Vector2 targetSolPosi = (Vector2)target.PivotLocalPosition();
                float bodySize = target.GetBodySize().x / 2;
                switch (this.GetAttackShapeType())
                {
                    case QMAttackShapeType.ShapeCircle:
                        // Circle example: center (0,0), target pivot (5,0) and body width 2 give 5
                        // - 1 = 4, in range for a size of 4 or more.
                        isIn = Vector2.Distance(center_pos, targetSolPosi) - bodySize <= this.GetAttackShapeSize();
                        break;
                    case QMAttackShapeType.ShapeFanned:
                        float distance = Vector2.Distance(targetSolPosi, center_pos) - bodySize;
                        // Upper bound for |dy| / |dx|: a target passes only if its vertical offset
                        // is at most 3.732 times its horizontal offset.
                        float angle = 3.732f;

                        if (distance <= this.GetAttackShapeSize())
                        {
                            // A zero horizontal offset is rejected before the division, which also
                            // rejects a target standing exactly on center_pos.
                            if (Mathf.Abs((targetSolPosi.x - center_pos.x)) == 0)
                            {
                                isIn = false;
                            }
                            else
                            {
                                // Example: center (0,0) and target (2,5) give 5 / 2 = 2.5, within
                                // 3.732; target (1,5) gives 5, outside.
                                float theta = Mathf.Abs((targetSolPosi.y - center_pos.y)) * (1) / Mathf.Abs((targetSolPosi.x - center_pos.x));

                                if (theta <= angle)
                                {
                                    // The cone opens toward the facing. Facing left keeps targets
                                    // whose x is at or left of the center, and any other facing
                                    // keeps x at or right of it. Equal x never gets here, because
                                    // the zero-offset case was rejected above.
                                    if (caster_face_toward == FACE_TOWARD.FACE_LEFT)
                                    {
                                        if (center_pos.x >= targetSolPosi.x)
                                        {
                                            isIn = true;
                                        }
                                        else
                                        {
                                            isIn = false;
                                        }
                                    }
                                    else
                                    {
                                        if (center_pos.x <= targetSolPosi.x)
                                        {
                                            isIn = true;
                                        }
                                        else
                                        {
                                            isIn = false;
                                        }
                                    }
                                }
                                else
                                {
                                    isIn = false;
                                }
                            }
                        }
                        else
                        {
                            isIn = false;
                        }
                        break;
                    default:
                        UnityMiddleWare.LogError(EncodedStringCache.yz() + this.GetAttackShapeType());
                        break;
                }
            }


            return isIn;
        }

        public bool CanUseSkill(FightSoldier skill_caster, FightSoldier skill_target)
        {
            // Dispatches on GameContext's PvP flag: PvP uses mPvpConditionList with
            // SKILL_PVP_CONDITION_TYPE rules, and every other mode uses mConditionList with
            // SKILL_CONDITION_TYPE rules.
            if (GameContext.GetInstance().IsPvpMode())
            {
                return PvpCanUse(skill_caster, skill_target);
            }
            else
            {
                return PveCanUse(skill_caster, skill_target);
            }
        }

        private bool PveCanUse(FightSoldier skill_caster, FightSoldier skill_target)
        {
            // Goes on only when IsCooldownReady is false, no stage cooldown is running and the
            // caster is non-null; otherwise the result is false.
            if (!IsCooldownReady() && !HasStageCooldown() && skill_caster != null)
            {
                if (mConditionList != null && mConditionList.Count > 0)
                {
                    PARTY_TYPE party_type = skill_caster.BaseParty();

                    // The caster's behaviour may be null; the conditions that need the caster's
                    // position then fail.
                    BaseSoldierBehaviour behaviour = FightController.GetInstance().GetSoldierById(skill_caster.BaseParty(), skill_caster.UserSoldierId());
                    bool isCanUse = true;
                    // Each condition can only clear isCanUse, so their order does not change the
                    // result; condition types missing from the switch pass.
                    for (int i = 0; i < mConditionList.Count; i++)
                    {
                        SkillCondition conditionItem = mConditionList[i];

                        switch (conditionItem.Type)
                        {
                            // An invalid condition entry always blocks the skill.
                            case SKILL_CONDITION_TYPE.TYPE_INVALID:
                                isCanUse = false;
                                break;
                            case SKILL_CONDITION_TYPE.AlliedHeroBlood:
                                // The caster's HP ratio must be at most Param1 percent: 300 of
                                // 1000 HP gives 0.3, which passes for Param1 40 and fails for
                                // Param1 25. A max HP of zero makes the ratio infinite or NaN, and
                                // both fail.
                                if (skill_caster.CurrentHp() * 1.0f / skill_caster.MaxHp().GetCurrentValue() <= conditionItem.Param1 / 100.0f)
                                {
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            // Counts opposing soldiers around the caster with
                            // DecideSkillConditionCount: Param1 is the radius, Param2 the minimum
                            // count, and Param3 with Param4 form the HP sub-rule.
                            case SKILL_CONDITION_TYPE.HaveSoldierByEnemy:
                                if (behaviour != null)
                                {
                                    Vector2 haveHeroPosition = (Vector2)behaviour.PivotLocalPosition();
                                    List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);
                                    DecideSkillConditionCount(haveHeroPosition, enemyList, conditionItem, ref isCanUse);
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            // The same count around the caster, over the caster's own party.
                            case SKILL_CONDITION_TYPE.HaveSoldierByAllied:

                                if (behaviour != null)
                                {
                                    Vector2 haveHeroPosition = (Vector2)behaviour.PivotLocalPosition();
                                    List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetTargetableSoldiers(party_type);

                                    DecideSkillConditionCount(haveHeroPosition, alliedList, conditionItem, ref isCanUse);
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            // Centers the count on the skill target's position but counts soldiers
                            // of the side opposing the caster. A null target or an unresolved
                            // target behaviour fails.
                            case SKILL_CONDITION_TYPE.HaveTargetByAllied:

                                if (skill_target != null)
                                {
                                    BaseSoldierBehaviour targetBehaviour = FightController.GetInstance().GetSoldierById(skill_target.BaseParty(), skill_target.UserSoldierId());
                                    if (targetBehaviour != null)
                                    {
                                        Vector2 haveTargetPosition = (Vector2)targetBehaviour.PivotLocalPosition();
                                        List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);

                                        DecideSkillConditionCount(haveTargetPosition, enemyList, conditionItem, ref isCanUse);
                                    }
                                    else
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            // Centers on the skill target and counts the caster's own party; a
                            // null or unresolved target fails.
                            case SKILL_CONDITION_TYPE.HaveAlliedByTarget:
                                if (skill_target != null)
                                {
                                    BaseSoldierBehaviour targetBehaviour = FightController.GetInstance().GetSoldierById(skill_target.BaseParty(), skill_target.UserSoldierId());
                                    if (targetBehaviour != null)
                                    {
                                        Vector2 haveTargetPosition = (Vector2)targetBehaviour.PivotLocalPosition();
                                        List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetTargetableSoldiers(party_type);

                                        DecideSkillConditionCount(haveTargetPosition, alliedList, conditionItem, ref isCanUse);
                                    }
                                    else
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            // Passes only when the caster behaviour exists and GetFirstDeadSoldier
                            // finds a soldier for the caster's party.
                            case SKILL_CONDITION_TYPE.HaveEnemyHero:
                                if (behaviour != null)
                                {
                                    BaseSoldierBehaviour enemyHerBehaviour = FightController.GetInstance().GetFirstDeadSoldier(party_type);
                                    if (enemyHerBehaviour == null)
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;

                            case SKILL_CONDITION_TYPE.OnlyFriendSoldier:
                                // This check is enforced only in the Footer and IsPvpMode() contexts. In
                                // any other context the condition always passes.
                                if (GameContext.GetInstance().CurrentGameMode() == ElementType.Footer)
                                {
                                    // In Footer mode the caster must resolve, be on PT_SELF and
                                    // have a target whose role is FRT_SOLDIER; anything else
                                    // fails.
                                    if (behaviour != null && party_type == PARTY_TYPE.PT_SELF && skill_target != null)
                                    {
                                        if (skill_target.RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.FRT_SOLDIER)
                                        {
                                            isCanUse = false;
                                        }
                                    }
                                    else
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else if (GameContext.GetInstance().IsPvpMode())
                                {
                                    if (behaviour != null && skill_target != null)
                                    {
                                        HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(skill_target.SoldierId());
                                        if (heroConfig == null || heroConfig.Race != SOLDIER_RACE.SOLDIER_RACE_PHYSICS)
                                        {
                                            isCanUse = false;
                                        }
                                    }
                                    else
                                    {
                                        isCanUse = false;
                                    }
                                }
                                break;
                            case SKILL_CONDITION_TYPE.EnemyAfterThisSkill:
                                // Footer mode only: requires a resolved PT_SELF caster and a
                                // target whose role is FRT_ELITE_SOLDIER. In other modes the
                                // condition passes.
                                if (GameContext.GetInstance().CurrentGameMode() == ElementType.Footer)
                                {
                                    if (behaviour != null && party_type == PARTY_TYPE.PT_SELF && skill_target != null)
                                    {
                                        if (skill_target.RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.FRT_ELITE_SOLDIER)
                                        {
                                            isCanUse = false;
                                        }
                                    }
                                    else
                                    {
                                        isCanUse = false;
                                    }
                                }
                                break;
                            case SKILL_CONDITION_TYPE.HaveSoldierByCountOfBlood:
                                // Two checks in sequence on opposing soldiers around the caster.
                                // DecideSkillConditionCount runs over all of them, then a recount
                                // limited to physics output type applies the same Param1 to Param4
                                // rules. Both must pass, since each can only set isCanUse to
                                // false.
                                if (behaviour != null)
                                {
                                    Vector2 haveHeroPosition = (Vector2)behaviour.PivotLocalPosition();

                                    List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);

                                    DecideSkillConditionCount(haveHeroPosition, alliedList, conditionItem, ref isCanUse);

                                    // These counters repeat the DecideSkillConditionCount tally,
                                    // but only for soldiers with physics output type.
                                    int havePaladiCount = 0;
                                    int paladiHpCount = 0;
                                    for (int alliedIdx = 0; alliedIdx < alliedList.Count; alliedIdx++)
                                    {
                                        BaseSoldierBehaviour alliedBehaviour = alliedList[alliedIdx];
                                        if (alliedBehaviour != null)
                                        {
                                            if (alliedBehaviour.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_PHYSICS)
                                            {
                                                if (SoldierInRange(alliedBehaviour, haveHeroPosition, conditionItem.Param1))
                                                {
                                                    havePaladiCount++;
                                                    if (DecideSkillConditionHp(alliedBehaviour, conditionItem.Param3))
                                                    {
                                                        paladiHpCount++;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Example with Param2 2, Param3 50 and Param4 -1: two physics
                                    // soldiers in range, one of them at 40% HP, give counts 2 and
                                    // 1, and both pass.
                                    if (havePaladiCount < conditionItem.Param2)
                                    {
                                        isCanUse = false;
                                    }
                                    else if (!DecideSkillConditionParam(paladiHpCount, conditionItem.Param3, conditionItem.Param4))
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_CONDITION_TYPE.HaveMageSoldierByCountOfBlood:
                                // Like the previous case, but counts only magic output type
                                // opposing soldiers, with no separate unfiltered count first.
                                if (behaviour != null)
                                {
                                    Vector2 haveHeroPosition = (Vector2)behaviour.PivotLocalPosition();

                                    List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);

                                    int haveMageCount = 0;
                                    int mageHpCount = 0;
                                    for (int alliedIdx = 0; alliedIdx < alliedList.Count; alliedIdx++)
                                    {
                                        BaseSoldierBehaviour alliedBehaviour = alliedList[alliedIdx];
                                        if (alliedBehaviour != null)
                                        {
                                            if (alliedBehaviour.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MAGIC)
                                            {
                                                if (SoldierInRange(alliedBehaviour, haveHeroPosition, conditionItem.Param1))
                                                {
                                                    haveMageCount++;
                                                    if (DecideSkillConditionHp(alliedBehaviour, conditionItem.Param3))
                                                    {
                                                        mageHpCount++;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (haveMageCount < conditionItem.Param2)
                                    {
                                        isCanUse = false;
                                    }
                                    else if (!DecideSkillConditionParam(mageHpCount, conditionItem.Param3, conditionItem.Param4))
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_CONDITION_TYPE.HaveSoldierByAlliedCountOfBlood:

                                // Counts the caster's own party around the caster, excluding the
                                // caster through IsSameSoldier, with the same Param rules as
                                // DecideSkillConditionCount.
                                if (behaviour != null)
                                {
                                    Vector2 haveHeroPosition = (Vector2)behaviour.PivotLocalPosition();
                                    List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetTargetableSoldiers(party_type);

                                    int haveArcherCount = 0;
                                    int archerHpCount = 0;
                                    for (int alliedIdx = 0; alliedIdx < alliedList.Count; alliedIdx++)
                                    {
                                        BaseSoldierBehaviour alliedBehaviour = alliedList[alliedIdx];
                                        if (alliedBehaviour != null && !BaseSoldierBehaviour.IsSameSoldier(alliedBehaviour, behaviour))
                                        {
                                            if (SoldierInRange(alliedBehaviour, haveHeroPosition, conditionItem.Param1))
                                            {
                                                haveArcherCount++;
                                                if (DecideSkillConditionHp(alliedBehaviour, conditionItem.Param3))
                                                {
                                                    archerHpCount++;
                                                }
                                            }
                                        }
                                    }

                                    if (haveArcherCount < conditionItem.Param2)
                                    {
                                        isCanUse = false;
                                    }
                                    else if (!DecideSkillConditionParam(archerHpCount, conditionItem.Param3, conditionItem.Param4))
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_CONDITION_TYPE.NoFriendSoldier:
                                // Footer mode only: with a resolved PT_SELF caster, the target's
                                // role must be FRT_ELITE_SOLDIER or FRT_SOLDIER. Other modes pass.
                                if (GameContext.GetInstance().CurrentGameMode() == ElementType.Footer)
                                {
                                    if (behaviour != null && party_type == PARTY_TYPE.PT_SELF && skill_target != null)
                                    {
                                        if (skill_target.RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.FRT_ELITE_SOLDIER && skill_target.RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.FRT_SOLDIER)
                                        {
                                            isCanUse = false;
                                        }
                                    }
                                    else
                                    {
                                        isCanUse = false;
                                    }
                                }
                                break;
                        }
                    }

                    // There is no early exit, so every condition's lookups run even after one has
                    // failed.
                    return isCanUse;
                }
                else
                {
                    // A null or empty condition list allows the skill once the cooldown checks
                    // have passed.
                    return true;
                }
            }

            // Reached when the cooldown state or a null caster blocks the skill.
            return false;
        }

        /// <summary>
        /// Shared count rule. Among soldiers within Param1 of center_pos, it counts how many there
        /// are and how many are at or below Param3 percent HP. It only ever sets isCanUse to false:
        /// when the count is below Param2, or when DecideSkillConditionParam rejects the HP count.
        /// A null list fails.
        /// </summary>
        private void DecideSkillConditionCount(Vector2 center_pos, List<BaseSoldierBehaviour> soldierList, SkillCondition conditionItem, ref bool isCanUse)
        {
            int haveCount = 0;
            int hpCount = 0;
            if (null != soldierList)
            {
                for (int have_solder_index = 0; have_solder_index < soldierList.Count; have_solder_index++)
                {
                    BaseSoldierBehaviour haveSoldier = soldierList[have_solder_index];
                    if (haveSoldier != null)
                    {
                        // Uses the int overload, so the skill's attack shape and facing play no
                        // part in condition counts.
                        bool isIn = this.SoldierInRange(haveSoldier, center_pos, conditionItem.Param1);
                        if (isIn)
                        {
                            haveCount++;
                            if (DecideSkillConditionHp(haveSoldier, conditionItem.Param3))
                            {
                                hpCount++;
                            }
                        }
                    }
                }

                // Example: Param1 300, Param2 2, Param3 50 and Param4 1, with three soldiers in
                // range of which one is at 40% HP. Count 3 and HP count 1 both pass; with Param4
                // 2, the HP count of 1 fails.
                if (haveCount < conditionItem.Param2)
                {
                    isCanUse = false;
                }
                else if (!DecideSkillConditionParam(hpCount, conditionItem.Param3, conditionItem.Param4))
                {
                    isCanUse = false;
                }
            }
            else
            {
                isCanUse = false;
            }
        }

        /// <summary>
        /// A Param3 of zero disables the HP rule and returns true. Otherwise Param4 is the minimum
        /// number of low-HP soldiers, with -1 meaning at least one. For example, hpCount 0 fails
        /// with Param4 -1, and hpCount 2 passes with Param4 2.
        /// </summary>
        private bool DecideSkillConditionParam(int hpCount, int param3, int param4)
        {
            if (param3 != 0)
            {
                if (param4 != -1)
                {
                    if (hpCount < param4)
                    {
                        return false;
                    }
                }
                else
                {
                    if (hpCount < 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A soldier is low on HP when current over max HP is at most param3 percent: 250 of 500 is
        /// 0.5, true for param3 50. A param3 of zero always returns false, which matches
        /// DecideSkillConditionParam skipping the HP rule in that case.
        /// </summary>
        private bool DecideSkillConditionHp(BaseSoldierBehaviour bsb, int param3)
        {
            if (param3 != 0)
            {
                if (bsb.GetSoldierAttribute().CurrentHp() * 1.0f / bsb.GetSoldierAttribute().MaxHp().GetCurrentValue() <= param3 / 100.0f)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Distance-only range test used by the condition checks. It passes when the pivot distance
        /// minus half the body width is at most distance, with no shape or facing involved. A null
        /// target is out of range.
        /// </summary>
        private bool SoldierInRange(BaseSoldierBehaviour target, Vector2 center_pos, int distance)
        {
            bool isIn = false;
            if (null != target)
            {
                Vector2 targetSolPosi = (Vector2)target.PivotLocalPosition();
                float bodySize = target.GetBodySize().x / 2;
                isIn = Vector2.Distance(center_pos, targetSolPosi) - bodySize <= distance;
            }

            return isIn;
        }

        /// <summary>
        /// True when some AlliedHeroBlood condition has Param1 zero; in PveCanUse such a condition
        /// passes only when the caster's HP ratio is zero or below. A null condition list gives
        /// false.
        /// </summary>
        public bool HasZeroParamCondition()
        {
            if (mConditionList != null)
            {
                for (int i = 0; i < mConditionList.Count; i++)
                {
                    SkillCondition conditionItem = mConditionList[i];
                    if (conditionItem.Type == SKILL_CONDITION_TYPE.AlliedHeroBlood && conditionItem.Param1 == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks every AlliedHeroAttackCooldown condition. It returns false as soon as an active
        /// skill of a targetable soldier in the caster's party has an id equal to Param1, Param2,
        /// Param3 or Param4 and IsCooldownReady on it returns true. Otherwise, and when there is no
        /// condition list, it returns true. The caster must be non-null when a list exists.
        /// </summary>
        public bool AreRelatedSkillsReady(FightSoldier skill_caster)
        {
            if (mConditionList != null)
            {
                PARTY_TYPE party_type = skill_caster.BaseParty();
                for (int i = 0; i < mConditionList.Count; i++)
                {
                    SkillCondition conditionItem = mConditionList[i];
                    if (conditionItem.Type == SKILL_CONDITION_TYPE.AlliedHeroAttackCooldown)
                    {
                        List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetTargetableSoldiers(party_type);

                        for (int alliedIdx = 0; alliedIdx < alliedList.Count; alliedIdx++)
                        {
                            BaseSoldierBehaviour alliedBehaviour = alliedList[alliedIdx];

                            // Each ally's skills are separate SkillInstance objects, so their own
                            // cooldown state, not this skill's, decides the check.
                            List<SkillInstance> alliedSkillItems = alliedBehaviour.GetSoldierAttribute().AllActiveSkills();

                            for (int allSkillIdx = 0; allSkillIdx < alliedSkillItems.Count; allSkillIdx++)
                            {
                                if (alliedSkillItems[allSkillIdx].GetSkillId() == conditionItem.Param1 || alliedSkillItems[allSkillIdx].GetSkillId() == conditionItem.Param2 ||
                                alliedSkillItems[allSkillIdx].GetSkillId() == conditionItem.Param3 || alliedSkillItems[allSkillIdx].GetSkillId() == conditionItem.Param4)
                                {
                                    // IsCooldownReady is true while a start cooldown or a positive
                                    // current cooldown remains, so false here means some listed
                                    // allied skill is in that state.
                                    if (alliedSkillItems[allSkillIdx].IsCooldownReady())
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Comparison for GetHaveThisMaxOrMinEnemySoldier: given the current pick (null at first)
        /// and the next soldier, returns true to make that soldier the new pick.
        /// </summary>
        private delegate bool CompareSoldier(BaseSoldierBehaviour targetSoldier, BaseSoldierBehaviour soldier);
        /// <summary>
        /// Filter for the random pickers and CanHaveThisEnemySoldier; returning true keeps the
        /// soldier.
        /// </summary>
        private delegate bool IsReachConditon(BaseSoldierBehaviour solder);
        /// <summary>
        /// PvE conditions from the condition config; null when there was no condition config.
        /// </summary>
        private List<SkillCondition> mConditionList;
        /// <summary>
        /// PvP conditions, also read by EvaluatePvpTargets for target choice; null when there was
        /// no condition config.
        /// </summary>
        private List<SkillCondition> mPvpConditionList;


        /// <summary>
        /// 技能输出
        /// </summary>
        public class SkillDirectOutput
        {
            /// <summary>
            /// Copies one config output entry. Types go through ConfigTypeConverter, a nonzero
            /// iNeed_wound_action becomes NeedWound true, and an invalid wound effect position
            /// falls back to EFFECT_POS_CENTER.
            /// </summary>
            public SkillDirectOutput(QMSkillDirectOutput qm_output)
            {
                OutputType = ConfigTypeConverter.ConvertSkillOutputType(qm_output.iOutput_type);
                TargetType = ConfigTypeConverter.ConvertTargetType(qm_output.iOutput_target);
                OutputValue = qm_output.iOutput_value;
                Param = qm_output.iOutput_param;
                OutputHurtAudioID = qm_output.iOutput_hurt_audioID;

                if (qm_output.iNeed_wound_action != 0)
                {
                    NeedWound = true;
                }
                else
                {
                    NeedWound = false;
                }

                WoundEffect = CommonTools.GetStringFromByteArr(qm_output.szWound_effect);
                WoundEffectPos = ConfigTypeConverter.ConvertEffectPosType(qm_output.iWound_effect_pos);

                if (WoundEffectPos == EFFECT_POS.EFFECT_POS_INVAILD)
                {
                    WoundEffectPos = EFFECT_POS.EFFECT_POS_CENTER;
                }
            }

            public SKILL_OUTPUT_TYPE OutputType { get; private set; }

            public SKILL_TARGET_TYPE TargetType { get; private set; }

            /// <summary>
            /// Writable after construction, unlike most other properties. For a SkillReplace output
            /// it holds the replacement skill id that the SkillInstance constructor looks up.
            /// </summary>
            public int OutputValue { get; set; }

            public int Param { get; set; }

            public bool NeedWound { get; private set; }

            public string WoundEffect { get; private set; }

            public EFFECT_POS WoundEffectPos { get; private set; }

            public int OutputHurtAudioID { get; private set; }
        }



        public class RelatedSkill
        {
            /// <summary>
            /// Keeps only the related group id from the config entry.
            /// </summary>
            public RelatedSkill(QMRelatedSkill qm_related_skill)
            {
                SkillGroupID = qm_related_skill.iRelated_group_id;
            }

            public int SkillGroupID { get; private set; }
        }



        /// <summary>
        /// Created here so the lists exist before the constructor body runs; the constructor then
        /// clears and fills them.
        /// </summary>
        private List<RelatedSkill> m_related_skills = new List<RelatedSkill>();
        private List<SkillDirectOutput> m_direct_outputs = new List<SkillDirectOutput>();
        private List<BuffState> m_direct_buff_list = new List<BuffState>();
        private List<TrapRuntimeData> m_direct_trap_list = new List<TrapRuntimeData>();

        #region battle

        #region PVP

        private bool PvpCanUse(FightSoldier skill_caster, FightSoldier skill_target)
        {
            // Same gating as PveCanUse (cooldown not ready, no stage cooldown, non-null caster),
            // but walks mPvpConditionList by PvpType. Every condition is evaluated and any failure
            // gives false; types missing from the switch pass.
            if (!IsCooldownReady() && !HasStageCooldown() && skill_caster != null)
            {
                if (mPvpConditionList != null && mPvpConditionList.Count > 0)
                {
                    PARTY_TYPE party_type = skill_caster.BaseParty();

                    BaseSoldierBehaviour behaviour = FightController.GetInstance().GetSoldierById(skill_caster.BaseParty(), skill_caster.UserSoldierId());
                    bool isCanUse = true;
                    // As in PveCanUse, conditions only clear isCanUse, so their order does not
                    // affect the result here.
                    for (int i = 0; i < mPvpConditionList.Count; i++)
                    {
                        SkillCondition conditionItem = mPvpConditionList[i];

                        switch (conditionItem.PvpType)
                        {
                            case SKILL_PVP_CONDITION_TYPE.TYPE_INVALID:
                                isCanUse = false;
                                break;
                            // The RANDOM_* target kinds do not restrict casting; they only shape
                            // target choice in EvaluatePvpTargets.
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_ARCHER:
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_MAGIC:
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_PALADIN:
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_LONG_ATTACK:
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_NEAR_ATTACK:
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_HERO:
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_ALLIED:
                                break;
                            case SKILL_PVP_CONDITION_TYPE.HaveEnemyLock:
                                if (behaviour != null)
                                {
                                    // Needs at least one opposing SelectableSoldierBehaviour with
                                    // near attack range and not in state d, whose current target
                                    // differs from what
                                    // JourneyFight.GetTopMargin().FindTargetSoldier returns for
                                    // it.
                                    CanHaveThisEnemySoldier(party_type, ref isCanUse, (BaseSoldierBehaviour soldier) =>
                                    {
                                        if (soldier is SelectableSoldierBehaviour && soldier.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ATTACK_RANGE_TYPE_NEAR)
                                        {
                                            BaseSoldierBehaviour orbitTopSoldier = JourneyFight.GetTopMargin().FindTargetSoldier((SelectableSoldierBehaviour)soldier);

                                            if (soldier.CurrentState != SoldierState.d && (!BaseSoldierBehaviour.IsSameSoldier(orbitTopSoldier, soldier.GetTargetSoldier())))
                                            {
                                                return true;
                                            }
                                        }
                                        return false;
                                    });
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.UseCurMyBloodPropor:
                                // Fails when the caster's HP ratio is above Param1 percent: 600 of
                                // 1000 HP fails with Param1 50 and passes with Param1 60.
                                if (skill_caster.CurrentHp() * 1.0f / skill_caster.MaxHp().GetCurrentValue() > conditionItem.Param1 / 100.0f)
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.UserCurEnemyCountHighLight:
                                if (behaviour != null)
                                {
                                    Vector2 haveHeroPosition = (Vector2)behaviour.PivotLocalPosition();
                                    List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);
                                    // The count check runs only when the opposing list has at
                                    // least Param2 soldiers. With fewer, this condition leaves
                                    // isCanUse untouched and so passes; for example, Param2 3 with
                                    // two opponents skips the check.
                                    if (enemyList.Count >= conditionItem.Param2)
                                    {
                                        DecideSkillConditionCount(haveHeroPosition, enemyList, conditionItem, ref isCanUse);
                                    }


                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.UserCurMyCountHighLight:

                                if (behaviour != null)
                                {
                                    Vector2 haveHeroPosition = (Vector2)behaviour.PivotLocalPosition();
                                    List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetTargetableSoldiers(party_type);
                                    // Same list-size gate and count as above, over the caster's
                                    // own party.
                                    if (alliedList.Count >= conditionItem.Param2)
                                    {
                                        DecideSkillConditionCount(haveHeroPosition, alliedList, conditionItem, ref isCanUse);
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.UserTargetMyCountHighLight:

                                if (skill_target != null)
                                {
                                    BaseSoldierBehaviour targetBehaviour = FightController.GetInstance().GetSoldierById(skill_target.BaseParty(), skill_target.UserSoldierId());
                                    if (targetBehaviour != null)
                                    {
                                        Vector2 haveTargetPosition = (Vector2)targetBehaviour.PivotLocalPosition();
                                        List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetOpponentTargetableSoldiers(party_type);
                                        // Centered on the skill target and counted over opposing
                                        // soldiers, with the same Param2 list-size gate.
                                        if (enemyList.Count >= conditionItem.Param2)
                                        {
                                            DecideSkillConditionCount(haveTargetPosition, enemyList, conditionItem, ref isCanUse);
                                        }

                                    }
                                    else
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.UserTargetMyCountHowHighLight:

                                if (skill_target != null)
                                {
                                    BaseSoldierBehaviour targetBehaviour = FightController.GetInstance().GetSoldierById(skill_target.BaseParty(), skill_target.UserSoldierId());
                                    if (targetBehaviour != null)
                                    {
                                        Vector2 haveTargetPosition = (Vector2)targetBehaviour.PivotLocalPosition();
                                        List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetTargetableSoldiers(party_type);
                                        // Centered on the skill target and counted over the
                                        // caster's party, with the list-size gate.
                                        if (alliedList.Count >= conditionItem.Param2)
                                        {
                                            DecideSkillConditionCount(haveTargetPosition, alliedList, conditionItem, ref isCanUse);
                                        }


                                    }
                                    else
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.HaveEnemyHero:
                                if (behaviour != null)
                                {
                                    // Passes only when GetFirstDeadSoldier finds a soldier for the
                                    // caster's party.
                                    BaseSoldierBehaviour enemyHerBehaviour = FightController.GetInstance().GetFirstDeadSoldier(party_type);
                                    if (enemyHerBehaviour == null)
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.SoldierCountHighLight:
                                if (behaviour != null)
                                {
                                    // Counts the caster's party around the caster, excluding the
                                    // caster, with the Param1 to Param4 rules of
                                    // DecideSkillConditionCount but no list-size gate.
                                    Vector2 heroPosition = (Vector2)behaviour.PivotLocalPosition();
                                    List<BaseSoldierBehaviour> alliedList = FightController.GetInstance().GetTargetableSoldiers(party_type);
                                    int sameCount = 0;
                                    int diffrentCount = 0;
                                    for (int alliedIdx = 0; alliedIdx < alliedList.Count; alliedIdx++)
                                    {
                                        BaseSoldierBehaviour alliedBehaviour = alliedList[alliedIdx];
                                        if (alliedBehaviour != null && !BaseSoldierBehaviour.IsSameSoldier(alliedBehaviour, behaviour))
                                        {
                                            if (SoldierInRange(alliedBehaviour, heroPosition, conditionItem.Param1))
                                            {
                                                sameCount++;
                                                if (DecideSkillConditionHp(alliedBehaviour, conditionItem.Param3))
                                                {
                                                    diffrentCount++;
                                                }
                                            }
                                        }
                                    }

                                    if (sameCount < conditionItem.Param2)
                                    {
                                        isCanUse = false;
                                    }
                                    else if (!DecideSkillConditionParam(diffrentCount, conditionItem.Param3, conditionItem.Param4))
                                    {
                                        isCanUse = false;
                                    }
                                }
                                else
                                {
                                    isCanUse = false;
                                }
                                break;
                        }
                    }

                    return isCanUse;
                }
                else
                {
                    return true;
                }
            }

            // Reached when the cooldown state or a null caster blocks the skill.
            return false;
        }
        #endregion
        #endregion

        /// <summary>
        /// 根据PVP条件选择技能目标
        /// </summary>
        public TupleStruct<bool, bool, BaseSoldierBehaviour> EvaluatePvpTargets(BaseSoldierBehaviour source)
        {
            BaseSoldierBehaviour sourceSoldier = source;

            // Value1 reports that some condition picked a target, Value2 is set by IS_SWORD, and
            // Value3 is the picked soldier. Each successful pick overwrites Value3, so the last
            // matching condition decides the target; Value1 is never reset to false.
            TupleStruct<bool, bool, BaseSoldierBehaviour> result = new TupleStruct<bool, bool, BaseSoldierBehaviour>(false, false, null);

            // A null or empty PvP list returns (false, false, null).
            if (mPvpConditionList != null)
            {
                if (mPvpConditionList.Count > 0)
                {
                    // source is dereferenced here, so it must be non-null once there are
                    // conditions.
                    PARTY_TYPE party_type = sourceSoldier.GetParty();
                    // Order matters here, unlike in PvpCanUse: later picks overwrite earlier ones,
                    // and IS_SWORD reads the state left by earlier entries.
                    for (int i = 0; i < mPvpConditionList.Count; i++)
                    {
                        SkillCondition conditionItem = mPvpConditionList[i];
                        BaseSoldierBehaviour targetSoldier = null;
                        switch (conditionItem.PvpType)
                        {
                            case SKILL_PVP_CONDITION_TYPE.MAX_DMG_SOLDIER:
                                // Keeps the physics output soldier with the highest FightAttack.
                                // The first physics soldier is taken, then replaced only by a
                                // strictly higher value, so ties keep the earlier one. Non-physics
                                // soldiers never replace the pick.
                                targetSoldier = GetHaveThisMaxOrMinEnemySoldier(party_type, (BaseSoldierBehaviour tSoldier, BaseSoldierBehaviour soldier) =>
                                {
                                    if (tSoldier == null && soldier.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_PHYSICS)
                                    {
                                        return true;
                                    }
                                    if (tSoldier != null && soldier.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_PHYSICS)
                                    {
                                        if (tSoldier.GetSoldierAttribute().FightAttack().GetCurrentValue() < soldier.GetSoldierAttribute().FightAttack().GetCurrentValue())
                                        {
                                            return true;
                                        }
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.MAX_MAGIC_DMG_SOLDIER:
                                // Same selection restricted to magic output type soldiers.
                                targetSoldier = GetHaveThisMaxOrMinEnemySoldier(party_type, (BaseSoldierBehaviour tSoldier, BaseSoldierBehaviour soldier) =>
                                {
                                    if (tSoldier == null && soldier.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MAGIC)
                                    {
                                        return true;
                                    }
                                    if (tSoldier != null && soldier.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MAGIC)
                                    {
                                        if (tSoldier.GetSoldierAttribute().FightAttack().GetCurrentValue() < soldier.GetSoldierAttribute().FightAttack().GetCurrentValue())
                                        {
                                            return true;
                                        }
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.MAX_BLOOD_SOLDIER:
                                // Highest current HP among all opposing soldiers. The first
                                // soldier is taken and replaced only by a strictly higher HP, so
                                // HP 300, 500, 500 picks the first 500.
                                targetSoldier = GetHaveThisMaxOrMinEnemySoldier(party_type, (BaseSoldierBehaviour tSoldier, BaseSoldierBehaviour soldier) =>
                                {
                                    if (tSoldier == null || tSoldier.GetSoldierAttribute().CurrentHp() < soldier.GetSoldierAttribute().CurrentHp())
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.MIN_BLOOD_SOLDIER:
                                // Lowest current HP, replaced only on strictly lower values; ties
                                // keep the earlier soldier.
                                targetSoldier = GetHaveThisMaxOrMinEnemySoldier(party_type, (BaseSoldierBehaviour tSoldier, BaseSoldierBehaviour soldier) =>
                                {
                                    if (tSoldier == null || tSoldier.GetSoldierAttribute().CurrentHp() > soldier.GetSoldierAttribute().CurrentHp())
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.MAX_PHYSIC_DEF_SOLDIER:
                                // Highest physical defense; ties keep the earlier soldier.
                                targetSoldier = GetHaveThisMaxOrMinEnemySoldier(party_type, (BaseSoldierBehaviour tSoldier, BaseSoldierBehaviour soldier) =>
                                {
                                    if (tSoldier == null || tSoldier.GetSoldierAttribute().FightPhysicalDefense().GetCurrentValue() < soldier.GetSoldierAttribute().FightPhysicalDefense().GetCurrentValue())
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.MIN_PHYSIC_DEF_SOLDIER:
                                // Lowest physical defense; ties keep the earlier soldier.
                                targetSoldier = GetHaveThisMaxOrMinEnemySoldier(party_type, (BaseSoldierBehaviour tSoldier, BaseSoldierBehaviour soldier) =>
                                {
                                    if (tSoldier == null || tSoldier.GetSoldierAttribute().FightPhysicalDefense().GetCurrentValue() > soldier.GetSoldierAttribute().FightPhysicalDefense().GetCurrentValue())
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.MAX_MAGIC_DEF_SOLDIER:
                                // Highest magic defense; ties keep the earlier soldier.
                                targetSoldier = GetHaveThisMaxOrMinEnemySoldier(party_type, (BaseSoldierBehaviour tSoldier, BaseSoldierBehaviour soldier) =>
                                {
                                    if (tSoldier == null || tSoldier.GetSoldierAttribute().FightMagicDefense().GetCurrentValue() < soldier.GetSoldierAttribute().FightMagicDefense().GetCurrentValue())
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.MIN_MAGIC_DEF_SOLDIER:
                                // Lowest magic defense; ties keep the earlier soldier.
                                targetSoldier = GetHaveThisMaxOrMinEnemySoldier(party_type, (BaseSoldierBehaviour tSoldier, BaseSoldierBehaviour soldier) =>
                                {
                                    if (tSoldier == null || tSoldier.GetSoldierAttribute().FightMagicDefense().GetCurrentValue() > soldier.GetSoldierAttribute().FightMagicDefense().GetCurrentValue())
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_ENEMY:
                                // Every opposing soldier qualifies, so the result is null only
                                // when the opposing list is empty.
                                targetSoldier = GetRandomThisEnemySoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    return true;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_ARCHER:
                                // Opposing SelectableSoldierBehaviour in formation slots Slot3
                                // through Slot5, compared by enum order. Without one, the source's
                                // current target is used instead.
                                targetSoldier = GetRandomThisEnemySoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    if (soldier is SelectableSoldierBehaviour)
                                    {
                                        FormationSlot rType = ((SelectableSoldierBehaviour)soldier).Slot();
                                        if (rType >= FormationSlot.Slot3 && rType <= FormationSlot.Slot5)
                                        {
                                            return true;
                                        }
                                    }
                                    return false;
                                });
                                if (targetSoldier == null)
                                {
                                    targetSoldier = sourceSoldier.GetTargetSoldier();
                                }
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_MAGIC:
                                // Slots Slot6 through Slot8, with the same fallback to the
                                // source's current target.
                                targetSoldier = GetRandomThisEnemySoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    if (soldier is SelectableSoldierBehaviour)
                                    {
                                        FormationSlot rType = ((SelectableSoldierBehaviour)soldier).Slot();
                                        if (rType >= FormationSlot.Slot6 && rType <= FormationSlot.Slot8)
                                        {
                                            return true;
                                        }
                                    }
                                    return false;
                                });
                                if (targetSoldier == null)
                                {
                                    targetSoldier = sourceSoldier.GetTargetSoldier();
                                }
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_PALADIN:
                                // Filters on SOLDIER_OUTPUT_TYPE_PERSONAL output type, falling
                                // back to the source's current target.
                                targetSoldier = GetRandomThisEnemySoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    if (soldier != null && soldier.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_PERSONAL)
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier == null)
                                {
                                    targetSoldier = sourceSoldier.GetTargetSoldier();
                                }
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_LONG_ATTACK:
                                // Needs magic output type together with ATTACK_RANGE_TYPE_LONG,
                                // falling back to the source's current target.
                                targetSoldier = GetRandomThisEnemySoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    if (soldier != null && soldier.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MAGIC && soldier.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ATTACK_RANGE_TYPE_LONG)
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier == null)
                                {
                                    targetSoldier = sourceSoldier.GetTargetSoldier();
                                }
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_NEAR_ATTACK:
                                // Needs physics output type together with ATTACK_RANGE_TYPE_LONG,
                                // falling back to the source's current target.
                                targetSoldier = GetRandomThisEnemySoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    if (soldier != null && soldier.GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_PHYSICS && soldier.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ATTACK_RANGE_TYPE_LONG)
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier == null)
                                {
                                    targetSoldier = sourceSoldier.GetTargetSoldier();
                                }
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_HERO:
                                // Physics-race opponents, falling back to the source's current
                                // target.
                                targetSoldier = GetRandomThisEnemySoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    if (soldier != null && soldier.GetSoldierAttribute().RoleConfig().Race == SOLDIER_RACE.SOLDIER_RACE_PHYSICS)
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                                if (targetSoldier == null)
                                {
                                    targetSoldier = sourceSoldier.GetTargetSoldier();
                                }
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }

                                break;
                            case SKILL_PVP_CONDITION_TYPE.HaveEnemyLock:
                                // Random opposing SelectableSoldierBehaviour whose current target
                                // differs from FindTargetSoldier's answer. Unlike the other random
                                // kinds there is no fallback, and there is no attack range or
                                // state filter as in PvpCanUse.
                                targetSoldier = GetRandomThisEnemySoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    if (soldier is SelectableSoldierBehaviour)
                                    {
                                        BaseSoldierBehaviour orbitTopSoldier = JourneyFight.GetTopMargin().FindTargetSoldier((SelectableSoldierBehaviour)soldier);

                                        if (!BaseSoldierBehaviour.IsSameSoldier(orbitTopSoldier, soldier.GetTargetSoldier()))
                                        {
                                            return true;
                                        }
                                    }
                                    return false;
                                });
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.IS_SWORD:
                                // Sets Value2 only if an earlier condition in the list already set
                                // Value1. For example, [RANDOM_ENEMY, IS_SWORD] with at least one
                                // opponent gives Value2 true, while [IS_SWORD, RANDOM_ENEMY]
                                // leaves it false.
                                if (result.Value1)
                                {
                                    result.Value2 = true;
                                }
                                break;
                            case SKILL_PVP_CONDITION_TYPE.RANDOM_ALLIED:
                                // Random physics-race ally other than the source, falling back to
                                // the source itself, so this case always sets Value1.
                                targetSoldier = GetRandomThisSelfSoidier(party_type, (BaseSoldierBehaviour soldier) =>
                                {
                                    if (soldier != null)
                                    {
                                        if (soldier.GetSoldierAttribute().RoleConfig().Race == SOLDIER_RACE.SOLDIER_RACE_PHYSICS)
                                        {
                                            if (!BaseSoldierBehaviour.IsSameSoldier(soldier, sourceSoldier))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    return false;
                                });
                                if (targetSoldier == null)
                                {
                                    targetSoldier = sourceSoldier;
                                }
                                if (targetSoldier != null)
                                {
                                    result.Value1 = true;
                                    result.Value3 = targetSoldier;
                                }
                                break;

                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Linear scan of the opposing soldiers in which compareDelegate decides each replacement.
        /// Returns null for an empty list or when the delegate never accepts.
        /// </summary>
        private BaseSoldierBehaviour GetHaveThisMaxOrMinEnemySoldier(PARTY_TYPE paty, CompareSoldier compareDelegate)
        {
            List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetOpponentTargetableSoldiers(paty);
            BaseSoldierBehaviour targetSoldier = null;
            for (int i = 0; i < enemyList.Count; i++)
            {
                BaseSoldierBehaviour soldier = enemyList[i];
                if (compareDelegate(targetSoldier, soldier))
                {
                    targetSoldier = soldier;
                }
            }
            return targetSoldier;
        }

        /// <summary>
        /// Removes the soldiers that fail the filter from the list GetOpponentTargetableSoldiers
        /// returned, then picks the entry at the index UnityMiddleWare.Random(0, count) gives.
        /// Walking from the end keeps unvisited indexes stable while entries are removed. Returns
        /// null when nothing passes.
        /// </summary>
        private BaseSoldierBehaviour GetRandomThisEnemySoidier(PARTY_TYPE paty, IsReachConditon conditionDelagate)
        {
            List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetOpponentTargetableSoldiers(paty);
            BaseSoldierBehaviour targetSoldier = null;
            for (int i = enemyList.Count - 1; i >= 0; i--)
            {
                BaseSoldierBehaviour soldier = enemyList[i];
                if (!conditionDelagate(soldier))
                {
                    enemyList.Remove(soldier);
                }
            }
            int count = enemyList.Count;
            if (count > 0)
            {
                int rendom = UnityMiddleWare.Random(0, count);
                targetSoldier = enemyList[rendom];
            }
            return targetSoldier;
        }

        /// <summary>
        /// Same filtering and random pick over the list GetTargetableSoldiers returns for the given
        /// party.
        /// </summary>
        private BaseSoldierBehaviour GetRandomThisSelfSoidier(PARTY_TYPE paty, IsReachConditon conditionDelagate)
        {
            List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetTargetableSoldiers(paty);
            BaseSoldierBehaviour targetSoldier = null;
            for (int i = enemyList.Count - 1; i >= 0; i--)
            {
                BaseSoldierBehaviour soldier = enemyList[i];
                if (!conditionDelagate(soldier))
                {
                    enemyList.Remove(soldier);
                }
            }
            int count = enemyList.Count;
            if (count > 0)
            {
                int rendom = UnityMiddleWare.Random(0, count);
                targetSoldier = enemyList[rendom];
            }
            return targetSoldier;
        }

        /// <summary>
        /// Stops at the first opposing soldier the filter accepts. It only ever sets isCan to
        /// false, when none is found, and never sets it back to true.
        /// </summary>
        private void CanHaveThisEnemySoldier(PARTY_TYPE paty, ref bool isCan, IsReachConditon conditionDelagate)
        {
            List<BaseSoldierBehaviour> enemyList = FightController.GetInstance().GetOpponentTargetableSoldiers(paty);
            bool have = false;
            for (int i = 0; i < enemyList.Count; i++)
            {
                BaseSoldierBehaviour soldier = enemyList[i];
                if (conditionDelagate(soldier))
                {
                    have = true;
                    break;
                }
            }

            if (!have)
            {
                isCan = false;
            }
        }
    }
}
