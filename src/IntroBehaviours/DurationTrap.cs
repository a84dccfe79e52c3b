/*
 * Runs a trap on a timeline counted from the LastTriggerTime set in Init. After TriggerDelay,
 * UpdateTrap triggers it once: it stops the main effect, prepares the later effect, applies the
 * work effects and records the soldiers then within WorkRange. Each later gap tick from
 * GetIsDestroyed makes HandleGapEffect deal damage, cure, or summon soldiers or traps, and
 * CanTrigger turns true once the whole life span has passed. While triggered, OnFollowTargetMoved
 * compares moved soldiers against the recorded sets, giving debuffs on entry and ending them on
 * exit.
 */
using System;
using System.Collections.Generic;

namespace IntroBehaviours
{
    using UnityEngine;
    using Traps;
    using Battle2;
    using App.Smithy;

    public class DurationTrap : Trap
    {
        /// <summary>
        /// Set after the first gap tick when the configured duration is 0 or less, which stops
        /// GetIsDestroyed from reporting further ticks.
        /// </summary>
        private bool m_one_time_handled = false;
        /// <summary>
        /// Seconds from LastTriggerTime until CanTrigger turns true. It is computed once in
        /// InitTime.
        /// </summary>
        private float m_life_duration = 0.0f;
        /// <summary>
        /// Seconds from LastTriggerTime until the trap triggers. It also shifts every gap tick by
        /// the same amount.
        /// </summary>
        protected float TriggerDelay;
        /// <summary>
        /// Buff types of the debuffs named by DEBUFF work effects, collected once in Init.
        /// </summary>
        private HashSet<BUFF_TYPE> m_generated_buff_types = new HashSet<BUFF_TYPE>();
        /// <summary>
        /// Same-party soldiers counted as inside WorkRange, keyed by GetUserSoldierID so each
        /// appears once. The set is filled at trigger time and kept current by HandleMovingSoldier.
        /// </summary>
        private Dictionary<int, BaseSoldierBehaviour> m_self_soldiers_in_range = new Dictionary<int, BaseSoldierBehaviour>();
        /// <summary>
        /// Soldiers of other parties inside WorkRange, keyed and maintained like the set above.
        /// </summary>
        private Dictionary<int, BaseSoldierBehaviour> m_opponents_in_range = new Dictionary<int, BaseSoldierBehaviour>();

        /// <summary>
        /// Init calls the virtual PlayTriggerPreEffect, so a subclass override runs before that
        /// subclass's own constructor body.
        /// </summary>
        public DurationTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill)
            : base(trap_data, party, position, soldier, follow_soldier, skill)
        {
            Init(trap_data);
        }

        /// <summary>
        /// Chains to the six-argument constructor, then records in Source where the trap came from.
        /// </summary>
        public DurationTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : this(trap_data, party, position, soldier, follow_soldier, skill)
        {
            Source = new TrapSource(source_type, skill, source_object);
        }

        public DurationTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, PARTY_TYPE soldier_party, int p_instance_id, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : base(trap_data, party, position, soldier, soldier_party, p_instance_id, skill, source_type, source_object)
        {
            Init(trap_data);
            Source = new TrapSource(source_type, skill, source_object);
        }

        /// <summary>
        /// InitTime must run first, because PlayTriggerPreEffect is passed the TriggerDelay it
        /// sets. With a null trap_attribute, TriggerDelay and m_life_duration stay 0, so the trap
        /// triggers and CanTrigger reports true on the first check. LastTriggerTime is set last and
        /// is the zero point for the delay, every gap tick and the life span.
        /// </summary>
        private void Init(TrapRuntimeData trap_attribute)
        {
            if (null != trap_attribute)
            {
                InitTime(trap_attribute.GetConfig());
                PlayTriggerPreEffect(TriggerDelay);

                foreach (var work in Settings.GetWorkEffects())
                {
                    if (null != work)
                    {
                        if (work.WorkType == TRAP_WORK_TYPE.DEBUFF)
                        {
                            int buffID = work.WorkParam;
                            BuffConfig debuff = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(buffID);
                            if (null != debuff)
                            {
                                m_generated_buff_types.Add(debuff.BuffType);
                            }
                        }
                    }
                }
            }

            // The range sets start empty and are first filled by ApplyWorkEffects at trigger time.
            m_self_soldiers_in_range.Clear();
            m_opponents_in_range.Clear();

            LastTriggerTime = TimeScaleManager.RealTimeSinceStartup();
        }

        /// <summary>
        /// The life span is the trigger delay plus the birth and end clip lengths plus the
        /// duration. TriggerParam1 1, 0.5 s clips and DurationTime 3 give 5 s. A null config leaves
        /// both values untouched.
        /// </summary>
        private void InitTime(TrapConfig trap_conf)
        {
            if (null != trap_conf)
            {
                TriggerDelay = trap_conf.TriggerParam1;

                string bornEffect = trap_conf.BirthEffect;
                float bornLength = GetAnimationLength(bornEffect);

                string endEffect = trap_conf.EndEffect;
                float endLength = GetAnimationLength(endEffect);

                m_life_duration = TriggerDelay + bornLength + endLength + trap_conf.DurationTime;
            }
        }

        /// <summary>
        /// Returns the clip length of the BoneAnimation under the named resource, or 0 when the
        /// resource is not a GameObject. A missing birth or end effect therefore adds nothing to
        /// the life span.
        /// </summary>
        private float GetAnimationLength(string name)
        {
            float length = 0.0f;
            var go = ResourceManager.Instance().GetResource(name) as GameObject;
            if (null != go)
            {
                var aii = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(go, true);
                length = Display.BoneAnimationUtil.GetClipLength(aii);
            }
            return length;
        }

        /// <summary>
        /// The trigger block runs once, because GetInstanceId turns false as soon as Triggered is
        /// set. The main effect is stopped before the later effect is prepared for the configured
        /// duration. Config IDs 200077 and 200078 also play extra sounds on trigger and on each gap
        /// tick.
        /// </summary>
        public override void UpdateTrap()
        {
            if (GetInstanceId())
            {
                Triggered = true;
                StopMainEffect();
                PrepareLaterEffect(Settings.GetDurationTime());
                ApplyWorkEffects();

                if (Settings.GetConfig().ID == 200077 || Settings.GetConfig().ID == 200078)
                {
                    AudioPlayer.Instance.PlayAudio(16);
                }
            }

            if (GetIsDestroyed())
            {
                HandleGapEffect();

                if (Settings.GetConfig().ID == 200077 || Settings.GetConfig().ID == 200078)
                {
                    AudioPlayer.Instance.PlayAudio(185);
                }
            }

            // Trap's own update runs after the trigger and gap steps on every call.
            base.UpdateTrap();
        }

        /// <summary>
        /// Tick n is due once n gap times plus TriggerDelay have passed since LastTriggerTime. With
        /// delay 1 and gap 2, ticks fall at 3 s, 5 s and 7 s. Each call reports at most one tick,
        /// so overdue ticks follow on later calls. A gap of 0 makes every call after triggering
        /// report a tick, and a duration of 0 or less allows only the first.
        /// </summary>
        protected virtual bool GetIsDestroyed()
        {
            if (!m_one_time_handled)
            {
                bool bEnable = false;
                if (Triggered)
                {
                    float curTime = TimeScaleManager.RealTimeSinceStartup();
                    if (curTime - LastTriggerTime >= Settings.GetGapTime() * (TriggerCount + 1) + TriggerDelay)
                    {
                        TriggerCount++;
                        bEnable = true;
                    }
                    else
                    {
                        bEnable = false;
                    }
                }
                else
                {
                    bEnable = false;
                }

                if (bEnable && Settings.GetDurationTime() <= 0)
                {
                    m_one_time_handled = true;
                }
                return bEnable;
            }
            return false;
        }

        /// <summary>
        /// True once m_life_duration seconds have passed since LastTriggerTime. BulletTrap releases
        /// the trap on this.
        /// </summary>
        protected override bool CanTrigger()
        {
            float cur_time = TimeScaleManager.RealTimeSinceStartup();
            if (cur_time - LastTriggerTime >= m_life_duration)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// One gap tick. All damage types compute DAMAGE_PHY output and cure computes CURE output,
        /// each applied to every non-null target in WorkRange. The summon types create soldiers or
        /// traps. BUFF, DEBUFF and all other types do nothing here.
        /// </summary>
        private void HandleGapEffect()
        {
            for (int i = 0; i < Settings.GetWorkEffects().Count; ++i)
            {
                TrapConfig.TrapWorkEffect work = Settings.GetWorkEffects()[i];
                if (null != work)
                {
                    SKILL_OUTPUT_TYPE output_type = SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_MAX;
                    TRAP_WORK_TYPE work_type = work.WorkType;
                    int work_param = work.WorkParam;
                    TRAP_TARGET_TYPE target_type = work.Target;
                    bool bNeedIter = false;
                    switch (work_type)
                    {
                        case TRAP_WORK_TYPE.DAMAGE_PHY:
                        case TRAP_WORK_TYPE.DAMAGE_PHY_FIXED:
                        case TRAP_WORK_TYPE.DAMAGE_MYSTIC:
                            {
                                bNeedIter = true;
                                output_type = SKILL_OUTPUT_TYPE.DAMAGE_PHY;
                            }
                            break;
                        case TRAP_WORK_TYPE.CURE:
                            {
                                bNeedIter = true;
                                output_type = SKILL_OUTPUT_TYPE.CURE;
                            }
                            break;
                        // Summons at the effect position converted to world space through the
                        // fight scene, with skill id 0 when there is no source skill. continue
                        // skips the per-target block below.
                        case TRAP_WORK_TYPE.SUMMON_SOLDIER:
                            {
                                int skill_id = 0;
                                SkillInstance skill = Source.SourceSkill;
                                if (null != skill)
                                {
                                    skill_id = skill.GetSkillId();
                                }
                                Vector2 pos = (Vector2)UnityMiddleWare.LocalToWorldPoint(FightScene.Instance.Trans, this.GetEffectPosition());
                                SkillBehaviour.SummonSoldier(this.GetSoldier(), skill_id, Party, work_param, pos, false);
                                continue;
                            }
                        // Same as SUMMON_SOLDIER except for true as SummonSoldier's last argument.
                        case TRAP_WORK_TYPE.SUMMON_DEAD_SOLDIER:
                            {
                                int skill_id = 0;
                                SkillInstance skill = Source.SourceSkill;
                                if (null != skill)
                                {
                                    skill_id = skill.GetSkillId();
                                }
                                Vector2 pos = (Vector2)UnityMiddleWare.LocalToWorldPoint(FightScene.Instance.Trans, this.GetEffectPosition());
                                SkillBehaviour.SummonSoldier(this.GetSoldier(), skill_id, Party, work_param, pos, true);
                                continue;
                            }
                        // Spawns one trap at each target's pivot, owned by this trap's soldier and
                        // party, with this trap as source. With no targets, a single trap is
                        // spawned at this trap's own EffectPosition.
                        case TRAP_WORK_TYPE.SUMMON_TRAP:
                            {
                                TrapConfig newTrap = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(work.WorkParam);
                                SkillInstance source = Source.SourceSkill;
                                List<BaseSoldierBehaviour> tgt = FindTargets(target_type, Settings.GetConfig().WorkRange);
                                if (tgt.Count > 0)
                                {
                                    for (int iTgt = 0; iTgt < tgt.Count; ++iTgt)
                                    {
                                        BaseSoldierBehaviour sol = tgt[iTgt];
                                        if (null != sol)
                                        {
                                            Vector2 newTrapPos = (Vector2)sol.PivotLocalPosition();
                                            TrapManager.Instance.CreateTrap(new TrapRuntimeData(newTrap), SoldierParty, SoldierId, source, TRAP_SOURCE_TYPE.TRAP, this, newTrapPos);
                                        }
                                    }
                                }
                                else
                                {
                                    Vector2 origPos = (Vector2)EffectPosition;
                                    TrapManager.Instance.CreateTrap(new TrapRuntimeData(newTrap), SoldierParty, SoldierId, source, TRAP_SOURCE_TYPE.TRAP, this, origPos);
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    // Slot() of each output is summed and passed to ApplyChainWork once per work
                    // effect. Outputs of 40 and 60 give 100, and no targets give 0. DAMAGE_MYSTIC
                    // differs only in the BloodFlyType.TRAP kind, and DAMAGE_PHY_FIXED only in
                    // passing true to ChangeHP.
                    if (bNeedIter)
                    {
                        int total_output_damage = 0;
                        List<BaseSoldierBehaviour> tgt = FindTargets(target_type, Settings.GetConfig().WorkRange);
                        for (int iTgt = 0; iTgt < tgt.Count; ++iTgt)
                        {
                            BaseSoldierBehaviour sol = tgt[iTgt];
                            if (null != sol)
                            {
                                Skill changedAttr = CalculateOutput(output_type, sol.GetSoldierAttribute(), work_param);
                                if (work_type == TRAP_WORK_TYPE.DAMAGE_MYSTIC)
                                {
                                    if (null != changedAttr)
                                    {
                                        changedAttr.Kind(BloodFlyType.TRAP);
                                    }
                                }

                                if (work_type == TRAP_WORK_TYPE.DAMAGE_PHY_FIXED)
                                {
                                    sol.ChangeHP(changedAttr, true);
                                }
                                else
                                {
                                    sol.ChangeHP(changedAttr);
                                }

                                if (null != changedAttr)
                                {
                                    total_output_damage += changedAttr.Slot();
                                }
                            }
                        }
                        ApplyChainWork(work_type, total_output_damage);
                    }
                }
            }
        }

        /// <summary>
        /// After Trap's work effects, this records who is inside WorkRange without calling
        /// OnSoldierEnter. HandleMovingSoldier then treats those soldiers as already inside and
        /// reacts only when they leave.
        /// </summary>
        protected override void ApplyWorkEffects()
        {
            base.ApplyWorkEffects();

            List<BaseSoldierBehaviour> soldiersInRange = FightController.GetInstance().GetOpponentTargetableSoldiers(Party);
            for (int iSol = 0; iSol < soldiersInRange.Count; ++iSol)
            {
                BaseSoldierBehaviour sol = soldiersInRange[iSol];
                if (IsInRange(sol, Settings.GetConfig().WorkRange))
                {
                    // The indexer keeps one entry per id and does not throw on a repeat. The self
                    // loop below reaches the same result through ContainsKey.
                    m_opponents_in_range[sol.GetUserSoldierID()] = sol;
                }
            }

            List<BaseSoldierBehaviour> selfInRange = FightController.GetInstance().GetTargetableSoldiers(Party);
            for (int iSelfSol = 0; iSelfSol < selfInRange.Count; ++iSelfSol)
            {
                BaseSoldierBehaviour sol = selfInRange[iSelfSol];
                if (IsInRange(sol, Settings.GetConfig().WorkRange))
                {
                    if (!m_self_soldiers_in_range.ContainsKey(sol.GetUserSoldierID()))
                    {
                        m_self_soldiers_in_range.Add(sol.GetUserSoldierID(), sol);
                    }
                    else
                    {
                        m_self_soldiers_in_range[sol.GetUserSoldierID()] = sol;
                    }
                }
            }
        }

        /// <summary>
        /// Handles only buffs, debuffs and cooldown refresh, and always returns null. On this trap,
        /// damage and cure come from HandleGapEffect instead. A null soldier is ignored.
        /// </summary>
        protected override Skill ApplyWork(BaseSoldierBehaviour soldier, TRAP_WORK_TYPE work_type, int work_param)
        {
            if (null != soldier)
            {
                switch (work_type)
                {
                    case TRAP_WORK_TYPE.BUFF:
                    case TRAP_WORK_TYPE.DEBUFF:
                        {
                            BuffConfig buff_conf = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(work_param);
                            Buff.BuffSource buff_source = new Buff.BuffSource(Buff.BUFF_SOURCE_TYPE.TRAP, this);
                            Buff trap_buff = BuffApplier.ApplyBuffToParty(soldier.GetSoldierAttribute(), SoldierParty, SoldierId, buff_source, Buff.BUFF_DURATION_TYPE.DURATION, buff_conf);
                            // Debuffs are recorded in Buffs so OnSoldierExit can end them when the
                            // soldier leaves. Buffs are not recorded.
                            if (null != trap_buff && work_type == TRAP_WORK_TYPE.DEBUFF)
                            {
                                Buffs.Add(trap_buff);
                            }
                        }
                        break;
                    case TRAP_WORK_TYPE.BULLET_COUNT:
                        {
                            soldier.GetSoldierAttribute().RefreshSkillCooldown(work_param);
                        }
                        break;
                    default:
                        {
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true on every call after TriggerDelay has passed, until Triggered is set, and
        /// false from then on. This bool method is distinct from Trap's GetInstanceId used in
        /// OnSoldierExit.
        /// </summary>
        protected bool GetInstanceId()
        {
            if (!Triggered)
            {
                float cur_time = TimeScaleManager.RealTimeSinceStartup();
                return cur_time - LastTriggerTime >= TriggerDelay;
            }
            return false;
        }

        /// <summary>
        /// Ignored once released. On a follow-target trap, when the followed soldier moves, every
        /// targetable soldier on both the SELF and ENEMY sides is rechecked. Otherwise only the
        /// soldier that moved is checked.
        /// </summary>
        public override void OnFollowTargetMoved(BaseSoldierBehaviour soldier)
        {
            if (GetIsReleased())
            {
                return;
            }

            base.OnFollowTargetMoved(soldier);

            if (Settings.GetConfig().FollowTarget && BaseSoldierBehaviour.IsSameSoldier(soldier, FollowSoldier))
            {
                List<BaseSoldierBehaviour> preform_targets_soldiers = FightController.GetInstance().GetTargetableSoldiers(PARTY_TYPE.SELF);
                for (int i = 0; i < preform_targets_soldiers.Count; ++i)
                {
                    BaseSoldierBehaviour moving_soldier = preform_targets_soldiers[i];
                    HandleMovingSoldier(moving_soldier);
                }

                preform_targets_soldiers = FightController.GetInstance().GetTargetableSoldiers(PARTY_TYPE.ENEMY);
                for (int i = 0; i < preform_targets_soldiers.Count; ++i)
                {
                    BaseSoldierBehaviour moving_soldier = preform_targets_soldiers[i];
                    HandleMovingSoldier(moving_soldier);
                }
            }
            else
            {
                HandleMovingSoldier(soldier);
            }
        }

        /// <summary>
        /// Acts only after triggering and only on a change. A soldier recorded as inside but now
        /// out of range exits, and one unrecorded but now inside enters. Same-party soldiers use
        /// the self set and all others the opponent set. The handler runs before the set is
        /// updated.
        /// </summary>
        private void HandleMovingSoldier(BaseSoldierBehaviour moving_soldier)
        {
            if (Triggered && null != moving_soldier)
            {
                int user_soldier_id = moving_soldier.GetUserSoldierID();
                PARTY_TYPE party = moving_soldier.GetParty();
                if (party == Party)
                {
                    bool self_in_range_already_exist = m_self_soldiers_in_range.ContainsKey(user_soldier_id);
                    bool self_in_range_right_now = IsInRange(moving_soldier, Settings.GetConfig().WorkRange);
                    if (self_in_range_already_exist && !self_in_range_right_now)
                    {
                        OnSoldierExit(moving_soldier);
                        m_self_soldiers_in_range.Remove(user_soldier_id);
                    }
                    else if (!self_in_range_already_exist && self_in_range_right_now)
                    {
                        OnSoldierEnter(moving_soldier);
                        m_self_soldiers_in_range.Add(user_soldier_id, moving_soldier);
                    }
                }
                else
                {
                    bool enemy_in_range_already_exist = m_opponents_in_range.ContainsKey(user_soldier_id);
                    bool enemy_in_range_right_now = IsInRange(moving_soldier, Settings.GetConfig().WorkRange);
                    if (enemy_in_range_already_exist && !enemy_in_range_right_now)
                    {
                        OnSoldierExit(moving_soldier);
                        m_opponents_in_range.Remove(user_soldier_id);
                    }
                    else if (!enemy_in_range_already_exist && enemy_in_range_right_now)
                    {
                        OnSoldierEnter(moving_soldier);
                        m_opponents_in_range.Add(user_soldier_id, moving_soldier);
                    }
                }
            }
        }

        /// <summary>
        /// Ends the debuffs this trap gave the soldier: trap-sourced buffs whose source trap has a
        /// matching Trap GetInstanceId and that are still in Buffs. Both GetInstanceId calls bind
        /// to Trap's method, because trap is typed Trap and the other goes through base. Removing
        /// from Buffs first means this trap terminates a buff at most once.
        /// </summary>
        private void OnSoldierExit(BaseSoldierBehaviour soldier)
        {
            if (null != soldier)
            {
                List<Buff> buffs = soldier.GetSoldierAttribute().BuffList();
                for (int i = 0; i < buffs.Count; ++i)
                {
                    Buff buff = buffs[i];
                    if (null != buff)
                    {
                        if (buff.GetBuffSource().SourceType == Buff.BUFF_SOURCE_TYPE.TRAP)
                        {
                            Trap trap = buff.GetBuffSource().SourceObject1 as Trap;
                            if (null != trap && trap.GetInstanceId() == base.GetInstanceId())
                            {
                                if (Buffs.Contains(buff))
                                {
                                    Buffs.Remove(buff);
                                    buff.Terminate();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies every DEBUFF work effect whose target type matches the entering soldier and
        /// records each resulting buff for OnSoldierExit. BUFF work effects are not reapplied on
        /// entry.
        /// </summary>
        private void OnSoldierEnter(BaseSoldierBehaviour soldier)
        {
            for (int i = 0; i < Settings.GetWorkEffects().Count; ++i)
            {
                TrapConfig.TrapWorkEffect work = Settings.GetWorkEffects()[i];
                if (null != work && work.WorkType == TRAP_WORK_TYPE.DEBUFF)
                {
                    if (IsTarget(work.Target, soldier))
                    {
                        int buffID = work.WorkParam;
                        BuffConfig debuff = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(buffID);
                        Buff.BuffSource buff_source = new Buff.BuffSource(Buff.BUFF_SOURCE_TYPE.TRAP, this);
                        Buff trap_buff = BuffApplier.ApplyBuffToParty(soldier.GetSoldierAttribute(), SoldierParty, SoldierId, buff_source, Buff.BUFF_DURATION_TYPE.DURATION, debuff);
                        if (null != trap_buff)
                        {
                            Buffs.Add(trap_buff);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// False for a null soldier or one whose role cannot be a target. OPPONENT_FIGHTER matches
        /// any other party, and SELF_FIGHTER matches the trap's party. TRAP_MASTER matches the
        /// trap's party except the trap's own soldier. Other types log an error and match nothing.
        /// </summary>
        private bool IsTarget(TRAP_TARGET_TYPE target_type, BaseSoldierBehaviour soldier)
        {
            if (null != soldier && soldier.GetSoldierAttribute().RoleConfig().CanBeTarget())
            {
                bool bRet = false;
                switch (target_type)
                {
                    case TRAP_TARGET_TYPE.OPPONENT_FIGHTER:
                        {
                            if (soldier.GetParty() != Party)
                            {
                                bRet = true;
                            }
                            else
                            {
                                bRet = false;
                            }
                        }
                        break;
                    case TRAP_TARGET_TYPE.TRAP_MASTER:
                        {
                            if (!BaseSoldierBehaviour.IsSameSoldier(this.GetSoldier(), soldier) && soldier.GetParty() == Party)
                            {
                                bRet = true;
                            }
                            else
                            {
                                bRet = false;
                            }
                        }
                        break;
                    case TRAP_TARGET_TYPE.SELF_FIGHTER:
                        {
                            if (soldier.GetParty() == Party)
                            {
                                bRet = true;
                            }
                            else
                            {
                                bRet = false;
                            }
                        }
                        break;
                    default:
                        {
                            UnityMiddleWare.LogError(ConstText.Not_Support_Target_Type_Error + target_type);
                        }
                        break;
                }
                return bRet;
            }
            return false;
        }
    }
}
