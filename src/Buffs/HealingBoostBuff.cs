/*
 * Scales the slot value of every active skill by 1 plus a rate, taken from the parameter as a
 * percentage, with no filter on output type. The rate is clamped to at least -1 so the multiplier
 * stays at zero or above. Both initializers show a blood-bar text chosen by the action type.
 * Skills that Skill.IsActive rejects only log a warning.
 */
using App.Smithy;
using Display;


namespace Buffs
{
    public class HealingBoostBuff : IntroBehaviours.Buff
    {
        public HealingBoostBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_MODIFIER_PER_GROUND);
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
        /// Negative rates resolve to VALID, and zero or positive rates to INVALID.
        /// </summary>
        public override global::BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value < 0)
            {
                return global::BUFF_ACTION_TYPE.VALID;
            }
            return global::BUFF_ACTION_TYPE.INVALID;
        }

        public override void InitializeBuff(FightSoldier sourceSoldier, FightSoldier targetSoldier, BuffSource buffSource, float param, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(sourceSoldier, targetSoldier, buffSource, param, durationType, duration, interval);
            IncreaseRate = param / 100;
            // The clamp bypasses the setter, so the action type already chosen is kept and only
            // the multiplier changes. For example, param -250 gives -2.5, which is clamped to -1.
            if (m_rate < -1)
            {
                m_rate = -1;
            }
            
            // The text is picked after the rate is set, so it follows the sign of this param.
            if (GetActionType() == global::BUFF_ACTION_TYPE.VALID)
            {
                base.ShowBloodBarText(121013);
            }
            else if (GetActionType() == global::BUFF_ACTION_TYPE.INVALID)
            {
                base.ShowBloodBarText(121014);
            }
        }

        public override void InitializeForSoldierId(FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            base.SetRemoved(false);
            IncreaseRate = config.Param / 100;
            if (m_rate < -1)
            {
                m_rate = -1;
            }

            if (GetActionType() == global::BUFF_ACTION_TYPE.VALID)
            {
                base.ShowBloodBarText(121013);
            }
            else if (GetActionType() == global::BUFF_ACTION_TYPE.INVALID)
            {
                base.ShowBloodBarText(121014);
            }
        }

        public override void HandleEvent(object obj)
        {
            global::Battle2.Skill skill = (obj as global::Battle2.Skill);
            if (global::Battle2.Skill.IsActive(skill))
            {
                // For example, rate -0.4 and slot 150 give (int)(150 * 0.6) = 90, and a clamped
                // rate of -1 gives 0.
                skill.Slot((int)(skill.Slot() * (1 + IncreaseRate)));
            }
            else
            {
                UnityMiddleWare.LogWarning(Strings.EncodedStringCache.GetInvalidSkillWarning());
            }
        }
    }
}
