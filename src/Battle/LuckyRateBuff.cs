/*
 * Scales the slot value of attack skills by a lucky rate, taken from the parameter as a
 * percentage, by adding rate times slot to the slot. Both initializers pick a blood-bar text
 * according to the current action type, using different text ids on the two paths. Only skills
 * that Skill.IsAttack accepts are changed, and a missing target attribute logs an error instead.
 */
using App.Smithy;
using Strings;
using Display;

namespace Battle
{
    public class LuckyRateBuff : global::IntroBehaviours.Buff
    {
        public LuckyRateBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.LUCKY_RATE);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.LUCKY_RATE);
        }
        private float m_lucky_rate; 
        /// <summary>
        /// Positive values resolve to VALID, and zero or negative values to INVALID.
        /// </summary>
        public override global::BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value > 0)
            {
                return global::BUFF_ACTION_TYPE.VALID;
            }
            return global::BUFF_ACTION_TYPE.INVALID;
        }

        public override void InitializeBuff(global::Display.FightSoldier sourceSoldier, global::Display.FightSoldier targetSoldier, global::IntroBehaviours.Buff.BuffSource buffSource, float param, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(sourceSoldier, targetSoldier, buffSource, param, durationType, duration, interval);
            // Assigning the rate here does not touch the action type that is checked below.
            m_lucky_rate = param / 100;
            if (GetActionType()== global::BUFF_ACTION_TYPE.VALID)
            {
                ShowBloodBarText(121031);
            }
            else if(GetActionType()== global::BUFF_ACTION_TYPE.INVALID)
            {
                ShowBloodBarText(121032);
            }
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            SetEffectPlaying(false);
            SetRemoved(false);
            m_lucky_rate = config.Param / 100;
            if (GetActionType() == global::BUFF_ACTION_TYPE.VALID)
            {
                ShowBloodBarText(121011);
            }
            else if (GetActionType() == global::BUFF_ACTION_TYPE.INVALID)
            {
                ShowBloodBarText(121012);
            }
        }

        public override void HandleEvent(object eventData)
        {
            global::Battle2.Skill skill = eventData as global::Battle2.Skill;
            if (global::Battle2.Skill.IsAttack(skill))
            {
                // The bonus is truncated toward zero after multiplying. For example, rate 0.25 and
                // slot 200 give 50, so the slot becomes 250, while rate 0.25 and slot 3 give 0.
                int value = (int)(m_lucky_rate * (skill.Slot()));
                if (targetSoldierAttribute != null)
                {
                    // The bonus is computed before the null check but written back only when the
                    // target attribute exists.
                    skill.Slot(skill.Slot() + value);
                }
                else {
                    UnityMiddleWare.LogError(global::Strings.EncodedStringCache.GetMissingLuckyTargetError());
                }
            }
        }
    }
}
