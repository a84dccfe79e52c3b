/*
 * Base class for battlefield traps: it holds a trap's config, cast party, master soldier, optional
 * follow soldier and effect position, and carries them through trigger, work and release.
 * Constructors must set Settings before positioning, because SetEffectPosition reads the config.
 * The master is kept both as a reference and as a party-and-id pair, so GetSoldier can resolve it
 * later. ApplyWorkEffects picks targets with FindTargets, applies each work type through ApplyWork
 * and feeds the summed output into ApplyChainWork. Release marks the trap released, which halts
 * further work and effect chaining, then ends owned buffs, stops effects and unregisters the trap
 * from its follow soldier.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using Battle2;
using App.Smithy;


namespace Traps
{
    public abstract class Trap
    {
        /// <summary>
        /// The integer values matter: PrepareLaterEffect and OnReleaseDelegate loop from 1 to 3 and
        /// cast back. The later-effect chain therefore runs BIRTH, DURATIVE, END in value order,
        /// and TRIGGERPRE is never part of it.
        /// </summary>
        public enum EFFECT_TYPE
        {
            ///
            /// <summary>
            ///  陷阱触发效果
            /// </summary>
            ///
            TRIGGERPRE = 0,
            ///
            /// <summary>
            ///  陷阱出生效果
            /// </summary>
            ///
            BIRTH = 1,
            ///
            /// <summary>
            ///  陷阱持续效果
            /// </summary>
            ///
            DURATIVE = 2,
            ///
            /// <summary>
            ///  陷阱结束效果
            /// </summary>
            ///
            END = 3,

        }

        /// <summary>
        /// Base constructors default to SKILL; SpawnTrap passes TRAP, with itself as the source
        /// object, when it creates child traps.
        /// </summary>
        public enum TRAP_SOURCE_TYPE
        {
            SKILL = 0,
            TRAP = 1
        }

        /// <summary>
        /// Record of what created a trap; the setters are private, and the two-argument constructor
        /// leaves SourceObject null.
        /// </summary>
        public class TrapSource
        {
            public TrapSource(TRAP_SOURCE_TYPE source_type, SkillInstance source_skill)
            {
                SourceType = source_type;
                SourceSkill = source_skill;
            }

            public TrapSource(TRAP_SOURCE_TYPE source_type, SkillInstance source_skill, object source_object)
                : this(source_type, source_skill)
            {
                SourceObject = source_object;
            }


            public TRAP_SOURCE_TYPE SourceType { get; private set; }
            public SkillInstance SourceSkill { get; private set; }
            public object SourceObject { get; private set; }
        }


        /// <summary>
        /// Runtime config read by most methods, including SetEffectPosition, so constructors assign
        /// it before anything else.
        /// </summary>
        protected TrapRuntimeData Settings;
        /// <summary>
        /// Cast party; target lists are requested relative to it. It is kept separately from
        /// SoldierParty, the master's party.
        /// </summary>
        protected PARTY_TYPE Party;

        protected bool Triggered;
        protected bool IsDone;
        /// <summary>
        /// Start of the duration window for CanTrigger, e.g. with a 5 second duration a trap
        /// stamped at 10.0 times out from 15.0.
        /// </summary>
        protected float LastTriggerTime;  //最近一次工作的时间

        protected int TriggerCount;


        /// <summary>
        /// Soldier the trap is attached to. SetFollowSoldier registers the trap with it, Release
        /// unregisters it, and TRIGGERED_UNIT targets resolve to it.
        /// </summary>
        protected BaseSoldierBehaviour FollowSoldier;

        /// <summary>
        /// x and y are the trap's scene position; z is a sort value recomputed by SetEffectPosition
        /// on every move.
        /// </summary>
        protected Vector3 EffectPosition = Vector3.zero;

        /// <summary>
        /// Holds only permanent buffs; Release terminates them and clears the list, so the trap
        /// owns their lifetime.
        /// </summary>
        protected List<global::IntroBehaviours.Buff> Buffs = new List<global::IntroBehaviours.Buff>();


        /// <summary>
        /// Master soldier cache; it may be null until GetSoldier resolves it from SoldierParty and
        /// SoldierId.
        /// </summary>
        protected BaseSoldierBehaviour Soldier;
        protected PARTY_TYPE SoldierParty;
        protected int SoldierId;
        /// <summary>
        /// Master's attribute object, refreshed whenever the master is resolved; CalculateOutput
        /// and ApplyChainWork use it as the source of output.
        /// </summary>
        protected global::Display.FightSoldier Attribute;


        protected GameObject CachedEffectObject;
        protected GameObject CachedEffectRoot;
        protected GameObject CachedEffectHost;

        /// <summary>
        /// SpawnTrap reads SourceSkill from here when passing the skill on to child traps.
        /// </summary>
        public TrapSource Source;   //陷阱的来源

        /// <summary>
        /// MainEffect holds the trigger effect and LaterEffect the current step of the later chain;
        /// both are moved, hidden, shown and stopped together.
        /// </summary>
        protected EffectBehaviour MainEffect;
        protected EffectBehaviour LaterEffect;

        /// <summary>
        /// Step of the later chain now playing; OnReleaseDelegate uses it to name the pool for the
        /// returned object and to pick the next step.
        /// </summary>
        protected EFFECT_TYPE CurrentEffectType;

        /// <summary>
        /// Position of the master's target, captured only by the first constructor and zero
        /// otherwise; the front-line target types use it as the second point of their line.
        /// </summary>
        protected Vector2 LineEnd = Vector2.zero;

        protected GameObject LaterEffectObject;

        /// <summary>
        /// In this class it is checked only by CanTrigger and changed only through SetIsDestroyed.
        /// </summary>
        protected bool isDestroyed;

        /// <summary>
        /// Audio player returned by PlayDurationAudio, kept so StopPlayEffectAudio can stop the
        /// sound when an effect ends.
        /// </summary>
        private GameObject mAudioPlayer_effect;

        private string instanceId;

        /// <summary>
        /// Set by Release and by the UpdateTrap timeout; it gates work application and later-effect
        /// chaining.
        /// </summary>
        private bool isReleased;

        /// <summary>
        /// Every constructor chains here, so each trap gets a fresh GUID string as its instance id.
        /// </summary>
        public Trap()
        {
            SetInstanceId(Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Settings is assigned before SetEffectPosition because that method reads the config's
        /// FollowTarget and EffectLayer.
        /// </summary>
        public Trap(TrapRuntimeData trapConfig, PARTY_TYPE cast_party, Vector2 cast_pos, BaseSoldierBehaviour follow_soldier, BaseSoldierBehaviour master_soldier, SkillInstance skill)
            : this()
        {
            Settings = trapConfig;
            Triggered = false;
            IsDone = false;
            SetEffectPosition(cast_pos);
            SetFollowSoldier(follow_soldier);
            SetSoldier(master_soldier);
            // LineEnd is captured only when both the master and its target exist at creation;
            // later target changes do not move it.
            if (null != GetSoldier() && null != GetSoldier().GetTargetSoldier())
            {
                LineEnd = GetSoldier().GetTargetSoldier().PivotLocalPosition();
            }
            LastTriggerTime = TimeScaleManager.RealTimeSinceStartup();
            TriggerCount = 0;
            // Defaults the source to SKILL with no source object; the overload below replaces it.
            Source = new TrapSource(TRAP_SOURCE_TYPE.SKILL, skill);
            Party = cast_party;
        }

        public Trap(TrapRuntimeData trapConfig, PARTY_TYPE cast_party, Vector2 cast_pos, BaseSoldierBehaviour follow_soldier, BaseSoldierBehaviour master_soldier, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : this(trapConfig, cast_party, cast_pos, follow_soldier, master_soldier, skill)
        {
            Source = new TrapSource(source_type, skill, source_object);
        }

        /// <summary>
        /// Resolves the master by party and id instead of by reference. A null result is tolerated,
        /// and GetSoldier retries on later use. LineEnd is not set here, so the front-line cases
        /// measure against the zero vector.
        /// </summary>
        public Trap(TrapRuntimeData trapConfig, PARTY_TYPE cast_party, Vector2 cast_pos, BaseSoldierBehaviour follow_soldier, PARTY_TYPE master_party, int master_soldier_id, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : this()
        {
            Settings = trapConfig;
            Triggered = false;
            IsDone = false;
            SetEffectPosition(cast_pos);
            SetFollowSoldier(follow_soldier);
            SoldierParty = master_party;
            SoldierId = master_soldier_id;
            Soldier = FightController.GetInstance().GetSoldierById(SoldierParty, SoldierId);
            if (null != Soldier)
            {
                Attribute = Soldier.GetSoldierAttribute();
            }
            LastTriggerTime = TimeScaleManager.RealTimeSinceStartup();
            TriggerCount = 0;
            Party = cast_party;
            Source = new TrapSource(source_type, skill, source_object);
        }

        public bool GetIsDestroyed()
        {
            return isDestroyed;
        }

        public void SetIsDestroyed(bool value)
        {
            isDestroyed = value;
        }

        public string GetInstanceId()
        {
            return instanceId;
        }

        private void SetInstanceId(string value)
        {
            instanceId = value;
        }

        /// <summary>
        /// Gets the trap id.
        /// </summary>
        /// <returns>The trap id.</returns>
        public int GetTrapId()
        {
            // Returns -1 when the trap has no runtime config.
            if (null != Settings)
            {
                return Settings.GetConfigId();
            }
            return -1;
        }

        /// <summary>
        /// Gets the master soldier.
        /// </summary>
        /// <returns>The master soldier.</returns>
        public BaseSoldierBehaviour GetSoldier()
        {
            // Lazy lookup: only a null cache triggers resolution through FightController, and
            // Attribute is refreshed only when that lookup succeeds.
            if (null == Soldier)
            {
                Soldier = FightController.GetInstance().GetSoldierById(SoldierParty, SoldierId);
                if (null != Soldier)
                {
                    Attribute = Soldier.GetSoldierAttribute();
                }
            }
            return Soldier;
        }

        /// <summary>
        /// Sets the master soldier.
        /// </summary>
        /// <param name="soldier">Soldier.</param>
        public void SetSoldier(BaseSoldierBehaviour soldier)
        {
            Soldier = soldier;

            // A null soldier clears the reference but keeps the previous party, id and attribute
            // values.
            if (null != Soldier)
            {
                SoldierParty = Soldier.GetParty();
                SoldierId = Soldier.GetUserSoldierID();
                Attribute = Soldier.GetSoldierAttribute();
            }
        }

        /// <summary>
        /// Default per-frame step: once the duration has passed, it only marks the trap released.
        /// It does not call Release, so owned buffs and effects remain until Release runs.
        /// </summary>
        public virtual void UpdateTrap()
        {
            if (CanTrigger())
            {
                SetIsReleased(true);
            }
        }

        protected virtual bool CanTrigger()
        {
            // A destroyed trap never times out through this path.
            if (isDestroyed)
                return false;
            float now = TimeScaleManager.RealTimeSinceStartup();
            // Elapsed real time is compared against the config duration, e.g. LastTriggerTime 10.0
            // and duration 5 give true from 15.0 onward.
            if (now - this.LastTriggerTime >= this.Settings.GetDurationTime())
            {
                return true;
            }
            return false;
        }
        public bool GetIsReleased()
        {
            return this.isReleased;
        }

        protected void SetIsReleased(bool state)
        {
            isReleased = state;
        }

        protected BaseSoldierBehaviour GetFollowSoldier()
        {
            return FollowSoldier;
        }
        protected void SetFollowSoldier(BaseSoldierBehaviour followsoldier)
        {
            FollowSoldier = followsoldier;
            // Registers the trap with the soldier through AddFollowTrap; Release undoes this with
            // RemoveFollowTrap.
            if (null != FollowSoldier)
            {
                FollowSoldier.AddFollowTrap(this);
            }
        }

        protected virtual void ApplyWorkEffects()
        {
            // For each non-null work effect, it finds targets within WorkRange, applies the work
            // to each one and sums the Slot values of the returned outputs, then passes the sum to
            // ApplyChainWork. Example: two targets hit for -30 and -20 give -50. Buff and CD work
            // types return null and add nothing.
            if (!GetIsReleased())
            {
                ReadOnlyCollection<TrapConfig.TrapWorkEffect> work_list = Settings.GetWorkEffects();
                for (int i = 0; i < work_list.Count; i++)
                {
                    var workeffect = work_list[i];
                    if (null != workeffect)
                    {
                        int value_effect = 0;
                        List<BaseSoldierBehaviour> to_list = FindTargets(workeffect.Target, Settings.GetConfig().WorkRange);
                        for (int j = 0; j < to_list.Count; j++)
                        {
                            BaseSoldierBehaviour to = to_list[j];
                            Battle2.Skill p = ApplyWork(to, workeffect.WorkType, workeffect.WorkParam);
                            if (null != p)
                            {
                                value_effect += p.Slot;
                            }
                        }


                        this.ApplyChainWork(workeffect.WorkType, value_effect);
                    }
                }
            }

        }
        /// <summary>
        /// Gets the soldier list follow target type.
        /// </summary>
        /// <returns>The soldier list follow target type.</returns>
        /// <param name="target_type">Target type.</param>
        protected List<BaseSoldierBehaviour> FindTargets(TRAP_TARGET_TYPE target_type, int range_dist)
        {
            // A fresh list is built per call. It can be empty, and for CAST_TARGET it can hold
            // null when the master has no target, so callers check entries for null.
            List<BaseSoldierBehaviour> list = new List<BaseSoldierBehaviour>();

            switch (target_type)
            {
                case TRAP_TARGET_TYPE.TRIGGERED_UNIT: //触发者
                    if (null != FollowSoldier)
                    {
                        list.Add(FollowSoldier);
                    }
                    break;
                case TRAP_TARGET_TYPE.CAST_UNIT:  //施法者
                    if (null != GetSoldier())
                    {
                        list.Add(GetSoldier());
                    }
                    break;
                case TRAP_TARGET_TYPE.CAST_TARGET: //施法指向目标
                    if (null != GetSoldier())
                    {
                        list.Add(GetSoldier().GetTargetSoldier());
                    }
                    break;
                case TRAP_TARGET_TYPE.ALL_SELF_TEAM:  //全体我军
                    list.AddRange(FightController.GetInstance().GetOpponentTargetableSoldiers(Party));
                    break;
                case TRAP_TARGET_TYPE.ALL_SELF_TEAM_IN_RANGE:  //陷阱法术范围内 我方
                    // In-range cases filter with IsInRange around the trap's effect position, not
                    // around the master.
                    List<BaseSoldierBehaviour> soldiers = FightController.GetInstance().GetOpponentTargetableSoldiers(Party);
                    for (int i = 0; i < soldiers.Count; i++)
                    {
                        BaseSoldierBehaviour temp = soldiers[i];
                        if (null != temp && IsInRange(temp, range_dist))
                        {
                            list.Add(temp);
                        }
                    }
                    break;
                case TRAP_TARGET_TYPE.ALL_ENEMY: //全部敌军
                    list.AddRange(FightController.GetInstance().GetTargetableSoldiers(Party));
                    break;
                case TRAP_TARGET_TYPE.ALL_ENEMY_EXCEPT_TARGET: //施法目标之外的所有敌人
                    list.AddRange(FightController.GetInstance().GetTargetableSoldiers(Party));
                    // Remove deletes only the first match, and it matches the master's target.
                    if (null != GetSoldier())
                    {
                        list.Remove(GetSoldier().GetTargetSoldier());
                    }
                    break;
                case TRAP_TARGET_TYPE.ALL_ENEMY_EXCEPT_TARGET_IN_RANGE:  //陷阱法术范围内 施法目标之外的所有敌人
                    List<BaseSoldierBehaviour> soldiers2 = FightController.GetInstance().GetTargetableSoldiers(Party);
                    for (int i = 0; i < soldiers2.Count; i++)
                    {
                        BaseSoldierBehaviour temp = soldiers2[i];
                        // The excluded soldier is the master's current target, compared with
                        // IsSameSoldier; with no master, null is passed as the soldier to exclude.
                        if (null != temp && !BaseSoldierBehaviour.IsSameSoldier(temp, null != GetSoldier() ? GetSoldier().GetTargetSoldier() : null) && IsInRange(temp, range_dist))
                        {
                            list.Add(temp);
                        }
                    }
                    break;
                case TRAP_TARGET_TYPE.ALL_ENEMY_IN_RANGE:  //陷阱法术范围内 全体敌方
                    List<BaseSoldierBehaviour> soldiers3 = FightController.GetInstance().GetTargetableSoldiers(Party);
                    for (int i = 0; i < soldiers3.Count; i++)
                    {
                        BaseSoldierBehaviour temp = soldiers3[i];
                        if (null != temp && IsInRange(temp, range_dist))
                        {
                            list.Add(temp);
                        }
                    }
                    break;
                case TRAP_TARGET_TYPE.ALL_SELF_TEAM_IN_FRONT_LINE_OF_TRAP: //以陷阱出发位置为出发点，垂直于施法者的竖直方向的某个无线长度线作为分界线。线的一侧的施法方全体士兵
                    {
                        // The dividing line passes through the caster, at right angles to the
                        // caster-to-LineEnd line. The reference side is the sign LineEnd itself
                        // gets, and a soldier is kept only when it lies within range_dist of the
                        // caster-to-LineEnd line and gets that same sign, with zero counted as the
                        // non-negative side.
                        List<BaseSoldierBehaviour> soldiers4 = FightController.GetInstance().GetOpponentTargetableSoldiers(Party);
                        Vector2 soldierposCaster = GetSoldier().PivotLocalPosition();
                        bool isoutside = SoldierInLineArea(soldierposCaster, LineEnd, true, LineEnd) >= 0 ? true : false;


                        for (int i = 0; i < soldiers4.Count; i++)
                        {
                            BaseSoldierBehaviour temp = soldiers4[i];
                            if (null != temp && IsWithinLineDistance(soldierposCaster, LineEnd, temp.PivotLocalPosition(), range_dist))
                            {

                                float lineK = SoldierInLineArea(soldierposCaster, LineEnd, true, temp.PivotLocalPosition());
                                bool  isoutside_temp= lineK >= 0 ? true : false;
                           
                                if (isoutside == isoutside_temp)
                                {
                                    list.Add(temp);
                                }
                            }
                        }
                    }
                    break;
                case TRAP_TARGET_TYPE.ALL_ENEMY_IN_FRONT_LINE_OF_TRAP: //以陷阱出发位置为出发点，垂直于施法者的竖直方向的某个无线长度线作为分界线。线的一侧的敌方全体士兵
                    {
                    
                        List<BaseSoldierBehaviour> soldiers5 = FightController.GetInstance().GetTargetableSoldiers(Party);
                        Vector2 statusSoldierPos = GetSoldier().PivotLocalPosition();
                        // Same test as the previous case, but with a strict greater-than-zero sign
                        // check; the master is also skipped.
                        bool isoutside = SoldierInLineArea(statusSoldierPos, LineEnd, true, LineEnd) > 0 ? true : false;
                        for (int i = 0; i < soldiers5.Count; i++)
                        {
                            BaseSoldierBehaviour temp = soldiers5[i];
                            if (null != temp && !BaseSoldierBehaviour.IsSameSoldier(temp, GetSoldier()) && IsWithinLineDistance(statusSoldierPos, LineEnd, temp.PivotLocalPosition(), range_dist))
                            {
                            
                                float lineK = SoldierInLineArea(statusSoldierPos, LineEnd, true, temp.PivotLocalPosition());
                                bool  isoutside_temp= lineK > 0 ? true : false;

                                if (isoutside == isoutside_temp)
                                {
                                    
                                    list.Add(temp);
                                }
                            }
                        }
                    }
                    break;
                case TRAP_TARGET_TYPE.ALL_ENEMY_LOWEST_HP:  //敌方HP血最低的单位
                    {
                        List<BaseSoldierBehaviour> soldiers6 = FightController.GetInstance().GetTargetableSoldiers(Party);
                        BaseSoldierBehaviour lowest_soldier = null;

                        for (int i = 0; i < soldiers6.Count; i++)
                        {
                            BaseSoldierBehaviour temp = soldiers6[i];
                            if (null != temp)
                            {
                                // Compares current over max HP as floats and keeps only a strictly
                                // lower ratio, so the first soldier wins ties; e.g. 50/200 = 0.25
                                // replaces 30/100 = 0.3.
                                if (null == lowest_soldier || (null != lowest_soldier && ((temp.GetCurrentHP() * 1.0f) / temp.GetMaxHP() < (lowest_soldier.GetCurrentHP() * 1.0f / lowest_soldier.GetMaxHP()))))
                                {
                                    lowest_soldier = temp;
                                }
                            }
                        }
                        if (null != lowest_soldier)
                        {
                            list.Add(lowest_soldier);
                        }
                    }
                    break;
                default:
                    break;
            }

            return list;
        }
        /// <summary>
        /// Performs the work.
        /// </summary>
        /// <param name="destSoldier">Dest soldier.</param>
        ///
        /// <param name="work_type">Work type.</param>
        /// <param name="workP">Work p.</param>
        protected virtual Battle2.Skill ApplyWork(BaseSoldierBehaviour destSoldier, TRAP_WORK_TYPE work_type, int workP)
        {
            // Returns an output only for the HP and MP work types; buff and CD types return null,
            // as does a null destSoldier.
            Battle2.Skill extraBdp = null;



            //真正触发伤害
            if (null != destSoldier)
            {
                switch (work_type)
                {
                    case TRAP_WORK_TYPE.ADD_BUFF: //添加Buff
                    case TRAP_WORK_TYPE.ADD_PERMANNENT_BUFF: //添加永久buff
                        // Both buff types apply the config looked up by workP, from the master's
                        // party and id, with a TRAP buff source pointing at this trap.
                        BuffConfig bufftobeadd = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(workP);
                        global::IntroBehaviours.Buff abu = BuffApplier.ApplyBuffToParty(destSoldier.GetSoldierAttribute(), SoldierParty, SoldierId, new global::IntroBehaviours.Buff.BuffSource(global::IntroBehaviours.Buff.BUFF_SOURCE_TYPE.TRAP, this), global::IntroBehaviours.Buff.BUFF_DURATION_TYPE.DURATION, bufftobeadd);
                        // Only permanent buffs are kept; plain buffs are not tracked by the trap.
                        if (null != abu && work_type == TRAP_WORK_TYPE.ADD_PERMANNENT_BUFF)
                        {
                            Buffs.Add(abu);  //先记录下来，等陷阱结束的时候自己关
                        }

                        break;
                    case TRAP_WORK_TYPE.CHANGE_NO_BLOCK_HP:  //改变不免疫的生命值
                        // workP is a percentage of the master's TREAT output, scaled in
                        // CalculateOutput.
                        extraBdp = CalculateOutput(SKILL_OUTPUT_TYPE.TREAT, destSoldier.GetSoldierAttribute(), workP);
                        destSoldier.ChangeHP(extraBdp);
                        break;
                    case TRAP_WORK_TYPE.CHANGE_CANNOT_BLOCK_HP: //改变无法抵御的生命值
                        extraBdp = CalculateOutput(SKILL_OUTPUT_TYPE.TREAT, destSoldier.GetSoldierAttribute(), workP);
                        // This is the only branch that passes true as ChangeHP's second argument.
                        destSoldier.ChangeHP(extraBdp, true);
                        break;

                    case TRAP_WORK_TYPE.CHANGE_NO_BLOCK_HP_IgnoreShield: //直接扣血（无视护甲和血量护盾）
                        extraBdp = CalculateOutput(SKILL_OUTPUT_TYPE.TREAT, destSoldier.GetSoldierAttribute(), workP);
                        if (null != extraBdp)
                            extraBdp.Kind = BloodFlyType.g;
                        destSoldier.ChangeHP(extraBdp);
                        break;
                    case TRAP_WORK_TYPE.CHANGE_MP:
                        // Uses RECOVER output but still applies it through ChangeHP.
                        extraBdp = CalculateOutput(SKILL_OUTPUT_TYPE.RECOVER, destSoldier.GetSoldierAttribute(), workP);
                        destSoldier.ChangeHP(extraBdp);
                        break;
                    case TRAP_WORK_TYPE.CHANGE_TARGET_CD:
                        // workP is used as a buff id here, and no output is produced.
                        destSoldier.GetSoldierAttribute().ResetBuffsById(workP);
                        break;
                    default:

                        UnityMiddleWare.LogError("PerformWork worktype unimplement" + work_type);
                        break;
                }
            }
            return extraBdp;
        }

        protected void ApplyChainWork(TRAP_WORK_TYPE work_type, int value_effect)
        {
            // A zero sum, e.g. from buff-only work or no targets, skips the chain entirely.
            if (value_effect == 0)
            {
                return;
            }

            switch (work_type)
            {
                // Chain work follows only the two HP work types. For them, every CHANGE_CASTER_HP
                // entry in the same config gives a share of the summed value to its alive targets.
                case TRAP_WORK_TYPE.CHANGE_NO_BLOCK_HP: //改变不免疫的生命值
                case TRAP_WORK_TYPE.CHANGE_CANNOT_BLOCK_HP: //改变无法抵御的生命值
                    for (int i = 0; i < Settings.GetWorkEffects().Count; i++)
                    {
                        TrapConfig.TrapWorkEffect workeffect = Settings.GetWorkEffects()[i];
                        if (workeffect.WorkType == TRAP_WORK_TYPE.CHANGE_CASTER_HP)
                        {
                            List<BaseSoldierBehaviour> to_list = FindTargets(workeffect.Target, Settings.GetConfig().WorkRange);
                            for (int j = 0; j < to_list.Count; j++)
                            {
                                BaseSoldierBehaviour to = to_list[j];
                                if (null != to && to.IsAlive())
                                {
                                    float ratio = workeffect.WorkParam / 100f;
                                    int skill_src_id = 0;
                                    // The skill id stays 0 when the trap has no source skill.
                                    if (null != Source.SourceSkill)
                                    {
                                        skill_src_id = Source.SourceSkill.GetSkillId();
                                    }

                                    // WorkParam is a percentage, and the sign is flipped:
                                    // value_effect -50 with WorkParam 20 gives ratio 0.2 and hpAdd
                                    // (int)(50 * 0.2) = 10, with the cast truncating toward zero.
                                    int hpAdd = (int)(-value_effect * ratio);
                                    Battle2.Skill extraBdp = new Battle2.Skill(hpAdd, BloodFlyType.B, skill_src_id, Attribute);
                                    to.ChangeHP(extraBdp);
                                }
                            }
                        }
                    }
                    break;


           
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates the output of the trap's master scaled by a percentage.
        /// </summary>
        /// <param name="output_type">Output type.</param>
        /// <param name="target">Target attribute.</param>
        /// <param name="percent">Percent.</param>
        protected Battle2.Skill CalculateOutput(SKILL_OUTPUT_TYPE output_type, global::Display.FightSoldier target, int percent)
        {
            // Returns null when the master's attribute is unknown; otherwise it returns the
            // master's own output against the target, scaled by percent.
            Battle2.Skill output = null;
            // Called for its side effect of resolving the master and refreshing Attribute when
            // needed.
            GetSoldier();
            if (null != Attribute)
            {
                int skill_src_id = 0;
                if (null != Source.SourceSkill)
                {
                    skill_src_id = Source.SourceSkill.GetSkillId();
                }
                output = Attribute.CreateSkillDamage(skill_src_id, output_type, target);
                // Scaling truncates toward zero: Slot 200 at 35 gives 70, and Slot -201 at 50
                // gives -100.
                output.Slot = (int)(output.Slot * (percent / 100f));
            }
            return output;
        }


        /// <summary>
        /// Whether the soldier is in the trap's cast range.
        /// </summary>
        /// <param name="soldier">Soldier.</param>
        /// <param name="range_dist">Range dist.</param>
        protected bool IsInRange(BaseSoldierBehaviour soldier, int range_dist)
        {
            if (null != soldier)
            {
                Vector2 soldier_pos = soldier.PivotLocalPosition();
                // Box test around the effect position. Horizontally, half the body width is
                // subtracted before comparing with range_dist; vertically, both that allowance and
                // the range shrink to 40%. Example: range 100, body width 40: dx 110 passes since
                // 110 - 20 = 90, and dy passes up to 40 + 8 = 48.
                float soldier_body_size = soldier.GetBodySize().x / 2;
                if ((Mathf.Abs(soldier_pos.x - GetEffectPosition().x) - soldier_body_size <= range_dist
                    && Mathf.Abs(soldier_pos.y - GetEffectPosition().y) - soldier_body_size * 0.4f <= range_dist * 0.4f))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Whether the target point lies within range_dist of the line through LineFrom and LineTo.
        /// </summary>
        /// <param name="LineFrom">Line from.</param>
        /// <param name="LineTo">Line to.</param>
        /// <param name="targetPoint">Target point.</param>
        /// <param name="range_dist">Range dist.</param>
        protected bool IsWithinLineDistance(Vector2 LineFrom, Vector2 LineTo, Vector2 targetPoint, int range_dist)
        {

            float x1 = LineFrom.x;
            float y1 = LineFrom.y;

            float x2 = LineTo.x;
            float y2 = LineTo.y;

            float x0 = targetPoint.x;
            float y0 = targetPoint.y;

            // Perpendicular distance from the point to the infinite line through both ends, as a
            // cross product over the segment length. Example: line (0,0) to (3,4), point (4,0): 16
            // / 5 = 3.2, so range 3 fails and range 4 passes.
            float tempresult = (y2 - y1) * (x0 - x1) + (x1 - x2) * (y0 - y1);
            float linedis =  Mathf.Abs(tempresult) / Mathf.Sqrt((y2 - y1) * (y2 - y1) + (x1 - x2) * (x1 - x2));
            if (linedis <= range_dist)
            {    
   
                return true;
            }

            return false;
        }
        /// <summary>
        /// Signed offset of the target point against a dividing line built from LineFrom and LineTo.
        /// The sign tells on which side of the line the point lies.
        /// </summary>
        /// <param name="LineFrom">Line from.</param>
        /// <param name="LineTo">Line to.</param>
        /// <param name="isVertical">Whether the dividing line is perpendicular to LineFrom-LineTo.</param>
        /// <param name="targetPoint">Target point.</param>
        private float SoldierInLineArea(Vector2 LineFrom, Vector2 LineTo, bool  isVertical, Vector2 targetPoint)
        {

            float x1 = LineFrom.x;
            float y1 = LineFrom.y;

            float x2 = LineTo.x;
            float y2 = LineTo.y;
			
			
            float d = 0;
            // Both callers here pass true. The dividing line then runs through LineFrom at right
            // angles to LineFrom-LineTo, and d is that line's y at the target's x minus the
            // target's y. Example: from (0,0) to (0,10), target (5,3) gives -3, and LineEnd itself
            // gives -10, so both lie on the same side.
            if (isVertical)
            {
                d = (x2 - x1) * (x1 - targetPoint.x) / (y2 - y1) + y1 - targetPoint.y;
				
            }else{
                d = (y1 - y2) / (x1 - x2) * targetPoint.x + y2 - x2 * ((y1 - y2) / (x1 - x2)) - targetPoint.y;
			
            }
            return d;
        }
		
        /// <summary>
        /// Releases the trap together with its buffs and effects.
        /// </summary>
        public void Release()
        {
            // The flag is set first so that any later ApplyWorkEffects call or effect-chain
            // callback sees it and stops.
            this.SetIsReleased(true);

            for (int i = 0; i < Buffs.Count; i++)
            {
                global::IntroBehaviours.Buff buff = Buffs[i];
                if (null != buff)
                {
                    buff.Terminate();
                }
            }
            Buffs.Clear();

            if (null != LaterEffect)
            {
                LaterEffect.Stop();
            }
            if (null != MainEffect)
            {
                MainEffect.Stop();
            }
            // Unregisters from the follow soldier; isDestroyed is left unchanged.
            if (null != GetFollowSoldier())
            {
                GetFollowSoldier().RemoveFollowTrap(this);
            }
        }

        //lifeDependency
        public virtual void OnSoldierDeath(BaseSoldierBehaviour soldier)
        {
            // Ties the trap's life to its master only when the config sets LifeDependency; other
            // soldiers' deaths are ignored.
            if (Settings.GetConfig().LifeDependency && BaseSoldierBehaviour.IsSameSoldier(GetSoldier(), soldier))
            {
                Release();
            }
        }

        //FollowTarget
        public virtual void OnFollowTargetMoved(BaseSoldierBehaviour soldier)
        {
            
            // Only movement of the trap's own follow soldier, with FollowTarget on, repositions
            // the trap.
            if (Settings.GetConfig().FollowTarget && BaseSoldierBehaviour.IsSameSoldier(soldier,FollowSoldier))
            {
                RefreshEffectPosition();
            }
        }

        /// <summary>
        /// Called when [hurt].
        /// </summary>
        /// <param name="destSoldier">Dest soldier.</param>
        /// <param name="hpChange">Hp change.</param>
        public virtual void OnSoldierHurt(BaseSoldierBehaviour destSoldier, Battle2.Skill hpChange)
        {
        }

        protected virtual void PlayTriggerPreEffect(float curtime)
        {
            // Pooled version: the effect gets the holder's ReleaseObject, so the object returns to
            // the pool when the effect ends, and StopPlayEffectAudio runs too. A missing holder
            // skips the effect without logging.
            string effectName = GetEffectName(EFFECT_TYPE.TRIGGERPRE, Settings.GetConfig());
            AutoClonedObject bangObj = FightEffectManager.FindEffectHolder(effectName);
            if (bangObj != null)
            {
                GameObject effectgo = bangObj.AcquireObject();
                if (effectgo != null)
                {
                    var effecttransform = effectgo.transform;
                    effecttransform.parent = FightScene.Instance.Trans;
                    effecttransform.localScale = Vector3.one;
                    effecttransform.localPosition = GetEffectPosition();
                    MainEffect = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(effectgo);
                    MainEffect.StartEffect(curtime,
                        new EffectBehaviour.ReleaseDelegate(StopPlayEffectAudio),
                        new EffectBehaviour.ReleaseDelegate(bangObj.ReleaseObject));

                    int audioId = Settings.GetConfig().GetAudioID(QM_TRAP_VOICE_TYPE.bang);
                    // An audio id of 0 plays no sound.
                    if (audioId != 0)
                    {
                        AudioPlayer.Instance.PlayDurationAudio(out mAudioPlayer_effect, audioId);
                    }
                }
                else
                {
                    int skillId = Settings.GetConfigId();
                    UnityMiddleWare.LogError("chenjiFindSkillEffectIDasbaosai：" + skillId + "cast_party;" + SoldierParty + "master_id;" + SoldierId + "source_skill_id;" + Source.SourceSkill.GetSkillId());
                }
            }
        }

        private void StopPlayEffectAudio(GameObject go)
        {
            // Stops the sound stored by the last PlayDurationAudio call, if any.
            if (mAudioPlayer_effect != null)
            {
                mAudioPlayer_effect.GetComponent<AudioPlayer>().StopPlay();
            }
        }

        protected void StopMainEffect()
        {
            if (null != MainEffect)
            {
                // Stops only an active effect object.
                if (MainEffect.gameObject.activeSelf)
                {
                    MainEffect.Stop();
                }
            }
        }

        /// <summary>
        /// Ons the mature.
        /// </summary>
        /// <param name="curtime">Curtime.</param>
        protected virtual void PrepareLaterEffect(float curtime)
        {
            // Picks the first of BIRTH, DURATIVE and END that the effect manager has. If none
            // exists, name keeps END's name, CurrentEffectType keeps its old value, and the object
            // lookup below still runs.
            string name = string.Empty;
            for (int e = 1; e <= 3; e++)
            {
                EFFECT_TYPE tmpEffectType = (EFFECT_TYPE)e;
                name = GetEffectName(tmpEffectType, Settings.GetConfig());
                if (FightEffectManager.HasEffect(name))
                {
                    CurrentEffectType = tmpEffectType;
                    break;
                }
            }
            GameObject durationObj = FightEffectManager.GetEffectObject(name);
            if (null != durationObj)
            {
                InitTriggerLaterTrapEffect(durationObj);
                LaterEffectObject = durationObj;
            }
        }
        private void InitTriggerLaterTrapEffect(GameObject go)
        {
            // A released trap starts no further later effect, which also ends the chain driven by
            // OnReleaseDelegate.
            if (GetIsReleased())
            {
                return;
            }
            GameObject birthObj = go;
            if (null != birthObj)
            {
                var birthTransform = birthObj.transform;
                birthTransform.parent = FightScene.Instance.Trans;
                birthTransform.localScale = Vector3.one;
                birthTransform.localPosition = GetEffectPosition();
                LaterEffect = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(birthObj);

                switch (CurrentEffectType)
                {
                    // BIRTH and END play once, with the mature or disappear sound. DURATIVE runs
                    // for the config duration and stops its sound when done. Each calls
                    // OnReleaseDelegate when it finishes.
                    case EFFECT_TYPE.BIRTH:
                        LaterEffect.StartEffect(OnReleaseDelegate);
                        int audioId = Settings.GetConfig().GetAudioID(QM_TRAP_VOICE_TYPE.mature);
                        if (audioId != 0)
                        {
                            AudioPlayer.Instance.PlayAudio(audioId);
                        }
                        break;
                    case EFFECT_TYPE.DURATIVE:
                        LaterEffect.StartEffect(Settings.GetDurationTime(), new EffectBehaviour.ReleaseDelegate(StopPlayEffectAudio), OnReleaseDelegate);

                        int durationAudioId = Settings.GetConfig().GetAudioID(QM_TRAP_VOICE_TYPE.duration);
                        if (durationAudioId != 0)
                        {
                            AudioPlayer.Instance.PlayDurationAudio(out mAudioPlayer_effect, durationAudioId);
                        }
                        break;
                    case EFFECT_TYPE.END:
                        LaterEffect.StartEffect(OnReleaseDelegate);
                        int disappearAudioId = Settings.GetConfig().GetAudioID(QM_TRAP_VOICE_TYPE.disappear);
                        if (disappearAudioId != 0)
                        {
                            AudioPlayer.Instance.PlayAudio(disappearAudioId);
                        }
                        break;
                    default:
                        UnityMiddleWare.LogError("CFirstExample:" + CurrentEffectType);
                        break;
                }
            }
            else
            {
                UnityMiddleWare.LogError("ChenjiForDebug+Piezo");
            }
        }

        private void OnReleaseDelegate(GameObject go)
        {
            string curName = GetEffectName(CurrentEffectType, Settings.GetConfig());

            // Returns the finished object to the pool under the current step's name before looking
            // for the next step.
            FightEffectManager.ReleaseEffectObject(curName, go);
            if (CurrentEffectType != EFFECT_TYPE.END && !GetIsReleased())
            {
                // Steps without an object are skipped, e.g. BIRTH finishing with no DURATIVE
                // object but an END object goes straight to END; after END the chain stops.
                for (int e = (int)CurrentEffectType + 1; e <= 3; e++)
                {
                    EFFECT_TYPE tmpEffectType = (EFFECT_TYPE)e;
                    string nextname = GetEffectName(tmpEffectType, Settings.GetConfig());
                    var nextobj = FightEffectManager.GetEffectObject(nextname);
                    if (null != nextobj)
                    {
                        CurrentEffectType = tmpEffectType;
                        InitTriggerLaterTrapEffect(nextobj);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Movings the trap.
        /// </summary>
        protected void RefreshEffectPosition()
        {
            if (Settings.GetConfig().FollowTarget)
            {
                // Moves to the follow soldier's pivot. Only active effect objects are moved;
                // inactive ones keep their old position.
                SetEffectPosition(FollowSoldier.PivotLocalPosition());
                if (null != MainEffect)
                {
                    if (MainEffect.gameObject.activeSelf)
                    {
                        MainEffect.transform.localPosition = GetEffectPosition();
                    }
                }

                if (null != LaterEffect)
                {
                    if (LaterEffect.gameObject.activeSelf)
                    {
                        LaterEffect.transform.localPosition = GetEffectPosition();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the and show position.
        /// </summary>
        /// <returns>The and show position.</returns>
        public Vector3 GetEffectPosition()
        {
            return EffectPosition;
        }

        /// <summary>
        /// Sets the and show position.
        /// </summary>
        /// <param name="destPos">Destination position.</param>
        protected void SetEffectPosition(Vector3 destPos)
        {
            // The z value sorts the effect. Follow traps use y plus EffectLayer, with 5 added when
            // the layer is 0. Fixed traps use 200 for a layer of 0 or more, otherwise y plus the
            // layer. Examples: following at y 120 with layer 0 gives 125; fixed at y 120 with
            // layer -10 gives 110.
            EffectPosition = destPos;
            float z_value = 0;
            if (Settings.GetConfig().FollowTarget)
            {
                z_value = EffectPosition.y + Settings.GetConfig().EffectLayer;
                if (Settings.GetConfig().EffectLayer == 0)
                {
                    z_value += 5;
                }
            }
            else
            {
                if (Settings.GetConfig().EffectLayer >= 0)
                {
                    //让脚下的陷阱永远处于最低
                    z_value = 200;
                }
                else
                {
                    z_value = EffectPosition.y + Settings.GetConfig().EffectLayer;
                }
            }
            EffectPosition.z = z_value;
        }


        /// <summary>
        /// Hide this instance.
        /// </summary>
        public void HideEffects()
        {
            if (null != LaterEffect)
            {
                LaterEffect.Hide();
            }
            if (null != MainEffect)
            {
                MainEffect.Hide();
            }
        }
        /// <summary>
        /// Show this instance.
        /// </summary>
        public void ShowEffects()
        {
            if (null != LaterEffect)
            {
                LaterEffect.Show();
            }
            if (null != MainEffect)
            {
                MainEffect.Show();
            }
        }
        /// <summary>
        /// Gets the name of the effect.
        /// </summary>
        /// <returns>The effect name.</returns>
        /// <param name="type">Type.</param>
        protected string GetEffectName(EFFECT_TYPE type, TrapConfig skillconfig)
        {
            // Returns an empty string for a null config or an unknown type; each type maps to one
            // config field.
            string effectName = string.Empty;
            if (null != skillconfig)
            {
                switch (type)
                {
                    case EFFECT_TYPE.TRIGGERPRE:
                        effectName = skillconfig.TriggerPreEffect;
                        break;
                    case EFFECT_TYPE.BIRTH:
                        effectName = skillconfig.BirthEffect;
                        break;
                    case EFFECT_TYPE.DURATIVE:
                        effectName = skillconfig.DurativeEffect;
                        break;
                    case EFFECT_TYPE.END:
                        effectName = skillconfig.EndEffect;
                        break;
                    default:
                        UnityMiddleWare.LogError("CFirstExample:" + type);
                        break;
                }
            }
            return effectName;
        }
    }
}
