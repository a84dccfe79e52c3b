/*
 * Fires pooled bullet objects from a timed trap at the targets of each work effect, and applies
 * that work effect to a soldier when its bullet reports a hit. It reuses DurationTrap's timing,
 * all measured from the LastTriggerTime set in Init. UpdateTrap marks the trap triggered, fires a
 * volley on each gap tick that GetIsDestroyed reports, and releases the trap once CanTrigger says
 * the life span is over. FireBullet hands OnHitTarget to each bullet as its hit callback, and
 * OnHitTarget applies the work and returns the bullet to its pool.
 */
using System.Collections.Generic;

namespace Battle
{
    using UnityEngine;
    using IntroBehaviours;
    using Battle2;
    using Traps;

    public class BulletTrap : DurationTrap
    {
        protected List<GameObject> ActiveBullets = new List<GameObject>();
        /// <summary>
        /// Speed passed to TrapBulletBehaviour.Fire. A non-zero TriggerParam2 replaces it, and zero
        /// keeps 15.
        /// </summary>
        private float mBulletSpeed = 15.0f;

        /// <summary>
        /// DurationTrap's constructor has normally set TriggerDelay from TriggerParam1 already. It
        /// has also called PlayTriggerPreEffect, which is empty here, so no pre-effect is spawned.
        /// </summary>
        public BulletTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill)
            : base(trap_data, party, position, soldier, follow_soldier, skill)
        {
            TriggerDelay = trap_data.GetConfig().TriggerParam1;
            if (trap_data.GetConfig().TriggerParam2 != 0)
            {
                mBulletSpeed = trap_data.GetConfig().TriggerParam2;
            }
            ActiveBullets.Clear();
        }

        public BulletTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : this(trap_data, party, position, soldier, follow_soldier, skill)
        {
            TriggerDelay = trap_data.GetConfig().TriggerParam1;
            if (trap_data.GetConfig().TriggerParam2 != 0)
            {
                mBulletSpeed = trap_data.GetConfig().TriggerParam2;
            }
            ActiveBullets.Clear();
        }

        /// <summary>
        /// Goes through DurationTrap's nine-argument constructor, which runs Init and sets Source,
        /// then reads the same delay and speed settings.
        /// </summary>
        public BulletTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, PARTY_TYPE soldier_party, int p_instance_id, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : base(trap_data, party, position, soldier, soldier_party, p_instance_id, skill, source_type, source_object)
        {
            TriggerDelay = trap_data.GetConfig().TriggerParam1;
            if (trap_data.GetConfig().TriggerParam2 != 0)
            {
                mBulletSpeed = trap_data.GetConfig().TriggerParam2;
            }
            ActiveBullets.Clear();
        }

        /// <summary>
        /// Left empty because FireBullet uses the TRIGGERPRE effect name as the bullet prefab
        /// instead of a standing pre-effect.
        /// </summary>
        protected override void PlayTriggerPreEffect(float delay)
        {
        }

        protected override void PrepareLaterEffect(float delay)
        {
        }

        /// <summary>
        /// Replaces DurationTrap.UpdateTrap without calling it, so triggering does no
        /// StopMainEffect, no ApplyWorkEffects and no in-range snapshot. With TriggerDelay 1 and
        /// gap time 2, Triggered is set at 1 s and volleys fire at 3 s, 5 s and 7 s until
        /// m_life_duration has passed.
        /// </summary>
        public override void UpdateTrap()
        {
            if (GetInstanceId())
            {
                Triggered = true;
            }

            if (GetIsDestroyed())
            {
                HandleFireBullet();
            }

            if (CanTrigger())
            {
                base.SetIsReleased(true);
            }
        }

        /// <summary>
        /// One volley gives each non-null work effect one bullet per target found in WorkRange. Two
        /// work effects with three targets each send six bullets. The work itself is applied on
        /// hit, not here.
        /// </summary>
        private void HandleFireBullet()
        {
            var work_vector = Settings.GetWorkEffects();
            for (int i = 0; i < work_vector.Count; ++i)
            {
                var work = work_vector[i];
                if (null != work)
                {
                    List<BaseSoldierBehaviour> tgt = FindTargets(work.Target, Settings.GetConfig().WorkRange);
                    for (int iTgt = 0; iTgt < tgt.Count; ++iTgt)
                    {
                        FireBullet(tgt[iTgt], work);
                    }
                }
            }
        }

        /// <summary>
        /// Takes a bullet from the pool registered under the TRIGGERPRE name and gives it one
        /// TrapBulletBehaviour. It parents the bullet to the fight scene at unit scale and launches
        /// it at the target. Each failed step logs an error and skips only this target.
        /// </summary>
        private void FireBullet(BaseSoldierBehaviour soldier, TrapConfig.TrapWorkEffect wordEffct)
        {
            string bullet_name = GetEffectName(EFFECT_TYPE.TRIGGERPRE, Settings.GetConfig());
            AutoClonedObject bullet_obj_timer = FightEffectManager.FindEffectHolder(bullet_name);
            if (null != bullet_obj_timer)
            {
                GameObject bullet_obj = null;
                bullet_obj = bullet_obj_timer.AcquireObject();
                if (null != bullet_obj)
                {
                    var bullet = UnityMiddleWare.AddOnlyComponent<TrapBulletBehaviour>(bullet_obj);
                    if (null != bullet)
                    {
                        float bullet_speed = mBulletSpeed;
                        bullet_obj.transform.parent = FightScene.Instance.Trans;
                        bullet_obj.transform.localScale = Vector3.one;

                        Vector2 src_pos = SetSoldier(soldier);
                        // The target's centre is converted from its parent's local space to world
                        // space to match src_pos, then passed through ClampToBorder.
                        Vector2 dst_pos = (Vector2)soldier.CenterLocalPosition();
                        dst_pos = (Vector2)UnityMiddleWare.LocalToWorldPoint(soldier.transform.parent, dst_pos);
                        dst_pos = (Vector2)FightController.GetInstance().ClampToBorder(dst_pos);

                        // The slow-motion scale is read once at launch and handed to the bullet.
                        float timeScale = CastSkillEffect.Instance.GetTimeSlowScale();
                        bullet.Fire(soldier, wordEffct, OnHitTarget, src_pos, dst_pos, bullet_speed, timeScale);
                    }
                    else
                    {
                        UnityMiddleWare.LogError(ConstText.Prefab_Not_Exist_Error);
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(ConstText.Prefab_Loaded_Error);
                }
            }
            else
            {
                UnityMiddleWare.LogError(ConstText.Prefab_Not_Exist_Error);
            }
        }

        /// <summary>
        /// Looks the pool up again by the same TRIGGERPRE name, so the bullet goes back to the pool
        /// FireBullet took it from.
        /// </summary>
        private void OnHitTarget(BaseSoldierBehaviour soldier, TrapConfig.TrapWorkEffect trapWorkEffect, GameObject bulletObj)
        {
            HandleWorkEffect(soldier, trapWorkEffect);

            string bullet_name = GetEffectName(EFFECT_TYPE.TRIGGERPRE, Settings.GetConfig());
            AutoClonedObject bullet_obj_timer = FightEffectManager.FindEffectHolder(bullet_name);
            bullet_obj_timer.ReleaseObject(bulletObj);
        }

        /// <summary>
        /// For buff, debuff and cooldown work ApplyWork returns null, so ApplyChainWork receives 0.
        /// For damage or cure it receives Slot() of the returned Skill.
        /// </summary>
        private void HandleWorkEffect(BaseSoldierBehaviour soldier, TrapConfig.TrapWorkEffect trapWorkEffect)
        {
            TrapConfig.TrapWorkEffect work = trapWorkEffect;
            if (null != work)
            {
                int workDamage = 0;
                Skill changedAttr = ApplyWork(soldier, work.WorkType, work.WorkParam);
                if (null != changedAttr)
                {
                    workDamage += changedAttr.Slot();
                }
                ApplyChainWork(work.WorkType, workDamage);
            }
        }

        /// <summary>
        /// Unlike DurationTrap.ApplyWork, which returns null for damage and cure, this version
        /// applies them, because each bullet hits one soldier. A null soldier returns null.
        /// Unlisted types such as DAMAGE_MYSTIC or the summon types only log an error.
        /// </summary>
        protected override Skill ApplyWork(BaseSoldierBehaviour soldier, TRAP_WORK_TYPE work_type, int work_param)
        {
            Skill changedAttr = null;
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
                            if (null != trap_buff && work_type == TRAP_WORK_TYPE.DEBUFF)
                            {
                                // Only debuffs are added to Buffs, the list
                                // DurationTrap.OnSoldierExit consults. Buffs are not added.
                                Buffs.Add(trap_buff);
                            }
                        }
                        break;
                    case TRAP_WORK_TYPE.DAMAGE_PHY:
                        {
                            changedAttr = CalculateOutput(SKILL_OUTPUT_TYPE.DAMAGE_PHY, soldier.GetSoldierAttribute(), work_param);
                            soldier.ChangeHP(changedAttr);
                        }
                        break;
                    case TRAP_WORK_TYPE.DAMAGE_PHY_FIXED:
                        {
                            changedAttr = CalculateOutput(SKILL_OUTPUT_TYPE.DAMAGE_PHY, soldier.GetSoldierAttribute(), work_param);
                            // Same output as DAMAGE_PHY. The only difference is the true passed as
                            // ChangeHP's second argument.
                            soldier.ChangeHP(changedAttr, true);
                        }
                        break;
                    case TRAP_WORK_TYPE.CURE:
                        {
                            changedAttr = CalculateOutput(SKILL_OUTPUT_TYPE.CURE, soldier.GetSoldierAttribute(), work_param);
                            soldier.ChangeHP(changedAttr);
                        }
                        break;
                    case TRAP_WORK_TYPE.BULLET_COUNT:
                        {
                            soldier.GetSoldierAttribute().RefreshSkillCooldown(work_param);
                        }
                        break;
                    default:
                        {
                            UnityMiddleWare.LogError("休斯顿，，我们有麻烦啦~ " + work_type);
                        }
                        break;
                }
            }
            return changedAttr;
        }

        /// <summary>
        /// Returns the bullet's world launch point and changes no state. It uses the BONE_PARENT
        /// bone of a followed soldier when that bone exists. Otherwise it converts the effect
        /// position through the target's parent transform, which is all the target is used for.
        /// </summary>
        protected Vector2 SetSoldier(BaseSoldierBehaviour soldier)
        {
            Vector2 positon;
            positon = new Vector2();
            if (null != FollowSoldier)
            {
                Transform boneTransform = FollowSoldier.GetBoneTransform(ConstText.BONE_PARENT);
                if (null != boneTransform)
                {
                    positon = boneTransform.position;
                }
                else
                {
                    positon = (Vector2)UnityMiddleWare.LocalToWorldPoint(soldier.transform.parent, GetEffectPosition());
                }
            }
            else
            {
                positon = (Vector2)UnityMiddleWare.LocalToWorldPoint(soldier.transform.parent, GetEffectPosition());
            }
            return positon;
        }

        /// <summary>
        /// Empty, so the base movement chain and DurationTrap's enter/exit debuff tracking never
        /// run for bullet traps.
        /// </summary>
        public override void OnFollowTargetMoved(BaseSoldierBehaviour soldier)
        {
        }
    }
}
