/*
 * Adds a flat integer amount to a target soldier's fight physical defense while the buff is
 * active. Both initializers truncate their parameter to an int, which also sets the action type,
 * and wrap it in a modifier Source tagged with this buff's cell id. HandleEvent applies the Source
 * once, using the effect-playing flag as the guard. SetRemoved(true) calls Stop, which clears that
 * flag and subtracts the same Source.
 */
using App.Smithy;
using UnityEngine;
using Display;

namespace Battle
{
    public class AddRateBuff : global::IntroBehaviours.Buff
    {
        public AddRateBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_SPEED_VALUE);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.ATTRIBUTE);
        }
        private int m_value;
        private global::Battle2.ModifierBase.Source m_complex_num_source;

        /// <summary>
        /// Assigning the amount also refreshes the action type: above zero gives VALID, and zero or
        /// less gives INVALID.
        /// </summary>
        private int IncreaseValue
        {
            get { return m_value; }
            set
            {
                m_value = value;
                SetActionType(ResolveActionType(m_value));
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
            IncreaseValue = (int)param;
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), IncreaseValue);
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            // Clearing both flags here means the next HandleEvent applies the bonus even if this
            // instance was used before.
            SetEffectPlaying(false);
            SetRemoved(false);
            // config.Param is truncated the same way as in InitializeBuff, so 7.8 becomes 7.
            IncreaseValue = (int)config.Param;
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), IncreaseValue);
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
                        targetSoldierAttribute.FightPhysicalDefense(targetSoldierAttribute.FightPhysicalDefense() + m_complex_num_source);
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(global::Strings.EncodedStringCache.GetMissingAttributeError());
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
                // Stop must run while IsRemoved is still false, since it skips the subtraction
                // once the buff counts as removed.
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
                    // Clearing the flag before subtracting means a later Stop call finds nothing
                    // playing and cannot subtract the bonus twice.
                    SetEffectPlaying(false);
                    targetSoldierAttribute.FightPhysicalDefense(targetSoldierAttribute.FightPhysicalDefense() - m_complex_num_source);
                }
            }
        }
    }
}
