/*
 * Sets the target's HP, once per buff, to m_rate times its max HP. It builds a Skill whose Slot is
 * the difference from current HP, tags it Add or Subtract, and passes it to ChangeHP while the
 * target is alive. m_rate is the value argument or buffConfig.Param divided by 100. The Skill
 * carries the source skill id and the source soldier.
 */
using UnityEngine;
using GameConfig;
using IntroBehaviours;
using Display;
using Battle2;
using App.Smithy;

namespace Battle
{
    /// <summary>
    /// 降低上限血量.
    /// </summary>
    public class RateHealBuff : Buff
    {
        //比例.
        private float m_rate;
        /// <summary>
        /// The constructor stores BUFF_ACTION_AFTER, but ResolveActionType chooses NULL or PREV by
        /// the sign of the value.
        /// </summary>
        public RateHealBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_LOWER_MAX_HP);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_SELF_PERMANENT);
            this.SetActionType(BUFF_ACTION_TYPE.BUFF_ACTION_AFTER);
        }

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

            // The value is a percentage, for example 40 gives a rate of 0.4.
            m_rate = value / 100.0f;
        }

        public override void InitializeForSoldierId(FightSoldier caster_party_soldier, PARTY_TYPE party_type, int casterSoldierID, BuffSource buff_source, BUFF_DURATION_TYPE buff_duration_type, BuffConfig buffConfig)
        {
            base.InitializeForSoldierId(caster_party_soldier, party_type, casterSoldierID, buff_source, buff_duration_type, buffConfig);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);

            m_rate = buffConfig.Param / 100.0f;
        }

        public override void HandleEvent(object value)
        {
            if (this.IsRemoved() == false)
            {
                if (targetSoldierAttribute != null)
                {
                    do
                    {
                        // The effect-playing flag makes the HP change one-shot.
                        if (this.IsEffectPlaying() == true)
                        {
                            break;
                        }
                        this.SetEffectPlaying(true);

                        // Example: max HP 1000 at rate 0.4 gives 400. Current HP 700 yields a Slot
                        // of -300 tagged Subtract, and current HP 250 yields a Slot of 150 tagged
                        // Add. The cast truncates the fraction.
                        int hpMax = (int)(targetSoldierAttribute.MaxHp().GetValue() * m_rate);
                        Skill damageValue = new Skill();
                        damageValue.Slot(hpMax - targetSoldierAttribute.CurrentHp());
                        damageValue.Level = this.GetSourceSkillId();
                        damageValue.Config = this.GetSourceSoldier();

                        // When hpMax equals current HP, Slot is 0 and Kind stays at whatever new
                        // Skill() sets.
                        if (hpMax > targetSoldierAttribute.CurrentHp())
                        {
                            damageValue.Kind = BloodFlyType.Add;
                        }
                        else if (hpMax < targetSoldierAttribute.CurrentHp())
                        {
                            damageValue.Kind = BloodFlyType.Subtract;
                        }

                        // The flag is already set at this point, so if the target is dead or
                        // missing now, the change is not retried.
                        if (targetSoldierBehaviour != null && targetSoldierBehaviour.IsAlive() == true)
                        {
                            targetSoldierBehaviour.ChangeHP(damageValue);
                        }
                    }
                    while (false);
                }
                else
                {
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11275"));
                }
            }
        }
    }
}
