/*
 * Controls a soldier that reacts to other soldiers moving or spawning by facing, chasing or
 * retargeting them. Movement and birth events flow into AttackOrMoveToTarget, which sends
 * group-AoE and line-range skills through StartFightOutput and otherwise just walks toward the
 * target. For those two skill types, range is measured edge to edge on each axis instead of using
 * the base check. TrySearchNewTarget locks onto whatever JourneyFight.GetTopMargin finds, and may
 * switch the current skill to the auto skill before attacking.
 */
#pragma warning disable 1591
using UnityEngine;
using Battle2;
using IntroBehaviours;
using Strings;
using Traps;

namespace Battle
{
	/// <summary>
	/// 攻击士兵行为
	/// </summary>
	public class AttackSoldierBehaviour : SelectableSoldierBehaviour
	{
		public AttackSoldierBehaviour()
		{

		}

		public override void OnSoldierMove(BaseSoldierBehaviour soldier)
		{
			if(null == soldier || BaseSoldierBehaviour.IsSameSoldier(soldier, this) || m_soldier_state == SoldierState.TASK ||
				true == IsSyncope())
			{
				return;
			}

				base.OnSoldierMove(soldier);

				if (soldier != null)
				{
					// Dying and just-spawned soldiers are ignored as triggers.
					if (soldier.CurrentState == SoldierState.DEAD ||
						soldier.CurrentState == SoldierState.BIRTH)
					{
						return;
					}
				}

			if (BaseSoldierBehaviour.IsSameSoldier(m_target_soldier, soldier))
			{
				TurnFaceToTarget(m_target_soldier);
				// In slide mode the soldier always re-paths with a cross-fade, even when already
				// in range; otherwise it only moves when out of range.
				if (!m_is_slide_move)
				{
					if (!TargetAtOutputRange())
					{
						MoveToTarget(m_target_soldier);
					}
				}
				else
				{
					MoveToTargetWithCrossFadeAnimation(m_target_soldier);
				}
			}
			else
			{
				// A different soldier is adopted only if automatic retargeting is allowed and it
				// is within search range.
				if( true == CanAutoSetNewTarget() &&
					true == IsAtSearchRange(soldier) )
				{
					AttackOrMoveToTarget(soldier);
				}
			}
		}


		public override void OnSoldierBirth(BaseSoldierBehaviour soldier)
		{
			if (FightController.GetInstance().IsInBorder(soldier))
			{
				// While already walking to a target, a newborn soldier replaces it only if it is
				// strictly closer to this soldier's pivot.
				if( m_soldier_state == SoldierState.MOVE_TO &&
					soldier != null &&
					GetTargetSoldier() != null)
				{
					Vector2 tempSoldierPos = soldier.PivotLocalPosition();
					Vector2 tempTargetPos = GetTargetSoldier().PivotLocalPosition();
					Vector2 tempSelfPos = PivotLocalPosition();
					if(Vector2.Distance(tempSelfPos, tempSoldierPos) < Vector2.Distance(tempSelfPos, tempTargetPos) )
					{
						AttackOrMoveToTarget(soldier);
					}
				}
				else
				{
					OnSoldierMove(soldier);
				}
			}
		}

		public override void OnHitted(SkillBehaviour skillBehaviour, Skill hp_change_type)
		{
			base.OnHitted(skillBehaviour, hp_change_type);
		}

		protected override void StartFightOutput()
		{
			SkillInstance skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
			if (skill != null)
			{
				// Re-evaluate area targets first, so the skill is aimed at a better target when
				// the evaluation succeeds and names a soldier other than the current one.
				if (skill.GetSkillType() == SKILL_TYPE.GROUP_AOE || skill.GetSkillType() == SKILL_TYPE.LINE_RANGE)
				{
					TupleStruct<bool, bool, BaseSoldierBehaviour> check_result = skill.EvaluatePvpTargets(this);
					if (check_result.Value1 && check_result.Value3 != null && false == BaseSoldierBehaviour.IsSameSoldier(GetTargetSoldier(), check_result.Value3))
					{
						SetSkillTarget(skill);
					}
				}

				if (skill.GetSkillType() == SKILL_TYPE.GROUP_AOE || skill.GetSkillType() == SKILL_TYPE.LINE_RANGE)
				{
					// With a special cast condition, an out-of-range locked target is chased
					// instead of casting; a refused MOVE_TO transition only logs a warning.
					if (skill.IsSpecialCastCondition() && HasLockTarget() && !TargetAtOutputRange())
					{
						if ( ChangeState(SoldierState.MOVE_TO) )
						{
							MoveToTarget(m_target_soldier);
						}
						else
						{
							UnityMiddleWare.LogWarning(EncodedStringCache.aXF() + SoldierState.MOVE_TO);
						}

					}
					else
					{
						base.StartFightOutput();
					}
				}
				else
				{
					base.StartFightOutput();
				}
			}
		}

		protected override bool TargetAtOutputRange()
		{
			if (m_target_soldier != null)
			{
				SkillInstance skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
				if (skill != null)
				{
					// Only these two skill types use the per-axis check below; every other skill
					// falls back to the base range test.
					if (skill.GetSkillType() == SKILL_TYPE.GROUP_AOE || skill.GetSkillType() == SKILL_TYPE.LINE_RANGE)
					{
						Vector2 attack_range = skill.GetCastDistance();
						Vector2 self_pivot_position = PivotLocalPosition();
						Vector2 target_pivot_position = m_target_soldier.PivotLocalPosition();
						Vector2 distance = target_pivot_position - self_pivot_position;
						distance.x = Mathf.Abs(distance.x);
						distance.y = Mathf.Abs(distance.y);
						// Half of each body's width is subtracted from both axes, so range is
						// measured edge to edge. Example: bodies 2 and 4 wide, offset (5,1)
						// becomes (5,1)-(1,1)-(2,2) = (2,-2); with cast distance (3,2) both axes
						// are under the limits, so the result is true.
						distance = distance - new Vector2(GetBodySize().x / 2, GetBodySize().x / 2) - new Vector2(m_target_soldier.GetBodySize().x / 2, m_target_soldier.GetBodySize().x / 2);
						if ((distance.x < attack_range.x && distance.y < attack_range.y))
						{
							return true;
						}

						return false;
					}
				}
				return base.TargetAtOutputRange();
			}
			return false;
		}

		public override void LockTarget(BaseSoldierBehaviour target)
		{
			base.LockTarget(target);
			// Locking always starts movement toward the new target.
			MoveToTarget(target);
		}

		public override void EndSilence()
		{
			base.EndSilence();
			if (HasLockTarget())
			{
				MoveToTarget(m_target_soldier);
			}
			else
			{
				// With no lock after silence ends, a fresh target is searched for and locked.
				BaseSoldierBehaviour target = JourneyFight.GetTopMargin().FindTargetSoldier(this);
				LockTarget(target);
			}
		}

		protected override bool TrySearchNewTarget()
		{
			if (false == HasLockTarget())
			{
				BaseSoldierBehaviour target = JourneyFight.GetTopMargin().FindTargetSoldier(this);
				LockTarget(target);
			}

			SkillInstance skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
			// When the current skill is missing or ordinary, a nonzero auto skill id replaces it.
			// This replacement stays even if the new skill is not line-range.
			if (skill == null || skill.GetSkillType() == SKILL_TYPE.ORDINARY)
			{
				int buff_id = GetAutoSkillID();
				if (buff_id != 0)
				{
					m_current_skill_id = buff_id;

					skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
					// A line-range auto skill is aimed and cast at once, which skips the
					// attack-or-move step.
					if (skill != null && skill.GetSkillType() == SKILL_TYPE.LINE_RANGE)
					{
						SetSkillTarget(skill);
						UseSkill(skill);
						return true;
					}
				}
			}


			if (HasLockTarget())
			{
				AttackOrMoveToTarget(GetTargetSoldier());
				return true;
			}
			else
			{
				return false;
			}
		}

		protected void AttackOrMoveToTarget(BaseSoldierBehaviour target)
		{
			SkillInstance skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
			if (skill != null)
			{
				if (skill.GetSkillType() == SKILL_TYPE.GROUP_AOE || skill.GetSkillType() == SKILL_TYPE.LINE_RANGE)
				{
					// StartFightOutput makes its own range decision for these skill types, so no
					// move is issued here.
					StartFightOutput();
					return;
				}
			}
			MoveToTarget(target);
		}
	}
}

#pragma warning restore 1591
