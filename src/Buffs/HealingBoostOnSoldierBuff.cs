/*
 * Scales the slot value of active skills whose config output type is COINS by 1 plus a rate, taken
 * from the parameter as a percentage. The rate is clamped to at least -1 so the multiplier cannot
 * turn negative. Skills that Skill.IsActive rejects log a warning.
 */
using App.Smithy;

using Display;


namespace Buffs
{
    public class HealingBoostOnSoldierBuff : IntroBehaviours.Buff
    {
        public HealingBoostOnSoldierBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_COINS_PER_SOLDIER);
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
        /// A negative rate is VALID, and zero or a positive rate is INVALID.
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
            // Writing the field directly keeps the action type the setter chose, so only the
            // multiplier is limited.
            if (m_rate < -1)
            {
                m_rate = -1;
            }
        }

        public override void InitializeForSoldierId(FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            // Both flags are cleared so this instance starts out neither playing nor removed.
            this.SetEffectPlaying(false);
            SetRemoved(false);
            IncreaseRate = config.Param / 100;
            if (m_rate < -1)
            {
                m_rate = -1;
            }
        }

        public override void HandleEvent(object obj)
        {
            global::Battle2.Skill skill = (obj as global::Battle2.Skill);
            if (global::Battle2.Skill.IsActive(skill))
            {
                // Skills without a config, or with another output type, pass through unchanged.
                // For example, rate -0.5 and slot 81 give (int)40.5 = 40.
                if (skill.Config() != null && skill.Config().OutputType() == global::SOLDIER_OUTPUT_TYPE.COINS)
                {
                    skill.Slot((int)(skill.Slot() * (1 + IncreaseRate)));
                }
            }
            else
            {
                UnityMiddleWare.LogWarning(Strings.EncodedStringCache.GetInvalidSkillWarning());
            }
        }
    }
}
