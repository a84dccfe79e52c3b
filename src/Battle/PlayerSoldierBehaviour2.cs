/*
 * Player-side hero targeting built on HeroBehaviour. A tap either locks onto a candidate soldier
 * or walks to the tapped map point, clamped to the fight border. Automatic search takes the
 * nearest enemy and may switch to the auto skill. Births, moves and hits of other soldiers can
 * each trigger retargeting. EngageTarget is the shared decision point: with an ACTIVE or AUTO
 * current skill it faces, sets the target and starts fight output, and with any other skill it
 * walks to the soldier. While isMovingByPlayer is set, a birth no longer pulls the hero off its
 * player-given move.
 */
namespace Battle
{
    using Battle2;
    using Strings;
    using Traps;
    using UnityEngine;

    public class PlayerSoldierBehaviour2 : IntroBehaviours.HeroBehaviour
    {
        public PlayerSoldierBehaviour2()
        {
        }

        protected override void Awake()
        {
            base.Awake();
        }

        public override void HandleTapCommand(UnityEngine.Vector3 screenPosition)
        {
            // Taps are ignored completely while the hero is action-protected.
            if (!this.IsInActionProtect())
            {
                // A candidate counts only after it has initialised. A tap on the soldier already
                // targeted does nothing, and not even the base handling runs.
                if ((this.m_try_lock_target_soldier != null) && this.m_try_lock_target_soldier.HasInit())
                {
                    if (!BaseSoldierBehaviour.IsSameSoldier(this.m_try_lock_target_soldier, this.GetTargetSoldier()))
                    {
                        base.HandleTapCommand(screenPosition);
                        this.isMovingByPlayer = true;
                        this.EngageTarget(this.m_try_lock_target_soldier);
                    }
                }
                else
                {
                    base.HandleTapCommand(screenPosition);
                    // Dropping the target first keeps the walk from being turned into a chase.
                    this.SetNewTarget(null);
                    this.isMovingByPlayer = true;
                    // Converts screen to world to the parent's local space and clamps to the fight
                    // border, giving MoveToPosition a parent-local point inside the field.
                    Vector2 worldPoint = (Vector2) UnityMiddleWare.ScreenToWorldPoint(this.m_camera, screenPosition);
                    Vector2 localPoint = (Vector2) UnityMiddleWare.WorldToLocalPoint(this.m_trans.parent, worldPoint);
                    Vector2 position = (Vector2) FightController.GetInstance().ClampToBorder((Vector3) localPoint);
                    this.MoveToPosition(position);
                }
            }
        }

        protected override bool TrySearchNewTarget()
        {
            // A locked target is kept, so the search only fills an empty slot.
            if (!this.HasLockTarget())
            {
                BaseSoldierBehaviour target = FightController.GetInstance().FindNearestInSearchRange(this);
                this.SetNewTarget(target);
            }
            SkillInstance skillAttribute = this.GetSoldierAttribute().FindSkill(this.m_current_skill_id);
            // The auto skill is considered only when the current skill is missing or NORMAL. An
            // auto skill id of 0 means there is none.
            if ((skillAttribute == null) || (skillAttribute.GetSkillType() == SKILL_TYPE.NORMAL))
            {
                int auto_skill_id = this.GetAutoSkillID();
                if (auto_skill_id != 0)
                {
                    skillAttribute = this.GetSoldierAttribute().FindSkill(auto_skill_id);
                    if ((skillAttribute != null) && (skillAttribute.GetSkillType() == SKILL_TYPE.AUTO))
                    {
                        // Switching m_current_skill_id makes later EngageTarget and
                        // TargetAtOutputRange calls use the auto skill's type and cast distance.
                        this.m_current_skill_id = auto_skill_id;
                        this.SetSkillTarget(skillAttribute);
                        this.UseSkill(skillAttribute);
                        return true;
                    }
                }
            }
            // Returns true when the hero acted, either by casting the auto skill or by engaging a
            // locked target.
            if (this.HasLockTarget())
            {
                this.EngageTarget(this.GetTargetSoldier());
                return true;
            }
            return false;
        }

        public override void OnSoldierBirth(BaseSoldierBehaviour birthSoldier)
        {
            // Births outside the fight border are ignored.
            if (FightController.GetInstance().IsInBorder(birthSoldier))
            {
                // During an automatic move toward a target, the newcomer wins only if it is
                // strictly closer. For example, self (0,0), target (10,0) and newcomer (6,0) give
                // 6 < 10, so the hero engages the newcomer. At equal distance the current target
                // is kept.
                if (((this.m_soldier_state == SoldierState.Move) && !this.isMovingByPlayer) && ((birthSoldier != null) && (this.GetTargetSoldier() != null)))
                {
                    Vector2 newcomerPos = (Vector2) birthSoldier.PivotLocalPosition();
                    Vector2 targetPos = (Vector2) this.GetTargetSoldier().PivotLocalPosition();
                    Vector2 selfPos = (Vector2) this.PivotLocalPosition();
                    if (Vector2.Distance(selfPos, newcomerPos) < Vector2.Distance(selfPos, targetPos))
                    {
                        this.EngageTarget(birthSoldier);
                    }
                }
                else
                {
                    // In every other case the birth is handled like a move of that soldier.
                    this.OnSoldierMove(birthSoldier);
                }
            }
        }

        public override void OnSoldierMove(BaseSoldierBehaviour movedSoldier)
        {
            // Null, self and moves seen while this hero is dead or in syncope are dropped before
            // the base gets them.
            if ((null == movedSoldier) || (BaseSoldierBehaviour.IsSameSoldier(movedSoldier, this) || (this.m_soldier_state == SoldierState.Dead || this.IsSyncope())))
            {
                return;
            }
            base.OnSoldierMove(movedSoldier);
            if (movedSoldier != null)
            {
                // The base is still told about dying or vanishing soldiers, but they never become
                // targets here.
                if ((movedSoldier.CurrentState == SoldierState.Dying) || (movedSoldier.CurrentState == SoldierState.Vanish))
                {
                    return;
                }
            }
            if (BaseSoldierBehaviour.IsSameSoldier(this.m_target_soldier, movedSoldier))
            {
                // When the current target moved, the hero re-faces it and chases it again, with a
                // crossfaded animation if it is slide-moving.
                this.TurnFaceToTarget(this.m_target_soldier);
                if (this.m_is_slide_move)
                {
                    this.MoveToTargetWithCrossFadeAnimation(this.m_target_soldier);
                }
                else
                {
                    this.MoveToTarget(this.m_target_soldier);
                }
            }
            else if (this.CanAutoSetNewTarget() && this.IsAtSearchRange(movedSoldier))
            {
                // Soldiers other than the target are engaged only if auto-retargeting is allowed
                // and they are in search range.
                this.EngageTarget(movedSoldier);
            }
        }

        public override void OnHitted(SkillBehaviour skill, Skill type)
        {
            base.OnHitted(skill, type);
            // The hero reacts only while alive and only to a hit whose skill has a caster.
            if ((this.IsAlive() && (skill != null)) && (skill.Caster != null))
            {
                BaseSoldierBehaviour caster = skill.Caster;
                // Only active skills provoke a counter-engagement, and only against a living
                // caster.
                if ((Skill.IsActive(type) && this.CanAutoSetNewTarget()) && caster.IsAlive())
                {
                    this.EngageTarget(caster);
                }
            }
        }

        protected void EngageTarget(BaseSoldierBehaviour soldier)
        {
            SkillInstance skillAttribute = this.GetSoldierAttribute().FindSkill(this.m_current_skill_id);
            if (skillAttribute != null)
            {
                if ((skillAttribute.GetSkillType() == SKILL_TYPE.ACTIVE) || (skillAttribute.GetSkillType() == SKILL_TYPE.AUTO))
                {
                    this.TurnFaceToTarget(soldier);
                    this.SetNewTarget(soldier);
                    this.StartFightOutput();
                    return;
                }
            }
            // With a missing or other skill type, the hero just walks, and SetNewTarget is not
            // called here.
            this.MoveToTarget(soldier);
        }

        protected override void StartFightOutput()
        {
            SkillInstance skillAttribute = this.GetSoldierAttribute().FindSkill(this.m_current_skill_id);
            if (skillAttribute != null)
            {
                if ((skillAttribute.GetSkillType() == SKILL_TYPE.ACTIVE) || (skillAttribute.GetSkillType() == SKILL_TYPE.AUTO))
                {
                    // A special-cast skill against a locked target that is out of range makes the
                    // hero walk first instead of casting. If the state change to Move is refused,
                    // a warning with the state is logged. In both cases the base output is
                    // skipped.
                    if ((skillAttribute.IsSpecialCastCondition() && this.HasLockTarget()) && !this.TargetAtOutputRange())
                    {
                        if (this.ChangeState(SoldierState.Move))
                        {
                            this.MoveToTarget(this.m_target_soldier);
                        }
                        else
                        {
                            UnityMiddleWare.LogWarning(EncodedStringCache.aXF() + SoldierState.Move);
                        }
                        return;
                    }
                }
                // The base output runs only when the current skill was found, so a missing skill
                // starts nothing.
                base.StartFightOutput();
            }
        }

        protected override bool TargetAtOutputRange()
        {
            if (this.m_target_soldier != null)
            {
                SkillInstance skillAttribute = this.GetSoldierAttribute().FindSkill(this.m_current_skill_id);
                if (skillAttribute != null)
                {
                    if ((skillAttribute.GetSkillType() == SKILL_TYPE.ACTIVE) || (skillAttribute.GetSkillType() == SKILL_TYPE.AUTO))
                    {
                        // Range is a box test on the gap left after both bodies' half-widths are
                        // taken off each axis. Body width x is used for the y axis as well.
                        // Example: cast (100,40), self at (0,0), target at (150,20), widths 40 and
                        // 60 give (150,20)-(20,20)-(30,30) = (100,-30), which is in range.
                        // Overlapping bodies give negative gaps and also count as in range.
                        Vector2 castDistance = skillAttribute.GetCastDistance();
                        Vector2 selfPos = (Vector2) this.PivotLocalPosition();
                        Vector2 gap = ((Vector2) this.m_target_soldier.PivotLocalPosition()) - selfPos;
                        gap.x = Mathf.Abs(gap.x);
                        gap.y = Mathf.Abs(gap.y);
                        gap = (gap - new Vector2(this.GetBodySize().x / 2f, this.GetBodySize().x / 2f)) - new Vector2(this.m_target_soldier.GetBodySize().x / 2f, this.m_target_soldier.GetBodySize().x / 2f);
                        if ((gap.x <= castDistance.x) && (gap.y <= castDistance.y))
                        {
                            return true;
                        }
                        return false;
                    }
                }
                // Other skill types use the base range check. With no target the answer is always
                // false.
                return base.TargetAtOutputRange();
            }
            return false;
        }
    }
}
