/*
 * Drives an enemy monster from spawn to death. SetupAnimationStates caches clips and starts either
 * a birth clip or a birth effect, and only when that birth path ends does InitMonsterBehaviour
 * register the monster with FightController and AttackPositionManager and start silence. Targets
 * come from FightController.GetRandomSelf at InitBehaviour, from moving soldiers within search
 * range, and from the caster of each hit, and the monster chases every new target. Hits apply
 * without a filter. OnFirstHit fires once on the first damage, and OnDeath fires when HP is at
 * zero or below. Death frees the monster's records and destroys its object two seconds later.
 */
using UnityEngine;
using System.Collections;
using Strings;
using Traps;

namespace Game.Requests
{
    public class MonsterBehaviour : BaseSoldierBehaviour
    {
        public delegate void MonsterAttacked();
        public MonsterBehaviour.MonsterAttacked OnFirstHit;
        public MonsterBehaviour.MonsterAttacked OnDeath;
        /// <summary>
        /// Stays true until the first hit that leaves HP below max. OnHitted then raises OnFirstHit
        /// and clears the flag.
        /// </summary>
        private bool isAttacked = true;

        public void SetupAnimationStates()
        {
            m_wound_anim_state = m_soldier_bone_animation[EncodedStringCache.GetString1520()];
            m_death_anim_state = m_soldier_bone_animation[EncodedStringCache.GetString925()];

            if (m_soldier_bone_animation.AnimationClipExists(EncodedStringCache.GetString2371()))
            {
                m_sing_anim_state = m_soldier_bone_animation[EncodedStringCache.GetString2371()];
            }

            m_has_init = true;

            // Initialization is deferred to whichever birth path is chosen here.
            MonsterBirthEffect();
        }

        private void InitMonsterBehaviour()
        {
            InitAnimationRule();
            InitBloodBar();
            UpdateDepth();
            PlayAnimation(EncodedStringCache.GetString248());

            // Registration happens only here, so the monster joins the fight once its birth path
            // reaches this step.
            Battle2.FightController.GetInstance().AddEnemy(this);
            Battle2.AttackPositionManager.GetInstance().AddSoldierRecord(this);

            StartSilence();
        }

        public override void OnSoldierMove(BaseSoldierBehaviour soldier)
        {
            if (null == soldier || BaseSoldierBehaviour.IsSameSoldier(soldier, this) ||
                SoldierState.DEAD == m_soldier_state || IsSyncope())
            {
                return;
            }

            // If the soldier that moved is the current target, the monster turns and follows it.
            // It uses a cross-fade move once if m_is_slide_move was set, then clears the flag.
            if (BaseSoldierBehaviour.IsSameSoldier(m_target_soldier, soldier))
            {
                TurnFaceToTarget(m_target_soldier);

                if (!m_is_slide_move)
                {
                    MoveToTarget(m_target_soldier);
                }
                else
                {
                    MoveToTargetWithCrossFadeAnimation(m_target_soldier);
                }

                m_is_slide_move = false;
            }
            //检查新目标 如果没有正在追踪的目标
            else if (CanAutoSetNewTarget() &&  IsAtSearchRange(soldier))
            {
                SetNewTarget(soldier);
                MoveToTarget(soldier);
            }
        }

        //设置目标
        public void OnTargetChanged(BaseSoldierBehaviour target)
        {
            if (null != target)
            {
                SetNewTarget(target);

                // A vertigo buff keeps the new target but stops the monster from running to it.
                if (!GetSoldierAttribute().HasBuff(BUFF_TYPE.VERTIGO))
                {
                    ChangeState(SoldierState.RUNNING);
                    MoveToTarget(m_target_soldier);
                }
            }
            else
            {
                // A null target clears the current one and puts the monster in WAITING.
                SetNewTarget(null);
                ChangeState(SoldierState.WAITING);
            }
        }

        private void MonsterBirthEffect()
        {
            m_exist_birth_clip = m_soldier_bone_animation.AnimationClipExists(m_soldier_bone_animation.GetAnimationClipIndex(EncodedStringCache.GetString442()));

            // When a birth clip exists, the effect prefab is not used at all.
            if (m_exist_birth_clip)
            {
                StartCoroutine(PlayBirthAnimation());
            }
            else
            {
                GameObject effect_prefab = FightEffectManager.GetEffectObject(GetSoldierAttribute().BirthEffectName());

                if (null != effect_prefab)
                {
                    effect_prefab.SetActive(true);

                    Transform effect_transform = effect_prefab.transform;
                    effect_transform.parent = this.transform;
                    effect_transform.localPosition = Vector3.zero;
                    // The effect is placed at the pivot's local height with z set to -1. The mesh
                    // child is then hidden until the effect's trigger shows it again.
                    effect_transform.localPosition = new Vector3(0f, UnityMiddleWare.WorldToLocalPoint(this.transform, PivotWorldPosition()).y, -1f);
                    effect_transform.localRotation = Quaternion.identity;
                    effect_transform.localScale = Vector3.one;

                    //挂载behaviour
                    EffectBehaviour effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(effect_prefab);

                    this.transform.FindChild(EncodedStringCache.GetString439()).GetComponent<SkinnedMeshRenderer>().enabled = false;

                    effect_behaviour.StartEffect(EffectTriggerDelegate, EffectOverDelegate);
                }
                else
                {
                    // With no birth clip and no effect, the monster initializes at once.
                    InitMonsterBehaviour();
                }
            }
        }

        private IEnumerator PlayBirthAnimation()
        {
            PlayAnimation(EncodedStringCache.GetString442());

            // Waits for the clip's playing time: a length of 1.5 s at speed 0.5 gives 3 s.
            yield return new WaitForSeconds(m_soldier_bone_animation[EncodedStringCache.GetString442()].length / m_soldier_bone_animation[EncodedStringCache.GetString442()].speed);

            InitMonsterBehaviour();
        }

        private void EffectOverDelegate(GameObject go)
        {
            //如果没有触发trigger事件
            if (!this.transform.FindChild(EncodedStringCache.GetString439()).GetComponent<SkinnedMeshRenderer>().enabled)
            {
                this.transform.FindChild(EncodedStringCache.GetString439()).GetComponent<SkinnedMeshRenderer>().enabled = true;
                UnityMiddleWare.LogError(EncodedStringCache.GetString4931());
            }

            // The effect object is returned to FightEffectManager under the same name it was
            // fetched by.
            FightEffectManager.ReleaseEffectObject(GetSoldierAttribute().BirthEffectName(), go);

            InitMonsterBehaviour();
        }

        public override void ChangeHP(Battle2.Skill param)
        {
            // Unlike heroes, every amount is applied with no filter.
            m_soldier_attribute.AddHealth(param.Slot());
            RefreshBloodBar(param);

            if (!IsAlive())
            {
                Die();
                PassiveSkillDispatcher.DispatchPassiveSkill(param.Config(), GetSoldierAttribute(), PASSIVE_SKILL_TYPE.PST_MONSTER_DEAD);
            }
        }

        private void EffectTriggerDelegate(SmoothMoves.UserTriggerEvent trigger_event)
        {
            string animation_event_name = trigger_event.tag;

            // Only a trigger whose tag matches the birth clip name shows the mesh and initializes
            // the monster.
            if (animation_event_name == EncodedStringCache.GetString442())
            {
                this.transform.FindChild(EncodedStringCache.GetString439()).GetComponent<SkinnedMeshRenderer>().enabled = true;

                InitMonsterBehaviour();
            }
        }

        protected override void InitBehaviour()
        {
            // The target is assigned directly rather than through SetNewTarget, and the monster
            // runs to it only if the change to RUNNING is accepted.
            m_target_soldier = FindInitialTarget();

            if (null != m_target_soldier)
            {
                if (ChangeState(SoldierState.RUNNING))
                {
                    MoveToTarget(m_target_soldier);
                }
            }
        }

        protected override void Die()
        {
            ChangeState(SoldierState.DYING);

            HideSelectFlag();

            PlayAnimation(EncodedStringCache.GetString925());

            Battle2.FightController.GetInstance().HandleSoldierDeath(this);

            // Unlike HeroBehaviour.Die, this also removes the monster through
            // FightController.RemoveSoldier.
            Battle2.FightController.GetInstance().RemoveSoldier(this);

            Battle2.AttackPositionManager.GetInstance().ReleaseAndRemoveSoldier(this);

            StartCoroutine(DieCoroutine());
        }

        private IEnumerator DieCoroutine()
        {
            // Two seconds pass for the death clip before the attribute is dropped and the object
            // destroyed.
            yield return new WaitForSeconds(2f);

            m_soldier_attribute = null;
            GameObject.Destroy(gameObject);
        }

        protected override bool TrySearchNewTarget()
        {
            return false;
        }

        public BaseSoldierBehaviour FindInitialTarget()
        {
            return Battle2.FightController.GetInstance().GetRandomSelf();
        }

        public override void OnHitted(SkillBehaviour caster_skill, Battle2.Skill param)
        {
            base.OnHitted(caster_skill, param);

            // Example: with max 100, a first hit that leaves HP at 92 raises OnFirstHit once. A
            // hit that leaves HP at max does not.
            if (isAttacked && (GetMaxHP() - GetCurrentHP()) > 0)
            {
                if (null != OnFirstHit)
                {
                    OnFirstHit();
                }
                isAttacked = false;
            }

            // OnDeath is raised whenever a hit finds HP at zero or below.
            if (0 >= GetCurrentHP())
            {
                if (null != OnDeath)
                {
                    OnDeath();
                }
            }

            // Any hit ends silence before the monster retargets.
            EndSilence();

            if (null != caster_skill)
            {
                // The caster becomes the new target. A skill with no caster clears the target and
                // sets WAITING.
                OnTargetChanged(caster_skill.Caster);
            }
        }
    }
}
