/*
 * Moves the buffed soldier to a point 50 units from the caster along the caster-to-target
 * direction, keeping it silenced while it moves. HandleEvent runs once, guarded by the
 * effect-playing flag: it starts silence and fixes the destination. CheckExpire, after the base
 * call, then moves the transform each call at m_speed units per second. It refreshes move state
 * when a step was taken and ends silence once the soldier is within 5 units of the destination.
 * SetRemoved(true) also ends silence if HandleEvent had run.
 */
using UnityEngine;
using GameConfig;
using IntroBehaviours;
using Display;
using Battle2;

namespace Battle
{
    /// <summary>
    /// 定点移动.
    /// </summary>
    public class KnockbackMoveBuff : Buff
    {
        //是否已经开始移动.
        private bool m_has_start_move;
        //速度.
        private float m_speed;
        //移动的目标坐标.
        private Vector2 m_target_pos = Vector2.zero;

        public KnockbackMoveBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_MOVING);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_SELF_PERMANENT);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_PREV;
        }

        public override void InitializeBuff(FightSoldier caster_party_soldier, FightSoldier caster_soldier, BuffSource buff_source, float value, BUFF_DURATION_TYPE buff_duration_type, float left_time, float right_time)
        {
            base.InitializeBuff(caster_party_soldier, caster_soldier, buff_source, value, buff_duration_type, left_time, right_time);

            // Speed is fixed at 1000 units per second, because ComputerSpeed multiplies it by
            // Time.deltaTime. The value argument does not change it.
            this.m_speed = 1000.0f;
        }

        public override void InitializeForSoldierId(FightSoldier caster_party_soldier, PARTY_TYPE party_type, int casterSoldierID, BuffSource buff_source, BUFF_DURATION_TYPE buff_duration_type, BuffConfig buffConfig)
        {
            base.InitializeForSoldierId(caster_party_soldier, party_type, casterSoldierID, buff_source, buff_duration_type, buffConfig);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            this.m_speed = 1000.0f;
        }

        public override void HandleEvent(object value)
        {
            if (this.IsRemoved() == false)
            {
                if (targetSoldierBehaviour != null)
                {
                    // The do/while(false) lets the playing check break out, so the body runs at
                    // most once per buff.
                    do
                    {
                        if (this.IsEffectPlaying() == true)
                        {
                            break;
                        }
                        this.SetEffectPlaying(true);
                        // Cleared so that StandToTargetPos computes a fresh destination.
                        m_has_start_move = false;
                        
                        targetSoldierBehaviour.StartSilence();
                        this.StandToTargetPos();
                    }
                    while (false);
                }
                else
                {
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11456"));
                }
            }
        }

        /// <summary>
        /// 停在目标位置.
        /// </summary>
        private void StandToTargetPos()
        {
            if (m_has_start_move == false)
            {
                // The destination is computed once per move, from the caster and target positions
                // at the moment HandleEvent runs.
                m_target_pos = this.GetTargetCanMovePos();
                m_has_start_move = true;
            }
        }

        /// <summary>
        /// 获取抵达目标位置.
        /// </summary>
        private Vector2 GetTargetCanMovePos()
        {
            Vector2 source_pos = (Vector2)FightController.GetInstance().GetSoldierById(GetPartyType(), GetSoldierId()).PivotLocalPosition();
            Vector2 normalPos = ((Vector2)targetSoldierBehaviour.PivotLocalPosition() - source_pos).normalized;
            // Example: caster at (0,0) and target at (200,0) give a destination of (50,0), pulling
            // the target 150 units toward the caster. A target 20 units away is pushed out to 50.
            Vector2 target_pos = source_pos + normalPos * 50.0f;
            return target_pos;
        }

        public override void CheckExpire()
        {
            base.CheckExpire();
            // Steps only after HandleEvent started a move and while the target is alive. Clearing
            // m_has_start_move on arrival stops further steps.
            if (this.IsEffectPlaying() == true && this.IsRemoved() == false &&
                m_has_start_move == true && targetSoldierBehaviour.IsAlive() == true)
            {
                bool isRefresh = this.UpdateMovePosition();
                if(isRefresh == true)
                {
                    targetSoldierBehaviour.RefreshMoveState();
                }

                // On arrival the effect-playing flag stays set, so a later HandleEvent does not
                // start another move.
                if (this.ReachDestination() == true)
                {
                    m_has_start_move = false;
                    targetSoldierBehaviour.EndSilence();
                }
            }
        }

        /// <summary>
        /// 移动是否抵达目标.
        /// </summary>
        /// <returns><c>true</c> if is reach destination; otherwise, <c>false</c>.</returns>
        private bool ReachDestination()
        {
            bool isReach = true;
            Vector2 curPos = (Vector2)targetSoldierBehaviour.PivotLocalPosition();
            // 5 units is the arrival tolerance, so the soldier may stop up to 5 units short of the
            // exact point.
            if (Vector2.Distance(curPos, m_target_pos) <= 5.0f)
            {
                isReach = true;
            }
            else
            {
                isReach = false;
            }


            return isReach;
        }

        /// <summary>
        /// 更新士兵的移动位置
        /// </summary>
        private bool UpdateMovePosition()
        {
            Vector2 moveSpeed = this.ComputerSpeed();
            // A step of 1 unit or less is skipped. At 1000 units/s and a 0.016 s frame the step is
            // 16 units, well above this.
            if (Vector2.Distance(Vector2.zero, moveSpeed) > 1.0f)
            {
                // Moves transform.localPosition, while the distances in this class are measured
                // with PivotLocalPosition.
                targetSoldierBehaviour.transform.localPosition += (Vector3)moveSpeed;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 速度计算.
        /// </summary>
        /// <returns>速度向量.</returns>
        private Vector2 ComputerSpeed()
        {
            Vector2 speedVec = Vector2.zero;
            Vector2 curMoveVec = (Vector2)targetSoldierBehaviour.PivotLocalPosition();
            Vector2 targetMoveVec = m_target_pos;

            float normal = Vector2.Distance(curMoveVec, targetMoveVec);
            // The epsilon guard avoids dividing by zero when already on the destination; a zero
            // vector is returned.
            if (normal > float.Epsilon)
            {
                speedVec = ((targetMoveVec - curMoveVec) / normal) * m_speed * Time.deltaTime;
                float deltDis = Vector2.Distance(Vector2.zero, speedVec);
                // Clamps the last step. Example: 12 units left and a 16-unit step gives exactly
                // the 12-unit remainder, so the soldier does not overshoot.
                if (deltDis > normal)
                {
                    speedVec = targetMoveVec - curMoveVec;
                }
            }

            return speedVec;
        }

        #region 销毁数据相关的方法.
        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        protected override void SetRemoved(bool value)
        {
            // Stop runs after the base call here. Its check does not consult IsRemoved, so the
            // order does not matter for it.
            base.SetRemoved(value);
            if (value == true)
            {
                Stop();
            }
        }
        /// <summary>
        /// 移除buff销毁时相应的销毁操作.
        /// </summary>
        private void Stop()
        {
            // Tests the playing flag rather than m_has_start_move, so silence is ended whenever
            // HandleEvent had started the effect, even if the move already arrived.
            if (this.IsEffectPlaying() == true && targetSoldierBehaviour != null)
            {
                m_has_start_move = false;
                targetSoldierBehaviour.EndSilence();
            }
        }
        #endregion
    }
}
