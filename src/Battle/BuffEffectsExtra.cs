/*
 * Makes a target soldier wander by walking it to a chosen point and picking a new one on arrival.
 * HandleEvent starts the effect once and picks the first destination. While the effect plays, each
 * CheckExpire call steps the soldier toward m_target_pos at its fight move speed scaled by
 * Time.deltaTime, then chooses the next destination once it arrives. mParam selects the
 * destinations: 0 means random points inside the screen margins, and -1 or 1 mean far points to
 * the left or right at the soldier's current height. Removal clears the movement flag.
 */
using UnityEngine;
using Display;


namespace Battle
{
    public class BuffEffectsExtra : global::IntroBehaviours.Buff
    {
        public BuffEffectsExtra()
        {
            base.SetBuffType(global::BUFF_TYPE.RANDOM_MOVE);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.ATTRIBUTE);
        }
        /// <summary>
        /// True while a destination is set. RunToTargetPos only picks a new point when this is
        /// false, so CheckExpire clears it on arrival to get the next one.
        /// </summary>
        bool m_has_start_move = false;
        private int mParam;
        public override global::BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return global::BUFF_ACTION_TYPE.UNIVALID;
        }

        public override void InitializeBuff(global::Display.FightSoldier sourceSoldier, global::Display.FightSoldier targetSoldier, global::IntroBehaviours.Buff.BuffSource buffSource, float param, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(sourceSoldier, targetSoldier, buffSource, param, durationType, duration, interval);
            SetEffectPlaying(false);
            SetRemoved(false);
            // The int cast truncates, so only params that truncate to 0, -1 or 1 select a
            // destination rule in RandomTargetPos.
            mParam = (int)param;
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            SetEffectPlaying(false);
            SetRemoved(false);
            // With a null config, mParam keeps whatever value it already had.
            if (config != null)
            {
                mParam = (int)config.Param;
            }
        }

        private Vector2 m_target_pos = Vector2.zero;

        public override void HandleEvent(object eventData)
        {
            if (!IsRemoved())
            {
                if (targetSoldierBehaviour != null && targetSoldierAttribute != null)
                {
                    if (!IsEffectPlaying())
                    {
                        SetEffectPlaying(true);
                        RunToTargetPos();
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(global::Strings.EncodedStringCache.GetMissingRandomMoveTargetError());
                }
            }
        }

        private void RunToTargetPos()
        {
            if (!m_has_start_move)
            {
                m_has_start_move = true;
                m_target_pos = RandomTargetPos();
            }
        }

        private Vector2 RandomTargetPos()
        {
            float x = 0;
            float y = 0;

            // Any mParam other than 0, -1 or 1 leaves x and y at zero, so the destination is the
            // local origin.
            if (mParam == 0)
            {
                // The bounds span half the screen size on each side of the origin, pulled inward
                // by the fight controller's margins, so random points stay inside those margins.
                float minWidth = -GameConstant.AutoScreenSize.x / 2 + global::Battle2.FightController.LeftBorderMargin;
                float maxWidth = GameConstant.AutoScreenSize.x / 2 - global::Battle2.FightController.RightBorderMargin;
                float minHeight = -GameConstant.AutoScreenSize.y / 2 + global::Battle2.FightController.BottomBorderMargin;
                float maxHeight = GameConstant.AutoScreenSize.y / 2 - global::Battle2.FightController.GetTopMargin();

                x = UnityMiddleWare.Random(minWidth, maxWidth);
                y = UnityMiddleWare.Random(minHeight, maxHeight);
            }
            else if (mParam == -1)
            {
                // A fixed x of -2000 combined with the soldier's own y makes it walk straight left
                // along its current row; the 1 case mirrors this to the right.
                x = -2000;
                y = GetSoldierBehaviour().PivotLocalPosition().y;
            }
            else if(mParam == 1)
            {
                x = 2000;
                y = GetSoldierBehaviour().PivotLocalPosition().y;
            }

            
            return new Vector2(x, y);
        }

        public override void CheckExpire()
        {
            base.CheckExpire();
            // m_has_start_move must also be true, so a buff that has not yet received HandleEvent,
            // or has been stopped, does not move the soldier.
            if (IsEffectPlaying() && !IsRemoved() && m_has_start_move)
            {
                if (targetSoldierBehaviour.IsAlive())
                {
                    // RefreshMoveState is only called when the soldier actually moved during this
                    // call.
                    bool is_update_pos = UpdateMovePosition();
                    if (is_update_pos)
                    {
                        targetSoldierBehaviour.RefreshMoveState();
                    }

                    //是否执行完一次移动
                    if (ReachDestination())
                    {
                        m_has_start_move = false;
                        RunToTargetPos();
                    }
                }
            }
        }

        /// <summary>
        /// Arrival means being within 5 units of local distance from the destination.
        /// </summary>
        private bool ReachDestination()
        {
            bool result = true;
            Vector2 roleLocalPosition = (Vector2)targetSoldierBehaviour.PivotLocalPosition();
            if (Vector2.Distance(roleLocalPosition, m_target_pos) <= 5)
            {
                result = true;
                
            }
            else
            {
                result =  false;
            }
            return result;
        }

        private bool UpdateMovePosition()
        {
            Vector2 velocity = ComputerSpeed();
            // Steps of length 0.1 or less are skipped and reported as no move, so RefreshMoveState
            // is not called for negligible motion.
            if (Vector2.Distance(Vector2.zero, velocity) > 0.1f)
            {
                targetSoldierBehaviour.transform.localPosition += (Vector3)velocity;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns this frame's step toward the destination. For example, moving from (0,0) to
        /// (300,400) covers a distance of 500; with speed 100 and deltaTime 0.02 the step is
        /// (0.6,0.8) * 2 = (1.2,1.6). A step longer than the remaining distance is replaced by the
        /// exact remaining offset, so the soldier never overshoots.
        /// </summary>
        private Vector2 ComputerSpeed()
        {
            Vector2 velocity = Vector2.zero;
            Vector2 roleLocalPosition = (Vector2)targetSoldierBehaviour.PivotLocalPosition();
            Vector2 destinationLocalPosition = m_target_pos;
            float distance = Vector2.Distance(roleLocalPosition, destinationLocalPosition);
            // Skipping a zero distance avoids dividing by zero when normalising the direction.
            if (float.Epsilon < distance)
            {
                velocity = ((destinationLocalPosition - roleLocalPosition) / distance) * targetSoldierBehaviour.FightMoveSpeed * Time.deltaTime;
                float velocity_distance = Vector2.Distance(Vector2.zero, velocity);
                if (velocity_distance > distance)
                {
                    velocity = destinationLocalPosition - roleLocalPosition;
                }
            }
            return velocity;
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }
        protected override void SetRemoved(bool removed)
        {
            if (removed)
            {
                Stop();
            }
            base.SetRemoved(removed);
        }
        private void Stop()
        {
            if (IsEffectPlaying() && !IsRemoved())
            {
                if (targetSoldierAttribute != null && targetSoldierBehaviour != null)
                {
            
                    // base.SetRemoved is called directly, so this does not re-enter the overriding
                    // SetRemoved and Stop.
                    base.SetRemoved(true);
                    m_has_start_move = false;
                }
            }
        }
    }
}
