/*
 * Manages all traps of a fight, kept in lists keyed by trigger type. Three CreateTrap overloads
 * build traps from a skill with a target, from another trap, or from a caster alone. In each, the
 * trigger type picks the trap class, and the birth position and follow target come from the trap
 * config. Each unpaused frame, Update ticks every trap over a snapshot of each list, collects
 * released traps, and releases and removes them once iteration has finished. Soldier move, death
 * and HP events are forwarded to every trap and stop as soon as ClearTrap has set the cleared
 * flag. Init must run before any trap is created, and again after Reset, which also removes the
 * type keys.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Reflection;

using Traps;
using IntroBehaviours;
using Battle;
using Battle2;

//fight中场上所有trap的管理器
[System.Reflection.Obfuscation (Exclude = true)]
public class TrapManager : MonoBehaviour
{
    static TrapManager m_instance = null;

    public static TrapManager Instance
    {
        get
        {
            // On first access this creates a GameObject named TrapManager and adds this component
            // to it. Later calls return the same instance.
            if (null == m_instance) m_instance =  UnityMiddleWare.AddGameObject("TrapManager").AddComponent<TrapManager>() ;
            return m_instance;
        }
    }

    /// <summary>
    /// Live traps grouped by trigger type. Init registers all six types, and creation and event
    /// dispatch look traps up by these keys.
    /// </summary>
    Dictionary<TRAP_TRIGGER_TYPE, List<Trap>> m_trap_list = new Dictionary<TRAP_TRIGGER_TYPE,List<Trap>>();               //trap列表
    /// <summary>
    /// Traps found released during one Update. They are released, removed from m_trap_list and
    /// cleared at the end of that same Update.
    /// </summary>
    Dictionary<TRAP_TRIGGER_TYPE, List<Trap>> m_disposed_traps = new Dictionary<TRAP_TRIGGER_TYPE, List<Trap>>();      //dead trap列表
    /// <summary>
    /// Reused snapshot of one type's list. Traps added or removed by UpdateTrap calls therefore do
    /// not shift the loop in Update.
    /// </summary>
    List<Trap> m_tmp_trap_list = new List<Trap>();      //temp trap列表
    /// <summary>
    /// Set by ClearTrap and reset by Init and Reset. The event loops return as soon as it is true,
    /// even partway through, for example when a trap callback clears the field.
    /// </summary>
    bool mIsClear;

    public void Init()
    {
        // Each dictionary is cleared before the six lists are added; Add on an existing key would
        // throw.
        m_trap_list.Clear() ;
        m_trap_list.Add(TRAP_TRIGGER_TYPE.POS, new List<Trap>()) ;
        m_trap_list.Add(TRAP_TRIGGER_TYPE.TIME, new List<Trap>()) ;
        m_trap_list.Add(TRAP_TRIGGER_TYPE.HP, new List<Trap>()) ;
        m_trap_list.Add(TRAP_TRIGGER_TYPE.SILENCE, new List<Trap>()) ;
        m_trap_list.Add(TRAP_TRIGGER_TYPE.DEAD, new List<Trap>()) ;
        m_trap_list.Add(TRAP_TRIGGER_TYPE.ANIMATION_FRAME, new List<Trap>());
        m_disposed_traps.Clear();
        m_disposed_traps.Add(TRAP_TRIGGER_TYPE.POS, new List<Trap>());
        m_disposed_traps.Add(TRAP_TRIGGER_TYPE.TIME, new List<Trap>());
        m_disposed_traps.Add(TRAP_TRIGGER_TYPE.HP, new List<Trap>());
        m_disposed_traps.Add(TRAP_TRIGGER_TYPE.SILENCE, new List<Trap>());
        m_disposed_traps.Add(TRAP_TRIGGER_TYPE.DEAD, new List<Trap>());
        m_disposed_traps.Add(TRAP_TRIGGER_TYPE.ANIMATION_FRAME, new List<Trap>());
        mIsClear = false;
    }

    //通过技能创建trap
    public void CreateTrap(TrapRuntimeData trap_attribute, SkillBehaviour skill_behavior, BaseSoldierBehaviour target_soldier, SkillInstance skill)
    {
        // All four inputs must be present. Otherwise the call only logs an error and creates
        // nothing.
        if (null != skill_behavior && null != skill_behavior.Caster && null != skill && null != trap_attribute)
        {
            BaseSoldierBehaviour skill_caster = skill_behavior.Caster;
            Trap trap = null;
            PARTY_TYPE create_party_type = skill_caster.GetParty();
            TrapConfig ti = trap_attribute.GetConfig();
            // The birth position and the follow target are both resolved from the config before
            // the trap is built, using the caster, the skill's target position and the target
            // soldier.
            Vector2 birth_pos = GetBirthPos(ti, skill_caster, skill_behavior, target_soldier);
            BaseSoldierBehaviour follow_target = GetFollowSoldier(ti, skill_caster, target_soldier);
            TRAP_TRIGGER_TYPE trigger_type = ti.TriggerType;
            // The trigger type alone picks the trap class, and each of the six registered types
            // has exactly one class here.
            switch (trigger_type)
            {
                case TRAP_TRIGGER_TYPE.POS:
                    trap = new SpawnTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.TIME:
                    trap = new ProximityTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.HP:
                    trap = new DurationTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.SILENCE:
                    trap = new BulletTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.DEAD:
                    trap = new HpDropTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.ANIMATION_FRAME:
                    trap = new HpRecoverTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                default:
                    UnityMiddleWare.LogError(" Trap's trigger type is unknown , the type is " + trigger_type);
                    break;
            }

            // Checks that Init registered the type before adding the trap, and logs the config ID
            // when it did not.
            if (m_trap_list.ContainsKey(trigger_type))
            {
                m_trap_list[trigger_type].Add(trap);
            }
            else
            {
                UnityMiddleWare.LogError("Unknow trap type when add trap , type is " + trigger_type + " , id is " + ti.ID);
            }
        }
        else
        {
            UnityMiddleWare.LogError("Error in CreateTrap !!! some parameter is null");
        }

    }

    //通过trap创建trap
    public void CreateTrap(TrapRuntimeData trap_attribute, PARTY_TYPE create_soldier_party, int create_soldier_id, SkillInstance source_skill, Trap.TRAP_SOURCE_TYPE source_type, object source_obj, Vector2 source_pos)
    {
        Trap trap = null;
        PARTY_TYPE create_party_type = create_soldier_party;
        // A null attribute is ignored without logging. This overload has no key check, so it
        // relies on Init having registered every type.
        if (null != trap_attribute)
        {
            TrapConfig ti = trap_attribute.GetConfig();
            // No target exists for a trap-created trap, so the target position is (0, 0). ENEMY
            // then gives the config offset from the origin, and ENEMY_TARGET gives (0, 0).
            Vector2 birth_pos = GetBirthPos(ti, source_pos, new Vector2(0, 0));
            TRAP_TRIGGER_TYPE trigger_type = ti.TriggerType;

            switch (trigger_type)
            {
                case TRAP_TRIGGER_TYPE.POS:
                    // Traps created by traps never follow a soldier. They receive the creator's
                    // party and id, the source type and the source object instead of a caster.
                    trap = new SpawnTrap(trap_attribute, create_party_type, birth_pos, null, create_soldier_party, create_soldier_id, source_skill, source_type, source_obj);
                    break;
                case TRAP_TRIGGER_TYPE.TIME:
                    trap = new ProximityTrap(trap_attribute, create_party_type, birth_pos, null, create_soldier_party, create_soldier_id, source_skill, source_type, source_obj);
                    break;
                case TRAP_TRIGGER_TYPE.HP:
                    trap = new DurationTrap(trap_attribute, create_party_type, birth_pos, null, create_soldier_party, create_soldier_id, source_skill, source_type, source_obj);
                    break;
                case TRAP_TRIGGER_TYPE.SILENCE:
                    trap = new BulletTrap(trap_attribute, create_party_type, birth_pos, null, create_soldier_party, create_soldier_id, source_skill, source_type, source_obj);
                    break;
                case TRAP_TRIGGER_TYPE.DEAD:
                    trap = new HpDropTrap(trap_attribute, create_party_type, birth_pos, null, create_soldier_party, create_soldier_id, source_skill, source_type, source_obj);
                    break;
                case TRAP_TRIGGER_TYPE.ANIMATION_FRAME:
                    trap = new HpRecoverTrap(trap_attribute, create_party_type, birth_pos, null, create_soldier_party, create_soldier_id, source_skill, source_type, source_obj);
                    break;
                default:
                    UnityMiddleWare.LogError(" Trap's trigger type is unknown , the type is " + trigger_type);
                    break;
            }

            m_trap_list[trigger_type].Add(trap);
        }
    }

    public void CreateTrap(TrapRuntimeData trap_attribute, BaseSoldierBehaviour skill_caster, SkillInstance skill)
    {
        if (null != skill_caster && null != trap_attribute)
        {
            TrapConfig ti = trap_attribute.GetConfig();
            Trap trap = null;
            PARTY_TYPE create_party_type = skill_caster.GetParty();
            TRAP_TRIGGER_TYPE trigger_type = ti.TriggerType;
            Vector2 birth_pos = Vector2.zero;
            // The trap starts at the caster's pivot whatever BirthPosType the config has. It
            // follows the caster only when the config's FollowTarget is set.
            birth_pos = skill_caster.PivotLocalPosition();
            BaseSoldierBehaviour follow_target = null;
            if (ti.FollowTarget)
                follow_target = skill_caster;
            switch (trigger_type)
            {
                case TRAP_TRIGGER_TYPE.POS:
                    trap = new SpawnTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.TIME:
                    trap = new ProximityTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.HP:
                    trap = new DurationTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.SILENCE:
                    trap = new BulletTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.DEAD:
                    trap = new HpDropTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                case TRAP_TRIGGER_TYPE.ANIMATION_FRAME:
                    trap = new HpRecoverTrap(trap_attribute, create_party_type, birth_pos, follow_target, skill_caster, skill);
                    break;
                default:
                    UnityMiddleWare.LogError(" Trap's trigger type is unknown , the type is " + trigger_type);
                    break;
            }
            // Traps from this overload are marked with SetIsDestroyed(true) before they are
            // registered.
            trap.SetIsDestroyed(true);
            m_trap_list[trigger_type].Add(trap);
        }
        else
        {
            UnityMiddleWare.LogError("Error in CreateTrap !!! some parameter is null");
        }
    }

    Vector2 GetBirthPos(TrapConfig trap_config, BaseSoldierBehaviour skill_caster, SkillBehaviour skill_behavior, BaseSoldierBehaviour target_soldier)
    {

        Vector2 birth_pos = Vector2.zero;
        if (null != trap_config)
        {
            switch (trap_config.BirthPosType)
            {
                case SKILL_TARGET_POS.MY_SELF:
                    if (null != skill_caster)
                    {
                        // For MY_SELF, the config offset is mirrored in x when the caster faces
                        // left. For example, BirthPos (50, 10) with the caster pivot at (100, 0)
                        // gives (50, 10) facing left and (150, 10) facing right. A caster facing
                        // neither way gets only its pivot.
                        if (skill_caster.FaceToward == FACE_TOWARD.LEFT)
                        {
                            birth_pos.x = -trap_config.BirthPos.x;
                            birth_pos.y = trap_config.BirthPos.y;
                        }
                        else if (skill_caster.FaceToward == FACE_TOWARD.RIGHT)
                        {
                            birth_pos = trap_config.BirthPos;
                        }

                        birth_pos += (Vector2)skill_caster.PivotLocalPosition();
                    }
                    else
                    {
                        UnityMiddleWare.LogError("In CreateTrap , birth pos is " + trap_config.BirthPosType + " ， but skill_caster is null ！id is" + trap_config.ID);
                    }
                    break;
                case SKILL_TARGET_POS.ENEMY:
                    Vector2 trap_default_pos = Vector2.zero;
                    // ENEMY uses the same mirroring, measured from the target soldier's pivot.
                    // Without a target, it uses the skill's target world position converted into
                    // FightScene local space, and the config offset is not applied.
                    if (null != target_soldier)
                    {
                        trap_default_pos = target_soldier.PivotLocalPosition();
                        if (target_soldier.FaceToward == FACE_TOWARD.LEFT)
                        {
                            birth_pos.x = trap_default_pos.x - trap_config.BirthPos.x;
                            birth_pos.y = trap_default_pos.y + trap_config.BirthPos.y;
                        }
                        else if (target_soldier.FaceToward == FACE_TOWARD.RIGHT)
                        {
                            birth_pos.x = trap_default_pos.x + trap_config.BirthPos.x;
                            birth_pos.y = trap_default_pos.y + trap_config.BirthPos.y;
                        }
                    }
                    else if (null != skill_behavior)
                    {
                        birth_pos = UnityMiddleWare.WorldToLocalPoint(FightScene.Instance.Trans, skill_behavior.TargetPos);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("In CreateTrap , target_soldier is null !! BirthPosType: " + trap_config.BirthPosType);
                    }
                    break;
                case SKILL_TARGET_POS.OUTPUT:
                    birth_pos = trap_config.BirthPos;
                    break;
                case SKILL_TARGET_POS.RANDOM:
                    // RANDOM picks a point inside the 960 by 640 field (±480, ±320), reduced by
                    // the fight border margins. For example, a RightBorderMargin of 80 gives
                    // max_width 400.
                    int max_width = 480 - FightController.RightBorderMargin;
                    int min_width = -480 + FightController.LeftBorderMargin;
                    int max_height = 320 - FightController.GetTopMargin();
                    int min_height = -320 + FightController.BottomBorderMargin;
                    birth_pos.x = UnityMiddleWare.Random( min_width, max_width + 1);
                    birth_pos.y = UnityMiddleWare.Random( min_height, max_height + 1);
                    break;
                case SKILL_TARGET_POS.ENEMY_TARGET:
                    if (null != skill_behavior)
                        birth_pos = UnityMiddleWare.WorldToLocalPoint(FightScene.Instance.Trans, skill_behavior.TargetPos);
                    else
                        UnityMiddleWare.LogError("In CreateTrap , target_soldier is null !! BirthPosType: " + trap_config.BirthPosType);
                    break;
                case SKILL_TARGET_POS.MY_SELF_TARGET:
                    if (null != skill_caster)
                    {
                        PARTY_TYPE create_party_type = skill_caster.GetParty();
                        // MY_SELF_TARGET forces the sign of x by party: negative for the enemy
                        // party, positive otherwise. For example, BirthPos.x of -30 gives 30 for a
                        // non-enemy caster. The caster pivot is not added here.
                        if (create_party_type == PARTY_TYPE.ENEMY_PARTY)
                        {
                            birth_pos.x = -Mathf.Abs(trap_config.BirthPos.x);
                        }
                        else
                        {
                            birth_pos.x = Mathf.Abs(trap_config.BirthPos.x);
                        }
                        birth_pos.y = trap_config.BirthPos.y;
                    }
                    else
                    {
                        // Without a caster, the raw config position is used.
                        birth_pos = trap_config.BirthPos;
                    }
                    break;
                default:
                    UnityMiddleWare.LogError("Unknow birthPosType : " + trap_config.BirthPosType);
                    break;
            }
        }
        else
        {
            UnityMiddleWare.LogError("Error in CreateTrap !!! trap_config is null");
        }
        // When config is null or the type is unknown, the result is Vector2.zero.
        return birth_pos;
    }

    Vector2 GetBirthPos(TrapConfig trap_config, Vector2 source_pos, Vector2 target_pos)
    {
        Vector2 birth_pos = Vector2.zero;
        if (null != trap_config)
        {
            // Same position types without facing mirroring. MY_SELF offsets source_pos, ENEMY
            // offsets target_pos, and ENEMY_TARGET uses target_pos itself. MY_SELF_TARGET is not
            // handled here, so it logs and yields zero.
            switch (trap_config.BirthPosType)
            {
                case SKILL_TARGET_POS.MY_SELF:
                    birth_pos = source_pos + trap_config.BirthPos;
                    break;
                case SKILL_TARGET_POS.ENEMY:
                    birth_pos = target_pos + trap_config.BirthPos;
                    break;
                case SKILL_TARGET_POS.OUTPUT:
                    birth_pos = trap_config.BirthPos;
                    break;
                case SKILL_TARGET_POS.RANDOM:
                    int max_width = 480 - FightController.RightBorderMargin;
                    int min_width = -480 + FightController.LeftBorderMargin;
                    int max_height = 320 - FightController.GetTopMargin();
                    int min_height = -320 + FightController.BottomBorderMargin;
                    birth_pos.x = UnityMiddleWare.Random(min_width, max_width + 1);
                    birth_pos.y = UnityMiddleWare.Random(min_height, max_height + 1);
                    break;
                case SKILL_TARGET_POS.ENEMY_TARGET:
                    birth_pos = target_pos;
                    break;
                default:
                    UnityMiddleWare.LogError("Unknow birthPosType : " + trap_config.BirthPosType);
                    break;
            }
        }
        else
        {
            UnityMiddleWare.LogError("Error in CreateTrap !!! trap_config is null");
        }
        return birth_pos;
    }

    BaseSoldierBehaviour GetFollowSoldier(TrapConfig trap_config, BaseSoldierBehaviour skill_caster, BaseSoldierBehaviour target_soldier)
    {
        BaseSoldierBehaviour follow_target = null;
        // A follow target exists only when the config sets FollowTarget. MY_SELF follows the
        // caster and ENEMY follows the target soldier, which may be null. Every other birth type
        // logs and returns null.
        if (null != trap_config && trap_config.FollowTarget)
        {
            switch (trap_config.BirthPosType)
            {
                case SKILL_TARGET_POS.MY_SELF:
                    follow_target = skill_caster;
                    break;
                case SKILL_TARGET_POS.ENEMY:
                    follow_target = target_soldier;
                    break;
                default:
                    UnityMiddleWare.LogError("skill_target_type can't follower , when follow skill_target , birth_pos must be MY_SELF or ENEMY \n unknow pos : " + trap_config.BirthPosType);
                    break;
            }

        }
        return follow_target;
    }

    //清除场上所有的trap
    public void ClearTrap()
    {
        // Releases every live trap and empties each list but keeps the type keys, so traps can
        // still be created afterwards. The flag set below makes any event loop in progress stop.
        foreach (TRAP_TRIGGER_TYPE type in m_trap_list.Keys)
        {
            int trap_count = m_trap_list[type].Count;
            for (int i = 0; i < trap_count; ++i)
            {
                Trap trap = m_trap_list[type][i];
                trap.Release();
            }
            m_trap_list[type].Clear();
        }
        mIsClear = true;
    }
    
    public void Reset()
    {
        // Unlike ClearTrap, this removes the type keys as well, so Init must run before traps are
        // created or updated again.
        m_trap_list.Clear();
        m_disposed_traps.Clear();
        m_tmp_trap_list.Clear();
        mIsClear = false;
    }

    void Update()
    {
        // A paused fight freezes every trap, including removal of released ones.
        if (FightController.GetInstance().IsPaused())
            return;
        foreach (TRAP_TRIGGER_TYPE type in m_trap_list.Keys)
        {
            m_tmp_trap_list.Clear();
            // The loop runs over a copy, so traps created or released during UpdateTrap do not
            // disturb this pass. New traps are updated from the next frame.
            m_tmp_trap_list.AddRange(m_trap_list[type]);
            for (int i = 0; i < m_tmp_trap_list.Count; ++i)
            {
                Trap trap = m_tmp_trap_list[i];
                if (null != trap)
                {
                    trap.UpdateTrap();
                }

                // A trap released during its own update is only collected here. It is taken out of
                // the live list in the second phase, after every list has been iterated.
                if (null != trap && trap.GetIsReleased())
                {
                    if (!m_disposed_traps.ContainsKey(type))
                    {
                        m_disposed_traps.Add(type, new List<Trap>());
                    }
                    m_disposed_traps[type].Add(trap);
                }
            }
        }

        foreach (TRAP_TRIGGER_TYPE type in m_disposed_traps.Keys)
        {
            int disposed_trap_count = m_disposed_traps[type].Count;
            for (int i = 0; i < disposed_trap_count; ++i)
            {
                Trap dead_trap = m_disposed_traps[type][i];
                // Each collected trap has Release called, and then it is removed from its live
                // list by reference.
                dead_trap.Release();
                m_trap_list[type].Remove(dead_trap);
            }
            m_disposed_traps[type].Clear();
        }
    }

    public void OnSoldierMove(BaseSoldierBehaviour moving_soldier)
    {
        foreach (TRAP_TRIGGER_TYPE type in m_trap_list.Keys)
        {
            // The count is taken once, so traps added by a callback are not visited in this pass.
            // Every live trap is offered the move, and the trap decides whether it follows the
            // mover.
            int trap_count = m_trap_list[type].Count;
            
            for (int i = 0; i < trap_count; ++i)
            {
                // Checked before each trap, so a callback that clears the field ends dispatch at
                // once.
                if (mIsClear)
                {
                    return;
                }

                Trap trap = m_trap_list[type][i];
                if (null != trap)
                {
                    trap.OnFollowTargetMoved(moving_soldier);
                }
            }
        }
    }

    public void OnSoldierDie(BaseSoldierBehaviour dead_soldier)
    {
        foreach (TRAP_TRIGGER_TYPE type in m_trap_list.Keys)
        {
            // Same pattern as OnSoldierMove: every trap hears of the death, and dispatch stops
            // once the field is cleared.
            int trap_count = m_trap_list[type].Count;
            for (int i = 0; i < trap_count; ++i)
            {
                if (mIsClear)
                {
                    return;
                }

                Trap trap = m_trap_list[type][i];

                if (null != trap)
                {
                    trap.OnSoldierDeath(dead_soldier);
                }
            }
        }
    }

    public void OnSoldierHpChanged(BaseSoldierBehaviour hitted_soldier, Skill damage)
    {
        foreach (TRAP_TRIGGER_TYPE type in m_trap_list.Keys)
        {
            // Every trap gets the hurt soldier and the damage skill, and each trap filters these
            // itself. Dispatch stops once the field is cleared.
            int trap_count = m_trap_list[type].Count;
            for (int i = 0; i < trap_count; ++i)
            {
                if (mIsClear)
                {
                    return;
                }

                Trap trap = m_trap_list[type][i];
                if (null != trap)
                {
                    trap.OnSoldierHurt(hitted_soldier, damage);
                }
            }
        }
    }
}
