/*
 * Gives the hero automatic targeting on top of the touch control it inherits. Pull mode widens the
 * search range, and movement, hits and ally damage can each pick a new target and call
 * StartFightOutput. A tap either attacks the enemy under the finger or moves the hero to the
 * tapped point, clamped to the battlefield. TrySearchNewTarget keeps a locked target or asks
 * FightController for the nearest soldier in range.
 */
using Battle2;
using Traps;
using Display;
using IntroBehaviours;
using System;
using UnityEngine;

namespace Battle
{
	public class AutoHeroBehaviour : HeroBehaviour
	{
		public override bool IsPullActive()
		{
			return base.IsPullActive();
		}

		/// <summary>
		/// The base call runs first, so isPullActive and the skill lock are settled before the
		/// range is picked. The distance from zero to GameConstant.AutoScreenSize is that size's
		/// diagonal; a 1280×720 size would give about 1468.6. Turning pull off restores the
		/// attribute's base range.
		/// </summary>
		public override void SetPullActive(bool active)
		{
			base.SetPullActive(active);
			if (this.isPullActive)
			{
				base.GetSoldierAttribute().FightSearchRange(Vector2.Distance(Vector2.zero, GameConstant.AutoScreenSize));
			}
			else
			{
				base.GetSoldierAttribute().FightSearchRange(base.GetSoldierAttribute().BaseSearchRange());
			}
		}

		public override void HandleTapCommand(Vector3 screenPosition)
		{
			if (!this.IsInActionProtect())
			{
				if (this.m_try_lock_target_soldier != null && this.m_try_lock_target_soldier.HasInit())
				{
					// A retarget is skipped only when the try-lock soldier is already the current
					// target and an attack animation is playing, so a repeated tap doesn't cut off
					// an attack in progress.
					if (!BaseSoldierBehaviour.IsSameSoldier(this.m_try_lock_target_soldier, this.GetTargetSoldier()) || !this.IsPlayingAttackAnimation())
					{
						base.HandleTapCommand(screenPosition);
						this.SetNewTarget(this.m_try_lock_target_soldier);
						this.StartFightOutput();
					}
				}
				else
				{
					base.HandleTapCommand(screenPosition);
					// Setting isMovingByPlayer makes InitAutoSkillOutput return false until
					// ReachDestination clears it, so the hero finishes the player's move before it
					// attacks on its own.
					this.isMovingByPlayer = true;
					Vector2 worldPoint = UnityMiddleWare.ScreenToWorldPoint(this.m_camera, screenPosition);
					Vector2 localPoint = UnityMiddleWare.WorldToLocalPoint(this.m_trans.parent, worldPoint);
					Vector2 position = FightController.GetInstance().ClampToBorder(localPoint);
					this.MoveToPosition(position);
				}
			}
		}

		protected override bool TrySearchNewTarget()
		{
			if (this.HasLockTarget())
			{
				this.StartFightOutput();
				return true;
			}
			// The search may return null; SetNewTarget(null) then clears the target, unless a live
			// forced target overrides it.
			BaseSoldierBehaviour baseSoldierBehaviour = FightController.GetInstance().FindNearestInSearchRange(this);
			this.SetNewTarget(baseSoldierBehaviour);
			if (this.HasLockTarget())
			{
				this.StartFightOutput();
				return true;
			}
			return false;
		}

		public override void OnSoldierMove(BaseSoldierBehaviour soldier)
		{
			// The hero ignores its own movement, and ignores all movement while in state G or
			// while stunned.
			if (null == soldier || BaseSoldierBehaviour.IsSameSoldier(soldier, this) || this.m_soldier_state == SoldierState.G || this.IsSyncope())
			{
				return;
			}
			base.OnSoldierMove(soldier);
			// If the current target moved, the hero only turns to face it (not in state E).
			// Otherwise a soldier entering the search range may become the new target.
			if (BaseSoldierBehaviour.IsSameSoldier(soldier, this.m_target_soldier) && this.m_soldier_state != SoldierState.E)
			{
				this.TurnFaceToTarget(soldier);
			}
			else if (this.CanAutoSetNewTarget() && this.IsAtSearchRange(soldier))
			{
				this.SetNewTarget(soldier);
				this.StartFightOutput();
			}
		}

		public override void OnHitted(SkillBehaviour skillBehaviour, Skill skill)
		{
			base.OnHitted(skillBehaviour, skill);
			if (this.IsAlive() && null != skillBehaviour && null != skillBehaviour.Caster)
			{
				BaseSoldierBehaviour caster = skillBehaviour.Caster;
				// The hero hits back at the caster of an active skill, if the caster is still
				// alive and auto-targeting is allowed.
				if (Skill.IsActive(skill) && this.CanAutoSetNewTarget() && caster.IsAlive())
				{
					this.SetNewTarget(caster);
					this.StartFightOutput();
				}
			}
		}

		public override void OnSoldierHpChanged(BaseSoldierBehaviour soldier, Skill skill)
		{
			base.OnSoldierHpChanged(soldier, skill);
			// This only runs while this hero holds the pull lock (see SetPullActive), so only the
			// chosen tank reacts when an ally takes damage from an active skill.
			if (this.IsPullActive() && ((IntroBehaviours.HeroBehaviour)this).IsSkillLocked() && null != soldier && soldier.GetParty() == this.GetParty() && Skill.IsActive(skill))
			{
				FightSoldier attacker = skill.Config();
				if (attacker != null && attacker.BaseParty() != this.GetParty())
				{
					BaseSoldierBehaviour attackerBehaviour = FightController.GetInstance().GetSoldierById(attacker.BaseParty(), attacker.UserSoldierId());
					// The hero switches only to a melee attacker of another party, one that isn't
					// its current target and whose id isn't in killedSoldierIds. This draws melee
					// attackers off its allies.
					if (null != attackerBehaviour && attacker.RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.MELEE && !BaseSoldierBehaviour.IsSameSoldier(attackerBehaviour, this.GetTargetSoldier()) && !this.killedSoldierIds.Contains(attackerBehaviour.GetUserSoldierID()))
					{
						this.SetNewTarget(attackerBehaviour);
						this.StartFightOutput();
					}
				}
			}
		}

		/// <summary>
		/// This returns a fixed 1500, whatever the attribute's search range is.
		/// </summary>
		public override float GetSearchRange()
		{
			return 1500f;
		}
	}
}
