/*
 * Periodically pulls the holder back toward a spawn position. On each tick, if the holder is not
 * casting a skill and is in either of two particular states, it draws a random spawn position from
 * the fight controller and moves there when the holder is more than 10 units away.
 */
namespace Battle {
    using Battle2;
    using IntroBehaviours;
    using Buffs;
    using UnityEngine;
    using Strings;

    public class ReturnToBaseBuff : PeriodicBuff {

        public ReturnToBaseBuff() {
            SetBuffType((BUFF_TYPE)54);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            return (BUFF_ACTION_TYPE)0;
        }

        protected override void GetHandleType() {
            if (IsRemoved()) {
                return;
            }
            if (targetSoldierBehaviour != null) {
                // A skill in progress is never interrupted; the tick is skipped instead.
                if (targetSoldierBehaviour.IsUsingSkill()) {
                    return;
                }

                if (targetSoldierBehaviour.CurrentState == Traps.SoldierState.C || targetSoldierBehaviour.CurrentState == Traps.SoldierState.c) {
                    var centerPos = FightController.GetInstance().GetRandomSpawnPosition();
                    var distance = Vector3.Distance(centerPos, targetSoldierBehaviour.PivotLocalPosition());
                    // A new random point is drawn on every tick, so the destination can change
                    // from one tick to the next.
                    if (distance > 10) {
                        targetSoldierBehaviour.MoveToPosition(centerPos);
                    }
                }
            }
            else {
                UnityMiddleWare.LogError(string.Concat(new object[] { EncodedStringCache.Bbj(), targetSoldierAttribute.BaseParty(), EncodedStringCache.yy(), targetSoldierAttribute.UserSoldierId() }));
            }
        }
    }

}
