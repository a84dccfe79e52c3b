/*
 * Places a trap that shows a looping pre-effect and waits, with no timer, for a soldier of its own
 * party to come within TriggerRange. The check runs in OnFollowTargetMoved, both when other
 * soldiers move and, on follow-target traps, when the followed soldier moves. The first match
 * marks the trap triggered and applies its work effects, including spawning traps for SUMMON_TRAP
 * work, then releases it.
 */
using System.Collections.Generic;

namespace IntroBehaviours
{
    using UnityEngine;
    using Traps;
    using Battle2;

    public class ProximityTrap : Trap
    {
        /// <summary>
        /// Distance passed to IsInRange, read from TriggerParam1.
        /// </summary>
        protected int TriggerRange;

        /// <summary>
        /// Spawns the pre-effect with no delay, then stamps the creation time and reads the trigger
        /// range.
        /// </summary>
        public ProximityTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill)
            : base(trap_data, party, position, soldier, follow_soldier, skill)
        {
            PlayTriggerPreEffect(0.0f);
            GetIsDestroyed();
        }

        public ProximityTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : this(trap_data, party, position, soldier, follow_soldier, skill)
        {
            Source = new TrapSource(source_type, skill, source_object);
        }

        public ProximityTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, PARTY_TYPE soldier_party, int p_instance_id, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : base(trap_data, party, position, soldier, soldier_party, p_instance_id, skill, source_type, source_object)
        {
            PlayTriggerPreEffect(0.0f);
            GetIsDestroyed();
        }

        /// <summary>
        /// Returns nothing. It only stamps LastTriggerTime with the current time and sets
        /// TriggerRange.
        /// </summary>
        protected void GetIsDestroyed()
        {
            LastTriggerTime = TimeScaleManager.RealTimeSinceStartup();
            TriggerRange = (int)Settings.GetConfig().TriggerParam1;
        }

        /// <summary>
        /// Base handling runs first. A moved soldier of the trap's party other than the trap's own
        /// soldier fires the trap when in range. Failing that, on a follow-target trap whose
        /// followed soldier moved, the first other soldier of the party in range fires it, and the
        /// loop stops so it fires once.
        /// </summary>
        public override void OnFollowTargetMoved(BaseSoldierBehaviour soldier)
        {
            if (GetIsReleased())
            {
                return;
            }

            base.OnFollowTargetMoved(soldier);

            if (null != soldier)
            {
                PARTY_TYPE party = soldier.GetParty();
                if (party == Party && !BaseSoldierBehaviour.IsSameSoldier(soldier, Soldier))
                {
                    if (IsInRange(soldier, TriggerRange))
                    {
                        // ApplyWorkEffects comes before Release because its summon step runs only
                        // while GetIsReleased is false.
                        Triggered = true;
                        ApplyWorkEffects();
                        Release();
                        return;
                    }
                }

                if (Settings.GetConfig().FollowTarget && BaseSoldierBehaviour.IsSameSoldier(soldier, FollowSoldier))
                {
                    List<BaseSoldierBehaviour> preform_targets_soldiers = FightController.GetInstance().GetTargetableSoldiers(Party);
                    for (int i = 0; i < preform_targets_soldiers.Count; ++i)
                    {
                        if (!BaseSoldierBehaviour.IsSameSoldier(preform_targets_soldiers[i], FollowSoldier) && IsInRange(preform_targets_soldiers[i], TriggerRange))
                        {
                            Triggered = true;
                            ApplyWorkEffects();
                            Release();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty, because firing comes only through OnFollowTargetMoved.
        /// </summary>
        public override void UpdateTrap()
        {
        }

        /// <summary>
        /// Ignores delay. It places the TRIGGERPRE effect at the effect position under the fight
        /// scene at unit scale, keeps its EffectBehaviour as MainEffect and starts it looping. A
        /// missing effect only logs an error.
        /// </summary>
        protected override void PlayTriggerPreEffect(float delay)
        {
            string pre_effect_name = GetEffectName(EFFECT_TYPE.TRIGGERPRE, Settings.GetConfig());
            var pre_effect = FightEffectManager.GetEffectObject(pre_effect_name);
            if (null != pre_effect)
            {
                var trans = pre_effect.transform;
                trans.parent = FightScene.Instance.Trans;
                trans.localScale = Vector3.one;
                trans.localPosition = GetEffectPosition();
                MainEffect = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(pre_effect);
                MainEffect.StartLoopEffect();
            }
            else
            {
                UnityMiddleWare.LogError(ConstText.Prefab_Not_Exist_Error);
            }
        }

        /// <summary>
        /// After Trap's work effects, this spawns one trap at the pivot of each SUMMON_TRAP target
        /// in WorkRange. With no targets, it spawns one at this trap's EffectPosition. Nothing is
        /// spawned once released.
        /// </summary>
        protected override void ApplyWorkEffects()
        {
            base.ApplyWorkEffects();
            if (!GetIsReleased())
            {
                SkillInstance source = Source.SourceSkill;
                for (int i = 0; i < Settings.GetWorkEffects().Count; ++i)
                {
                    TrapConfig.TrapWorkEffect work = Settings.GetWorkEffects()[i];
                    if (null != work && work.WorkType == TRAP_WORK_TYPE.SUMMON_TRAP)
                    {
                        TrapConfig newTrap = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(work.WorkParam);
                        List<BaseSoldierBehaviour> tgt = FindTargets(work.Target, Settings.GetConfig().WorkRange);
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
                            TrapManager.Instance.CreateTrap(new TrapRuntimeData(newTrap), SoldierParty, SoldierId, source, TRAP_SOURCE_TYPE.TRAP, this, (Vector2)EffectPosition);
                        }
                    }
                }
            }
        }
    }
}
