/*
 * A player-steered hero that turns the end of a drag into either a fight order or a walk.
 * FindEnemyAtScreen returns the front-most living, non-syncope soldier of the hero's own party
 * under the touch, and UpdateLineStyle stores a given soldier as the try-lock target and styles
 * the drag line to match. On a tap, HandleTapCommand adopts the try-lock target through
 * SetNewTarget, which keeps only same-party soldiers, then raises OnTargetIsSelf or OnEnemyLocked.
 * Without a try-lock target, the hero walks to the clamped tap point, but only while canMove is
 * true.
 */
using UnityEngine;
using Strings;
using Traps;

namespace Battle
{
    public class PlayerControlledHero : HeroBehaviour
    {
        /// <summary>
        /// Set once a scan misses the hero's own collider and cleared after each tap command. While
        /// it is set, FindEnemyAtScreen may return the hero itself.
        /// </summary>
        private bool m_out_collider = false;
    public HeroBehaviour.HeroDoAction OnEnemyLocked;
    public HeroBehaviour.HeroDoAction OnTargetIsSelf;
    /// <summary>
    /// Changed only by SetSkillLocked. When false, a tap with no try-lock target does not move the
    /// hero.
    /// </summary>
    bool canMove = true;

    //是否允许英雄阻挡
    protected override bool ShouldApplyHit(Battle2.Skill param)
        {
            // Same filter as CounterAttackHero: positive amounts always apply, and other amounts
            // are skipped while HP is below 30% of max.
            if (param.Slot() > 0)
            {
                return true;
            }
            else if (GetCurrentHP() < (GetMaxHP() * 0.3f))
            {
                return false;
            }

            return true;
        }

    public override void HandleTapCommand( Vector3 pos)
    {
        
    base.HandleTapCommand( pos);

     m_attack_animation_over = true;
                if (null != m_try_lock_target_soldier)
            {
                //开始战斗
                SetNewTarget(m_try_lock_target_soldier);

                StartFightOutput();
                // SetNewTarget clears a target from another party, so OnTargetIsSelf fires only
                // when the hero picked itself. Any other result, null included, raises
                // OnEnemyLocked.
                if (m_target_soldier == this)
                {
                    if (null != OnTargetIsSelf)
                        OnTargetIsSelf();
                }
                else
                {
                    if (null != OnEnemyLocked)
                        OnEnemyLocked();
                }
            }
            else
            {
                if (canMove)
                {
                    //Translate to world position
                    Vector2 world_pos = UnityMiddleWare.ScreenToWorldPoint(m_camera, pos);
                    Vector2 local_pos = UnityMiddleWare.WorldToLocalPoint(transform.parent, world_pos);
                    Vector2 new_target_pos = Battle2.FightController.GetInstance().ClampToBorder(local_pos);

                    MoveToPosition(new_target_pos);
                }
            
            }
            m_out_collider = false;
        }

    /// <summary>
    /// This hides HeroBehaviour.SetSkillLocked, so the call inside HeroBehaviour's setup still sets
    /// m_skill_locked. Only calls made through a PlayerControlledHero reference change canMove.
    /// </summary>
    public new void SetSkillLocked(bool state)
    {
        canMove = state;
    }

         protected override BaseSoldierBehaviour SetNewTarget(BaseSoldierBehaviour new_target)
	    {
            // Setting the current target again changes nothing. Otherwise, the hero's claim on the
            // old target's attack positions is cleared first.
            if ( !BaseSoldierBehaviour.IsSameSoldier( new_target,m_target_soldier ) )
            {
                Battle2.AttackPositionManager.GetInstance().ClearApplicantFromTarget(this, m_target_soldier);

                //设置新的目标
                if (null != new_target)
                {
                    // Only a soldier of the hero's own party is kept. Its attribute becomes the
                    // attribute target and the get-enemy-attribute passive skills run. A soldier
                    // of any other party clears the target.
                    if (GetParty() == new_target.GetParty())
                    {
                        m_target_soldier = new_target;
                        m_soldier_attribute.TargetSoldier(new_target.GetSoldierAttribute());

                        PassiveSkillDispatcher.DispatchPassiveSkill(GetSoldierAttribute(), m_soldier_attribute.TargetSoldier(), PASSIVE_SKILL_TYPE.PST_GET_ENEMY_ATTRIBUTE);
                    }
                    else
                    {
                        m_target_soldier = null;
                        m_soldier_attribute.TargetSoldier(null);
                    }
                }
                else
                {
                    m_target_soldier = null;
                    m_soldier_attribute.TargetSoldier(null);
                }

                ReleaseTryLockTarget();
		    }
            
            // IsSkillLocked here returns m_target_soldier, so the result is the target after the
            // change.
            return IsSkillLocked();
    }

    protected override bool TrySearchNewTarget()
    {
                        
        // With a lock target, the hero starts its fight output and reports success. Otherwise it
        // returns false without searching.
        if (HasLockTarget())
        {
            StartFightOutput();

            return true;
        }

        return false;
    }

    public new BaseSoldierBehaviour IsSkillLocked( )
    {
       return m_target_soldier;
    }

        //设置尝试锁定目标
        protected override void UpdateLineStyle(BaseSoldierBehaviour target)
        {
            SetTryLockTarget(target);
            
            // A null target is compared as PT_NONE.
            PARTY_TYPE target_party = PARTY_TYPE.PT_NONE;


            if (null != target)
            {
                target_party = target.GetParty();
            }

            PARTY_TYPE self_party = GetParty();

            // The Extra line style is used only for a same-party target while the hero's output
            // type is SELF_FIGHT. Every other case gets Middle.
            if (self_party == target_party &&  GetOutputType() == SOLDIER_OUTPUT_TYPE.SELF_FIGHT)
            {
                dragLine.SetLineType(Battle2.Mode.Extra);
            }
            else
            {
                dragLine.SetLineType(Battle2.Mode.Middle);
            }
        }

        //监测hero碰撞
        public override BaseSoldierBehaviour FindEnemyAtScreen(Vector3 touch_pos )
        {
            BaseSoldierBehaviour soldier = null;
            Ray ray = m_camera.ScreenPointToRay(touch_pos);

            RaycastHit[] collider_hit_info = Physics.RaycastAll(ray);

            bool is_hero_touched = false;
            for ( int i = 0; i < collider_hit_info.Length; i++ )
            {
                Transform target_trans = collider_hit_info[i].transform;
                // A hit counts as a soldier only when its parent object carries the expected name.
                if (EncodedStringCache.GetString4917() == target_trans.parent.name)
                {
                    BaseSoldierBehaviour target_behaviour = target_trans.GetComponent<BaseSoldierBehaviour>();
                    
                    if (null != target_behaviour && target_behaviour.IsAlive() && !target_behaviour.IsSyncope())
                    {
                        if (GetParty() == target_behaviour.GetParty())
                        {
                            //检测是否是本身
                            if (m_out_collider || !BaseSoldierBehaviour.IsSameSoldier(this, target_behaviour))
                            {
                                // Among qualifying soldiers, the one with the smallest local z
                                // wins. For example, hits at z 5 and z 2 return the one at 2.
                                if (null == soldier || soldier.gameObject.transform.localPosition.z >
                                target_behaviour.gameObject.transform.localPosition.z)
                                {
                                    soldier = target_behaviour;
                                }
                            }
                        }


                        if (BaseSoldierBehaviour.IsSameSoldier(this, target_behaviour))
                        {
                            is_hero_touched = true;
                        }
                    }
                }
            }
            
            // A scan that does not hit the hero sets m_out_collider, and it stays set until
            // HandleTapCommand clears it.
            if (!is_hero_touched)
            {
                m_out_collider = true;
            }

            return soldier;
        }

        //当士兵发生移动 检查士兵战斗目标是否位相应
        public override void OnSoldierMove(BaseSoldierBehaviour soldier)
        {
            // Moves are ignored when the soldier is null or the hero itself, or when the hero is
            // dead or in syncope.
            if (null == soldier || BaseSoldierBehaviour.IsSameSoldier(soldier, this) || 
                SoldierState.DEAD == m_soldier_state ||  IsSyncope())
            {
                return;
            }

            base.OnSoldierMove(soldier);

            // A moving hero does not turn. A hero that is not moving turns to face its target when
            // that target moves.
            if (SoldierState.MOVE != m_soldier_state)
            {
                if (BaseSoldierBehaviour.IsSameSoldier(m_target_soldier, soldier))
                {
                    TurnFaceToTarget(soldier);
                }
            }
        }

/// <summary>
/// The cast reaches IntroBehaviours.HeroBehaviour.IsDragging and bypasses the hiding version in
/// HeroBehaviour, which returns m_drag_locked.
/// </summary>
public new bool RegisterTouchEvents()
{
    return ((IntroBehaviours.HeroBehaviour)this).IsDragging();
}
    }
}
