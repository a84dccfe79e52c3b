/*
 * Raises a target's maximum HP by a flat amount while a buff lasts, and keeps the target's HP at
 * the same fraction of its maximum both when the bonus is added and when it is taken away.
 * InitializeBuff turns the param into an additive attribute source. HandleEvent adds that source
 * once, guarded by the effect-playing flag. SetRemoved runs Stop before the removed flag is set,
 * so the same source is subtracted again. A living target gets the HP difference through ChangeHP
 * as an HpChange, while a target without a living behaviour has its HP set directly.
 */
using App.Smithy;
using UnityEngine;
using Display;

namespace Battle
{
    /// <summary>
    /// Adds the integer param to MaxHp once and rescales current HP to keep its fraction of max HP.
    /// </summary>
    public class AddAttributeHpBuff : global::IntroBehaviours.Buff
    {
        /// <summary>
        /// The handle type ATTRIBUTE has the same value as A0, so this buff is notified with the
        /// other buffs of that handle type.
        /// </summary>
        public AddAttributeHpBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_HP_MAX_VALUE);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.ATTRIBUTE);
        }
        private int m_value;
        private global::Battle2.ModifierBase.Source m_complex_num_source;

        /// <summary>
        /// Every assignment also refreshes the action type, so a bonus of 0 or less is marked
        /// INVALID when it is set.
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
        /// <summary>
        /// A positive value resolves to VALID (0). Zero and negative values resolve to INVALID (1),
        /// as the enum's numbering expects.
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
            IncreaseValue = (int)param;
            // param is truncated to int before it becomes the additive source. A value of 0 or
            // below makes the action type INVALID.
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
                        // Captured before the change, because the HP ratio is computed against the
                        // previous maximum.
                        int oldMaxHp = targetSoldierAttribute.MaxHp().IntValue();
                        targetSoldierAttribute.MaxHp(targetSoldierAttribute.MaxHp() + m_complex_num_source);
                        // ChangeHP receives only the gap between the old and the rescaled HP, not
                        // the new HP value.
                        if (targetSoldierBehaviour != null && targetSoldierBehaviour.IsAlive())
                        {
                            global::Battle2.Skill hpChange = new global::Battle2.Skill();
                            // Example: max 1000, HP 500, param 200 gives new max 1200, target HP
                            // (int)(1200 * 0.5) = 600, so the change is +100.
                            hpChange.Slot((int)(targetSoldierAttribute.MaxHp().IntValue() * (targetSoldierAttribute.CurrentHp() * 1.0f / oldMaxHp)) - targetSoldierAttribute.CurrentHp());
                            hpChange.Level(GetSourceSkillId());
                            hpChange.Config(GetSourceSoldier());
                            hpChange.Kind(global::App.Smithy.BloodFlyType.HpChange);
                            targetSoldierBehaviour.ChangeHP(hpChange);
                        }
                        else
                        {
                            // Without a living behaviour, HP is set directly and no change is
                            // shown.
                            targetSoldierAttribute.CurrentHp((int)(targetSoldierAttribute.MaxHp().IntValue() * (targetSoldierAttribute.CurrentHp() * 1.0f / oldMaxHp)));
                        }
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
        /// <summary>
        /// Passing false skips Stop and only forwards the flag to the base.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            // Stop must run before the base removed flag is set, because it bails out once
            // IsRemoved() is true.
            if (removed)
            {
                Stop();
            }
            base.SetRemoved(removed);
        }
        private void Stop()
        {
            // The effect-playing flag shows that HandleEvent added the bonus. Without it, a buff
            // removed before its event arrived would subtract a bonus that was never added.
            if (IsEffectPlaying() && !IsRemoved())
            {
                if (targetSoldierAttribute != null)
                {
                    // Keeps current HP from staying above the maximum.
                    if (targetSoldierAttribute.CurrentHp() > targetSoldierAttribute.MaxHp().IntValue())
                    {
                        targetSoldierAttribute.CurrentHp(targetSoldierAttribute.MaxHp().IntValue());
                    }

                    // This is read after the clamp and before the subtraction, so the ratio uses
                    // the clamped HP against the boosted maximum.
                    int oldMaxHp = targetSoldierAttribute.MaxHp().IntValue();
                    targetSoldierAttribute.MaxHp(targetSoldierAttribute.MaxHp() - m_complex_num_source);
                    // Example: a maximum of 1200 with HP 600 and a bonus of 200 gives a new
                    // maximum of 1000. The target HP is then (int)(1000 * 0.5) = 500, so the
                    // change is -100.
                    if (targetSoldierBehaviour != null && targetSoldierBehaviour.IsAlive())
                    {
                        global::Battle2.Skill hpChange = new global::Battle2.Skill();
                        hpChange.Slot((int)(targetSoldierAttribute.MaxHp().IntValue() * (targetSoldierAttribute.CurrentHp() * 1.0f / oldMaxHp)) - targetSoldierAttribute.CurrentHp());
                        hpChange.Level(GetSourceSkillId());
                        hpChange.Config(GetSourceSoldier());
                        hpChange.Kind(global::App.Smithy.BloodFlyType.HpChange);
                        targetSoldierBehaviour.ChangeHP(hpChange);
                    }
                    else
                    {
                        // A dead target or a missing behaviour still has its HP rescaled here,
                        // with no change shown.
                        targetSoldierAttribute.CurrentHp((int)(targetSoldierAttribute.MaxHp().IntValue() * (targetSoldierAttribute.CurrentHp() * 1.0f / oldMaxHp)));
                    }
                }
            }
        }
    }
}
