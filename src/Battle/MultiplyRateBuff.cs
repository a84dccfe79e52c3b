/*
 * Scales a soldier's physical defence by a percentage taken from the buff parameter, which arrives
 * directly through InitializeBuff or from a BuffConfig through InitializeForSoldierId. Both paths
 * store the rate and build a modifier source keyed by the cell id with a factor of 1 + rate.
 * HandleEvent multiplies the defence by that factor the first time it runs, and SetRemoved(true)
 * divides it back out through Stop. The effect-playing flag is the shared state that pairs each
 * apply with its undo.
 */
using App.Smithy;
using UnityEngine;
using Display;

namespace Battle
{
    /// <summary>
    /// Multiplies the target's FightPhysicalDefense by 1 + param/100 once and divides it back out
    /// on removal.
    /// </summary>
    public class MultiplyRateBuff : global::IntroBehaviours.Buff
    {
        public MultiplyRateBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_SPEED_RATIO);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.ATTRIBUTE);
        }
        private float m_rate;
        private global::Battle2.ModifierBase.Source m_complex_num_source;

        /// <summary>
        /// Setting the rate also recomputes the action type, so the two stay in step; a param of
        /// zero or below, e.g. -10 giving -0.1, is marked INVALID.
        /// </summary>
        private float Rate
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
            // Example: param 10 gives a factor of 1.1, so a defence of 200 becomes 220, and
            // removal gives 220 / 1.1 = 200.
            Rate = param / 100;
            // The factor is built once here and used for both the multiply and the divide, so the
            // undo reverses exactly what was applied.
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + Rate);
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            // Clearing both flags lets the factor be applied again after this setup;
            // SetRemoved(false) does not call Stop, so nothing is undone here.
            SetEffectPlaying(false);
            SetRemoved(false);
            Rate = config.Param / 100;
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + Rate);
        }

        public override void HandleEvent(object eventData)
        {
            if (!IsRemoved())
            {
                if (targetSoldierAttribute != null)
                {
                    // The flag ensures the multiplication is applied only once.
                    if (!IsEffectPlaying())
                    {
                        SetEffectPlaying(true);
                        targetSoldierAttribute.FightPhysicalDefense(targetSoldierAttribute.FightPhysicalDefense() * m_complex_num_source);
                    }
                }
                else
                {
                    // A missing target only logs, and the flag stays off, so a later event can
                    // still apply the factor.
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
            // Stop depends on IsRemoved() still being false, so it must come before the base call.
            if (removed)
            {
                Stop();
            }
            base.SetRemoved(removed);
        }
        private void Stop()
        {
            // Only undo a change that was applied and not yet removed.
            if (IsEffectPlaying() && !IsRemoved())
            {
                if (targetSoldierAttribute != null)
                {
                    // Dividing restores the old value only if the defence has not changed in
                    // between, e.g. 220 raised to 250 gives 250 / 1.1 ≈ 227.
                    targetSoldierAttribute.FightPhysicalDefense(targetSoldierAttribute.FightPhysicalDefense() / m_complex_num_source);
                }
            }
        }
    }
}
