/*
 * Monster that scripted intro steps drive. It starts silenced with no target, never looks for
 * targets itself, and fights only when EngageTarget hands it one. Facing comes from mTowardType,
 * which is left by default, set by InitTowardAndEnter and applied again in InitBehaviour.
 * MonsterMoveCallback and SkillOverCallback let callers react when it moves or finishes a skill.
 * Melee attacks measure distance edge to edge and walk toward a target that is out of reach. Die
 * plays a death animation, then blinks and destroys a right-party monster or hides any other;
 * RemoveFromBattle destroys it at once.
 */
using UnityEngine;
using System.Collections;
using SmoothMoves;
using System.Collections.Generic;
using UniLua;
using IntroBehaviours;
using Traps;
using Battle2;

namespace Buffs
{
    // 怪物
	public class MonsterSoldier : LuaMonsterBehaviour
	{
        public delegate void MonsterMove();
        /// <summary>
        /// Fired from OnSoldierMove each time this monster moves; MonsterMoveIntro uses it to check
        /// the distance travelled.
        /// </summary>
        public MonsterSoldier.MonsterMove MonsterMoveCallback = null;
        public delegate void SkillOverDelegate();
        /// <summary>
        /// Fired after every skill ends, once the base handling and the target reset are done.
        /// </summary>
        public MonsterSoldier.SkillOverDelegate SkillOverCallback = null;
        /// <summary>
        /// Stays left unless InitTowardAndEnter is given another direction.
        /// </summary>
        SoldierTowardType mTowardType = SoldierTowardType.STT_LEFT;

        public void MoveTo(Vector3 targetPos)
        {
            // Moves toward a local-scene point; MonsterMoveIntro calls it with its configured
            // target.
            MoveToPosition(targetPos);
        }
        
        /// <summary>
        /// Applies a skill's health change unless the skill is of kind d or the monster is already
        /// dead. Death passives fire only when that change kills the monster.
        /// </summary>
        public override void ChangeHP(Skill sai)
        {
            if (sai != null && sai.Kind() != App.Smithy.BloodFlyType.d && this.m_soldier_state != SoldierState.eBS_DIE)
            {
                m_soldier_attribute.AddHealth(sai.Slot());
                RefreshBloodBar(sai);

                // The death passives get the killing skill's config and this monster's attribute,
                // and they run after Die has switched the state.
                if (!this.IsAlive())
                {
                    Die();
                    PassiveSkillDispatcher.DispatchPassiveSkill(sai.Config(), this.GetSoldierAttribute(), PASSIVE_SKILL_TYPE.PST_SKILL_EXECUTE);
                }
            }
        }

        protected override bool TrySearchNewTarget()
        {
			// Returning false keeps the monster from acquiring targets on its own.
			return false;
		}

        public override void OnSoldierMove(BaseSoldierBehaviour soldier)
        {
            // Move events for other soldiers go straight to the base handler.
            if (BaseSoldierBehaviour.IsSameSoldier(soldier, this))
            {
                if (MonsterMoveCallback != null)
                {
                    MonsterMoveCallback();
                }
            }
            base.OnSoldierMove(soldier);
        }

        protected override float Sing()
        {
            SkillInstance skillLogic = this.GetSoldierAttribute().FindSkill(m_current_skill_id);

            // Normal attack actions return 0 instead of the base value; other skills keep
            // base.Sing().
            if (this.IsNormalAttackAction(skillLogic.GetCastAction()))
            {
                return 0;
            }

            return base.Sing();
        }

        public override void OnSkillOver(SkillBehaviour skill)
        {
            base.OnSkillOver(skill);
            // The target is cleared after each skill, before the callback fires.
            m_target_soldier = null;
            if (SkillOverCallback != null)
            {
                SkillOverCallback();
            }
        }

        protected override void InitBehaviour()
        {
            base.InitBehaviour();
            // Stays silenced and without a target until EngageTarget, or an intro step, ends the
            // silence.
            this.StartSilence();
            this.SetNewTarget(null);

            Quaternion orientation = this.m_soldier_bone_animation.transform.localRotation;
            // Left facing rotates the bone animation 180 degrees about Y; right facing resets the
            // rotation to zero.
            if (mTowardType == SoldierTowardType.STT_LEFT)
            {
                orientation.eulerAngles = new Vector3(0, 180, 0);
                FaceToward = FACE_TOWARD.LEFT;  
            }
            else
            {
                orientation.eulerAngles = Vector3.zero;
                FaceToward = FACE_TOWARD.RIGHT;
            }
            this.m_soldier_bone_animation.transform.localRotation = orientation;
        }

        protected override void OnReach()
        {
            base.OnReach();
        }

        protected override void Die()
        {
			// The teardown runs only on the first death, while the Lua die function below is
			// called on every call.
			if (this.m_soldier_state != SoldierState.eBS_DIE)
			{
				this.ChangeState(SoldierState.eBS_DIE);
				
				this.ReleaseTryLockTarget();
                AttackPositionManager.GetInstance().ReleaseAndRemoveSoldier(this);
				this.GetSoldierAttribute().ClearBuffs();
				
				CastSkillEffect.Instance.StopAllEffect(this);
				this.MyStopAllCoroutines();
				// All other coroutines are stopped first, so the death coroutine started here is
				// not caught by that stop.
				StartCoroutine(DieCoroutine());

				HideSelectFlag();
			}
			
			// Calls the Lua die function with this monster as its single argument and expects no
			// results.
			if (LuaRuntime.GetInstance().TryPushFunctionRef(dieFunctionIndex))
			{
				luaState.PushLightUserData(this);
				luaState.Call(1, 0);
			}
		}
		
		private IEnumerator DieCoroutine()
		{
			StopAnimation();
			this.PlayAnimation(Strings.EncodedStringCache.GetString925());
			
			// Waits for the death animation's length plus half a second.
			yield return new WaitForSeconds(m_death_anim_state.length + 0.5f);
			
			if(this.GetParty() == PARTY_TYPE.PT_RIGHT)
			{
				// Right-party monsters blink between half and full alpha five times, 0.06 s per
				// half, 0.6 s in all, before being destroyed; others are only deactivated.
				for(int index = 0; index < 5; index++)
				{
					m_soldier_bone_animation.SetMeshColor(new Color(1f, 1f, 1f, 0.5f));
					yield return new WaitForSeconds(0.06f);

					m_soldier_bone_animation.SetMeshColor(new Color(1f, 1f, 1f, 1.0f));
					yield return new WaitForSeconds(0.06f);
				}
				this.Destory();
			}
			else
			{
				this.gameObject.SetActive(false);
			}
		}
		
		protected override void StartFightOutput()
		{
			SkillInstance current_skill_logic = this.GetSoldierAttribute().FindSkill(m_current_skill_id);

            // With no current skill, nothing is output at all.
            if (current_skill_logic != null)
            {
                if (this.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ART_MELEE)
                {
					// A melee attack skill with a special cast condition, combined with a locked
					// target out of reach, makes the monster walk to the target instead of
					// attacking.
					if (current_skill_logic.GetSkillType() == SKILL_TYPE.ST_ATTACK && current_skill_logic.IsSpecialCastCondition() &&
					    this.HasLockTarget() && this.TargetAtOutputRange() == false)
					{
						if (ChangeState(SoldierState.eBS_MOVING))
						{
							this.MoveToTarget(m_target_soldier);
						}
						else
						{
							// If the switch to moving is refused, only a warning naming the
							// requested state is logged.
							UnityMiddleWare.LogWarning(L.GetContent(L.QM_F_A_ERROR01) + SoldierState.eBS_MOVING);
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
            // Only melee monsters with a target and a current attack skill use the distance check
            // below. A melee monster with no target is out of range, and every other case defers
            // to the base.
            if (this.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ART_MELEE)
            {
                if (this.m_target_soldier != null)
                {
                    SkillInstance current_skill_logic = this.GetSoldierAttribute().FindSkill(m_current_skill_id);
                    if (current_skill_logic != null)
                    {
                        if (current_skill_logic.GetSkillType() == SKILL_TYPE.ST_ATTACK)
                        {
                            Vector2 rangeSkillrange = current_skill_logic.GetCastDistance();

                            Vector2 mSoldierPosition = (Vector2)this.PivotLocalPosition();
                            Vector2 targetPosition = (Vector2)this.m_target_soldier.PivotLocalPosition();

                            Vector2 mSkillRange = targetPosition - mSoldierPosition;
                            mSkillRange.x = Mathf.Abs(mSkillRange.x);
                            mSkillRange.y = Mathf.Abs(mSkillRange.y);
                            // Computes the edge-to-edge gap, subtracting half of each body's x
                            // size on both axes. Self at (0,0), target at (5,1), both widths 2:
                            // (5,1) - (1,1) - (1,1) = (3,-1), which is in range when the cast
                            // distance is at least 3 in x and -1 in y.
                            mSkillRange = mSkillRange - new Vector2(this.GetBodySize().x / 2, this.GetBodySize().x / 2) - new Vector2(this.m_target_soldier.GetBodySize().x / 2, this.m_target_soldier.GetBodySize().x / 2);
                            if (mSkillRange.x <= rangeSkillrange.x && mSkillRange.y <= rangeSkillrange.y)
                            {
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            return base.TargetAtOutputRange();
                        }
                    }
                    else
                    {
                        return base.TargetAtOutputRange();
                    }
                }
                else
                {
                    return false;
                }
            }

            return base.TargetAtOutputRange();
        }
		#region MonsterPublicMethod
        /// <summary>
        /// Looks up the bone animation and sets facing before entering the scene; mTowardType is
        /// kept so that InitBehaviour applies the same facing.
        /// </summary>
        public void InitTowardAndEnter(SoldierTowardType towardType)
        {
            mTowardType = towardType;
            this.m_soldier_bone_animation = this.transform.Find(TableConst.BONEANIMATION_NAME).GetComponent<BoneAnimation>();
            Quaternion orientation = this.m_soldier_bone_animation.transform.localRotation;
			if (mTowardType == SoldierTowardType.STT_LEFT)
			{
				orientation.eulerAngles = new Vector3(0, 180, 0);
				FaceToward = FACE_TOWARD.LEFT;  
			}
			else
			{
				orientation.eulerAngles = Vector3.zero;
				FaceToward = FACE_TOWARD.RIGHT;
			}
			this.m_soldier_bone_animation.transform.localRotation = orientation;
            this.EnterScene();
        }
		
		/// <summary>
		/// Lifts the silence set in InitBehaviour, locks the given target and starts attacking.
		/// </summary>
		public void EngageTarget(BaseSoldierBehaviour soldier)
		{
			this.EndSilence();
			this.SetNewTarget(soldier);
			this.StartFightOutput();
		}

        /// <summary>
        /// Does the same cleanup as Die but destroys the monster at once, with no death animation,
        /// no Lua call and no first-death guard.
        /// </summary>
        public void RemoveFromBattle()
        {
            this.ChangeState(SoldierState.eBS_DIE);

            this.ReleaseTryLockTarget();
            AttackPositionManager.GetInstance().ReleaseAndRemoveSoldier(this);
            this.GetSoldierAttribute().ClearBuffs();

            CastSkillEffect.Instance.StopAllEffect(this);
            this.MyStopAllCoroutines();
            Destory();

            HideSelectFlag();
        }
		#endregion
	}
}
