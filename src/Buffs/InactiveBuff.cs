/*
 * Gives the holder a buff of type 61 and handle type 1. Its event handler only checks that the
 * buff is live and logs when the holder behaviour is missing. Setting removed to true first goes
 * through Stop.
 */
namespace Buffs {
    using UnityEngine;

    /// <summary>
    /// 休眠BUFF
    /// </summary>
    public class InactiveBuff : IntroBehaviours.Buff {

        public InactiveBuff() {
            SetBuffType((BUFF_TYPE)61);
            SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        /// <summary>
        /// Reports action type 1 whatever the param.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            return (BUFF_ACTION_TYPE)1;
        }

        public override void InitializeBuff(Display.FightSoldier holder, Display.FightSoldier source, BuffSource buffSource, float param, BUFF_DURATION_TYPE durationType, float duration, float maxAccumulatedNum) {
            base.InitializeBuff(holder, source, buffSource, param, durationType, duration, maxAccumulatedNum);
        }

        /// <summary>
        /// Clearing both flags after base initialization means an instance re-initialized this way
        /// starts live and not yet playing, whatever state it had before.
        /// </summary>
        public override void InitializeForSoldierId(Display.FightSoldier holder, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            base.InitializeForSoldierId(holder, party, soldierId, buffSource, durationType, buffConfig);
            SetEffectPlaying(false);
            SetRemoved(false);
        }

        public override void HandleEvent(object o) {
            if (IsRemoved()) {
                return;
            }
            if (targetSoldierBehaviour == null) {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.BBP());
                return;
            }
        }

        public override bool IsRemoved() {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop runs before the base flag changes, so inside Stop IsRemoved still reports the
        /// previous value.
        /// </summary>
        protected override void SetRemoved(bool removed) {
            if (removed == true) {
                Stop();
            }
            base.SetRemoved(removed);
        }

        private void Stop() {
            if (IsRemoved() == false && targetSoldierBehaviour != null) {

            }
        }
    }
}
