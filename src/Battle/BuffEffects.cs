/*
 * Defines a lucky-value buff whose action type is always VALID regardless of the value given, and
 * whose InitializeBuff only forwards its arguments to the base Buff. HandleEvent rolls a chance
 * through GameUtility.RollChance using the m_lucky_rate field.
 */
using App.Smithy;
using Strings;
using Display;

namespace Battle
{
    public class BuffEffects : global::IntroBehaviours.Buff
    {
        public BuffEffects()
        {
            base.SetBuffType(global::BUFF_TYPE.LUCKY_VALUE);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.LUCKY_VALUE);
        }
        private int m_lucky_rate; 
        public override global::BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return global::BUFF_ACTION_TYPE.VALID;
        }

        public override void InitializeBuff(global::Display.FightSoldier sourceSoldier, global::Display.FightSoldier targetSoldier, global::IntroBehaviours.Buff.BuffSource buffSource, float param, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(sourceSoldier, targetSoldier, buffSource, param, durationType, duration, interval);
        }

        public override void HandleEvent(object eventData)
        {
            if (global::Display.GameUtility.RollChance(m_lucky_rate))
            {
            }
        }
    }
}
