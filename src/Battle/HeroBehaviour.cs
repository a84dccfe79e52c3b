/*
 * Base for battle heroes. Incoming hits pass through ShouldApplyHit, three lock flags guard drag
 * and tap input, and HeroDoAction callbacks are raised when the hero is dragged, selected,
 * damaged, or starts or ends a skill. The setup method IsSkillLocked caches animation states,
 * initializes the hero and registers touch with the base class, then switches all three locks on.
 * RegisterTouchEvents blocks touch again and starts a coroutine that waits for the current attack
 * or move before calling StartSilence. On death the hero hides its input visuals, frees its attack
 * slot and destroys its object two seconds later.
 */
using UnityEngine;
using System.Collections;
using Strings;
using Traps;

namespace Battle
{
    public abstract class HeroBehaviour : IntroBehaviours.HeroBehaviour
    {
        /// <summary>
        /// Callback type for the hero hooks below. Each hook is checked for null before it is
        /// raised.
        /// </summary>
        public delegate void HeroDoAction();
        public HeroDoAction OnDragged2;
        public HeroDoAction OnSelected;
        public HeroDoAction OnSkillEnded;
        public HeroDoAction OnSkillStarted;
        public HeroDoAction OnDamaged;

        //是否锁定选择
        private bool isLockSelected = false;
        /// <summary>
        /// Returned by CreateSelectFlag. While true, OnPressState ignores every press and release.
        /// </summary>
        private bool m_skill_locked;
        /// <summary>
        /// Returned by ReviveCoroutine. While true, drags and press releases are ignored. It is set
        /// only through the private SetTouchBlocked.
        /// </summary>
        private bool m_touch_blocked;
        /// <summary>
        /// Returned by this class's IsDragging. While true, StartDragLine does nothing.
        /// </summary>
        private bool m_drag_locked;

        /// <summary>
        /// The amount is applied only if ShouldApplyHit accepts it. A death caused by that amount
        /// triggers Die and the monster-death passive skills. OnDamaged fires even when the hit was
        /// filtered out.
        /// </summary>
        public override void ChangeHP(Battle2.Skill param)
        {
            if(this.ShouldApplyHit(param))
            {
                m_soldier_attribute.AddHealth(param.Slot());
                RefreshBloodBar(param);

                if (!IsAlive())
                {
                    Die();
                    PassiveSkillDispatcher.DispatchPassiveSkill(param.Config(), GetSoldierAttribute(), PASSIVE_SKILL_TYPE.PST_MONSTER_DEAD);
                }
            }
            
            if(null != OnDamaged)
            {
                OnDamaged();
            }
        }

        /// <summary>
        /// The default accepts every hit. Subclasses override it to skip some.
        /// </summary>
        protected virtual bool ShouldApplyHit(Battle2.Skill param)
        {
            return true;
        }

        protected override void OnDragged(GameObject obj, Vector2 selected_pos )
        {
            // Drags are dropped while touch is blocked.
            if (this.ReviveCoroutine())
            {
                return ;
            }

            base.OnDragged(obj, selected_pos);

            if(null != OnDragged2)
            {
                OnDragged2();
            }
        }

        public override void StartDragLine(Vector2 selected_pos)
		{
            // This call resolves to this class's IsDragging, so a drag line starts only while
            // m_drag_locked is false.
            if (!IsDragging())
            {
                base.StartDragLine(selected_pos);
            }
        }

        //检测英雄点击
        protected override void OnPressState(GameObject selected_obj, bool isBegin )
        {
            // A set skill lock swallows both the press and the release.
            if (CreateSelectFlag())
            {
                return;
            }

            if (isBegin)
            {
                // This calls the base class's HasTouchId, not the hiding version below that
                // returns a skill ID. The first touch to press claims activeTouchId.
                if (!base.HasTouchId())
                {
                    activeTouchId = UICamera.currentTouchID;
                }

                TrySelect();
            }
            else
            {
                if (ReviveCoroutine())
                {
                    return;
                }

                // A release from any touch other than the one that pressed is ignored.
                if (activeTouchId != UICamera.currentTouchID)
                {
                    return;
                }

                if (!IsTouchValid())
                {
                    return;
                }

                if (null != dragLine)
                {
                    dragLine.Hide();
                }
                
                // Only a release that ends a drag issues a command. The try-lock target is told of
                // the release before HandleTapCommand runs.
                if( isDragging )
                {
                    if (CanBeControlled())
                    {
                        Vector2 pos = GetTouchPosition();
                        if (null != m_try_lock_target_soldier)
                        {
                            m_try_lock_target_soldier.OnTryLockRelease();
                        }

                        HandleTapCommand(pos);
                    }

                    isDragging = false;
                }

                // Resets the claimed touch, so the next press can take it.
                activeTouchId = -4;
            }
        }

        protected override void TrySelect()
        {
            base.TrySelect();

            if (null != OnSelected)
            {
                OnSelected();
            }
        }

        /// <summary>
        /// Setup step. It caches the wound and death states, plus the sing state if that clip
        /// exists, then marks the soldier initialized, builds animation rules and the blood bar,
        /// plays the first clip and reports the birth to FightController. The lock setters run
        /// after touch registration, so the hero starts with touch, skill and drag all locked.
        /// </summary>
        public new void IsSkillLocked( )
        {
            m_wound_anim_state = m_soldier_bone_animation[EncodedStringCache.GetString1520()];
            m_death_anim_state = m_soldier_bone_animation[EncodedStringCache.GetString925()];

            if (m_soldier_bone_animation.AnimationClipExists(EncodedStringCache.GetString2371()))
            {
                m_sing_anim_state = m_soldier_bone_animation[EncodedStringCache.GetString2371()];
            }
            
			m_has_init  = true;

            InitAnimationRule();
            InitBloodBar();
            base.CreateSelectFlag();
            UpdateDepth();
            PlayAnimation(EncodedStringCache.GetString248());
            TurnFaceToTarget(Vector3.zero);
            ((IntroBehaviours.HeroBehaviour)this).RegisterTouchEvents();
            SetTouchBlocked(true);
            SetSkillLocked(true);
            SetDragLocked(true);
            Battle2.FightController.GetInstance().NotifySoldierBirth(this);
        }

        public void SetRallyPosition(FormationSlot slot)
        {
           rallyPosition = slot;
        }

        /// <summary>
        /// This override always reports that no new target was found.
        /// </summary>
        protected override bool TrySearchNewTarget()
        {
            return false;
        }

        /// <summary>
        /// Blocks touch, hides any drag line, and schedules StartSilence through SetSoldierSilence.
        /// </summary>
        public new void RegisterTouchEvents( )
        {
            isLockSelected = true;

            SetTouchBlocked(true);
            if (null != dragLine)
            {
                dragLine.Hide();
            }
            StartCoroutine(SetSoldierSilence());
        }

        IEnumerator SetSoldierSilence( )
        {
            // The wait before silence depends on state. It is 1 s while an attack animation is
            // running, or in any state other than WAITING or MOVE. In WAITING it is zero. In MOVE
            // it is the travel time to m_target_pos, so 6 units at speed magnitude 3 gives 2 s.
            if (!m_attack_animation_over)
            {
                yield return new WaitForSeconds(1);
            }
            else
            {
                switch (m_soldier_state)
                {
                    case SoldierState.WAITING:
                        {

                            yield return new WaitForSeconds(0);

                        }
                        break;
                    case SoldierState.MOVE:
                        {
                            Vector2 self_pos = PivotLocalPosition();
                            float duition_time = Vector2.Distance(self_pos, m_target_pos) / (ComputeMoveSpeed().magnitude);
                            yield return new WaitForSeconds(duition_time);
                        }
                        break;
                    default:
                        {
                            yield return new WaitForSeconds(1);
                        }
                        break;
                }
            }

            StartSilence();
        }

        public new bool CreateSelectFlag()
        {
            return m_skill_locked;
        }

        public new void SetSkillLocked(bool state)
        {
            m_skill_locked = state;
        }

        public new bool ReviveCoroutine()
        {
            return m_touch_blocked;
        }

        private void SetTouchBlocked(bool state)
        {
            m_touch_blocked = state;
        }

        public new bool IsDragging()
        {
            return m_drag_locked;
        }

        public void SetDragLocked(bool state)
        {
            m_drag_locked = state;
        }

        //设置英雄移动目标点
        public void MoveHeroTo(Vector3 target_pos )
        {
            MoveToPosition(target_pos);
        }

        /// <summary>
        /// 设置英雄的抵挡目标
        /// </summary>
        /// <param name="target">Target.</param>
        public void SelectTarget(BaseSoldierBehaviour target)
        {
            // A non-null target is set, but the hero runs to it only if the change to RUNNING is
            // accepted. A null target just clears the current one.
            if (null != target)
            {
                SetNewTarget(target);

                if (ChangeState(SoldierState.RUNNING))
                {
                    MoveToTarget(m_target_soldier);
                }
            }
            else
            {
                SetNewTarget(null);
            }
        }

        //设置英雄施放技能
        public new int HasTouchId()
        {
            // Returns a random normal skill ID taken from the base soldier.
            return GetRandomNormalSkillID();
        }

        //英雄成功施放技能
        public override bool UseSkill(int skill_id)
        {
            bool ret = base.UseSkill(skill_id);

            // OnSkillStarted fires even when the base UseSkill returned false.
            if (null != OnSkillStarted)
            {
                OnSkillStarted();
            }

            return ret;
        }

        //技能释放成功后
        public override void OnSkillOver(SkillBehaviour skill_behaviour)
        {
            base.OnSkillOver(skill_behaviour);

            if (null != OnSkillEnded)
            {
                OnSkillEnded();
            }
        }

        //英雄死亡
        protected override void Die()
        {
            ChangeState(SoldierState.DYING);
            // base.IsDragging reads the base class's drag state, not m_drag_locked.
            if (base.IsDragging())
            {
                dragLine.Hide();
            }

            HideSelectFlag();

            PlayAnimation(EncodedStringCache.GetString925());

            Battle2.FightController.GetInstance().HandleSoldierDeath(this);

            Battle2.AttackPositionManager.GetInstance().ReleaseAndRemoveSoldier(this);

            StartCoroutine(DieCoroutine());
        }

        private IEnumerator DieCoroutine()
        {
            // The two-second delay gives the death clip time to play before the attribute is
            // dropped and the object destroyed.
            yield return new WaitForSeconds(2f);

            m_soldier_attribute = null;
            GameObject.Destroy(gameObject);
        }
    }
}
