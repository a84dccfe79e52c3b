/*
 * Implements three buffs that react when their holder is hit by a skill, plus an abstract base for
 * buffs that act on a timer. Two of them scale down the value of an incoming skill by a percentage
 * taken from the buff parameter, each for one skill output type, and show a label over the
 * target's blood bar when applied. The third sends part of the attacker's normal rebound value
 * back to the attacker as an HP change. The timed base counts ticks from a start time and runs a
 * subclass hook once per elapsed gap, until the duration ends or the skill becomes invalid.
 */
using UnityEngine;

using GameConfig;
using App.Smithy;


namespace Buffs
{
    /// <summary>
    /// Handles EffectBeHurt events and cuts only skills whose output type is Self.
    /// </summary>
    public class ReduceOutputBuff : IntroBehaviours.Buff
    {
        /// <summary>
        /// Fraction of the skill value removed, equal to the parameter divided by 100, so a
        /// parameter of 30 gives 0.3. A value of 1 or more removes the whole value.
        /// </summary>
        protected float m_rate;
        
        public ReduceOutputBuff()
        {
            SetBuffType((BUFF_TYPE)49);
            this.SetHandleType(BUFF_HANDLE_TYPE.EffectBeHurt);
        }
        
        public override BUFF_ACTION_TYPE ResolveActionType(float currentTime)
        {
            return BUFF_ACTION_TYPE.Continue;
        }
        
        /// <summary>
        /// After the base setup, shows the localized text 200327 with a label that depends on
        /// party. It uses Tt in Maroon when the target is Enemy and this buff's GetPartyType
        /// differs from it, or when the target is not Enemy and the parties match; the other two
        /// cases use TU in Navy. Nothing is shown when the target behaviour is null.
        /// </summary>
        public override void InitializeBuff(Display.FightSoldier target, Display.FightSoldier sender, BuffSource source_type, float param, BUFF_DURATION_TYPE duration_type, float duration_param, float targetScale)
        {
            base.InitializeBuff(target, sender, source_type, param, duration_type, duration_param, targetScale);
            this.m_rate = param / 100;
            string text = Strings.EncodedStringCache.ZC();
            Color textColor = Color.white;
            
            if (this.targetSoldierBehaviour != null)
            {
                if (this.targetSoldierBehaviour.GetParty() == PARTY_TYPE.Enemy)
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        text = Strings.EncodedStringCache.Tt();
                        textColor = ColorMaroon;
                    }
                    else
                    {
                        text = Strings.EncodedStringCache.TU();
                        textColor = ColorNavy;
                    }
                }
                else
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        text = Strings.EncodedStringCache.TU();
                        textColor = ColorNavy;
                    }
                    else
                    {
                        text = Strings.EncodedStringCache.Tt();
                        textColor = ColorMaroon;
                    }
                }
                this.targetSoldierBehaviour.ForceBloodBarFlyWords(Display.LocalizedText2.GetTextById(200327), text, textColor);
            }
        }
        
        /// <summary>
        /// Sets the same rate and label as InitializeBuff, but takes the rate from config.Param and
        /// first clears the effect-playing and removed flags.
        /// </summary>
        public override void InitializeForSoldierId(Display.FightSoldier target, PARTY_TYPE party, int unit_id, BuffSource source_type, BUFF_DURATION_TYPE duration_type, BuffConfig config)
        {
            base.InitializeForSoldierId(target, party, unit_id, source_type, duration_type, config);
            this.m_rate = config.Param / 100f;
            
            this.SetEffectPlaying(false);
            this.SetRemoved(false);

            if (this.targetSoldierBehaviour != null)
            {
                string text = Strings.EncodedStringCache.ZC();
                Color textColor = Color.white;

                if (this.targetSoldierBehaviour.GetParty() == PARTY_TYPE.Enemy)
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        text = Strings.EncodedStringCache.Tt();
                        textColor = ColorMaroon;
                    }
                    else
                    {
                        text = Strings.EncodedStringCache.TU();
                        textColor = ColorNavy;
                    }
                }
                else
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        text = Strings.EncodedStringCache.TU();
                        textColor = ColorNavy;
                    }
                    else
                    {
                        text = Strings.EncodedStringCache.Tt();
                        textColor = ColorMaroon;
                    }
                }
                this.targetSoldierBehaviour.ForceBloodBarFlyWords(Display.LocalizedText2.GetTextById(200327), text, textColor);
            }
        }
        
        /// <summary>
        /// Slot is multiplied by max(1 - m_rate, 0) and truncated to an int. Slot 55 at rate 0.3
        /// gives 38.5, stored as 38; rate 1.5 clamps the factor to 0, so Slot becomes 0. At rate 1
        /// or above, Kind is switched to BloodFlyType.e. Inactive skills, missing configs and other
        /// output types only write a log line.
        /// </summary>
        public override void HandleEvent(object info)
        {
            Battle2.Skill _info = info as Battle2.Skill;
            if (Battle2.Skill.IsActive(_info) && _info.Config() != null && _info.Config().OutputType() == SOLDIER_OUTPUT_TYPE.Self)
            {
                _info.Slot((int)((float)_info.Slot() * Mathf.Max(1f - this.m_rate, 0f)));
                if (this.m_rate >= 1)
                {
                    _info.Kind(BloodFlyType.e);
                }
            }
            else
            {
                UnityMiddleWare.Log(Strings.EncodedStringCache.BBl());
            }
        }
    }


    /// <summary>
    /// Works like ReduceOutputBuff but uses buff type 50 and label text 200328, cuts only skills
    /// whose output type is Remote, and switches Kind to BloodFlyType.F when the rate reaches 1.
    /// </summary>
    public class SecondaryReduceOutputBuff : IntroBehaviours.Buff
    {
        protected float m_rate;
        
        public SecondaryReduceOutputBuff()
        {
            SetBuffType((BUFF_TYPE)50);
            this.SetHandleType(BUFF_HANDLE_TYPE.EffectBeHurt);
        }
        
        public override BUFF_ACTION_TYPE ResolveActionType(float currentTime)
        {
            return BUFF_ACTION_TYPE.Continue;
        }
        
        public override void InitializeBuff(Display.FightSoldier target, Display.FightSoldier sender, BuffSource source_type, float param, BUFF_DURATION_TYPE duration_type, float duration_param, float targetScale)
        {
            base.InitializeBuff(target, sender, source_type, param, duration_type, duration_param, targetScale);
            this.m_rate = param / 100;
            string text = Strings.EncodedStringCache.ZC();
            Color textColor = Color.white;
            
            if (this.targetSoldierBehaviour != null)
            {
                if (this.targetSoldierBehaviour.GetParty() == PARTY_TYPE.Enemy)
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        text = Strings.EncodedStringCache.Tt();
                        textColor = ColorMaroon;
                    }
                    else
                    {
                        text = Strings.EncodedStringCache.TU();
                        textColor = ColorNavy;
                    }
                }
                else
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        text = Strings.EncodedStringCache.TU();
                        textColor = ColorNavy;
                    }
                    else
                    {
                        text = Strings.EncodedStringCache.Tt();
                        textColor = ColorMaroon;
                    }
                }
                this.targetSoldierBehaviour.ForceBloodBarFlyWords(Display.LocalizedText2.GetTextById(200328), text, textColor);
            }
        }
        
        public override void InitializeForSoldierId(Display.FightSoldier target, PARTY_TYPE party, int unit_id, BuffSource source_type, BUFF_DURATION_TYPE duration_type, BuffConfig config)
        {
            base.InitializeForSoldierId(target, party, unit_id, source_type, duration_type, config);
            this.m_rate = config.Param / 100f;
            
            this.SetEffectPlaying(false);
            this.SetRemoved(false);

            if (this.targetSoldierBehaviour != null)
            {
                string text = Strings.EncodedStringCache.ZC();
                Color textColor = Color.white;

                if (this.targetSoldierBehaviour.GetParty() == PARTY_TYPE.Enemy)
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        text = Strings.EncodedStringCache.Tt();
                        textColor = ColorMaroon;
                    }
                    else
                    {
                        text = Strings.EncodedStringCache.TU();
                        textColor = ColorNavy;
                    }
                }
                else
                {
                    if (this.GetPartyType() != this.targetSoldierBehaviour.GetParty())
                    {
                        text = Strings.EncodedStringCache.TU();
                        textColor = ColorNavy;
                    }
                    else
                    {
                        text = Strings.EncodedStringCache.Tt();
                        textColor = ColorMaroon;
                    }
                }
                this.targetSoldierBehaviour.ForceBloodBarFlyWords(Display.LocalizedText2.GetTextById(200328), text, textColor);
            }
        }
        
        /// <summary>
        /// Scales Slot exactly as ReduceOutputBuff does; only the Remote output-type check and the
        /// BloodFlyType.F kind differ.
        /// </summary>
        public override void HandleEvent(object info)
        {
            Battle2.Skill _info = info as Battle2.Skill;
            if (Battle2.Skill.IsActive(_info) && _info.Config() != null && _info.Config().OutputType() == SOLDIER_OUTPUT_TYPE.Remote)
            {
                _info.Slot((int)((float)_info.Slot() * Mathf.Max(1f - this.m_rate, 0f)));
                if (this.m_rate >= 1)
                {
                    _info.Kind(BloodFlyType.F);
                }
            }
            else
            {
                UnityMiddleWare.Log(Strings.EncodedStringCache.BBl());
            }
        }
    }


    /// <summary>
    /// Leaves the incoming skill's value unchanged and instead applies an HP change to the
    /// attacker, scaled by m_rate.
    /// </summary>
    public class SkillReboundBuff : IntroBehaviours.Buff
    {
        protected float m_rate;
        
        public SkillReboundBuff()
        {
            SetBuffType((BUFF_TYPE)48);
            this.SetHandleType(BUFF_HANDLE_TYPE.EffectBeHurt);
        }
        
        public override BUFF_ACTION_TYPE ResolveActionType(float currentTime)
        {
            return BUFF_ACTION_TYPE.Continue;
        }
        
        public override void InitializeBuff(Display.FightSoldier target, Display.FightSoldier sender, BuffSource source_type, float param, BUFF_DURATION_TYPE duration_type, float duration_param, float targetScale)
        {
            base.InitializeBuff(target, sender, source_type, param, duration_type, duration_param, targetScale);
            this.m_rate = param / 100;
        }
        
        public override void InitializeForSoldierId(Display.FightSoldier target, PARTY_TYPE party, int unit_id, BuffSource source_type, BUFF_DURATION_TYPE duration_type, BuffConfig config)
        {
            base.InitializeForSoldierId(target, party, unit_id, source_type, duration_type, config);
            this.m_rate = config.Param / 100f;

            this.SetEffectPlaying(false);
            this.SetRemoved(false);
        }
        
        /// <summary>
        /// For an active skill on a target that is still held, the skill config is looked up by the
        /// skill's Level() value and must be of type Normal. The attacker is found through
        /// FightController by the skill config's party and user soldier id. It then receives,
        /// through ChangeHP, a new Battle2.Skill whose value is GetNormalReboundValue for that
        /// level times m_rate, truncated: 80 at rate 0.25 gives 20. A missing config or a
        /// non-Normal skill logs an error, and an inactive skill or a null target does nothing.
        /// </summary>
        public override void HandleEvent(object info)
        {
            Battle2.Skill _info = info as Battle2.Skill;
            if (Battle2.Skill.IsActive(_info) && this.targetSoldierBehaviour != null)
            {
                var skillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(_info.Level());
                if (_info.Config() != null && skillConfig != null &&
                    ConfigTypeConverter.ConvertSkillType(skillConfig.iSkill_type) == SKILL_TYPE.Normal)
                {
                    BaseSoldierBehaviour enemyObj = Battle2.FightController.GetInstance().GetSoldierById(_info.Config().BaseParty(), _info.Config().UserSoldierId());
                    float reboundValue = (float)enemyObj.GetNormalReboundValue(_info.Level()) * m_rate;
                    Battle2.Skill hpInfo = new Battle2.Skill((int)reboundValue, BloodFlyType.A, 0, this.targetSoldierAttribute);
                    enemyObj.ChangeHP(hpInfo);
                }
                else
                {
                    UnityMiddleWare.LogError(Strings.EncodedStringCache.BBM());
                }
            }
        }
    }


    /// <summary>
    /// Base for timed buffs with handling type Update. Subclasses supply the work for each tick
    /// through the abstract GetHandleType.
    /// </summary>
    public abstract class PeriodicBuff : IntroBehaviours.Buff
    {
        /// <summary>
        /// Number of ticks already fired since startTime; the next tick is due at startTime +
        /// gapTime * (tickCount + 1).
        /// </summary>
        protected int tickCount = 0;
        
        public PeriodicBuff()
        {
            this.SetHandleType(BUFF_HANDLE_TYPE.Update);
        }
        
        public override void InitializeBuff(Display.FightSoldier target, Display.FightSoldier sender, BuffSource source_type, float param, BUFF_DURATION_TYPE duration_type, float duration_param, float targetScale)
        {
            base.InitializeBuff(target, sender, source_type, param, duration_type, duration_param, targetScale);
            // startTime is overwritten with real time after the base setup, so tick timing counts
            // from this moment.
            this.startTime = Battle2.TimeScaleManager.RealTimeSinceStartup();
            // The tick counter is reset here and in InitializeForSoldierId.
            this.tickCount = 0;
        }
        
        public override void InitializeForSoldierId(Display.FightSoldier target, PARTY_TYPE party, int unit_id, BuffSource source_type, BUFF_DURATION_TYPE duration_type, BuffConfig config)
        {
            base.InitializeForSoldierId(target, party, unit_id, source_type, duration_type, config);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            this.startTime = Battle2.TimeScaleManager.RealTimeSinceStartup();
            this.tickCount = 0;
        }
        
        protected abstract void GetHandleType();
        /// <summary>
        /// Fires at most one tick per call. With gapTime 2 and startTime 10, a call at 12.5 fires
        /// tick 1, and a call at 17 fires only tick 2, which was due at 14, leaving tick 3, due at
        /// 16, for the next call. A gapTime of 0 makes every call fire.
        /// </summary>
        protected bool IsTickDue(float currentTime)
        {
            if (currentTime - this.startTime >= (this.gapTime * (this.tickCount + 1)))
            {
                this.tickCount++;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// The tick step runs before the expiry check, so a tick that falls due on the same call as
        /// expiry still fires. Once the buff is marked removed, it runs no further ticks.
        /// </summary>
        public override void CheckExpire()
        {
            float currentTime = Battle2.TimeScaleManager.RealTimeSinceStartup();
            if (!this.IsRemoved() && this.IsTickDue(currentTime))
            {
                this.GetHandleType();
            }
            if (this.IsDurationOver(currentTime) || this.IsSkillInvalid())
            {
                this.SetRemoved(true);
            }
        }

        public override void HandleEvent(object info)
        {
        }
    }
}
