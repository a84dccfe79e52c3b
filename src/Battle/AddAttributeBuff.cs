/*
 * Adds a flat integer amount to a target soldier's fight magic defense while the buff is active.
 * InitializeBuff truncates the parameter to an int and wraps it in a modifier Source tagged with
 * this buff's cell id. HandleEvent adds that Source once, guarded by the effect-playing flag.
 * Marking the buff removed subtracts the same Source through Stop.
 */
using App.Smithy;
using Strings;
using Display;


namespace Battle
{
    public class AddAttributeBuff: global::IntroBehaviours.Buff
    {
        public AddAttributeBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_MAGIC_DEFENSE_VALUE);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.ATTRIBUTE);
        }
        private int m_value;
        private global::Battle2.ModifierBase.Source m_complex_num_source;

        /// <summary>
        /// Setting the amount also recomputes the action type: a positive amount makes the buff
        /// VALID, and zero or a negative amount makes it INVALID.
        /// </summary>
        private int IncreaseValue
        {
            get { return m_value;}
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
            // The cast truncates toward zero, so a param of 12.9 becomes 12 and -0.5 becomes 0,
            // which resolves to INVALID.
            IncreaseValue = (int)param;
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
                        targetSoldierAttribute.FightMagicDefense(targetSoldierAttribute.FightMagicDefense() + m_complex_num_source);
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
            // Stop runs before the base flag is set because it only undoes the bonus while
            // IsRemoved is still false, so a second SetRemoved(true) subtracts nothing.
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
                    targetSoldierAttribute.FightMagicDefense(targetSoldierAttribute.FightMagicDefense() - m_complex_num_source);
                }
            }
        }
    }
}
