/*
 * Multiplies a target soldier's fight magic defense by 1 plus a percentage rate while the buff is
 * active. The rate, and with it the action type, comes from the parameter divided by 100, and a
 * modifier Source tagged with this buff's cell id holds the factor. HandleEvent multiplies it in
 * once, guarded by the effect-playing flag. SetRemoved(true) calls Stop, which divides the same
 * factor back out.
 */
using App.Smithy;
using Strings;
using Display;

namespace Battle
{
    public class MultiplyAttributeBuff : global::IntroBehaviours.Buff
    {
        public MultiplyAttributeBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_ATTACK_RATIO);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.ATTRIBUTE);
        }
        private float m_rate;
        private global::Battle2.ModifierBase.Source m_complex_num_source;
        /// <summary>
        /// Assigning the rate updates the action type: positive rates are VALID, and zero or
        /// negative rates are INVALID.
        /// </summary>
        private float IncreaseRate
        {
            get { return m_rate; }
            set 
            { 
                m_rate = value;

                SetActionType(ResolveActionType(m_rate));
            }
        }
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
            IncreaseRate = param / 100;
            // For example, param 25 gives rate 0.25 and factor 1.25, so a defense of 80 becomes
            // 100 while active and returns to 80 when Stop divides.
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + IncreaseRate);
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            // Clearing both flags lets the next HandleEvent apply the factor on this instance.
            SetEffectPlaying(false);
            SetRemoved(false);
            IncreaseRate = config.Param / 100;
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + IncreaseRate);
        }

        public override void HandleEvent(object eventData)
        {
            if (!IsRemoved())
            {
                if (targetSoldierAttribute != null)
                {
                    if (!IsEffectPlaying())
                    { 
                        SetEffectPlaying(true);
                        targetSoldierAttribute.FightMagicDefense(targetSoldierAttribute.FightMagicDefense() * m_complex_num_source);
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.GetMissingAttributeError());
                }
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }
        protected override void SetRemoved(bool removed)
        {
            // The order matters: Stop divides only while IsRemoved is still false, so it must run
            // before base.SetRemoved. A repeated SetRemoved(true) then finds the buff removed and
            // does not divide again.
            if (removed)
            {
                Stop();
            }
            base.SetRemoved(removed);
        }
        private void Stop()
        {
            if (IsEffectPlaying() && !IsRemoved())
            {
                if (targetSoldierAttribute != null)
                {
                    targetSoldierAttribute.FightMagicDefense(targetSoldierAttribute.FightMagicDefense() / m_complex_num_source);
                }
            }
        }
    }
}
