/*
 * Stuns the holder. Both initialization paths call StartSyncope on the holder behaviour and show a
 * blood-bar text id, and setting removed to true calls EndSyncope first. HandleEvent does nothing,
 * so the effect is driven only by initialization and removal.
 */
namespace Buffs {
    using Battle2;
    using Battle;
    using UnityEngine;

    /// <summary>
    /// 眩晕buff
    /// </summary>
    public class SyncopeBuff : IntroBehaviours.Buff {

        public SyncopeBuff() {
            SetBuffType((BUFF_TYPE)66);
            SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        /// <summary>
        /// Reports action type 1 whatever the param.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            return (BUFF_ACTION_TYPE)1;
        }

        /// <summary>
        /// Unlike InitializeForSoldierId, this path does not reset the effect and removed flags
        /// before starting.
        /// </summary>
        public override void InitializeBuff(Display.FightSoldier holder, Display.FightSoldier source, BuffSource buffSource, float param, BUFF_DURATION_TYPE durationType, float duration, float max_accumulated_num) {
            base.InitializeBuff(holder, source, buffSource, param, durationType, duration, max_accumulated_num);

            StartBuff();
            ShowBloodBarText(121006);
        }

        public override void InitializeForSoldierId(Display.FightSoldier holder, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            base.InitializeForSoldierId(holder, party, soldierId, buffSource, durationType, buffConfig);

            // 重载的时候强制清除数据重新计算BUFF效果
            SetEffectPlaying(false);
            SetRemoved(false);

            StartBuff();
            ShowBloodBarText(121006);
        }

        /// <summary>
        /// Depends on the holder behaviour set during base initialization. Without it nothing
        /// starts.
        /// </summary>
        private void StartBuff() {
            if (targetSoldierBehaviour != null) {
                targetSoldierBehaviour.StartSyncope();
            }
        }

        public override void HandleEvent(object o) {
            
        }

        public override bool IsRemoved() {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop runs before the flag changes. On the first removal the still-live check inside Stop
        /// passes and EndSyncope is called; later removals find the buff already removed and skip
        /// it.
        /// </summary>
        protected override void SetRemoved(bool removed) {
            if (removed == true) {
                Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop() {
            if (IsRemoved() == false && targetSoldierBehaviour != null) {
                if (targetSoldierBehaviour != null) {
                    targetSoldierBehaviour.EndSyncope();
                }
            }
        }
    }
}
