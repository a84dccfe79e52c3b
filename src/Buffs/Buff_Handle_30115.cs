/*
 * Defines buffs of two kinds: eight that change one fight stat on the target soldier, and three
 * that change a skill's Slot value whenever an event arrives. A stat buff stores its value when
 * initialized, turns it into a modifier source, and applies that source to the stat on the first
 * HandleEvent only. SetRemoved(true) reverses that change with the same source. The integer buffs
 * keep no undo state and add their value to the Slot on each event whose data is an active
 * Battle2.Skill. Every class re-resolves its action type whenever its value is assigned.
 */
using IntroBehaviours;

namespace Buffs
{
    /// <summary>
    /// Scales FightLuckyDefenseRate by a percentage. The input is in percent units, so 20 means
    /// +20% and -30 means -30%.
    /// </summary>
    public class PercentAttackBuff : Buff
    {
        /// <summary>
        /// Holds the input divided by 100, for example 25 becomes 0.25. Assign it only through
        /// IncreaseRate so the action type stays in step with it.
        /// </summary>
        private float m_rate;

        /// <summary>
        /// The multiplier, equal to 1 + m_rate. It is built once per initialization, and
        /// HandleEvent and Stop both use this same object, so the multiply and the later divide
        /// cancel out exactly.
        /// </summary>
        private Battle2.ModifierBase.Source m_complex_num_source;

        public PercentAttackBuff()
        {
            // All eight stat buffs here use handle type 1 and the three Slot buffs use 8. Each
            // class passes its own BUFF_TYPE value.
            this.SetBuffType((BUFF_TYPE)32);
            this.SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        private float IncreaseRate
        {
            get { return m_rate; }
            // Each assignment also recomputes the action type from the new rate, so the text
            // choice in the initializers always sees the sign of the current value.
            set
            {
                m_rate = value;
                this.SetActionType(this.ResolveActionType(m_rate));
            }
        }

        /// <summary>
        /// Only a strictly positive value counts as POSITIVE. A rate of exactly 0 resolves to
        /// NEGATIVE.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float value)  
        {
            if (value > 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            // The base initializer runs first. The rate must be set before the source is built,
            // because the source reads IncreaseRate.
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            this.IncreaseRate = value / 100f;
            // The factor is 1 + rate. For example, value 20 gives a rate of 0.2 and a factor of
            // 1.2, and value -30 gives a factor of 0.7.
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), 1.0f + this.IncreaseRate);
            // The setter has just stored ResolveActionType's result, which is only ever POSITIVE
            // or NEGATIVE. So one of the two text ids, 121024 or 121025, is shown.
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121024);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121025);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            // Clears both flags so that a reused instance applies its modifier again on the next
            // event. SetRemoved(false) goes through the override below but skips Stop, because
            // removed is false.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            // Reads the same percent units from the config parameter, for example Param 50 gives
            // 0.5 and a factor of 1.5.
            this.IncreaseRate = config.Param / 100f;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), 1.0f + this.IncreaseRate);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121024);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121025);
            }
        }

        /// <summary>
        /// Applies the modifier at most once in the buff's life. Later events find the
        /// effect-playing flag set and change nothing.
        /// </summary>
        public override void HandleEvent(object eventData)
        {
            // A removed buff ignores events, so a stat that Stop has already restored is not
            // modified again.
            if (this.IsRemoved()) return;
            if (this.targetSoldierAttribute != null)
            {
                // The flag is set before the stat changes. It is the flag that Stop checks to
                // decide whether there is anything to undo.
                if (!this.IsEffectPlaying())
                {
                    this.SetEffectPlaying(true);
                    Display.FightSoldier temp = this.targetSoldierAttribute;
                    // Reads the stat, multiplies it by the source and writes it back. For example,
                    // 50 with a factor of 1.2 becomes 60.
                    temp.FightLuckyDefenseRate(temp.FightLuckyDefenseRate() * this.m_complex_num_source);
                }
            }
            else
            {
                // A missing target only logs. The effect-playing flag stays false, so a later
                // event can still apply the modifier once a target is present.
                UnityMiddleWare.LogError(Strings.EncodedStringCache.GetMissingTargetError());
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop must run before base.SetRemoved. Stop requires IsRemoved() to be false, so if the
        /// flag were set first the undo would be skipped and the stat would keep the modifier. A
        /// second SetRemoved(true) finds IsRemoved() true and does not divide again.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                this.Stop();
            }
            base.SetRemoved(removed);
        }

        /// <summary>
        /// Undoes only what HandleEvent applied: the effect must have played, the buff must not
        /// already be removed, and the target must exist. It leaves the effect-playing flag as it
        /// is.
        /// </summary>
        private void Stop()
        {
            if (this.IsEffectPlaying() && !this.IsRemoved() && this.targetSoldierAttribute != null)
            {
                Display.FightSoldier temp = this.targetSoldierAttribute;
                // Divides by the same source used in HandleEvent. For example, 60 divided by 1.2
                // returns to 50.
                temp.FightLuckyDefenseRate(temp.FightLuckyDefenseRate() / this.m_complex_num_source);
            }
        }
    }
    /// <summary>
    /// Adds a fixed amount to FightLuckyDefenseRate on the first event and subtracts it on removal.
    /// Unlike the percent buffs, the value is not divided by 100.
    /// </summary>
    public class FlatAttackBuff : Buff
    {
        /// <summary>
        /// The raw input value. Its sign decides the action type through IncreaseValue.
        /// </summary>
        private float m_value;

        /// <summary>
        /// Built from the raw value, so the source for input 5 carries 5 and not 1.05.
        /// </summary>
        private Battle2.ModifierBase.Source m_complex_num_source;

        public FlatAttackBuff()
        {
            this.SetBuffType((BUFF_TYPE)33);
            this.SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        private float IncreaseValue
        {
            get { return m_value; }
            set
            {
                m_value = value;
                this.SetActionType(this.ResolveActionType(m_value));
            }
        }

        /// <summary>
        /// As in the percent buffs, a value of 0 resolves to NEGATIVE.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value > 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            this.IncreaseValue = value;
            // The source needs IncreaseValue, so it is built only after the setter has stored it.
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), this.IncreaseValue);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121024);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121025);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Resets the flags so that a reused instance adds its value again. The override skips
            // Stop because removed is false.
            this.SetRemoved(false);
            this.IncreaseValue = config.Param;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), this.IncreaseValue);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121024);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121025);
            }
        }

        /// <summary>
        /// Same once-only guard as the percent version, but it adds the source instead of
        /// multiplying by it.
        /// </summary>
        public override void HandleEvent(object eventData)
        {
            if (this.IsRemoved())
                return;
            if (this.targetSoldierAttribute != null)
            {
                if (!this.IsEffectPlaying())
                {
                    this.SetEffectPlaying(true);
                    Display.FightSoldier temp = this.targetSoldierAttribute;
                    // For example, a stat of 30 with value 5 becomes 35.
                    temp.FightLuckyDefenseRate(temp.FightLuckyDefenseRate() + this.m_complex_num_source);
                }
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.GetMissingTargetError());
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop runs while IsRemoved() is still false, so the subtraction takes place. After that,
        /// repeated removals do nothing.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                this.Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop()
        {
            if (this.IsEffectPlaying() && !this.IsRemoved() && this.targetSoldierAttribute != null)
            {
                Display.FightSoldier temp = this.targetSoldierAttribute;
                // Subtracts the same source that was added, so 35 goes back to 30.
                temp.FightLuckyDefenseRate(temp.FightLuckyDefenseRate() - this.m_complex_num_source);
            }
        }
    }
    /// <summary>
    /// Percent modifier on the crit-rate value. It follows the same apply-once and divide-on-removal
    /// rules as the percent attack buff.
    /// </summary>
    public class PercentDefenseBuff : Buff
    {
        /// <summary>
        /// The input divided by 100, for example -10 becomes -0.1 and gives a factor of 0.9.
        /// </summary>
        private float m_rate;

        private Battle2.ModifierBase.Source m_complex_num_source;

        public PercentDefenseBuff()
        {
            // Shows text ids 121028 and 121029, unlike the attack pair.
            this.SetBuffType((BUFF_TYPE)30);
            this.SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        private float IncreaseRate
        {
            get { return m_rate; }
            set
            {
                m_rate = value;
                this.SetActionType(this.ResolveActionType(m_rate));
            }
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value > 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // For example, value 40 gives a rate of 0.4 and a source factor of 1.4.
            this.IncreaseRate = value / 100f;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), 1.0f + this.IncreaseRate);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121028);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121029);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Flag reset for reuse. SetRemoved(false) does not call Stop.
            this.SetRemoved(false);
            this.IncreaseRate = config.Param / 100f;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), 1.0f + this.IncreaseRate);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121028);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121029);
            }
        }

        public override void HandleEvent(object eventData)
        {
            if (this.IsRemoved())
                return;
            if (this.targetSoldierAttribute != null)
            {
                if (!this.IsEffectPlaying())
                {
                    this.SetEffectPlaying(true);
                    Display.FightSoldier temp = this.targetSoldierAttribute;
                    // Multiplies FightLuckHitRate once, for example 0.5 with a factor of 1.4
                    // becomes 0.7. Later events are blocked by the effect-playing flag.
                    temp.FightLuckHitRate(temp.FightLuckHitRate() * this.m_complex_num_source);
                }
            }
            else
            {
                // Logs a message from a different getter than the attack pair. As before, the flag
                // stays unset, so a later event can still apply.
                UnityMiddleWare.LogError(Strings.EncodedStringCache.GetMissingHpTargetError());
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop comes before base.SetRemoved so that its not-removed check still passes.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                this.Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop()
        {
            if (this.IsEffectPlaying() && !this.IsRemoved() && this.targetSoldierAttribute != null)
            {
                Display.FightSoldier temp = this.targetSoldierAttribute;
                // Dividing by the same factor restores the value, so 0.7 divided by 1.4 is 0.5.
                temp.FightLuckHitRate(temp.FightLuckHitRate() / this.m_complex_num_source);
            }
        }
    }
    /// <summary>
    /// Flat modifier on the crit-rate value. It adds the value on the first event and subtracts it on
    /// removal.
    /// </summary>
    public class FlatDefenseBuff : Buff
    {
        /// <summary>
        /// The raw value added to FightLuckHitRate. A value of 0 still resolves to NEGATIVE.
        /// </summary>
        private float m_value;

        private Battle2.ModifierBase.Source m_complex_num_source;

        public FlatDefenseBuff()
        {
            this.SetBuffType((BUFF_TYPE)31);
            this.SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        private float IncreaseValue
        {
            get { return m_value; }
            set
            {
                m_value = value;
                this.SetActionType(this.ResolveActionType(m_value));
            }
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value > 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // The value is taken as-is. The source is built after the setter, so it carries the
            // final value.
            this.IncreaseValue = value;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), this.IncreaseValue);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121028);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121029);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Flag reset for reuse before the new value is stored.
            this.SetRemoved(false);
            this.IncreaseValue = config.Param;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), this.IncreaseValue);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121028);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121029);
            }
        }

        public override void HandleEvent(object eventData)
        {
            if (this.IsRemoved())
                return;
            if (this.targetSoldierAttribute != null)
            {
                if (!this.IsEffectPlaying())
                {
                    this.SetEffectPlaying(true);
                    Display.FightSoldier temp = this.targetSoldierAttribute;
                    // Adds the source once. Repeated events do nothing while the effect-playing
                    // flag stays set.
                    temp.FightLuckHitRate(temp.FightLuckHitRate() + this.m_complex_num_source);
                }
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.GetMissingHpTargetError());
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop runs first so that the subtraction happens before the removed flag turns on.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                this.Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop()
        {
            if (this.IsEffectPlaying() && !this.IsRemoved() && this.targetSoldierAttribute != null)
            {
                Display.FightSoldier temp = this.targetSoldierAttribute;
                // Subtracts exactly what was added, so the stat is restored.
                temp.FightLuckHitRate(temp.FightLuckHitRate() - this.m_complex_num_source);
            }
        }
    }
    /// <summary>
    /// Percent modifier on the dodge-rate value, applied once and divided out
    /// on removal.
    /// </summary>
    public class PercentSpeedBuff : Buff
    {
        /// <summary>
        /// The input divided by 100, applied to FightDodgeRate as a factor of 1 + m_rate.
        /// </summary>
        private float m_rate;

        private Battle2.ModifierBase.Source m_complex_num_source;

        public PercentSpeedBuff()
        {
            // This pair shows text ids 121026 and 121027.
            this.SetBuffType((BUFF_TYPE)34);
            this.SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        private float IncreaseRate
        {
            get { return m_rate; }
            set
            {
                m_rate = value;
                this.SetActionType(this.ResolveActionType(m_rate));
            }
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value > 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // For example, value 15 gives a rate of 0.15 and a factor of 1.15.
            this.IncreaseRate = value / 100f;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), 1.0f + this.IncreaseRate);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121026);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121027);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Clears the removed flag without triggering Stop, so a reused instance can apply
            // again.
            this.SetRemoved(false);
            this.IncreaseRate = config.Param / 100f;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), 1.0f + this.IncreaseRate);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121026);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121027);
            }
        }

        public override void HandleEvent(object eventData)
        {
            if (this.IsRemoved())
                return;
            if (this.targetSoldierAttribute != null)
            {
                if (!this.IsEffectPlaying())
                {
                    this.SetEffectPlaying(true);
                    Display.FightSoldier temp = this.targetSoldierAttribute;
                    // Multiplies FightDodgeRate once, for example 20 becomes 23 with a factor of
                    // 1.15.
                    temp.FightDodgeRate(temp.FightDodgeRate() * this.m_complex_num_source);
                }
            }
            else
            {
                // Missing target: only logs, and a later event can still apply.
                UnityMiddleWare.LogError(Strings.EncodedStringCache.GetMissingDodgeTargetError());
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Undo first, then mark as removed. In the reverse order, Stop's not-removed check would
        /// skip the division.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                this.Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop()
        {
            if (this.IsEffectPlaying() && !this.IsRemoved() && this.targetSoldierAttribute != null)
            {
                Display.FightSoldier temp = this.targetSoldierAttribute;
                // Divides by the same factor, so 23 returns to 20.
                temp.FightDodgeRate(temp.FightDodgeRate() / this.m_complex_num_source);
            }
        }
    }
    /// <summary>
    /// Adds a fixed amount to FightDodgeRate on the first event and subtracts it when removed. It
    /// shares text ids 121026 and 121027 with the percent dodge buff.
    /// </summary>
    public class FlatSpeedBuff : Buff
    {
        private float m_value;

        private Battle2.ModifierBase.Source m_complex_num_source;

        public FlatSpeedBuff()
        {
            this.SetBuffType((BUFF_TYPE)35);
            this.SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        private float IncreaseValue
        {
            get { return m_value; }
            set
            {
                m_value = value;
                this.SetActionType(this.ResolveActionType(m_value));
            }
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value > 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // The raw value, with no division by 100. For example, -3 resolves to NEGATIVE and the
            // source carries -3.
            this.IncreaseValue = value;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), this.IncreaseValue);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121026);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121027);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Flag reset so that the next HandleEvent applies the value again.
            this.SetRemoved(false);
            this.IncreaseValue = config.Param;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), this.IncreaseValue);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121026);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121027);
            }
        }

        public override void HandleEvent(object eventData)
        {
            if (this.IsRemoved())
                return;
            if (this.targetSoldierAttribute != null)
            {
                if (!this.IsEffectPlaying())
                {
                    this.SetEffectPlaying(true);
                    Display.FightSoldier temp = this.targetSoldierAttribute;
                    // For example, a dodge rate of 20 with value -3 becomes 17, once only.
                    temp.FightDodgeRate(temp.FightDodgeRate() + this.m_complex_num_source);
                }
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.GetMissingDodgeTargetError());
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop must see IsRemoved() as false, so it is called before base.SetRemoved.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                this.Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop()
        {
            if (this.IsEffectPlaying() && !this.IsRemoved() && this.targetSoldierAttribute != null)
            {
                Display.FightSoldier temp = this.targetSoldierAttribute;
                // Subtracts the same source, so 17 goes back to 20.
                temp.FightDodgeRate(temp.FightDodgeRate() - this.m_complex_num_source);
            }
        }
    }
    /// <summary>
    /// Percent modifier on the hit-rate value, applied once and divided out on
    /// removal.
    /// </summary>
    public class PercentCritBuff : Buff
    {
        /// <summary>
        /// The input divided by 100, used as a factor of 1 + m_rate on FightHitRate.
        /// </summary>
        private float m_rate;

        private Battle2.ModifierBase.Source m_complex_num_source;

        public PercentCritBuff()
        {
            // Reuses text ids 121024 and 121025, the same as the attack pair.
            this.SetBuffType((BUFF_TYPE)28);
            this.SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        private float IncreaseRate
        {
            get { return m_rate; }
            set
            {
                m_rate = value;
                this.SetActionType(this.ResolveActionType(m_rate));
            }
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value > 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // For example, value 10 gives a rate of 0.1 and a factor of 1.1.
            this.IncreaseRate = value / 100f;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), 1.0f + this.IncreaseRate);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121024);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121025);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Resets the flags so that a reused instance applies again. Stop is skipped because
            // removed is false.
            this.SetRemoved(false);
            this.IncreaseRate = config.Param / 100f;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), 1.0f + this.IncreaseRate);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121024);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121025);
            }
        }

        public override void HandleEvent(object eventData)
        {
            if (this.IsRemoved())
                return;
            if (this.targetSoldierAttribute != null)
            {
                if (!this.IsEffectPlaying())
                {
                    this.SetEffectPlaying(true);
                    Display.FightSoldier temp = this.targetSoldierAttribute;
                    // Multiplies FightHitRate once, for example 80 becomes 88 with a factor of
                    // 1.1.
                    temp.FightHitRate(temp.FightHitRate() * this.m_complex_num_source);
                }
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.GetMissingTargetError());
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Undo before marking as removed. Later removals find the buff already removed and leave
        /// the stat alone.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                this.Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop()
        {
            if (this.IsEffectPlaying() && !this.IsRemoved() && this.targetSoldierAttribute != null)
            {
                Display.FightSoldier temp = this.targetSoldierAttribute;
                // Divides by the same factor, so 88 returns to 80.
                temp.FightHitRate(temp.FightHitRate() / this.m_complex_num_source);
            }
        }
    }
    /// <summary>
    /// Flat modifier on the hit-rate value: add once, subtract on removal.
    /// </summary>
    public class FlatCritBuff : Buff
    {
        /// <summary>
        /// The raw value added to FightHitRate.
        /// </summary>
        private float m_value;

        private Battle2.ModifierBase.Source m_complex_num_source;

        public FlatCritBuff()
        {
            this.SetBuffType((BUFF_TYPE)29);
            this.SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        private float IncreaseValue
        {
            get { return m_value; }
            set
            {
                m_value = value;
                this.SetActionType(this.ResolveActionType(m_value));
            }
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value > 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // The value is stored first, so the action type and the source both reflect it.
            this.IncreaseValue = value;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), this.IncreaseValue);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121024);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121025);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Flag reset for reuse before the new config value is stored.
            this.SetRemoved(false);
            this.IncreaseValue = config.Param;
            this.m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, this.GetCellId(), this.IncreaseValue);
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121024);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121025);
            }
        }

        public override void HandleEvent(object eventData)
        {
            if (this.IsRemoved())
                return;
            if (this.targetSoldierAttribute != null)
            {
                if (!this.IsEffectPlaying())
                {
                    this.SetEffectPlaying(true);
                    Display.FightSoldier temp = this.targetSoldierAttribute;
                    // Adds the source once. For example, 80 with value 5 becomes 85.
                    temp.FightHitRate(temp.FightHitRate() + this.m_complex_num_source);
                }
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.GetMissingTargetError());
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop runs while the buff still reads as not removed, so the subtraction takes effect.
        /// </summary>
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                this.Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop()
        {
            if (this.IsEffectPlaying() && !this.IsRemoved() && this.targetSoldierAttribute != null)
            {
                Display.FightSoldier temp = this.targetSoldierAttribute;
                // Subtracts the same source, so 85 goes back to 80.
                temp.FightHitRate(temp.FightHitRate() - this.m_complex_num_source);
            }
        }

    }
    /// <summary>
    /// Adds a whole number to the Slot of the skill carried by each event. Its sign rule is the
    /// opposite of the stat buffs.
    /// </summary>
    public class FlatIntegerBuff : Buff
    {
        /// <summary>
        /// Stores the truncated integer value. It has no modifier source, because nothing is undone
        /// later.
        /// </summary>
        private int m_num;

        public FlatIntegerBuff()
        {
            this.SetBuffType((BUFF_TYPE)24);
            // Handle type 8, which it shares with the two checked variants below.
            this.SetHandleType((BUFF_HANDLE_TYPE)8);
        }

        private int IncreaseValue
        {
            get { return m_num; }
            set
            {
                m_num = value;
                this.SetActionType(this.ResolveActionType(m_num));
            }
        }

        /// <summary>
        /// The mapping is inverted: only a negative value is POSITIVE, and 0 or any positive value
        /// is NEGATIVE. For example, -1 shows text 121013 and +1 shows 121014.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value < 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // The cast truncates toward zero, for example 2.7 becomes 2 and -1.5 becomes -1. So an
            // input between -1 and 1 stores 0 and resolves to NEGATIVE.
            this.IncreaseValue = (int)value;
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121013);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121014);
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // The flags are reset here even though this class's HandleEvent never reads them.
            this.SetRemoved(false);
            this.IncreaseValue = (int)config.Param;
            if (this.GetActionType() == BUFF_ACTION_TYPE.POSITIVE)
            {
                this.ShowBloodBarText(121013);
            }
            else if (this.GetActionType() == BUFF_ACTION_TYPE.NEGATIVE)
            {
                this.ShowBloodBarText(121014);
            }
        }

        /// <summary>
        /// Checks neither the removed flag nor the effect-playing flag, so every event with an
        /// active skill adds the value again and nothing subtracts it.
        /// </summary>
        public override void HandleEvent(object eventData)
        {
            // The as cast gives null when the event data is not a Battle2.Skill. Skill.IsActive
            // alone decides whether the value is applied or a warning is logged.
            Battle2.Skill pInst = eventData as Battle2.Skill;
            if (Battle2.Skill.IsActive(pInst))
            {
                // For example, a Slot of 3 with value -1 becomes 2 after one event and 1 after a
                // second event.
                pInst.Slot(pInst.Slot() + this.IncreaseValue);
            }
            else
            {
                UnityMiddleWare.LogWarning(Strings.EncodedStringCache.GetInvalidSkillWarning());
            }
        }
    }
    /// <summary>
    /// Like the integer buff above, but it changes the Slot only for skills whose config OutputType
    /// is 2. It also shows a coloured fly word instead of blood-bar text.
    /// </summary>
    public class FlatIntegerCheckedBuff : Buff
    {
        /// <summary>
        /// The truncated integer value. Its sign drives both the action type and whether the fly
        /// word appears.
        /// </summary>
        private int m_num;

        public FlatIntegerCheckedBuff()
        {
            this.SetBuffType((BUFF_TYPE)45);
            this.SetHandleType((BUFF_HANDLE_TYPE)8);
        }

        private int IncreaseValue
        {
            get { return m_num; }
            set
            {
                m_num = value;
                this.SetActionType(this.ResolveActionType(m_num));
            }
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value < 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // The value is truncated by the cast before anything else reads it, so the check below
            // compares the integer.
            this.IncreaseValue = (int)value;
            // All the display work depends on the target behaviour being present. Without it, only
            // the value and the action type are set.
            if (this.targetSoldierBehaviour != null)
            {
                string str = Strings.EncodedStringCache.GetDefaultFlyWordStyle();
                UnityEngine.Color cole = UnityEngine.Color.white;
                // The colour depends on the target's party and on whether the buff's party matches
                // it. For example, target VED with buff party VED gives navy, and target VED with
                // a different buff party gives maroon. For a non-VED target the two colours are
                // swapped.
                if (this.targetSoldierBehaviour.GetParty() == PARTY_TYPE.VED)
                {
                    
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        str = Strings.EncodedStringCache.GetMaroonFlyWordStyle();
                        cole = Buff.ColorMaroon;
                    }
                    else
                    {
                        str = Strings.EncodedStringCache.GetNavyFlyWordStyle();
                        cole = Buff.ColorNavy;
                    }
                }
                else
                {
                    
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        str = Strings.EncodedStringCache.GetNavyFlyWordStyle();
                        cole = Buff.ColorNavy;
                    }
                    else
                    {
                        str = Strings.EncodedStringCache.GetMaroonFlyWordStyle();
                        cole = Buff.ColorMaroon;
                    }
                }
                // The fly word appears only for a negative value, which is the same case that
                // ResolveActionType marks POSITIVE. Zero and positive values show nothing.
                if (this.IncreaseValue < 0)
                {
                    this.targetSoldierBehaviour.ForceBloodBarFlyWords(Display.LocalizedText2.GetTextById(200329), str, cole);
                }
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Flag reset for reuse. HandleEvent in this class does not read these flags.
            this.SetRemoved(false);
            this.IncreaseValue = (int)config.Param;
            if (this.targetSoldierBehaviour != null)
            {
                string str = Strings.EncodedStringCache.GetDefaultFlyWordStyle();
                UnityEngine.Color cole = UnityEngine.Color.white;
                // Same colour choice as in InitializeBuff: maroon or navy, decided by the target's
                // party and whether the buff's party matches it.
                if (this.targetSoldierBehaviour.GetParty() == PARTY_TYPE.VED)
                {

                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        str = Strings.EncodedStringCache.GetMaroonFlyWordStyle();
                        cole = Buff.ColorMaroon;
                    }
                    else
                    {
                        str = Strings.EncodedStringCache.GetNavyFlyWordStyle();
                        cole = Buff.ColorNavy;
                    }
                }
                else
                {

                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        str = Strings.EncodedStringCache.GetNavyFlyWordStyle();
                        cole = Buff.ColorNavy;
                    }
                    else
                    {
                        str = Strings.EncodedStringCache.GetMaroonFlyWordStyle();
                        cole = Buff.ColorMaroon;
                    }
                }
                // As in InitializeBuff, text 200329 is shown only when the stored value is below
                // zero.
                if (this.IncreaseValue < 0)
                {
                    this.targetSoldierBehaviour.ForceBloodBarFlyWords(Display.LocalizedText2.GetTextById(200329), str, cole);
                }
            }
        }

        /// <summary>
        /// Runs on every event with no once-only guard, so each matching skill event adds the value
        /// again.
        /// </summary>
        public override void HandleEvent(object eventData)
        {
            Battle2.Skill pInst = eventData as Battle2.Skill;
            if (Battle2.Skill.IsActive(pInst))
            {
                // An active skill with a null config or any other OutputType is skipped without a
                // warning. Only an inactive skill or non-Skill data logs.
                if (pInst.Config() != null && pInst.Config().OutputType() == (SOLDIER_OUTPUT_TYPE)2)
                {
                    pInst.Slot(pInst.Slot() + this.IncreaseValue);
                }
            }
            else
            {
                UnityMiddleWare.LogWarning(Strings.EncodedStringCache.GetInvalidSkillWarning());
            }
        }
    }
    /// <summary>
    /// The same as the checked buff above, except that the Slot change is limited to skills whose
    /// config OutputType is 3.
    /// </summary>
    public class FlatIntegerCheckedOtherBuff : Buff
    {
        private int m_num;

        public FlatIntegerCheckedOtherBuff()
        {
            // BUFF_TYPE 47, with handle type 8 like the other Slot buffs.
            this.SetBuffType((BUFF_TYPE)47);
            this.SetHandleType((BUFF_HANDLE_TYPE)8);
        }

        private int IncreaseValue
        {
            get { return m_num; }
            set
            {
                m_num = value;
                this.SetActionType(this.ResolveActionType(m_num));
            }
        }

        /// <summary>
        /// Inverted sign rule: a negative value is POSITIVE, and 0 or a positive value is NEGATIVE.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            if (value < 0)
                return BUFF_ACTION_TYPE.POSITIVE;
            return BUFF_ACTION_TYPE.NEGATIVE;
        }

        public override void InitializeBuff(Display.FightSoldier caster, Display.FightSoldier target, BuffSource buffSource, float value, BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(caster, target, buffSource, value, durationType, duration, interval);
            // Truncated toward zero, so -0.5 stores 0, shows no fly word and resolves to NEGATIVE.
            this.IncreaseValue = (int)value;
            if (this.targetSoldierBehaviour != null)
            {
                string str = Strings.EncodedStringCache.GetDefaultFlyWordStyle();
                UnityEngine.Color cole = UnityEngine.Color.white;
                // Colour rule as in the checked buff: a VED target gets maroon when the buff's
                // party differs and navy when it matches, and a non-VED target gets the reverse.
                if (this.targetSoldierBehaviour.GetParty() == PARTY_TYPE.VED)
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        str = Strings.EncodedStringCache.GetMaroonFlyWordStyle();
                        cole = Buff.ColorMaroon;
                    }
                    else
                    {
                        str = Strings.EncodedStringCache.GetNavyFlyWordStyle();
                        cole = Buff.ColorNavy;
                    }
                }
                else
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        str = Strings.EncodedStringCache.GetNavyFlyWordStyle();
                        cole = Buff.ColorNavy;
                    }
                    else
                    {
                        str = Strings.EncodedStringCache.GetMaroonFlyWordStyle();
                        cole = Buff.ColorMaroon;
                    }
                }
                // Only a negative value produces the fly word with text 200329.
                if (this.IncreaseValue < 0)
                {
                    this.targetSoldierBehaviour.ForceBloodBarFlyWords(Display.LocalizedText2.GetTextById(200329), str, cole);
                }
            }
        }

        public override void InitializeForSoldierId(Display.FightSoldier caster, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig config)
        {
            base.InitializeForSoldierId(caster, party, soldierId, buffSource, durationType, config);
            this.SetEffectPlaying(false);
            // Resets the flags so that a reused instance starts from a known state.
            this.SetRemoved(false);
            this.IncreaseValue = (int)config.Param;
            if (this.targetSoldierBehaviour != null)
            {
                string str = Strings.EncodedStringCache.GetDefaultFlyWordStyle();
                UnityEngine.Color cole = UnityEngine.Color.white;
                // Same party-based choice of maroon or navy as in InitializeBuff.
                if (this.targetSoldierBehaviour.GetParty() == PARTY_TYPE.VED)
                {

                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        str = Strings.EncodedStringCache.GetMaroonFlyWordStyle();
                        cole = Buff.ColorMaroon;
                    }
                    else
                    {
                        str = Strings.EncodedStringCache.GetNavyFlyWordStyle();
                        cole = Buff.ColorNavy;
                    }
                }
                else
                {

                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        str = Strings.EncodedStringCache.GetNavyFlyWordStyle();
                        cole = Buff.ColorNavy;
                    }
                    else
                    {
                        str = Strings.EncodedStringCache.GetMaroonFlyWordStyle();
                        cole = Buff.ColorMaroon;
                    }
                }
                // The fly word is again limited to values below zero.
                if (this.IncreaseValue < 0)
                {
                    this.targetSoldierBehaviour.ForceBloodBarFlyWords(Display.LocalizedText2.GetTextById(200329), str, cole);
                }
            }
        }

        /// <summary>
        /// Adds the value on every qualifying event and never undoes it.
        /// </summary>
        public override void HandleEvent(object eventData)
        {
            Battle2.Skill pInst = eventData as Battle2.Skill;
            if (Battle2.Skill.IsActive(pInst))
            {
                // Only OutputType 3 qualifies here. Other output types on an active skill are
                // ignored silently.
                if (pInst.Config() != null && pInst.Config().OutputType() == (SOLDIER_OUTPUT_TYPE)3)
                {
                    pInst.Slot(pInst.Slot() + this.IncreaseValue);
                }
            }
            else
            {
                UnityMiddleWare.LogWarning(Strings.EncodedStringCache.GetInvalidSkillWarning());
            }
        }
    }
}
