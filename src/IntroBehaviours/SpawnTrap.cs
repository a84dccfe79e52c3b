/*
 * A one-shot trap that fires when a soldier comes within its trigger range and then spawns new
 * traps from its TRAP-type work effects. Range checks run only inside OnFollowTargetMoved. The
 * per-frame UpdateTrap is emptied, so the base class's duration timeout never releases this trap.
 * On a hit, it applies the base work effects first. It then creates one child trap per found
 * target, or a single child at its own position when no target is found, and releases itself so
 * that later movement events are ignored.
 */
using UnityEngine;
using System.Collections.Generic;


namespace IntroBehaviours
{
    /// <summary>
    /// Soldier Touch Trap.
    /// Fires once a soldier comes into its trigger range, then spawns further traps.
    /// </summary>
    public class SpawnTrap : global::Traps.Trap
    {
        /// <summary>
        /// Trigger distance in scene units, read from the config's TriggerParam1 and truncated
        /// toward zero by the int cast, e.g. 75.9 becomes 75.
        /// </summary>
        protected int TriggerRange;

        /// <summary>
        /// The base constructor finishes first, so Settings and the effect position already exist
        /// when the looping trigger effect is placed and TriggerRange is read.
        /// </summary>
        public SpawnTrap(global::Traps.TrapRuntimeData trapConfig, PARTY_TYPE cast_party, Vector2 cast_pos, BaseSoldierBehaviour follow_soldier, BaseSoldierBehaviour master_soldier, global::Traps.SkillInstance skill) :
            base(trapConfig, cast_party, cast_pos, follow_soldier, master_soldier, skill)
        {
            PlayTriggerPreEffect(0);

            // This call binds to the GetIsDestroyed declared below with new, not to the base
            // getter. That method stamps LastTriggerTime and loads TriggerRange.
            GetIsDestroyed();
        }




        /// <summary>
        /// Chains to the six-argument constructor, so the trigger effect is already playing when
        /// Source is replaced here with one that records source_type and source_object.
        /// </summary>
        public SpawnTrap(global::Traps.TrapRuntimeData trapConfig, PARTY_TYPE cast_party, Vector2 cast_pos, BaseSoldierBehaviour follow_soldier, BaseSoldierBehaviour master_soldier, global::Traps.SkillInstance skill, global::Traps.Trap.TRAP_SOURCE_TYPE source_type, object source_object) :
            this(trapConfig, cast_party, cast_pos, follow_soldier, master_soldier, skill)
        {
            Source = new global::Traps.Trap.TrapSource(source_type, skill, source_object);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpawnTrap"/> class.
        /// </summary>
        public SpawnTrap(global::Traps.TrapRuntimeData trapConfig, PARTY_TYPE cast_party, Vector2 cast_pos, BaseSoldierBehaviour follow_soldier, PARTY_TYPE master_party, int master_soldier_id, global::Traps.SkillInstance skill, global::Traps.Trap.TRAP_SOURCE_TYPE source_type, object source_object) :
            base(trapConfig, cast_party, cast_pos, follow_soldier, master_party, master_soldier_id, skill, source_type, source_object)
        {
            // This overload resolves the master by party and id through the base class, so the
            // master may still be null at this point; the effect and range setup do not depend on
            // it.
            PlayTriggerPreEffect(0);

            GetIsDestroyed();
        }

        /// <summary>
        /// Declared with new, so it is bound only where the static type is SpawnTrap; calls through
        /// a Trap reference still reach the base getter.
        /// </summary>
        protected new void GetIsDestroyed()
        {
            LastTriggerTime = global::Battle2.TimeScaleManager.RealTimeSinceStartup();
            TriggerRange = (int)Settings.GetConfig().TriggerParam1;
        }





        /// <summary>
        /// Exists the trap.
        /// </summary>
        /// <param name="soldier">Soldier.</param>
        public override void OnFollowTargetMoved(BaseSoldierBehaviour soldier)
        {
            // Once released, every later movement event returns here, which limits the trap to a
            // single firing.
            if (GetIsReleased())
            {
                return;
            }
            // The base call first moves the trap and its effects with the follow soldier, so the
            // range checks below measure from the updated position.
            base.OnFollowTargetMoved(soldier);
            if (null != soldier)
            {
                PARTY_TYPE party = soldier.GetParty();
                // First check: the soldier that moved, provided its party differs from the trap's
                // cast party.
                if (party != this.Party && IsInRange(soldier, TriggerRange))
                {
                    Triggered = true;
                    // Work effects run before Release because ApplyWorkEffects does nothing once
                    // the trap is marked released.
                    ApplyWorkEffects();
                    Release();
                }
                // Second check: when the trap rides on its follow soldier and that soldier moved,
                // every soldier returned by GetOpponentTargetableSoldiers for the follow soldier's
                // party is tested, and the first one in range fires the trap and ends the scan.
                if (Settings.GetConfig().FollowTarget && BaseSoldierBehaviour.IsSameSoldier(soldier, FollowSoldier))
                {
                    List<BaseSoldierBehaviour> soldiers = global::Battle2.FightController.GetInstance().GetOpponentTargetableSoldiers(FollowSoldier.GetParty());
                    for (int i = 0; i < soldiers.Count; i++)
                    {
                        if (IsInRange(soldiers[i], TriggerRange))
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
        /// Empty override: the base duration timeout is never checked, so the trap lasts until it
        /// is triggered or until Release is called elsewhere, e.g. by OnSoldierDeath.
        /// </summary>
        public override void UpdateTrap() { }

        /// <summary>
        /// Unlike the base version, this takes an object from GetEffectObject instead of a pooled
        /// holder and starts it looping without release callbacks. It runs until Release stops
        /// MainEffect, and curtime is not used.
        /// </summary>
        protected override void PlayTriggerPreEffect(float curtime)
        {
            string name = GetEffectName(EFFECT_TYPE.TRIGGERPRE, Settings.GetConfig());
            GameObject effectObject = global::Traps.FightEffectManager.GetEffectObject(name);
            if (null != effectObject)
            {
                var effecttransform = effectObject.transform;
                effecttransform.parent = FightScene.Instance.Trans;
                effecttransform.localScale = Vector3.one;
                effecttransform.localPosition = GetEffectPosition();
                MainEffect = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(effectObject);
                MainEffect.StartLoopEffect();
            }
            else
            {
                UnityMiddleWare.LogError("bufftriggerEffectpool");
            }
        }


        protected override void ApplyWorkEffects()
        {
            // The base pass applies every work effect to its targets while the trap is still
            // unreleased; the loop below then handles spawning.
            base.ApplyWorkEffects();
            if (!GetIsReleased())
            {
                global::Traps.SkillInstance skill = Source.SourceSkill;
                for (int i = 0; i < Settings.GetWorkEffects().Count; i++)
                {
                    TrapConfig.TrapWorkEffect workeffect = Settings.GetWorkEffects()[i];
                    if (null != workeffect && workeffect.WorkType == TRAP_WORK_TYPE.TRAP)
                    {
                        // WorkParam is used here as the id of the trap config to spawn.
                        TrapConfig trapconfigToBeCreated = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(workeffect.WorkParam);
                        List<BaseSoldierBehaviour> to_list = FindTargets(workeffect.Target, Settings.GetConfig().WorkRange);
                        // Example: three targets give three child traps, each at a target's pivot;
                        // zero targets give one child at this trap's effect position, with z
                        // dropped by the Vector2 cast.
                        if (to_list.Count > 0)
                        {
                            for (int j = 0; j < to_list.Count; j++)
                            {

                                BaseSoldierBehaviour to = to_list[j];
                                if (null != to)
                                {
                                    Vector2 to_pos = to.PivotLocalPosition();
                                    // Each child records this trap as its TRAP source and takes
                                    // the master's party and id and the source skill, so its
                                    // output is still computed from the same master.
                                    TrapManager.Instance.CreateTrap(new global::Traps.TrapRuntimeData(trapconfigToBeCreated), SoldierParty, SoldierId, skill, global::Traps.Trap.TRAP_SOURCE_TYPE.TRAP, this, to_pos);
                                }
                            }
                        }
                        else
                        {
                            TrapManager.Instance.CreateTrap(new global::Traps.TrapRuntimeData(trapconfigToBeCreated), SoldierParty, SoldierId, skill, global::Traps.Trap.TRAP_SOURCE_TYPE.TRAP, this, (Vector2)EffectPosition);
                        }
                    }
                }
            }
        }

    }
}
