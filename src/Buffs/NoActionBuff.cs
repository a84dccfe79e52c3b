/*
 * Abstract base for buffs with handle type 1 that ignore every event and report action type 0. It
 * sets no buff type of its own.
 */
namespace Buffs {
    using UnityEngine;

    public abstract class NoActionBuff : IntroBehaviours.Buff {

        public NoActionBuff() {
            SetHandleType((BUFF_HANDLE_TYPE)1);
        }

        public override void HandleEvent(object o) {

        }

        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            return (BUFF_ACTION_TYPE)0;
        }

    }

}
