/*
 * Controls a player hero that supports its own party, choosing wounded allies rather than enemies.
 * It picks the lowest-HP ally once that ally is at or below 85% health. Otherwise it scans the
 * targetable allies from a random cut-off for any ally that is not at full HP. Players steer it by
 * tapping: a soldier chosen under a drag line becomes the target, and any other point becomes a
 * move destination clamped to the battle border. Raycast picking and m_out_collider work together
 * so the hero can choose itself only after the pointer has left its own collider.
 */
using System.Collections.Generic;
using UnityEngine;
using Battle2;
using IntroBehaviours;
using Strings;
using Traps;

namespace Battle
{
	/// <summary>
	/// 自动回血士兵
	/// </summary>
	public class PlayerSoldierBehaviour : HeroBehaviour
	{
		private const float AUTO_HEAL_RATE = 0.85f;
		/// <summary>
		/// Set when a pick pass misses this hero's own collider and cleared on every tap; it gates
		/// self-selection in FindEnemyAtScreen.
		/// </summary>
		private bool m_out_collider;

		public PlayerSoldierBehaviour()
		{

		}

		public override bool IsPullActive()
		{
			return base.IsPullActive();
		}

		public override void SetPullActive(bool value)
		{
			base.SetPullActive(value);
			// Automatic healing targets are skipped while the player is steering the hero or when
			// it cannot be controlled.
			if (value && CanBeControlled() && !isMovingByPlayer)
			{
				BaseSoldierBehaviour tween = FightController.GetInstance().GetLowestHpSoldier(GetParty());
				if (tween != null)
				{
					SetNewTarget(tween);
					StartFightOutput();
				}
			}
		}

		protected override void UpdateEntranceState()
		{
			UpdateMoveState();
			if (m_soldier_state == SoldierState.BIRTH)
			{
				if (ReachDestination())
				{
					ChangeState(SoldierState.IDLE);

					// On arrival the first targetable hero with rally position 0 is targeted. If
					// none exists, null is passed, which clears the target.
					BaseSoldierBehaviour self_tween = null;
					List<BaseSoldierBehaviour> battle_background_list = FightController.GetInstance().GetTargetableSoldiers(GetParty());
					for (int i = 0; i < battle_background_list.Count; i++)
					{
						HeroBehaviour soldier_i = battle_background_list[i] as HeroBehaviour;
						if (soldier_i != null && soldier_i.GetRallyPosition() == 0)
						{
							self_tween = soldier_i;
							break;
						}
					}
					
					SetNewTarget(self_tween);
					StartFightOutput();
					FightController.GetInstance().CheckBattleState();
				}
			}
		}

		public override void HandleTapCommand(Vector3 position)
		{
			if(m_try_lock_target_soldier != null)
			{
				if( false == BaseSoldierBehaviour.IsSameSoldier(m_try_lock_target_soldier, GetTargetSoldier()))
				{
					SetNewTarget(m_try_lock_target_soldier);
					StartFightOutput();
				}
			}
			else
			{ 
				base.HandleTapCommand(position);

				// This flag holds back the automatic retargeting in SetPullActive.
				isMovingByPlayer = true;

				//调整攻击位置
				Vector2 screenToWorldPoint = (Vector2)UnityMiddleWare.ScreenToWorldPoint(m_camera, position);
				// The tap is converted from screen to world, then into the parent's local space,
				// before it is clamped to the border.
				Vector2 world_to_local_point = UnityMiddleWare.WorldToLocalPoint(m_trans.parent, screenToWorldPoint);
				Vector2 move_point = FightController.GetInstance().ClampToBorder(world_to_local_point);
				MoveToPosition(move_point);
			}
			m_out_collider = false;
		}

		protected override BaseSoldierBehaviour SetNewTarget(BaseSoldierBehaviour target)
		{
			if (false == BaseSoldierBehaviour.IsSameSoldier(target, m_target_soldier))
			{
				// Dying or spawning soldiers are refused, and the current target is kept.
				if (target != null && (target.CurrentState == SoldierState.DEAD || target.CurrentState == SoldierState.BIRTH))
				{
					return GetTargetSoldier();
				}
				
				AttackPositionManager.GetInstance().ClearApplicantFromTarget(this, m_target_soldier);
				// Stealthed soldiers and the Green1001 role cannot be targeted; giving one of them
				// clears the target instead.
				if (target != null && target.CurrentState != SoldierState.STEALTH && target.GetSoldierAttribute().RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.Green1001)
				{
					m_target_soldier = target;

					m_soldier_attribute.TargetSoldier(target.GetSoldierAttribute());
					PassiveSkillDispatcher.DispatchPassiveSkill(GetSoldierAttribute(), m_soldier_attribute.TargetSoldier(), PASSIVE_SKILL_TYPE.LEADING);
				}
				else
				{
					m_target_soldier = null;
					m_soldier_attribute.TargetSoldier(null);
				}

				// Any tentative drag-line choice is released once the target actually changes.
				ReleaseTryLockTarget();
			}
			return GetTargetSoldier();
		}

		protected override bool TrySearchNewTarget()
		{
			// No search happens here; the fight only resumes when a lock already exists.
			if (HasLockTarget())
			{
				StartFightOutput();
				return true;
			}

			return false;
		}

		protected override void UpdateLineStyle(BaseSoldierBehaviour target)
		{
			SetTryLockTarget(target);

			PARTY_TYPE other_party = PARTY_TYPE.INVALID;
			if (target != null)
			{
				other_party = target.GetParty();
			}

			PARTY_TYPE self_party = GetParty();
			// The extra line style appears only for a same-party target while the output type is
			// RECKLESS.
			if (self_party == other_party && GetOutputType() == SOLDIER_OUTPUT_TYPE.RECKLESS)
			{
				dragLine.SetLineType(Mode.Extra);
			}
			else
			{
				dragLine.SetLineType(Mode.Middle);
			}
		}

		public override BaseSoldierBehaviour FindEnemyAtScreen(Vector3 position)
		{
			BaseSoldierBehaviour try_target = null;
			//遍历自己是否触发碰撞器
			Ray ray = m_camera.ScreenPointToRay(position);
			RaycastHit[] hits = Physics.RaycastAll(ray);
			bool same_to_chose = false;
			for (int i = 0; i < hits.Length; i++)
			{
				Transform trans = hits[i].transform;
				// Only hits whose parent object has the expected name count as soldiers. Later
				// hits overwrite earlier ones, so the last qualifying ally wins.
				if (EncodedStringCache.aVo() == trans.parent.name)
				{
					BaseSoldierBehaviour soldier = trans.GetComponent<BaseSoldierBehaviour>();
					if (null != soldier && soldier.IsAlive() && !soldier.IsSyncope())
					{
						if (GetParty() == soldier.GetParty())
						{
							// This hero can pick itself only after an earlier pass has missed its
							// own collider.
							if (m_out_collider || !BaseSoldierBehaviour.IsSameSoldier(this, soldier))
							{
								try_target = soldier;
							}
						}

						if (BaseSoldierBehaviour.IsSameSoldier(this, soldier))
						{
							same_to_chose = true;
						}
					}
				}
			}

			if (!same_to_chose)
			{
				m_out_collider = true;
			}
			return try_target;
		}

		public override void OnSoldierMove(BaseSoldierBehaviour soldier)
		{
			if (null == soldier || BaseSoldierBehaviour.IsSameSoldier(soldier, this) || m_soldier_state == SoldierState.TASK ||
				true == IsSyncope())
			{
				return;
			}

			base.OnSoldierMove(soldier);

			//如果攻击目标 移动
			if (m_soldier_state != SoldierState.CHASE && BaseSoldierBehaviour.IsSameSoldier(m_target_soldier, soldier))
			{
				TurnFaceToTarget(soldier);
			}
		}

		protected override void StopFightOutput()
		{

		}

		protected override bool InitNewNormalOutput()
		{
			if (IsPullActive())
			{
				BaseSoldierBehaviour target = null;
				BaseSoldierBehaviour tween = FightController.GetInstance().GetLowestHpSoldier(GetParty());
				if (tween != null && ReachAutoHealCondition(tween))
				{
					target = tween;
				}
				else
				{
					List<BaseSoldierBehaviour> battle_background_list = FightController.GetInstance().GetTargetableSoldiers(GetParty());
					// The scan keeps the latest non-full ally and stops at the first index at or
					// past the roll with a target in hand. Example: roll 2, allies at 0 and 3
					// wounded, gives ally 0 at i=2; if only ally 3 is wounded, it gives ally 3.
					int save_roll = UnityMiddleWare.Random(0, battle_background_list.Count);
					for (int i = 0; i < battle_background_list.Count; i++)
					{
						BaseSoldierBehaviour soldier = battle_background_list[i];
						if (!BaseSoldierBehaviour.IsFullHp(soldier))
						{
							target = soldier;
						}

						if (i >= save_roll && target != null)
						{
							break;
						}
					}
				}

				if (target != null)
				{
					SetNewTarget(target);
					TurnFaceToTarget(target);
				}
			}

			return base.InitNewNormalOutput();
		}

		public override void OnSoldierHpChanged(BaseSoldierBehaviour soldier, Skill hp_change_type)
		{
			base.OnSoldierHpChanged(soldier, hp_change_type);
			if (IsPullActive() && !HasLockTarget() && IsCanAttackAndMove && soldier != null)
			{
				// Only wounded allies of this party trigger a new heal target while nothing is
				// locked.
				if(soldier.GetParty() == GetParty() && false == BaseSoldierBehaviour.IsFullHp(soldier))
				{
					SetNewTarget(soldier);
					StartFightOutput();
				}
			}
		}

		private bool ReachAutoHealCondition(BaseSoldierBehaviour soldier)
		{
			if(soldier != null)
			{
				float cur_hp = soldier.GetCurrentHP();
				float max_hp = soldier.GetMaxHP();
				// The check is a float ratio, for example 170/200 = 0.85 qualifies. A max HP of 0
				// gives NaN or infinity, so it does not qualify.
				if(cur_hp / max_hp <= AUTO_HEAL_RATE)
				{
					return true;
				}
			}
			return false;
		}
	}
}
