/*
 * Four Buff subclasses, each acting on an event passed to HandleEvent or on its own termination;
 * all four report BUFF as their action type. RelatedBuff, when terminated, resets buffs of one
 * configured id on every living soldier in the target party's active list. LuckyStrikeBuff and
 * LifeSuckBuff scale the value of a Skill HP change by their parameter and apply a SUCK_BLOOD HP
 * change: LuckyStrikeBuff to the source's remembered target, LifeSuckBuff to the buff's own
 * target. BlinkBuff takes a Vector3 event and runs a coroutine that hides the soldier, plays a
 * birth effect, moves the soldier and plays an end effect; removal and Finish cut that coroutine
 * short.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SmoothMoves;
using Display;
using Battle2;
using IntroBehaviours;
using Traps;
using App.Smithy;

namespace Buffs
{
    public class RelatedBuff : Buff
    {
        public RelatedBuff()
        {
			SetBuffType(BUFF_TYPE.adjust_skill);
            SetHandleType(BUFF_HANDLE_TYPE.Handler1);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float current_time)
        {
            return BUFF_ACTION_TYPE.BUFF;
        }

        public override void InitializeBuff(FightSoldier target_soldier, FightSoldier source_soldier, BuffSource buff_src, float param, BUFF_DURATION_TYPE duration_type, float duration_time, float gap_time)
        {
            base.InitializeBuff(target_soldier, source_soldier, buff_src, param, duration_type, duration_time, gap_time);
            // The parameter carries a buff id rather than an amount, and the cast truncates, so a
            // param of 1001.7 gives id 1001.
            m_related_buff_id = (int)param;
        }

        public override void InitializeForSoldierId(FightSoldier target_soldier, PARTY_TYPE source_party_type, int source_soldier_id, BuffSource buff_src, BUFF_DURATION_TYPE duration_type, BuffConfig buff_config)
        {
            base.InitializeForSoldierId(target_soldier, source_party_type, source_soldier_id, buff_src, duration_type, buff_config);

            SetEffectPlaying(false);

            SetRemoved(false);

            // The same id rule applies on the soldier-id path, read from the config's Param
            // instead of the param argument.
            m_related_buff_id = (int)buff_config.Param;
        }

        /// <summary>
        /// Events are ignored; this buff only does its work when it is terminated.
        /// </summary>
        public override void HandleEvent(object source)
        {
            
        }

        public override void Terminate()
        {
            if (targetSoldierAttribute != null)
            {
                // Every soldier in the target party's active list is visited, the target included,
                // and each living one drops its buffs with the related id. With no target
                // attribute the reset is skipped and only the base removal runs.
                List<BaseSoldierBehaviour> team = FightController.GetInstance().GetActiveSoldiers(targetSoldierAttribute.BaseParty());

                for (int soldier_index = 0; soldier_index < team.Count; ++soldier_index)
                {
                    var soldier_behavior = team[soldier_index];

                    if (soldier_behavior != null && soldier_behavior.IsAlive())
                    {
                        var soldier_attribute = soldier_behavior.GetSoldierAttribute();
                        if (soldier_attribute != null)
                        {
                            soldier_attribute.ResetBuffsById(m_related_buff_id);
                        }
                    }
                }
            }
            // Runs after the reset, so the buff is marked removed and its colour cell deleted only
            // once the related buffs are cleared.
            base.Terminate();
        }

        private int m_related_buff_id;
    }

    public class LuckyStrikeBuff : Buff
    {
        public LuckyStrikeBuff()
        {
            SetBuffType(BUFF_TYPE.lucky_strike);
            SetHandleType(BUFF_HANDLE_TYPE.Handler3);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float current_time)
        {
            return BUFF_ACTION_TYPE.BUFF;
        }

        public override void InitializeBuff(FightSoldier target_soldier, FightSoldier source_soldier, BuffSource buff_src, float param, BUFF_DURATION_TYPE duration_type, float duration_time, float gap_time)
        {
            base.InitializeBuff(target_soldier, source_soldier, buff_src, param, duration_type, duration_time, gap_time);

            // The source's current target is captured once here. Later hits go to that id even if
            // the source has switched targets, and the id stays 0 when the source or its target is
            // missing.
            if (source_soldier != null && source_soldier.TargetSoldier() != null)
            {
                mTargetSoldierID = source_soldier.TargetSoldier().UserSoldierId();
            }

            // The parameter is a percentage: a param of 20 gives a rate of 0.2.
            m_lucky_rate = param / 100f;
        }

        public override void HandleEvent(object source)
        {
            var hp_change = source as Skill;

            // Only attack skills whose config matches the source soldier by both id and party
            // trigger the extra hit, so attacks by other soldiers pass through unchanged.
            if (Skill.IsAttack(hp_change)
                && hp_change.Config().UserSoldierId() == GetSourceSoldier().UserSoldierId()
                && hp_change.Config().BaseParty() == GetSourceSoldier().BaseParty())
            {
                // The value is scaled from the triggering HP change and truncated toward zero.
                // With rate 0.2, a Slot of 150 gives 30 and a Slot of -150 gives -30.
                int lucky_value = (int)(m_lucky_rate * hp_change.Slot);

                // The extra change is applied only while the source still has some target. It goes
                // to the soldier id captured at initialization and is skipped when that soldier is
                // missing or dead.
                if (GetSourceSoldier() != null && GetSourceSoldier().TargetSoldier() != null)
                {
                    var target_behaviour = FightController.GetInstance().GetSoldierById(GetSourceSoldier().BaseParty(), mTargetSoldierID);
                    if (target_behaviour != null && target_behaviour.IsAlive())
                    {
                        target_behaviour.ChangeHP(new Skill(lucky_value, BloodFlyType.SUCK_BLOOD, 0, hp_change.Config));
                    }
                }
                else
                {
                    UnityMiddleWare.LogError("幸运一击时, 释放者为空");
                }
            }
        }

        private float m_lucky_rate;

        private int mTargetSoldierID;
    }

    public class BlinkBuff : Buff
    {
        public BlinkBuff()
        {
            SetBuffType(BUFF_TYPE.blink);
            SetHandleType(BUFF_HANDLE_TYPE.Handler5);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float current_time)
        {
            return BUFF_ACTION_TYPE.BUFF;
        }

        /// <summary>
        /// Left empty so the base phase chain never starts; blink effects are spawned for each jump
        /// by SpawnBlinkEffect.
        /// </summary>
        protected override void LoadEffects()
        {
        }

        public override void HandleEvent(object source)
        {
            if (!IsRemoved())
            {
                // The destination is stored on every event, even while a blink is running. The
                // coroutine and Finish both read this field, so a newer position replaces the
                // destination of the blink in progress.
                m_target_position = (Vector3)source;

                // The playing flag allows only one blink coroutine at a time; the coroutine clears
                // it once the soldier has moved.
                if (!IsEffectPlaying())
                {
                    // One specific buff id also plays an audio clip when the blink starts.
                    if (GetBuffId() == 170092)
                    {
                        AudioPlayer.Instance.PlayAudio(200);
                    }

                    SetEffectPlaying(true);
                    // The coroutine id is kept so that Stop and Finish can end this coroutine
                    // early.
                    m_blink_coroutine_id = CoroutineDriver.Instance.BeginCoroutine(BlinkCoroutine(m_target_position));
                }
            }
        }

        private IEnumerator BlinkCoroutine(Vector3 target_position)
        {
            // Resolves the soldier behaviour if initialization could not find it. If it is still
            // missing, the playing flag is cleared so a later event can start a new blink.
            if (targetSoldierBehaviour == null)
            {
                targetSoldierBehaviour = FightController.GetInstance().GetSoldierById(targetSoldierAttribute.BaseParty(), targetSoldierAttribute.UserSoldierId());
            }

            if (targetSoldierBehaviour == null)
            {
                SetEffectPlaying(false);
                UnityMiddleWare.LogError("闪现时, 士兵为空");
                yield break;
            }

            targetSoldierBehaviour.HideModelByRenderer();

            float duration;
            if (SpawnBlinkEffect(EFFECT_TYPE.BIRTH, targetSoldierBehaviour.transform.localPosition, out duration))
            {
                yield return new WaitForSeconds(duration);
            }

            // Reads the field rather than the parameter, so the latest event position wins.
            targetSoldierBehaviour.BlinkToPosition(m_target_position);
            targetSoldierBehaviour.ShowModelByRenderer();
            // Cleared before the end effect, so removal or Finish during the end effect no longer
            // cancels the coroutine or repeats the move.
            SetEffectPlaying(false);

            if (SpawnBlinkEffect(EFFECT_TYPE.END, GetEndEffectPosition(), out duration))
            {
                yield return new WaitForSeconds(duration);
            }
        }

        /// <summary>
        /// Places the end effect one unit lower in z than the soldier, in the same local space; a
        /// soldier at (2, 0, 5) gives (2, 0, 4).
        /// </summary>
        private Vector3 GetEndEffectPosition()
        {
            Vector3 soldier_position = targetSoldierBehaviour.transform.localPosition;
            return new Vector3(soldier_position.x, soldier_position.y, soldier_position.z - 1f);
        }

        /// <summary>
        /// Returns false when no effect holder or pooled object exists for the phase, leaving
        /// duration at 0 so the caller does not wait.
        /// </summary>
        private bool SpawnBlinkEffect(EFFECT_TYPE effect_type, Vector3 local_position, out float duration)
        {
            duration = 0f;

            AutoClonedObject effect_holder = FightEffectManager.FindEffectHolder(GetEffectName(effect_type, GetBuffConfig()));
            if (effect_holder == null)
            {
                return false;
            }

            GameObject effect_obj = effect_holder.AcquireObject();
            if (effect_obj == null)
            {
                return false;
            }

            Transform effect_trans = effect_obj.transform;
            // The effect is parented to the soldier's parent, so the given local position is in
            // the soldier's own local space and the effect does not follow the soldier when it
            // moves.
            effect_trans.parent = targetSoldierBehaviour.transform.parent;
            effect_trans.localScale = Vector3.one;
            effect_trans.localPosition = local_position;

            EffectBehaviour effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(effect_obj);
            // When the effect ends it hands its object back to the holder through ReleaseObject.
            effect_behaviour.StartEffect(effect_holder.ReleaseObject);

            BoneAnimation bone_animation = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(effect_obj, true);
            // Duration is the length of the first animation clip. An effect without a
            // BoneAnimation still counts as spawned, with a duration of 0.
            if (bone_animation != null)
            {
                duration = bone_animation[0].length;
            }

            return true;
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        protected override void SetRemoved(bool to_be_removed)
        {
            // Stop runs before the base call because it only acts while IsRemoved is still false;
            // setting the flag first would skip the cancel and leave the model hidden mid-blink.
            if (to_be_removed)
            {
                Stop();
            }
            base.SetRemoved(to_be_removed);
        }

        /// <summary>
        /// Cancels a running blink and shows the model again without moving the soldier.
        /// </summary>
        private void Stop()
        {
            if (IsEffectPlaying() && !IsRemoved() && targetSoldierBehaviour != null)
            {
                CoroutineDriver.Instance.EndCoroutine(m_blink_coroutine_id);
                targetSoldierBehaviour.ShowModelByRenderer();
            }
        }

        /// <summary>
        /// Unlike Stop, this completes a blink that is cut short: the soldier is placed at the
        /// destination and shown, and the end effect is spawned without waiting.
        /// </summary>
        public override void Finish()
        {
            base.Finish();

            if (IsEffectPlaying() && !IsRemoved() && targetSoldierBehaviour != null)
            {
                CoroutineDriver.Instance.EndCoroutine(m_blink_coroutine_id);

                targetSoldierBehaviour.BlinkToPosition(m_target_position);
                targetSoldierBehaviour.ShowModelByRenderer();

                float duration;
                SpawnBlinkEffect(EFFECT_TYPE.END, GetEndEffectPosition(), out duration);

                SetEffectPlaying(false);
            }
        }

        private string m_blink_coroutine_id;

        private Vector3 m_target_position = Vector3.zero;
    }

    public class LifeSuckBuff : Buff
    {
        public LifeSuckBuff()
        {
            SetBuffType(BUFF_TYPE.suck_blood);
            SetHandleType(BUFF_HANDLE_TYPE.Handler2);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float current_time)
        {
            return BUFF_ACTION_TYPE.BUFF;
        }

        public override void InitializeBuff(FightSoldier target_soldier, FightSoldier source_soldier, BuffSource buff_src, float param, BUFF_DURATION_TYPE duration_type, float duration_time, float gap_time)
        {
            base.InitializeBuff(target_soldier, source_soldier, buff_src, param, duration_type, duration_time, gap_time);

            // The parameter is used as a plain fraction, unlike LuckyStrikeBuff's percentage.
            m_suck_rate = param;
            // Flying text is shown only for timed buffs, and ShowBloodBarText then applies further
            // checks of its own.
            if (this.durationType != BUFF_DURATION_TYPE.FOREVER)
            {
                ShowBloodBarText(121023);
            }   
        }

        public override void InitializeForSoldierId(FightSoldier target_soldier, PARTY_TYPE source_party_type, int source_soldier_id, BuffSource buff_src, BUFF_DURATION_TYPE duration_type, BuffConfig buff_config)
        {
            base.InitializeForSoldierId(target_soldier, source_party_type, source_soldier_id, buff_src, duration_type, buff_config);

            m_suck_rate = buff_config.Param;

            SetEffectPlaying(false);

            SetRemoved(false);

            if (this.durationType != BUFF_DURATION_TYPE.FOREVER)
            {
                ShowBloodBarText(121023);
            }   
        }

        public override void HandleEvent(object source)
        {
            var hp_change = source as Skill;

            // The event must be an active or attack Skill, and the skill id read from its Level
            // must be configured as an ACTIVE skill.
            if (Skill.IsActive(hp_change) || Skill.IsAttack(hp_change))
            {
                var skill_id = hp_change.Level;

                if (QMConfigCenter.Instance.SkillConfigManager.GetSkillType(skill_id) == SKILL_TYPE.ACTIVE)
                {
                    // The target behaviour is resolved lazily; if it cannot be found, the drain is
                    // skipped and an error is logged.
                    if (GetSoldierBehaviour() != null)
                    {
                        var source_value = hp_change.Slot;

                        // The drain is the HP change scaled by the rate, truncated, then made
                        // positive. A Slot of -200 at rate 0.15 gives -30 and then a heal of 30 on
                        // the buff's own target.
                        int suck_health = (int)(source_value * m_suck_rate);
                        Skill target_cha = new Skill();
                        target_cha.Slot = Mathf.Abs(suck_health);
                        target_cha.Kind = BloodFlyType.SUCK_BLOOD;

                        GetSoldierBehaviour().ChangeHP(target_cha);                        
                    }
                    else
                    {
                        UnityMiddleWare.LogError("hp 虹吸错误");
                    }
                }
            }
        } 

        private float m_suck_rate = 0.0f;
    }
}
