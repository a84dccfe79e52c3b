/*
 * Counts attack-type skills reaching the buffed soldier and raises the FightLuckHitRate reached
 * through the skill's Config() on the attack just before the configured count. HandleEvent
 * receives each damage event as a Skill and keeps only skills whose config, looked up by the
 * Skill's Level, converts to SKILL_TYPE_ATTACK. The attack that completes the cycle subtracts the
 * same modifier again and restarts the counter. The count comes from the value argument of
 * InitializeBuff or from buffConfig.Param in InitializeForSoldierId, truncated to int.
 */
using UnityEngine;
using GameConfig;
using IntroBehaviours;
using Display;
using Battle2;

namespace Battle
{
    public class AttackCountBuff : Buff
    {
        /// <summary>
        /// Number of qualifying attacks in one cycle, truncated from the float value, so 3.7
        /// becomes 3.
        /// </summary>
        private int mAttackTimes;
        /// <summary>
        /// Attacks counted in the current cycle. It is set to 0 by both initializers and after the
        /// attack that completes a cycle.
        /// </summary>
        private int mCurrentAttackTimes;
        /// <summary>
        /// Holds the modifier added on the second-to-last attack so the same object can be
        /// subtracted when the cycle completes. It is null until the first boost.
        /// </summary>
        private ModifierBase.Source m_complex_num_source;
        public AttackCountBuff()
        {
            this.SetBuffType(BUFF_TYPE.SEVERAL_TIMES_CRIT);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_DAMAGE_COUNT);
            this.SetActionType(BUFF_ACTION_TYPE.BUFF_ACTION_NULL);
        }

        /// <summary>
        /// Negative values map to BUFF_ACTION_NULL; zero and positive values map to
        /// BUFF_ACTION_PREV.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value < 0.0f)
            {
                return BUFF_ACTION_TYPE.BUFF_ACTION_NULL;
            }
            else
            {
                return BUFF_ACTION_TYPE.BUFF_ACTION_PREV;

            }
        }

        public override void InitializeBuff(FightSoldier caster_party_soldier, FightSoldier caster_soldier, BuffSource buff_source, float value, BUFF_DURATION_TYPE buff_duration_type, float left_time, float right_time)
        {
            base.InitializeBuff(caster_party_soldier, caster_soldier, buff_source, value, buff_duration_type, left_time, right_time);
            mAttackTimes = (int)value;
            mCurrentAttackTimes = 0;
        }

        public override void InitializeForSoldierId(FightSoldier caster_party_soldier, PARTY_TYPE party_type, int casterSoldierID, BuffSource buff_source, BUFF_DURATION_TYPE buff_duration_type, BuffConfig buffConfig)
        {
            base.InitializeForSoldierId(caster_party_soldier, party_type, casterSoldierID, buff_source, buff_duration_type, buffConfig);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            mAttackTimes = (int)buffConfig.Param;
            mCurrentAttackTimes = 0;
        }

        public override void HandleEvent(object value)
        {
            if (this.IsRemoved() == false)
            {
                if (targetSoldierAttribute != null)
                {
                    Skill damageValue = (Skill)value;
                    if (damageValue != null)
                    {
                        QMSkillConfig skill_config = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(damageValue.Level);
                        if (damageValue.Config != null && skill_config != null
                            && ConfigTypeConverter.ConvertSkillType(skill_config.iSkill_type) == SKILL_TYPE.SKILL_TYPE_ATTACK)
                        {
                            mCurrentAttackTimes++;
                            // Example with mAttackTimes 3: attack 1 does nothing, attack 2 equals
                            // 3 - 1 and adds the modifier, and attack 3 reaches 3, subtracts it
                            // and resets. With mAttackTimes 1 the counter is never 0 after
                            // incrementing, so every attack takes the reset branch.
                            if (mCurrentAttackTimes == mAttackTimes - 1)
                            {
                                // The amount is 1000000 minus the current FightLuckHitRate value,
                                // so the size of the added modifier depends on what the rate
                                // already holds at this moment.
                                m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_BUFF_EFFECT, this.GetCellId(), 1000000.0f - damageValue.Config().FightLuckHitRate().GetValue());
                                damageValue.Config().FightLuckHitRate(damageValue.Config().FightLuckHitRate() + m_complex_num_source);
                            }
                            else if (mCurrentAttackTimes >= mAttackTimes)
                            {
                                if (m_complex_num_source != null)
                                {
                                    damageValue.Config().FightLuckHitRate(damageValue.Config().FightLuckHitRate() - m_complex_num_source);
                                }
                                mCurrentAttackTimes = 0;
                            }
                        }
                    }
                }
                else
                {
                    // Reached only when the buff has no target attribute; it logs and does nothing
                    // else.
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11498"));
                }
            }
        }
    }
}
