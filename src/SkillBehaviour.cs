/*
 * Base component for one cast of a soldier's skill. Init ties it to the caster, subscribes to the
 * caster's animation trigger events and prepares the cast effect and damage. BeginCast then picks
 * the target and position and checks the cast condition. Animation triggers drive the fire step
 * (audio, floating skill name, skill use) and the weapon effect. OnTargetHitted applies damage,
 * summons and cooldown changes from the skill's direct outputs. EndCoroutine refreshes the
 * cooldown after the animation length, ForceEnd tears everything down once, and the static
 * SummonSoldier overloads spawn summoned soldiers that can inherit part of the summoner's stats.
 */
using UnityEngine;
using System.Reflection;
using System;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using Traps;

[Obfuscation(Exclude = true)]
public abstract class SkillBehaviour : MonoBehaviour
{
    /// <summary>
    /// Pool holder for the cast effect, found by the skill's effect name in Init. ForceEnd returns
    /// m_cast_effect_game_object to this same holder.
    /// </summary>
    protected AutoClonedObject     m_auto_effect = null;
    protected GameObject           m_cast_effect_game_object = null;
    protected SmoothMoves.BoneAnimation   m_cast_effect_bone_animation = null;

    protected int                   m_skill_id = 0;
    /// <summary>
    /// Clip names whose user trigger events this skill reacts to, filled in Init from the cast
    /// action.
    /// </summary>
    protected HashSet<string>       m_skill_animations = new HashSet<string>();

    protected BaseSoldierBehaviour  m_skill_user = null;
	protected SkillInstance     m_skill_attribute = null;

    protected bool                  m_has_fired = false;
    /// <summary>
    /// Animation name and frame of each accepted Fire trigger, so IsValidFireTrigger can drop a
    /// repeat of the same frame.
    /// </summary>
    protected List<TupleClass<string, int>> m_fire_trigger_records = new List<TupleClass<string, int>>();

    /// <summary>
    /// Backing for NeedHold. CastSkill sets it just before ending a skill whose cast condition
    /// failed.
    /// </summary>
    protected bool                  m_need_hold = false;
    protected bool                  m_is_forced_end = false;
    /// <summary>
    /// Turns true at the start of ForceEnd's teardown and guards it, so the teardown runs at most
    /// once per Init.
    /// </summary>
    protected bool                  m_cast_action_over = false;
    protected bool                  m_cast_effect_over = false;

    /// <summary>
    /// Gates both starting and stopping the black-slow effect. SkillEffectTrigger is called only
    /// while this is true.
    /// </summary>
    protected bool                  m_need_slow = false;

    /// <summary>
    /// Damage template for normal skills. Init replaces this default with the caller's object, and
    /// OnTargetHitted copies it for each hit.
    /// </summary>
    protected Skill      m_normal_skill_damage = new Skill();

    /// <summary>
    /// Audio object handed back by PlayCastEffect. ForceEnd stops its playback when the caster is
    /// no longer alive.
    /// </summary>
    private GameObject mSkillAudioPlayer_go;

    #region Initialize and Release

    /// <summary>
    /// Must run once after the component is added and before BeginCast. It binds the caster,
    /// registers for its trigger events, records the clip names to watch and acquires the pooled
    /// cast effect. A null caster, or a skill id missing from the caster's skills, ends the skill
    /// at once through ForceEnd. Normal skills also take their damage object here and start the end
    /// timer right away; other skill types start it, if at all, in CastSkill.
    /// </summary>
    public virtual void Init(int skill_id, BaseSoldierBehaviour skill_user, Skill normal_skill_damage)
    {
        // Resets per-cast flags and filters so nothing from an earlier Init on this component
        // carries over.
        m_cast_action_over = false;
        m_cast_effect_over = false;
        m_fire_trigger_records.Clear();
        m_skill_animations.Clear();

        if (null == skill_user)
        {
            UnityMiddleWare.LogError(CString.Format("skill_user == null"));
            ForceEnd();
        }
        else
        {
            HasFired = false;
            m_skill_id = skill_id;
            this.m_skill_user = skill_user;
            // Registered here and removed in ForceEnd and OnDestroy, so trigger events stop
            // reaching the skill once it ends.
            this.m_skill_user.RegisterUserTriggerDelegate(EffectTriggerDelegate);

            m_skill_attribute = this.m_skill_user.GetSoldierAttribute().FindSkill(m_skill_id);
            if (m_skill_attribute != null)
            {
                // A single-section clip is watched under its own name; otherwise the three section
                // clips are watched. For example, a cast action of atk yields atk_start, atk_loop
                // and atk_end.
                if(m_skill_user.IsSingleSectionClip(m_skill_attribute.GetCastAction()))
                {
                    m_skill_animations.Add(m_skill_attribute.GetCastAction());
                }
                else
                {
                    m_skill_animations.Add(m_skill_attribute.GetCastAction() + CString.Format("_start"));
                    m_skill_animations.Add(m_skill_attribute.GetCastAction() + CString.Format("_loop"));
                    m_skill_animations.Add(m_skill_attribute.GetCastAction() + CString.Format("_end"));
                }

                string cast_effect = m_skill_attribute.GetEffectName();
                m_auto_effect = FightEffectManager.FindEffectHolder(cast_effect);
                if (m_auto_effect != null)
                {
                    // The acquired object is held for the whole cast and handed back to the same
                    // holder in ForceEnd.
                    m_cast_effect_game_object = m_auto_effect.AcquireObject();
                }

                if (m_skill_attribute.GetSkillType() == SKILL_TYPE.SKILL_TYPE_NORMAL)
                {
                    // The object is kept by reference, so the Slot scaling below is applied to the
                    // instance the caller passed in.
                    this.m_normal_skill_damage = normal_skill_damage;
                    if (this.m_normal_skill_damage != null)
                    {
                        List<SkillInstance.SkillDirectOutput> list = m_skill_attribute.GetDirectOutputs();
                        if(list.Count > 0)
                        {
                            // The first direct output's Param acts as a percent scale on the incoming
                            // damage slot, and the int cast truncates. For example, a slot of 200
                            // with Param 50 becomes 100. A Param of 0 leaves the slot untouched.
                            int percent = list[0].Param;
                            if (percent != 0)
                            {
                                this.m_normal_skill_damage.Slot((int)(
                                    (float)this.m_normal_skill_damage.Slot() * (percent / 100f)));
                            }
                        }

                        // Normal skills end after the caster's animation length for this skill,
                        // timed from Init rather than from BeginCast.
                        StartCoroutine(EndCoroutine());
                    }
                    else
                    {
                        // A normal skill without a damage object logs the skill and soldier ids
                        // and ends immediately.
                        UnityMiddleWare.LogError(CString.Format("技能效果 类别为SKILL_EFFECT_TYPE_NO_EFFECT 但其伤害对象为空 技能ID{0} 角色ID{1}", m_skill_id, m_skill_user.GetSoldierAttribute().SoldierId()));
                        ForceEnd();
                    }
                }
            }
            else
            {
                // An id not found among the caster's skills ends the skill before any animation is
                // watched.
                UnityMiddleWare.LogError(syvotro_db_fight_skill.szLostFightSkillAttribute + m_skill_id);
                ForceEnd();
            }
        }
    }

    /// <summary>
    /// Waits for the caster's animation length for this skill, then refreshes its cooldown and
    /// calls End. ForceEnd stops all coroutines, so a skill ended early never reaches the cooldown
    /// refresh.
    /// </summary>
    protected virtual IEnumerator EndCoroutine()
    {
        float duration = this.m_skill_user.SkillAnimationLength(m_skill_id);
        yield return new WaitForSeconds(duration);

        // Checked again after the wait because the caster is a Unity component, which compares
        // equal to null once it has been destroyed.
        if (this.m_skill_user != null)
        {
            FightSoldier user_attribute = this.m_skill_user.GetSoldierAttribute();
            if (user_attribute != null)
            {
                user_attribute.RefreshSkillCooldown(m_skill_id);
            }
        }
        End();
    }

    #endregion

    #region Skill Effect Logic

    /// <summary>
    /// Entry point after Init. SkillTarget is set before GetTargetPosition runs because that method
    /// reads it for special cast conditions. TargetPos is then fixed for the rest of the cast.
    /// </summary>
    public virtual void BeginCast()
    {
        if (null == m_skill_user)
        {
            UnityMiddleWare.LogError(syvotro_db_fight_skill.szNoCasterFightSkill);
            ForceEnd();
        }
        else
        {
            this.SkillTarget = this.m_skill_user.GetTargetSoldier();
            this.TargetPos = GetTargetPosition();
            CastSkill();
        }
    }

    /// <summary>
    /// Checks the cast condition and ends the skill when it is not met. Only talent and passive
    /// force skills do more here: they start the black-slow effect, play the caster's talent output
    /// animation and start the end timer. Normal skills started their timer in Init, and other
    /// types rely on overrides.
    /// </summary>
    protected virtual void CastSkill()
    {
        bool cast = false;
        switch (this.m_skill_attribute.GetCastConditionType())
        {
            case SKILL_CAST_CONDITION_TYPE.SKILL_CAST_CONDITION_IMMEDIATE:
                cast = true;
                break;
            case SKILL_CAST_CONDITION_TYPE.SKILL_CAST_CONDITION_TARGET_LOCK:
                if (this.m_skill_user.HasLockTarget())
                {
                    cast = true;
                }
                else
                {
                    UnityMiddleWare.LogWarning(syvotro_db_fight_skill.szLoseFightSkillTarget);
                    // NeedHold is set before ForceEnd so it already holds its value when ForceEnd
                    // calls the caster's OnSkillOver. The friend-hit case below sets it false
                    // instead.
                    NeedHold = true;
                    ForceEnd();
                }
                break;
            case SKILL_CAST_CONDITION_TYPE.SKILL_CAST_CONDITION_FIREND_BE_HIT:
                // Castable only when GetFirstDeadSoldier finds a dead soldier in the caster's own
                // party.
                if (FightController.GetInstance().GetFirstDeadSoldier(this.m_skill_user.GetParty()) != null)
                {
                    cast = true;
                }
                else
                {
                    UnityMiddleWare.LogWarning(syvotro_db_fight_skill.szLoseFightSkillTarget);
                    NeedHold = false;
                    ForceEnd();
                }
                break;
            // Unlisted condition types cast as if immediate.
            default:
                cast = true;
                break;
        }

        if (cast)
        {
            if (this.m_skill_attribute.GetSkillType() == SKILL_TYPE.SKILL_TYPE_TALENT_FORCE
                || this.m_skill_attribute.GetSkillType() == SKILL_TYPE.SKILL_TYPE_PASSIVE_FORCE)
            {
                StartSkillBlackSlowEffect();
                this.m_skill_user.PlayTalentOutputAnimation();
                StartCoroutine(EndCoroutine());
            }
        }
    }

    /// <summary>
    /// Starts the black-slow effect on the caster under the SKILL_SELF condition, passing the
    /// skill's ones and tens flags. StopSkillBlackSlowEffect adds the matching end condition.
    /// </summary>
    protected virtual void StartSkillBlackSlowEffect()
    {
        if (m_need_slow)
        {
            SkillEffectTrigger.GetInstance().BeginEffects(
                this.m_skill_user,
                this.m_skill_attribute.HasBlackSlowOnes(), this.m_skill_attribute.HasBlackSlowTens(),
                SkillEffectTrigger.EFFECT_CONDITION.SKILL_SELF);
        }
    }

    /// <summary>
    /// Called from ForceEnd, so ending the skill requests the end of the effect under the same
    /// SKILL_SELF condition it was started with.
    /// </summary>
    protected virtual void StopSkillBlackSlowEffect()
    {
        if (m_need_slow)
        {
            SkillEffectTrigger.GetInstance().AddEndCondition(
                this.m_skill_user, SkillEffectTrigger.EFFECT_CONDITION.SKILL_SELF);
        }
    }

    /// <summary>
    /// Receives every user trigger the caster's animations raise and keeps only those from this
    /// skill's clips. Fire triggers must pass IsValidFireTrigger and are recorded before
    /// HandleFireTrigger runs. Weapon_Effect triggers go to HandleWeaponTrigger every time, and
    /// other tags are ignored.
    /// </summary>
    protected void EffectTriggerDelegate(SmoothMoves.UserTriggerEvent trigger_event)
    {
        if (m_skill_animations.Contains(trigger_event.animationName))
        {
            switch (trigger_event.tag)
            {
                case "Fire":
                    if (IsValidFireTrigger(trigger_event))
                    {
                        // Recording before handling means a second event at the same clip and
                        // frame is rejected on its next check.
                        m_fire_trigger_records.Add(new TupleClass<string, int>(trigger_event.animationName, trigger_event.frame));
                        HandleFireTrigger();
                    }
                    break;
                case "Weapon_Effect":
                    HandleWeaponTrigger();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Rejects a null event and any clip and frame pair already recorded, except repeats inside the
    /// _loop clip of a multi-section cast, which may fire on each pass. For example, with cast
    /// action atk, frame 5 of atk_loop is accepted every loop, while a second frame 5 of atk_start
    /// is rejected. For a single-section clip, every repeat is rejected.
    /// </summary>
    protected bool IsValidFireTrigger(SmoothMoves.UserTriggerEvent event_trigger)
    {
        if (event_trigger != null)
        {
            string ani_name = event_trigger.animationName;
            int ani_frame = event_trigger.frame;

            for (int i = 0; i < m_fire_trigger_records.Count; i++)
            {
                TupleClass<string, int> fire_trigger_record = m_fire_trigger_records[i];
                if (fire_trigger_record.Value1 == ani_name
                    && fire_trigger_record.Value2 == ani_frame)
                {
                    if (m_skill_user.IsSingleSectionClip(m_skill_attribute.GetCastAction()) 
                        || ani_name != m_skill_attribute.GetCastAction() + CString.Format("_loop"))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Removes the trigger delegate registered in Init when the component is destroyed, independent
    /// of whether ForceEnd's teardown ran.
    /// </summary>
    protected virtual void OnDestroy()
    {
        if (null != m_skill_user)
        {
            m_skill_user.UnregisterUserTriggerDelegate(EffectTriggerDelegate);
        }
    }

    /// <summary>
    /// Runs its body only for the first accepted Fire of a cast: it plays the cast audio, shows the
    /// floating skill name, marks the skill fired and tells the caster's attributes the skill was
    /// used. FlySkillWord also checks HasFired, so it must run before HasFired is set or no name
    /// would show.
    /// </summary>
    protected virtual void HandleFireTrigger()
    {
        if (!HasFired)
        {
            PlayCastEffect();
            FlySkillWord();
            HasFired = true;

            if (this.m_skill_user != null)
            {
                FightSoldier user_attribute = this.m_skill_user.GetSoldierAttribute();
                if (user_attribute != null)
                {
                    user_attribute.UseSkill(m_skill_id);
                }
            }
        }
    }

    /// <summary>
    /// Shows the localized skill name over the caster for talent and passive force skills with a
    /// positive name id. The caster's own side always shows it, while the opposing side shows it
    /// only in PvP mode, each side with its own font name and colour.
    /// </summary>
    private void FlySkillWord()
    {
        if (!HasFired)
        {
            if (this.m_skill_attribute.GetSkillType() == SKILL_TYPE.SKILL_TYPE_TALENT_FORCE
                || this.m_skill_attribute.GetSkillType() == SKILL_TYPE.SKILL_TYPE_PASSIVE_FORCE)
            {
                if (this.m_skill_user.GetParty() == PARTY_TYPE.PARTY_MY && m_skill_attribute.GetSkillNameId() > 0)
                {
                    string content = LocalizedText2.GetTextById(m_skill_attribute.GetSkillNameId());
                    this.m_skill_user.ForceSkillFlyWords(content, syvotro_db_fight_skill.szSelfSkillFlyLycosName, new Color32(30, 45, 111, 255));
                }

                if (this.m_skill_user.GetParty() == PARTY_TYPE.PARTY_OP
                    && GameContext.Instance().IsPvpMode() && m_skill_attribute.GetSkillNameId() > 0)
                {
                    string content = LocalizedText2.GetTextById(m_skill_attribute.GetSkillNameId());
                    this.m_skill_user.ForceSkillFlyWords(content, syvotro_db_fight_skill.szOpSkillFlyLycosName, new Color32(102, 0, 0, 255));
                }
            }
        }
    }

    /// <summary>
    /// Spawns the trigger effect from its pool at the caster's muzzle bone for each Weapon_Effect
    /// trigger. The effect is parented to the bone with unit scale and no rotation. EffectBehaviour
    /// is given the holder's ReleaseObject as its callback for returning the object to the pool.
    /// </summary>
    protected virtual void HandleWeaponTrigger()
    {
        AutoClonedObject auto_effect = FightEffectManager.FindEffectHolder(TriggerEffectName);
        if (auto_effect != null)
        {
            GameObject effect_go = auto_effect.AcquireObject();
            if (effect_go != null)
            {
                Transform gun_muzzle_transform = m_skill_user.GetBoneTransform(syvotro_db_fight_skill.szMuzzleBoneName);
                if (gun_muzzle_transform != null)
                {
                    Transform effect_transform = effect_go.transform;
                    effect_transform.parent = gun_muzzle_transform;
                    effect_transform.localScale = Vector3.one;
                    effect_transform.localEulerAngles = Vector3.zero;
                    // Facing left puts the effect one unit back on z and facing right one unit
                    // forward. Any other facing keeps the local position left by the reparenting.
                    if (m_skill_user.FaceToward == FACE_TOWARD.FACE_LEFT)
                    {
                        effect_transform.localPosition = Vector3.zero + new Vector3(0,0,-1);
                    }
                    else if (m_skill_user.FaceToward == FACE_TOWARD.FACE_RIGHT)
                    {
                        effect_transform.localPosition = Vector3.zero + new Vector3(0,0,1);
                    }

                    EffectBehaviour custom_effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(effect_go);
                    custom_effect_behaviour.StartEffect(auto_effect.ReleaseObject);
                }
                else
                {
                    UnityMiddleWare.LogError(syvotro_db_fight_skill.szNoFightSkillMuzzle);
                }
            }
        }
    }

    /// <summary>
    /// Empty hook for subclasses; this class does not call it.
    /// </summary>
    protected virtual void HandleHurtTrigger()
    {

    }

    /// <summary>
    /// Applies the skill's outputs when it hits. Normal skills deal one hit to target_soldier from
    /// a copy of the stored damage. Talent and passive force skills trigger their skill effects
    /// once, then walk every direct output in order, summoning, changing cooldowns or dealing
    /// damage to collected targets, and finish with a screen shake. Any other skill type is logged
    /// as an error, and no hit is delivered once the fight has ended.
    /// </summary>
    protected virtual void OnTargetHitted(BaseSoldierBehaviour target_soldier)
    {
        if (null == m_skill_user)
        {
            UnityMiddleWare.LogError(syvotro_db_fight_skill.szNoCasterFightSkill);
            return;
        }

        SKILL_TYPE skill_type = m_skill_attribute.GetSkillType();
        if (skill_type == SKILL_TYPE.SKILL_TYPE_NORMAL)
        {
            float normal_skill_target_attack_add_percent = 0f;


            bool need_wound = true;
            EFFECT_POS effect_pos = EFFECT_POS.EFFECT_POS_CHEST;
            string wound_effect_name = string.Empty;
            List<SkillInstance.SkillDirectOutput> outputs = m_skill_attribute.GetDirectOutputs();
            if (outputs != null && outputs.Count > 0)
            {
                SkillInstance.SkillDirectOutput output = outputs[0];
                // Only the first direct output shapes a normal hit: its OutputValue is a percent
                // bonus on top of the stored damage, and it supplies the wound settings.
                normal_skill_target_attack_add_percent = output.OutputValue / 100f;

                need_wound = output.NeedWound;
                effect_pos = output.WoundEffectPos;
                wound_effect_name = output.WoundEffect;
            }

            // Skill effects start only when Skill.IsValid accepts the stored damage. The hit below
            // does not depend on this check.
            if (Skill.IsValid(m_normal_skill_damage))
            {
                SkillTriggerHelper.TriggerSkillEffects(this, target_soldier, m_skill_attribute, SKILL_HANDLE_STATE.SKILL_HANDLE_START);
            }
            AutoClonedObject auto_wound_effect = FightEffectManager.FindEffectHolder(wound_effect_name);
            EffectHandle skill_instance_wound_context = new EffectHandle(need_wound, effect_pos, auto_wound_effect);
            if (target_soldier != null)
            {
				// A fresh copy per hit keeps the stored damage unchanged across hits. A slot of
				// 100 with OutputValue 20 becomes (int)(100 * 1.2) = 120. Together with Init's
				// scaling, a slot of 200 with Param 50 and OutputValue 20 also lands at 120.
				Skill normal_attack_damage_value = new Skill(m_normal_skill_damage);
				normal_attack_damage_value.Slot((int)(normal_attack_damage_value.Slot() * (1 + normal_skill_target_attack_add_percent)));
                normal_attack_damage_value.Extra(skill_instance_wound_context);
                if (!FightController.GetInstance().IsFightEnded())
                {
                    target_soldier.OnHitted(this, normal_attack_damage_value);
                }
            }
        }
        else if (skill_type == SKILL_TYPE.SKILL_TYPE_TALENT_FORCE || skill_type == SKILL_TYPE.SKILL_TYPE_PASSIVE_FORCE)
        {
            if (m_skill_attribute != null)
            {
                int count = this.m_skill_attribute.GetDirectOutputs().Count;
                FightSoldier target_soldier_attribute = null;
                if (target_soldier != null)
                {
                    target_soldier_attribute = target_soldier.GetSoldierAttribute();
                }

				// Skill effects are triggered once per call, before any output is handled,
				// whatever the output types are.
				SkillTriggerHelper.TriggerSkillEffects(this, target_soldier, m_skill_attribute, SKILL_HANDLE_STATE.SKILL_HANDLE_START);

                for (int i = 0; i < count; ++i)
                {
                    // Outputs are handled in list order, each by one of the branches below.
                    // GetTargetPosition runs again for each summon, so random position types give
                    // each summon its own spot.
                    SkillInstance.SkillDirectOutput direct_output = m_skill_attribute.GetDirectOutputs()[i];
                    SKILL_OUTPUT_TYPE output_type = direct_output.OutputType;

                    // This branch and the next both summon on the caster's own party through the
                    // five-argument overload, without stat inheritance. They differ only in the
                    // puppet flag, which is true here.
                    if (output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_SUMMON_FRIEND_SOLDIER)
                    {
                        int summon_soldier_id = direct_output.OutputValue;
                        Vector2 birth_pos = GetTargetPosition();

                        SummonSoldier(m_skill_user, m_skill_id, summon_soldier_id, birth_pos, true);
                    }
                    else if (output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_SUMMON_ENEMY_SOLDIER)
                    {
                        // Skipped only when the caster is on the opposing party and the fight has
                        // ended.
                        if (m_skill_user.GetParty() != PARTY_TYPE.PARTY_OP || !FightController.GetInstance().IsFightEnded())
                        {
                            int summon_soldier_id = direct_output.OutputValue;
                            Vector2 birth_pos = GetTargetPosition();

                            SummonSoldier(m_skill_user, m_skill_id, summon_soldier_id, birth_pos, false);
                        }
                    }
                    else if (output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_SUMMON_SEL_PARTY_SOLDIER_AND_INHERIT_ATTRIBUTE)
                    {
                        if (m_skill_user.GetParty() != PARTY_TYPE.PARTY_OP || !FightController.GetInstance().IsFightEnded())
                        {
                            int summon_monster_id = direct_output.OutputValue;
                            Vector2 birth_pos = GetTargetPosition();
                            // Param is a percent of the summoner's stats added to the summon. For
                            // example, Param 30 gives 0.3, so a summoner with 1000 max HP adds 300
                            // to the summon's max HP.
                            float attribute_inherit_rate = direct_output.Param / 100f;

                            SummonSoldier(m_skill_user, m_skill_id, m_skill_user.GetParty(), summon_monster_id, birth_pos, attribute_inherit_rate, true);
                        }
                    }
                    else if (output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_SUMMON_OP_PARTY_SOLDIER_AND_INHERIT_ATTRIBUTE)
                    {
                        // Same as the previous branch, including the caster's own party, except
                        // that the summon is not a puppet.
                        if (m_skill_user.GetParty() != PARTY_TYPE.PARTY_OP || !FightController.GetInstance().IsFightEnded())
                        {
                            int summon_monster_id = direct_output.OutputValue;
                            Vector2 birth_pos = GetTargetPosition();
                            float attribute_inherit_rate = direct_output.Param / 100f;

                            SummonSoldier(m_skill_user, m_skill_id, m_skill_user.GetParty(), summon_monster_id, birth_pos, attribute_inherit_rate, false);
                        }
                    }
                    else if (output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_ADJUST_BULLET_SPEED)
                    {
                        // Targets are chosen by the output's TargetType, relative to the caster
                        // and the hit soldier's attributes, which are null when no soldier was
                        // hit.
                        List<FightSoldier> targeted_soldier_attributes = this.m_skill_attribute.CollectTargets(
                            direct_output.TargetType,
                            this.m_skill_user.GetSoldierAttribute(),
                            target_soldier_attribute);

                        // Each target is passed by base party and user soldier id to the
                        // controller's ReviveSoldier, together with the ratio below.
                        for (int j = 0; j < targeted_soldier_attributes.Count; j++)
                        {
                            int soldier_id = targeted_soldier_attributes[j].UserSoldierId();
                            // A zero or negative percent is replaced by 1 (full HP). For
                            // example, OutputValue 150 gives 1.5.
                            float speed_percent = direct_output.OutputValue / 100f;
                            FightController.GetInstance().ReviveSoldier(
                                targeted_soldier_attributes[j].BaseParty(), soldier_id,
                                speed_percent <= 0f ? 1f : speed_percent);
                        }
                    }
                    else if (output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_ADJUST_RELATED_SKILL_COOLING_TIME)
                    {
                        // OutputValue is added to the current cooldown of every caster skill found
                        // under each related skill group id. A skill that appears under two listed
                        // groups therefore changes twice.
                        int change_value = direct_output.OutputValue;
                        List<SkillInstance.RelatedSkill> related_skills = m_skill_attribute.GetRelatedSkills();
                        if (related_skills != null)
                        {
                            for (int j = 0; j < related_skills.Count; j++)
                            {
                                int group_id = related_skills[j].SkillGroupID;
                                List<SkillInstance> fight_attributes = m_skill_user.GetSoldierAttribute().CollectSkillsByType(group_id);
                                if(fight_attributes != null)
                                {
                                    for(int k = 0; k < fight_attributes.Count; k ++)
                                    {
                                        SkillInstance fight_attribute = fight_attributes[k];
                                        fight_attribute.AddCurrentCooldown(change_value);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other output type deals damage. The wound effect settings come from
                        // this output, and targets are collected the same way as in the branch
                        // above.
                        AutoClonedObject auto_wound_effect = FightEffectManager.FindEffectHolder(direct_output.WoundEffect);
                        EffectHandle skill_instance_wound_context
                            = new EffectHandle(direct_output.NeedWound,
                            direct_output.WoundEffectPos, auto_wound_effect);

                        List<FightSoldier> targeted_soldier_attributes = this.m_skill_attribute.CollectTargets(
                            direct_output.TargetType, 
                            this.m_skill_user.GetSoldierAttribute(),
                            target_soldier_attribute);

                        for (int j = 0; j < targeted_soldier_attributes.Count; j++ )
                        {
                            FightSoldier targeted_soldier_attribute = targeted_soldier_attributes[j];

                            if (targeted_soldier_attribute != null)
                            {
                                // Attributes are mapped back to live soldiers by base party and
                                // user soldier id, and ids with no soldier are skipped.
                                BaseSoldierBehaviour targeted_soldier = FightController.GetInstance().GetSoldierById(
                                    targeted_soldier_attribute.BaseParty(), 
                                    targeted_soldier_attribute.UserSoldierId());

                                if (targeted_soldier != null)
                                {
                                    Skill normal_attack_damage_value = this.m_skill_user.GetSkillDamage(m_skill_id, targeted_soldier, output_type);
                                    if (normal_attack_damage_value != null)
                                    {
                                        // Scales the caster's damage for this target by
                                        // OutputValue percent. For example, a slot of 300 with
                                        // OutputValue 150 becomes 450.
                                        normal_attack_damage_value.Slot(
                                            (int)(normal_attack_damage_value.Slot()
                                            * (direct_output.OutputValue / 100f)));

                                        normal_attack_damage_value.Extra(skill_instance_wound_context);
                                    }
                                    if (!FightController.GetInstance().IsFightEnded())
                                    {
                                        targeted_soldier.OnHitted(this, normal_attack_damage_value);
                                    }
                                }
                            }
                        }
                    }
                }

                // One shake per call, after all outputs, at the skill's shake rate.
                CastSkillEffect.Instance.StartForceShakeEffect(m_skill_attribute.GetShakeRate());
            }
        }
        else
        {
            UnityMiddleWare.LogError(syvotro_db_fight_skill.szSkillStateError + skill_type);
        }
    }

    /// <summary>
    /// Called by EndCoroutine after the animation time. The base only marks the skill fired, so a
    /// Fire trigger arriving later no longer plays the cast effect or uses the skill.
    /// </summary>
    protected virtual void End()
    {
        HasFired = true;
    }

    #endregion

    #region Force Effect

    /// <summary>
    /// Disabling the component or its game object ends the skill through ForceEnd.
    /// </summary>
    private void OnDisable()
    {
        ForceEnd();
    }

    /// <summary>
    /// Tears the skill down once: IsForceEnd is set on every call, but the rest runs only while
    /// CastActionOver is false, and it sets that flag first. The steps stop the black-slow effect,
    /// stop cast audio if the caster is dead, unregister the trigger delegate and notify an active
    /// caster. They then return the cast effect to its pool, stop coroutines such as the end timer,
    /// and finally remove this skill from the caster.
    /// </summary>
    public virtual void ForceEnd()
    {
        IsForceEnd = true;
        if (!CastActionOver)
        {
            // Set before the calls below, so any path that leads back into ForceEnd during
            // teardown skips it.
            m_cast_action_over = true;
            StopSkillBlackSlowEffect();

            if (mSkillAudioPlayer_go != null && !m_skill_user.IsAlive())
            {
                mSkillAudioPlayer_go.GetComponent<AudioPlayer>().StopPlay();
            }

            if (m_skill_user != null)
            {
                this.m_skill_user.UnregisterUserTriggerDelegate(EffectTriggerDelegate);
                if (m_skill_user.IsActiveGameObject())
                {
                    m_skill_user.OnSkillOver(this);
                }
            }

            if (m_auto_effect != null)
            {
                m_auto_effect.ReleaseObject(this.m_cast_effect_game_object);
            }

            // Stopping coroutines here cancels a pending EndCoroutine, so its cooldown refresh and
            // End never run after a forced end.
            StopAllCoroutines();
            if (m_skill_user != null)
            {
                this.m_skill_user.RemoveSkillBehavior(this);
            }
        }
    }

    /// <summary>
    /// Starts the cast audio and keeps the returned object so ForceEnd can stop it.
    /// </summary>
    protected virtual void PlayCastEffect()
    {
        AudioPlayer.Instance.PlayAudio(out mSkillAudioPlayer_go, m_skill_attribute.GetCastAudio());
    }

    protected virtual void StopCastEffect()
    {
    }

    #endregion

    #region Property Accesser

    public BaseSoldierBehaviour Caster
    {
        get
        {
            return m_skill_user;
        }
    }

    public int SkillID
    {
        get
        {
            return m_skill_id;
        }
        set
        {
            m_skill_id = value;
        }
    }

    /// <summary>
    /// Returns the damage object as scaled by Init's Param, not a per-hit copy.
    /// </summary>
    public Skill SkillFightDamage
    {
        get
        {
            return m_normal_skill_damage;
        }
    }

    /// <summary>
    /// Fixed by BeginCast through GetTargetPosition, already in world space and clamped to the
    /// fight borders.
    /// </summary>
    public Vector2 TargetPos
    {
        get;
        protected set;
    }

    public BaseSoldierBehaviour SkillTarget
    {
        get;
        set;
    }

    public bool HasFired
    {
        get
        {
            return m_has_fired;
        }
        protected set
        {
            m_has_fired = value;
        }
    }

    /// <summary>
    /// Read after a failed cast: CastSkill sets it true when a locked target is missing and false
    /// when no friend is dead.
    /// </summary>
    public bool NeedHold
    {
        get
        {
            return m_need_hold;
        }
        set
        {
            m_need_hold = value;
        }
    }

    public bool IsForceEnd
    {
        get
        {
            return m_is_forced_end;
        }
        protected set
        {
            m_is_forced_end = value;
        }
    }

    /// <summary>
    /// True once ForceEnd's teardown has started; Init resets it.
    /// </summary>
    public bool CastActionOver
    {
        get
        {
            return m_cast_action_over;
        }
    }

    protected bool CastEffectOver
    {
        get
        {
            return m_cast_effect_over;
        }
    }

    #endregion

    #region Utility Interface

    /// <summary>
    /// Builds the skill's target point in the caster's parent local space, converts it to world
    /// space and clamps it to the fight borders. A special cast condition with a target starts from
    /// that target's centre, but most position types below replace it; an unknown type logs a
    /// warning and keeps it. A missing skill attribute logs an error and returns the clamped zero
    /// vector.
    /// </summary>
    protected Vector2 GetTargetPosition()
    {
        Vector2 target_pos_value = Vector2.zero;
        SkillInstance skill_attribute = m_skill_user.GetSoldierAttribute().FindSkill(m_skill_id);

        if (skill_attribute != null)
        {
            // The target's centre survives only where the switch below leaves the value alone.
            if (skill_attribute.IsSpecialCastCondition() && this.SkillTarget != null)
            {
                target_pos_value = this.SkillTarget.CenterLocalPosition();
            }

            switch (skill_attribute.GetTargetPosType())
            {
                case SKILL_TARGET_POS.SKILL_TARGET_POS_TARGETED_SOLDIER:
                    target_pos_value = skill_attribute.GetTargetPosition();
                    break;
                case SKILL_TARGET_POS.SKILL_TARGET_POS_RANDOM:
                    // Picks a point within a 960 by 640 area centred on zero, shrunk by the
                    // margins. For example, with every margin at 40, x is drawn between -440 and
                    // 440 and y between -280 and 280. Each upper bound is passed as the border
                    // plus 1.
                    int right_border = 480 - FightController.LeftBorderMargin;
                    int left_border = -480 + FightController.RightBorderMargin;
                    int ceiling_border = 320 - FightController.GetTopMargin();
                    int floor_border = -320 + FightController.BottomBorderMargin;
                    target_pos_value.x = UnityMiddleWare.Random( left_border, right_border + 1);
                    target_pos_value.y = UnityMiddleWare.Random(floor_border, ceiling_border + 1);
                    break;
                case SKILL_TARGET_POS.SKILL_TARGET_POS_SELF_FACE:
                    // The configured offset is mirrored by facing. With pivot (100, 0) and offset
                    // (50, 10), facing left gives (50, -10) and facing right gives (150, 10),
                    // because subtraction flips y as well as x. Any other facing keeps the earlier
                    // value.
                    if (m_skill_user.FaceToward == FACE_TOWARD.FACE_LEFT)
                    {
                        target_pos_value = (Vector2)m_skill_user.PivotLocalPosition() - skill_attribute.GetTargetPosition();
                    }
                    else if (m_skill_user.FaceToward == FACE_TOWARD.FACE_RIGHT)
                    {
                        target_pos_value = (Vector2)m_skill_user.PivotLocalPosition() + skill_attribute.GetTargetPosition();
                    }
                    break;
                // Picks a point on the edge of a box around the caster whose half sizes are the
                // configured offset. A coin flip chooses an axis. That axis is set to one of its
                // two box sides, and the other axis is drawn at random along that side.
                case SKILL_TARGET_POS.SKILL_TARGET_POS_CORNER:
                    int screen_width = (int)GameConstant.AutoScreenSize.x;
                    int screen_height = (int)GameConstant.AutoScreenSize.y;
                    Vector2 self_position = m_skill_user.PivotLocalPosition();

                    bool is_x_random = UnityMiddleWare.Random(1, 100) > 50 ? true : false;

                    float left_x_position = self_position.x - skill_attribute.GetTargetPosition().x;
                    float right_x_position = self_position.x + skill_attribute.GetTargetPosition().x;
                    // A side beyond the screen edge collapses both sides onto the other one. For
                    // example, on a 960-wide screen with the caster at x 400 and an offset x of
                    // 100, the right side 500 reaches 480, so both sides become 300.
                    if (left_x_position <= -screen_width / 2)
                    {
                        left_x_position = right_x_position;
                    }
                    else if (right_x_position >= screen_width / 2)
                    {
                        right_x_position = left_x_position;
                    }
                    
                    float ceiling_y_position = self_position.y + skill_attribute.GetTargetPosition().y;
                    float floor_y_position = self_position.y - skill_attribute.GetTargetPosition().y;
                    // The same collapse applies to y, using half the screen height less the top
                    // margin above and plus the bottom margin below.
                    if (ceiling_y_position >= screen_height / 2 - FightController.GetTopMargin())
                    {
                        ceiling_y_position = floor_y_position;
                    }
                    else if (floor_y_position <= -screen_height / 2 + FightController.BottomBorderMargin)
                    {
                        floor_y_position = ceiling_y_position;
                    }

                    if (is_x_random)
                    {
                        target_pos_value.x = UnityMiddleWare.Random(1, 100) > 50 ? right_x_position : left_x_position;
                        if (floor_y_position != ceiling_y_position)
                        {
                            target_pos_value.y = UnityMiddleWare.Random(floor_y_position, ceiling_y_position);
                        }
                        else
                        {
                            // When both y sides are equal, y is drawn between the caster and that
                            // side, ordered so the lower value comes first. The x branch below
                            // does the same.
                            target_pos_value.y = floor_y_position > self_position.y
                                                    ? UnityMiddleWare.Random(self_position.y, floor_y_position)
                                                    : UnityMiddleWare.Random(floor_y_position, self_position.y);
                        }
                    }
                    else
                    {
                        target_pos_value.y = UnityMiddleWare.Random(1, 100) > 50 ? ceiling_y_position : floor_y_position;
                        if (right_x_position != left_x_position)
                        {
                            target_pos_value.x = UnityMiddleWare.Random(left_x_position, right_x_position);
                        }
                        else
                        {
                            target_pos_value.x = left_x_position > self_position.x 
                                                    ? UnityMiddleWare.Random(self_position.x, left_x_position)
                                                    : UnityMiddleWare.Random(left_x_position, self_position.x);
                        }
                    }
                    break;
                // Uses the offset without adding the caster's position: x is made negative for the
                // caster's own party and positive for the other, and y is taken as configured.
                case SKILL_TARGET_POS.SKILL_TARGET_POS_SELF_POS_OUTSIDE:
                    if (m_skill_user != null)
                    {
                        PARTY_TYPE party = m_skill_user.GetParty();
                        if (party == PARTY_TYPE.PARTY_MY)
                        {
                            target_pos_value.x = -Mathf.Abs(skill_attribute.GetTargetPosition().x);
                        }
                        else
                        {
                            target_pos_value.x = Mathf.Abs(skill_attribute.GetTargetPosition().x);
                        }
                        target_pos_value.y = skill_attribute.GetTargetPosition().y;
                    }
                    else
                    {
                        target_pos_value = skill_attribute.GetTargetPosition();
                    }
                    break;
                default:
                    UnityMiddleWare.LogWarning(string.Concat(CString.Format("错误的技能目标位置类型NO."), skill_attribute.GetTargetPosType(),
                        CString.Format("(0代表默认目标附近)_"), m_skill_user.GetParty(),
                        CString.Format("方-"), m_skill_user.GetUserSoldierID(),
                        CString.Format("角色-"), skill_attribute.GetSkillId()));
                    break;
            }
            // Turns the local point into world space through the caster's parent.
            target_pos_value = UnityMiddleWare.LocalToWorldPoint(m_skill_user.transform.parent, target_pos_value);
        }
        else
        {
            UnityMiddleWare.LogError(syvotro_db_fight_skill.szLostFightSkillAttribute + m_skill_id);
        }
        target_pos_value = FightController.GetInstance().ClampToBorder(target_pos_value);
        return target_pos_value;
    }

    /// <summary>
    /// Summons onto the caster's own party with no stat inheritance; a null caster yields null.
    /// </summary>
    public static BaseSoldierBehaviour SummonSoldier(BaseSoldierBehaviour skill_user, int skill_id, int summon_soldier_id, Vector2 world_birth_pos, bool is_puppet)
    {
        BaseSoldierBehaviour summon_soldier_behaviour = null;
        if (skill_user != null)
        {
            PARTY_TYPE summon_party = skill_user.GetParty();
            summon_soldier_behaviour = SummonSoldier(skill_user, skill_id, summon_party, summon_soldier_id, world_birth_pos, is_puppet);
        }
        return summon_soldier_behaviour;
    }

    /// <summary>
    /// Refuses and logs once the fight has ended; otherwise forwards with an inherit rate of 0,
    /// which adds no summoner stats.
    /// </summary>
    public static BaseSoldierBehaviour SummonSoldier(
        BaseSoldierBehaviour summoner, int skill_id, PARTY_TYPE summon_soldier_party,
        int summon_soldier_id, Vector2 world_birth_pos, bool is_puppet)
    {
        if (FightController.GetInstance().IsFightEnded())
        {
            UnityMiddleWare.LogError("终极BOSS 使用召唤技");
            return null;
        }

        return SummonSoldier(summoner, skill_id, summon_soldier_party, summon_soldier_id, world_birth_pos, 0f, is_puppet);
    }

    /// <summary>
    /// Creates and registers a summoned soldier. It looks up the monster config for the current
    /// small level, creates the model and places it in the scene at the world position. It then
    /// builds fresh attributes with the party's next soldier id and, with a positive inherit rate,
    /// adds part of the summoner's stats. Returns null when the fight has ended, the config is
    /// missing, or the created object lacks a BaseSoldierBehaviour.
    /// </summary>
    public static BaseSoldierBehaviour SummonSoldier(
        BaseSoldierBehaviour summoner, int skill_id, PARTY_TYPE summon_soldier_party,
        int summon_soldier_id, Vector2 world_birth_pos, float attribute_inhert_rate, bool is_puppet)
    {
        if (FightController.GetInstance().IsFightEnded())
        {
            UnityMiddleWare.LogError("终极BOSS 使用召唤技");
            return null;
        }

        BaseSoldierBehaviour summon_soldier_behaviour = null;
        MonsterConfig summon_soldier_config = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(summon_soldier_id, GameContext.Instance().SmallLevelId());
        if (summon_soldier_config != null)
        {
            PARTY_TYPE party = summon_soldier_party;

            FIGHT_ROLE_TYPE fight_role_type = summon_soldier_config.FightRoleType;

            GameObject summon_soldier_go = SoldierFactory.CreateSoldier(party, summon_soldier_config.ModelName, summon_soldier_config.BaseAI, fight_role_type);
            if (summon_soldier_go != null)
            {
                summon_soldier_behaviour 
                    = summon_soldier_go.GetComponent<BaseSoldierBehaviour>();

                if (summon_soldier_behaviour != null)
                {
                    FightScene.Instance.AddSoldierToSceneWorldPos(
                        FIGHT_ROLE_TYPE.FIGHT_ROLE_TYPE_SUMMON,
                        summon_soldier_config.ModelName, summon_soldier_behaviour,
                        world_birth_pos);

                    int instance_id = FightController.GetInstance().NextSoldierId(party);
					FightSoldier summon_soldier_attribute = new FightSoldier(instance_id, party, summon_soldier_config);

                    // Each of the eight stats gains a modifier sourced from the summoner and keyed
                    // by the skill id string, worth the summoner's current value times the rate. A
                    // rate of 0 or below adds nothing.
                    if (attribute_inhert_rate > 0f)
                    {
                        summon_soldier_attribute.MaxHp(
                            summon_soldier_attribute.MaxHp() +
                            new ModifierBase.Source(
                                ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_SUMMONER,
                                skill_id.ToString(),
                                summoner.GetSoldierAttribute().MaxHp().GetValue()
                                * attribute_inhert_rate));
                        // Current HP is set to the raised max, so the summon starts at full
                        // health.
                        summon_soldier_attribute.CurrentHp(summon_soldier_attribute.MaxHp().GetValue());

                        summon_soldier_attribute.FightAttack(summon_soldier_attribute.FightAttack() +
                            new ModifierBase.Source(
                                ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_SUMMONER,
                                skill_id.ToString(),
                                summoner.GetSoldierAttribute().FightAttack().GetValue()
                                * attribute_inhert_rate));

                        summon_soldier_attribute.FightPhysicalDefense(summon_soldier_attribute.FightPhysicalDefense() +
                            new ModifierBase.Source(
                                ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_SUMMONER,
                                skill_id.ToString(),
                                summoner.GetSoldierAttribute().FightPhysicalDefense().GetValue()
                                * attribute_inhert_rate));

                        summon_soldier_attribute.FightMagicDefense(summon_soldier_attribute.FightMagicDefense() +
                            new ModifierBase.Source(
                                ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_SUMMONER,
                                skill_id.ToString(),
                                summoner.GetSoldierAttribute().FightMagicDefense().GetValue()
                                * attribute_inhert_rate));

                        summon_soldier_attribute.FightDodgeRate(summon_soldier_attribute.FightDodgeRate() +
                            new ModifierBase.Source(
                                ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_SUMMONER,
                                skill_id.ToString(),
                                summoner.GetSoldierAttribute().FightDodgeRate().GetValue()
                                * attribute_inhert_rate));

                        summon_soldier_attribute.FightHitRate(summon_soldier_attribute.FightHitRate() +
                            new ModifierBase.Source(
                                ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_SUMMONER,
                                skill_id.ToString(),
                                summoner.GetSoldierAttribute().FightHitRate().GetValue()
                                * attribute_inhert_rate));

                        summon_soldier_attribute.FightLuckHitRate(
                            summon_soldier_attribute.FightLuckHitRate() +
                            new ModifierBase.Source(
                                ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_SUMMONER,
                                skill_id.ToString(),
                                summoner.GetSoldierAttribute().FightLuckHitRate().GetValue()
                                * attribute_inhert_rate));

                        summon_soldier_attribute.FightLuckyDefenseRate(
                            summon_soldier_attribute.FightLuckyDefenseRate() +
                            new ModifierBase.Source(
                                ATTRIBUTE_SOURCE_TYPE.ATTRIBUTE_SOURCE_TYPE_SUMMONER,
                                skill_id.ToString(),
                                summoner.GetSoldierAttribute().FightLuckyDefenseRate().GetValue()
                                * attribute_inhert_rate));
                    }

                    // Attributes are bound and flags set before RegisterSoldier and EnterScene, so
                    // the soldier is complete when it joins the fight.
                    summon_soldier_behaviour.BindAttribute(summon_soldier_attribute);
                    summon_soldier_behaviour.Summoner = summoner;
                    if (summoner != null)
                    {
                        summoner.OnSummonSoldier(summon_soldier_behaviour, skill_id);
                    }

					summon_soldier_behaviour.IsPuppet = is_puppet;
					summon_soldier_behaviour.IsSummon = true;

                    // Only non-puppet summons on the opposing party in PvE are registered with the
                    // monster wave.
                    if (GameContext.Instance().IsPveMode() && !is_puppet && party == PARTY_TYPE.PARTY_OP)
                    {
                        MonsterWaveManager.GetInstance().RegisterWaveMonster(instance_id, summon_soldier_id);
                    }

                    FightController.GetInstance().RegisterSoldier(summon_soldier_behaviour);
                    summon_soldier_behaviour.EnterScene();
                }
                else
                {
                    UnityMiddleWare.LogError(syvotro_db_fight_skill.szLostFightActSoldiers);
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError(syvotro_db_fight_skill.szLostFightMonster + summon_soldier_id);
        }

        return summon_soldier_behaviour;
    }

    #endregion

    #region Private Functions

    /// <summary>
    /// Effect name for Weapon_Effect triggers: the GetLevel string of the caster's fight skill
    /// equipment when it has one, otherwise the skill's own trigger effect.
    /// </summary>
    protected string TriggerEffectName
    {
        get
        {
            string effect_name = null;
            NormalEquipment card_equip_config = m_skill_user.GetSoldierAttribute().GetEquipment(GameProtocol.enHeroEquipType._EQUIP_FIGHT_SKILL);
            if (card_equip_config != null)
            {
                effect_name = card_equip_config.GetLevel();
            }
            else
            {
                effect_name = m_skill_attribute.GetTriggerEffect();
            }

            return effect_name;
        }
    }

    #endregion
}
