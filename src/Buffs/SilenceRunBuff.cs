/*
 * Silences the holder and makes it run. On its first handled event it starts silence and, in PvE
 * mode only, picks a random point inside the screen margins. It then adds a move speed modifier
 * that lifts the current speed to SpeedThreshold and plays an animation. CheckExpire steps the
 * holder toward the point each frame, turns it to face the point, and picks a new point once the
 * holder is within 5 units. Removal goes through Stop, which subtracts the same modifier, plays
 * another animation and ends silence.
 */
namespace Buffs {
    using System;
    using UnityEngine;
    using Battle2;

    public class SilenceRunBuff : IntroBehaviours.Buff {

        /// <summary>
        /// This is the move speed the holder is pushed to while fleeing.
        /// </summary>
        public const float SpeedThreshold = 240f;

        /// <summary>
        /// Point the holder is heading to, in local coordinates. It only matters while
        /// m_has_start_move is true.
        /// </summary>
        UnityEngine.Vector2 m_target_pos = UnityEngine.Vector2.zero;
        /// <summary>
        /// Set once a target point has been chosen. Only PvE mode sets it, so outside PvE the
        /// holder is silenced and sped up but CheckExpire never moves it.
        /// </summary>
        bool m_has_start_move = false;
        /// <summary>
        /// Kept so Stop can subtract exactly the modifier that HandleEvent added.
        /// </summary>
        ModifierBase.Source m_complex_num_source;

        public SilenceRunBuff() {
            SetBuffType((BUFF_TYPE)1);
            SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            return (BUFF_ACTION_TYPE)1;
        }

        public override void InitializeBuff(Display.FightSoldier holder, Display.FightSoldier source, BuffSource buffSource, float param, BUFF_DURATION_TYPE durationType, float duration, float maxAccumulatedNum) {
            base.InitializeBuff(holder, source, buffSource, param, durationType, duration, maxAccumulatedNum);

            // 重载的时候强制清除数据重新计算BUFF效果
            SetEffectPlaying(false);
            SetRemoved(false);
            ShowBloodBarText(121001);
        }

        public override void InitializeForSoldierId(Display.FightSoldier holder, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            base.InitializeForSoldierId(holder, party, soldierId, buffSource, durationType, buffConfig);

            // 重载的时候强制清除数据重新计算BUFF效果
            SetEffectPlaying(false);
            SetRemoved(false);
            ShowBloodBarText(121001);
        }

        public override void HandleEvent(object o) {
            if (IsRemoved()) {
                return;
            }
            if (targetSoldierBehaviour == null || targetSoldierAttribute == null) {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.BBo());
                return;
            }

            if (IsEffectPlaying() == false) {
                SetEffectPlaying(true);

                targetSoldierBehaviour.StartSilence();
                if (Battle2.GameContext.GetInstance().IsPveMode()) {
                    RunToTargetPos();
                }

                // The modifier value is SpeedThreshold minus the current speed. A holder at 100
                // gets 240 - 100 = 140. For a holder already faster than 240 the value is
                // negative.
                m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), SpeedThreshold - targetSoldierAttribute.FightMoveSpeed().GetCurrentValue());
                targetSoldierAttribute.FightMoveSpeed(targetSoldierAttribute.FightMoveSpeed() + m_complex_num_source);
                targetSoldierBehaviour.RefreshMoveAnimationSpeed();
                targetSoldierBehaviour.PlayAnimation(Strings.EncodedStringCache.EM());
            }
        }

        /// <summary>
        /// A point is chosen only when none is active, so repeated calls keep the current target
        /// until the flag is cleared.
        /// </summary>
        private void RunToTargetPos() {
            if (m_has_start_move == false) {
                m_has_start_move = true;
                m_target_pos = RandomTargetPos();
            }
        }

        /// <summary>
        /// Each bound is half the screen size, shrunk by the controller's margins. For example, a
        /// width of 1280 with left margin 40 and right margin 60 gives x in [-600, 580].
        /// </summary>
        private Vector2 RandomTargetPos() {
            float min_x = -GameConstant.AutoScreenSize.x / 2f + Battle2.FightController.LeftBorderMargin;
            float max_x = GameConstant.AutoScreenSize.x / 2f - Battle2.FightController.RightBorderMargin;
            float min_y = -GameConstant.AutoScreenSize.y / 2f + Battle2.FightController.BottomBorderMargin;
            float max_y = GameConstant.AutoScreenSize.y / 2f - Battle2.FightController.GetTopMargin();

            float pos_x = UnityMiddleWare.Random(min_x, max_x);
            float pos_y = UnityMiddleWare.Random(min_y, max_y);

            return new Vector2(pos_x, pos_y);
        }

        /// <summary>
        /// The base expiry check runs first, then movement. Movement happens only when the effect
        /// is playing, the buff is live, a target point exists and the holder is alive.
        /// </summary>
        public override void CheckExpire() {
            base.CheckExpire();
            if (IsEffectPlaying() == false || IsRemoved() || m_has_start_move == false || targetSoldierBehaviour.IsAlive() == false) {
                return;
            }

            bool can_move = UpdateMovePosition();
            if (can_move) {
                targetSoldierBehaviour.TurnFaceToTarget(m_target_pos);
                targetSoldierBehaviour.RefreshMoveState();
            }

            // On arrival the flag is cleared so RunToTargetPos draws a fresh point. The holder
            // keeps wandering until removal.
            if (ReachDestination()) {
                m_has_start_move = false;
                RunToTargetPos();
            }
        }

        /// <summary>
        /// Being within 5 units of the target counts as arrival.
        /// </summary>
        private bool ReachDestination() {
            bool reached = true;
            Vector2 current_pos = targetSoldierBehaviour.PivotLocalPosition();
            if (Vector2.Distance(current_pos, m_target_pos) <= 5f) {
                reached = true;
            }
            else {
                reached = false;
            }

            return reached;
        }

        /// <summary>
        /// A step of 0.1 units or less is not applied and returns false, so the holder is neither
        /// moved nor turned that frame.
        /// </summary>
        private bool UpdateMovePosition() {
            Vector2 speed = ComputerSpeed();
            if (Vector2.Distance(Vector2.zero, speed) > 0.1f) {
                targetSoldierBehaviour.transform.localPosition += (Vector3)speed;
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// The step is the unit direction to the target times move speed times frame time, clamped
        /// to the remaining distance. At distance 3, speed 240 and a 0.016 s frame, the raw step is
        /// 3.84, so it is cut to the exact 3-unit offset and the holder lands on the target.
        /// </summary>
        private Vector2 ComputerSpeed() {
            Vector2 final_speed = Vector2.zero;
            Vector2 current_pos = targetSoldierBehaviour.PivotLocalPosition();
            Vector2 destination_pos = m_target_pos;
            float distance = Vector2.Distance(current_pos, destination_pos);
            // At zero distance a zero vector is returned, which avoids dividing by zero.
            if (distance > float.Epsilon) {
                final_speed = (destination_pos - current_pos) / distance * targetSoldierBehaviour.FightMoveSpeed * Time.deltaTime;
                float final_distance = Vector2.Distance(Vector2.zero, final_speed);
                if (final_distance > distance) {
                    final_speed = destination_pos - current_pos;
                }
            }

            return final_speed;
        }

        public override bool IsRemoved() {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop runs before the base flag is written, so it still sees the buff as live when
        /// deciding whether to undo the effect.
        /// </summary>
        protected override void SetRemoved(bool removed) {
            if (removed == true) {
                Stop();
            }
            base.SetRemoved(removed);
        }

        /// <summary>
        /// The run is undone only if it started and has not yet been undone. Setting the base
        /// removed flag first turns any further call into a no-op.
        /// </summary>
        private void Stop() {
            if (IsEffectPlaying() && IsRemoved() == false && targetSoldierAttribute != null && targetSoldierBehaviour != null) {
                base.SetRemoved(true);
                m_has_start_move = false;

                targetSoldierAttribute.FightMoveSpeed(targetSoldierAttribute.FightMoveSpeed() - m_complex_num_source);
                targetSoldierBehaviour.RefreshMoveAnimationSpeed();
                targetSoldierBehaviour.PlayAnimation(Strings.EncodedStringCache.GetString248());
                targetSoldierBehaviour.EndSilence();
            }
            
        }
    }
}
