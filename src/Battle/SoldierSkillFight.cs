/*
 * Extends the monster fight behaviour for ranged skills with a special cast condition. When such a
 * skill has a locked target outside cast range, the soldier switches to moving toward the target
 * instead of starting the attack. The range test measures the gap between the two pivots on each
 * axis, subtracts half of each body's width, and compares the result with the skill's two-axis
 * cast distance.
 */
using UnityEngine;
namespace Battle {
    public class SoldierSkillFight : global::IntroBehaviours.LuaMonsterBehaviour {
        public SoldierSkillFight() : base() {
        }

        protected override void StartFightOutput() {
            global::Traps.SkillInstance skill = this.GetSoldierAttribute().FindSkill(this.m_current_skill_id);
            if (skill != null) {
                // All four conditions must hold; a melee skill, or a target already in range,
                // falls through to the normal attack below.
                if ((skill.GetSkillType() == SKILL_TYPE.RANGED || skill.GetSkillType() == SKILL_TYPE.MELEE_OR_RANGED) && skill.IsSpecialCastCondition() && this.HasLockTarget() && !this.TargetAtOutputRange()) {
                    if (this.ChangeState(global::Traps.SoldierState.MOVE_TO_TARGET)) {
                        this.MoveToTarget(this.m_target_soldier);
                    }
                    else {
                        UnityMiddleWare.LogWarning(global::Strings.EncodedStringCache.GetChangeStateFailedMessage() + global::Traps.SoldierState.MOVE_TO_TARGET);
                    }
                    // The attack is skipped even when the state change fails, so nothing is cast
                    // this time.
                    return;
                }
                // If the current skill id is not found, neither moving nor attacking happens.
                base.StartFightOutput();
            }
        }

        protected override bool TargetAtOutputRange() {
            if (this.m_target_soldier != null) {
                global::Traps.SkillInstance skill = this.GetSoldierAttribute().FindSkill(this.m_current_skill_id);
                if (skill != null && (skill.GetSkillType() == SKILL_TYPE.RANGED || skill.GetSkillType() == SKILL_TYPE.MELEE_OR_RANGED)) {
                    Vector2 castDistance = skill.GetCastDistance();
                    Vector2 selfPosition = this.PivotLocalPosition();
                    Vector2 targetPosition = this.m_target_soldier.PivotLocalPosition();
                    Vector2 offset = targetPosition - selfPosition;
                    offset.x = Mathf.Abs(offset.x);
                    offset.y = Mathf.Abs(offset.y);
                    // Body width (x) is used for both axes. Example: self at (0,0), target at
                    // (5,3), both widths 2: (5,3) minus (1,1) minus (1,1) gives (3,1), which is in
                    // range for a cast distance of (4,2). Overlapping bodies give negative values,
                    // which also count as in range.
                    offset = offset - new Vector2(this.GetBodySize().x / 2f, this.GetBodySize().x / 2f) - new Vector2(this.m_target_soldier.GetBodySize().x / 2f, this.m_target_soldier.GetBodySize().x / 2f);
                    if (offset.x <= castDistance.x && offset.y <= castDistance.y) {
                        return true;
                    }
                    return false;
                }
                // Skills of other types use the base range rule.
                return base.TargetAtOutputRange();
            }
            return false;
        }
    }
}
