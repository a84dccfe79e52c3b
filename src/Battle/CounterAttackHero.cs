/*
 * A hero that strikes back: when a living hero is hit by an enemy-party caster, it targets and
 * chases that caster. A finished tap either sends it toward the soldier held as the try-lock
 * target or walks it to a clamped point on the ground. Once HP drops below 30% of max, hits with a
 * non-positive amount are skipped, so HeroBehaviour.ChangeHP leaves health untouched for them.
 */
using UnityEngine;
using Strings;
using Traps;

namespace Battle
{
    public class CounterAttackHero : HeroBehaviour
    {
        public HeroDoAction OnCounterStart;
        //是否允许英雄阻挡
        protected override bool ShouldApplyHit(Battle2.Skill param)
        {
            // A positive Slot value, which ChangeHP adds to health, always applies. Otherwise,
            // with max HP 100, a hero at 25 skips the hit and a hero at 30 takes it.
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

    public override void HandleTapCommand( Vector3 pos )
        {
            base.HandleTapCommand(pos);

            // The attack is flagged as over and stopped before any move, so a tap interrupts a
            // swing in progress.
            m_attack_animation_over = true;
                StopAttackAnimation();
                if (null != m_try_lock_target_soldier)
            {
                // This branch raises OnCounterStart and moves to the held soldier, but it does not
                // call SetNewTarget itself.
                if (null != OnCounterStart)
                    OnCounterStart();

                MoveToTarget(m_try_lock_target_soldier);

            }
            else
            {
                SetNewTarget(null);

                //Translate to world position
                Vector2 world_pos = UnityMiddleWare.ScreenToWorldPoint(m_camera, pos);
                Vector2 local_pos = UnityMiddleWare.WorldToLocalPoint(transform.parent, world_pos);
                Vector2 new_target_pos = Battle2.FightController.GetInstance().ClampToBorder(local_pos);

                MoveToPosition(new_target_pos);
            }
        }

        protected override Vector2 ComputeMoveSpeed()
        {
            if (SoldierState.MOVE != m_soldier_state)
            {
                if (null != m_target_soldier)
                {
                    // While not in MOVE state, the attack slot near the target is fetched into
                    // m_target_pos each time speed is computed, before the base computation runs.
                    Battle2.AttackPositionManager.GetInstance().TryGetAttackPosition(this, m_target_soldier, ref m_target_pos);
                
                }
            }
            
            return base.ComputeMoveSpeed();
        }

        public override void OnHitted(SkillBehaviour caster_skill, Battle2.Skill param)
        {
            base.OnHitted(caster_skill, param);

            if( null != caster_skill )
            {
                if (null != caster_skill.Caster)
                {
                    BaseSoldierBehaviour caster_skill_creator = caster_skill.Caster;

                    // Only a living hero hit by an enemy-party caster retargets and chases.
                    // Casters from any other party leave the target as it is.
                    if (IsAlive() &&
                        caster_skill_creator.GetParty() == PARTY_TYPE.PT_ENEMY)
                    {
                        SetNewTarget(caster_skill_creator);

                        MoveToTarget(caster_skill_creator);
                    }
                }
            }
        }

        //结束沉默
        public override void EndSilence()
        {

            // Ending silence returns the hero to WAITING and plays the same clip that
            // HeroBehaviour's setup starts with.
            ChangeState(SoldierState.WAITING);
            PlayAnimation(EncodedStringCache.GetString248());
        }
    }
}
