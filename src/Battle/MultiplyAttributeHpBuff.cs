/*
 * Scales a target soldier's max HP by 1 plus a percentage rate while the buff is active, and
 * rescales current HP so its share of max HP stays the same. Both initializers build a modifier
 * Source holding the factor after the rate has set the action type. HandleEvent applies the factor
 * once, and SetRemoved(true) calls Stop, which divides it out and rescales current HP again. When
 * the target's behaviour exists and is alive, the HP difference is sent through ChangeHP as an
 * HpChange skill carrying this buff's source skill id and source soldier; otherwise current HP is
 * written directly.
 */
using App.Smithy;
using UnityEngine;
using Display;


namespace Battle
{
    public class MultiplyAttributeHpBuff : global::IntroBehaviours.Buff
    {
        public MultiplyAttributeHpBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.INCREASE_HP_MAX_RATIO);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.ATTRIBUTE);
        }
        private float m_rate;
        private global::Battle2.ModifierBase.Source m_complex_num_source;

        /// <summary>
        /// Setting the rate refreshes the action type: VALID for positive rates and INVALID
        /// otherwise.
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
            // For example, param 20 gives rate 0.2 and factor 1.2.
            m_complex_num_source = new global::Battle2.ModifierBase.Source(global::ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + IncreaseRate);
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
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
                        // The old max is captured before the change because the HP ratio must be
                        // taken against it.
                        int oldMaxHp = targetSoldierAttribute.MaxHp().IntValue();
                        targetSoldierAttribute.MaxHp(targetSoldierAttribute.MaxHp() * m_complex_num_source);
                        if (targetSoldierBehaviour != null && targetSoldierBehaviour.IsAlive())
                        {
                            global::Battle2.Skill hpChange = new global::Battle2.Skill();
                            // For example, max 1000 and current 600 become max 1200, and 1200 *
                            // (600 / 1000) = 720, so the slot carries +120 and the behaviour
                            // applies it. Multiplying by 1.0f makes the division of current by old
                            // max a float division rather than an integer one.
                            hpChange.Slot((int)(targetSoldierAttribute.MaxHp().IntValue() * (targetSoldierAttribute.CurrentHp() * 1.0f / oldMaxHp)) - targetSoldierAttribute.CurrentHp());
                            hpChange.Level(GetSourceSkillId());
                            hpChange.Config(GetSourceSoldier());
                            hpChange.Kind(global::App.Smithy.BloodFlyType.HpChange);
                            targetSoldierBehaviour.ChangeHP(hpChange);
                        }
                        else
                        {
                            // A dead or missing behaviour gets its new current HP set directly,
                            // with no HP-change event.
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
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                // Stop must run before the base flag is set, since it only reverses the scaling
                // while IsRemoved is still false.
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
                    int oldMaxHp = targetSoldierAttribute.MaxHp().IntValue();
                    targetSoldierAttribute.MaxHp(targetSoldierAttribute.MaxHp() / m_complex_num_source);
                    if (targetSoldierBehaviour != null && targetSoldierBehaviour.IsAlive())
                    {
                        global::Battle2.Skill hpChange = new global::Battle2.Skill();
                        // Reversing the example, max 1200 becomes 1000 and current 720 keeps its
                        // 0.6 share, so the slot carries 600 - 720 = -120.
                        hpChange.Slot((int)(targetSoldierAttribute.MaxHp().IntValue() * (targetSoldierAttribute.CurrentHp() * 1.0f / oldMaxHp)) - targetSoldierAttribute.CurrentHp());
                        hpChange.Level(GetSourceSkillId());
                        hpChange.Config(GetSourceSoldier());
                        hpChange.Kind(global::App.Smithy.BloodFlyType.HpChange);
                        targetSoldierBehaviour.ChangeHP(hpChange);
                    }
                    else
                    {
                        targetSoldierAttribute.CurrentHp((int)(targetSoldierAttribute.MaxHp().IntValue() * (targetSoldierAttribute.CurrentHp() * 1.0f / oldMaxHp)));
                    }
                }
            }
        }
    }
}
