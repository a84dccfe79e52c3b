/*
 * Multiplies a target soldier's fight move speed by 1 plus a percentage rate while the buff is
 * active, and refreshes its move animation speed to match. Both initializers set the rate first,
 * since that also sets the action type. They then clear the flags, build a modifier Source holding
 * the factor, and show a blood-bar text chosen by the action type. HandleEvent applies the factor
 * once, and SetRemoved(true) calls Stop, which divides it back out and refreshes the animation
 * again.
 */
using App.Smithy;
using UnityEngine;
using Display;

namespace Battle
{
    public class MoveSpeedMultiplyBuff : global::IntroBehaviours.Buff
    {
        public MoveSpeedMultiplyBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_MOVE_RATIO);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.ATTRIBUTE);
        }
        private float m_rate;
        private global::Battle2.ModifierBase.Source m_complex_num_source;

        /// <summary>
        /// Setting the rate refreshes the action type: above zero is VALID, and zero or below is
        /// INVALID.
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
            SetEffectPlaying(false);
            SetRemoved(false);
            // The Source holds a factor, not the rate. For example, param 50 gives rate 0.5 and
            // factor 1.5, so speed 100 becomes 150 and Stop divides it back to 100. Param -20
            // gives a factor of 0.8.
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + IncreaseRate);

            // The action type is read after IncreaseRate was assigned, so the text reflects the
            // sign of this param.
            if (GetActionType() == global::BUFF_ACTION_TYPE.VALID)
            {
                base.ShowBloodBarText(121009);
            }
            else if (GetActionType() == global::BUFF_ACTION_TYPE.INVALID)
            {
                base.ShowBloodBarText(121010);
            }
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            IncreaseRate = config.Param / 100;
            SetEffectPlaying(false);
            SetRemoved(false);
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + IncreaseRate);

            if (GetActionType() == global::BUFF_ACTION_TYPE.VALID)
            {
                base.ShowBloodBarText(121009);
            }
            else if (GetActionType() == global::BUFF_ACTION_TYPE.INVALID)
            {
                base.ShowBloodBarText(121010);
            }
        }

        public override void HandleEvent(object eventData)
        {
            if (!IsRemoved())
            {
                if (targetSoldierAttribute != null && targetSoldierBehaviour != null)
                {
                    if (!IsEffectPlaying())
                    {
                        SetEffectPlaying(true);
                        targetSoldierAttribute.FightMoveSpeed(targetSoldierAttribute.FightMoveSpeed() * m_complex_num_source);
                        // The refresh comes after the attribute write, so it runs against the new
                        // speed.
                        targetSoldierBehaviour.RefreshMoveAnimationSpeed();
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(global::Strings.EncodedStringCache.GetMissingMoveSpeedTargetError());
                }
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                // Stop has to run before the base flag is set, because it only divides the factor
                // out while IsRemoved is still false. Calling SetRemoved(true) again therefore
                // leaves the speed alone.
                Stop();
            }
            base.SetRemoved(removed);
        }
        private void Stop()
        {
            if (IsEffectPlaying() && !IsRemoved())
            {
                if (targetSoldierAttribute != null && targetSoldierBehaviour != null)
                {
                    targetSoldierAttribute.FightMoveSpeed(targetSoldierAttribute.FightMoveSpeed() / m_complex_num_source);
                    targetSoldierBehaviour.RefreshMoveAnimationSpeed();
                }
            }
        }
    }
}
