/*
 * Scales the slot value of active skills whose config output type is DIAMONGS by 1 plus a rate,
 * taken from the parameter as a percentage. The rate is clamped to no less than -1, so the
 * multiplier cannot go negative. Skills that Skill.IsActive rejects only log a warning.
 */
using Display;

namespace Battle
{
    public class HealingBoostOnFlagBuff : global::IntroBehaviours.Buff
    {
        public HealingBoostOnFlagBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_DIAMONDS_PER_SOLDIER);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.MODIFIER);
        }
        private float m_rate;
        private float IncreaseRate
        {
            get { return m_rate; }
            set
            {
                m_rate = value;
                SetActionType(ResolveActionType(m_rate));
            }
        }
        /// <summary>
        /// Unlike the additive buffs, a negative rate resolves to VALID, and zero or a positive
        /// rate resolves to INVALID.
        /// </summary>
        public override global::BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value < 0)
            {
                return global::BUFF_ACTION_TYPE.VALID;
            }
            return global::BUFF_ACTION_TYPE.INVALID;
        }

        public override void InitializeBuff(global::Display.FightSoldier sourceSoldier, global::Display.FightSoldier targetSoldier, global::IntroBehaviours.Buff.BuffSource buffSource, float param, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(sourceSoldier, targetSoldier, buffSource, param, durationType, duration, interval);
            IncreaseRate = param / 100;
            // The clamp writes the field directly, after the setter has already chosen the action
            // type, so it changes only the multiplier. For example, param -150 gives -1.5, which
            // is clamped to -1, so the slot becomes 0.
            if (m_rate < -1)
            {
                m_rate = -1;
            }
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            base.SetRemoved(false);
            IncreaseRate = config.Param / 100;
            if (m_rate < -1)
            {
                m_rate = -1;
            }
        }

        public override void HandleEvent(object eventData)
        {
            global::Battle2.Skill skill = (eventData as global::Battle2.Skill);
            if (global::Battle2.Skill.IsActive(skill))
            {
                if (skill.Config() != null && skill.Config().OutputType() == global::SOLDIER_OUTPUT_TYPE.DIAMONGS)
                {
                    // For example, rate -0.3 and slot 200 give (int)(200 * 0.7) = 140, with the
                    // cast truncating toward zero.
                    skill.Slot((int)(skill.Slot() * (1 + IncreaseRate)));
                }
            }
            else
            {
                UnityMiddleWare.LogWarning(global::Strings.EncodedStringCache.GetInvalidSkillWarning());
            }
        }
    }
}
