/*
 * Moves the holder to the opposing party the first time it handles an event. The switch
 * unregisters the holder from the fight controller and the attack position manager. It then ends
 * silence on every living soldier of either party that targets the holder, flips the holder's
 * party between SELF and ENEMY, and finally registers the holder again and announces it as newly
 * born. The effect-playing flag stops later events from switching the holder back while it stays
 * set.
 */
namespace Buffs {
    using System.Collections.Generic;
    using UnityEngine;

    public class PartySwitchBuff : IntroBehaviours.Buff {

        public PartySwitchBuff() {
            SetBuffType((BUFF_TYPE)70);
            SetHandleType((BUFF_HANDLE_TYPE)1);
            SetActionType((BUFF_ACTION_TYPE)2);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            return (BUFF_ACTION_TYPE)2;
        }

        public override void InitializeBuff(Display.FightSoldier holder, Display.FightSoldier source, BuffSource buffSource, float param, BUFF_DURATION_TYPE durationType, float duration, float maxAccumulatedNum) {
            base.InitializeBuff(holder, source, buffSource, param, durationType, duration, maxAccumulatedNum);
        }

        public override void InitializeForSoldierId(Display.FightSoldier holder, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            base.InitializeForSoldierId(holder, party, soldierId, buffSource, durationType, buffConfig);
        }

        public override void HandleEvent(object o) {
            if (IsRemoved()) {
                return;
            }
            // Only a missing attribute is logged. A missing behaviour makes the handler skip the
            // switch silently.
            if (targetSoldierAttribute == null) {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.BBn());
                return;
            }

            // The flag is set before any work, so the switch happens at most once while it remains
            // true.
            if (IsEffectPlaying() == false && targetSoldierBehaviour != null) {
                SetEffectPlaying(true);

                // The party is read before removal because the flip below depends on the
                // pre-switch value.
                var oldparty = targetSoldierAttribute.BaseParty();
                Battle2.FightController.GetInstance().RemoveSoldier(targetSoldierBehaviour);
                Battle2.AttackPositionManager.GetInstance().ReleaseAndRemoveSoldier(targetSoldierBehaviour);
                
                // Both parties are scanned because soldiers on either side may be targeting the
                // holder. Each living one whose target id matches the holder's id gets EndSilence.
                List<BaseSoldierBehaviour> self_monsters = Battle2.FightController.GetInstance().GetAllSoldiersByParty(PARTY_TYPE.SELF);
                for (int i = 0; i < self_monsters.Count; ++i) {
                    BaseSoldierBehaviour bhv = self_monsters[i];
                    if (bhv.IsAlive() && bhv.GetTargetSoldierID() == targetSoldierBehaviour.GetUserSoldierID()) {
                        bhv.EndSilence();
                    }
                }

                List<BaseSoldierBehaviour> enemy_monsters = Battle2.FightController.GetInstance().GetAllSoldiersByParty(PARTY_TYPE.ENEMY);
                for (int i = 0; i < enemy_monsters.Count; ++i) {
                    BaseSoldierBehaviour bhv = enemy_monsters[i];
                    if (bhv.IsAlive() && bhv.GetTargetSoldierID() == targetSoldierBehaviour.GetUserSoldierID()) {
                        bhv.EndSilence();
                    }
                }

                // A party other than SELF or ENEMY is left unchanged, yet the holder is still
                // re-registered below.
                if (oldparty == PARTY_TYPE.SELF) {
                    targetSoldierAttribute.SetParties(PARTY_TYPE.ENEMY);
                }
                else if (oldparty == PARTY_TYPE.ENEMY) {
                    targetSoldierAttribute.SetParties(PARTY_TYPE.SELF);
                }

                // Registering after SetParties means the holder is registered carrying its new
                // party.
                Battle2.FightController.GetInstance().RegisterSoldier(targetSoldierBehaviour);
                Battle2.FightController.GetInstance().NotifySoldierBirth(targetSoldierBehaviour);
            }
        }
    }
}
