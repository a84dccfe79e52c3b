/*
 * Applies to the holder a scaled, sign-flipped copy of a Skill delivered through HandleEvent. It
 * clones the received skill, gives the copy a different blood fly kind, sets its value to the
 * negated original times the rate, and passes it to ChangeHP. Both initialization paths take the
 * rate from the parameter divided by 100.
 */
namespace Buffs {
    using UnityEngine;

    public class DamageShareBuff : IntroBehaviours.Buff {

        private float m_rate;

        public DamageShareBuff() {
            SetBuffType((BUFF_TYPE)15);
            SetHandleType((BUFF_HANDLE_TYPE)8);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            return (BUFF_ACTION_TYPE)0;
        }

        public override void InitializeBuff(Display.FightSoldier holder, Display.FightSoldier source, BuffSource buffSource, float param, BUFF_DURATION_TYPE durationType, float duration, float maxAccumulatedNum) {
            base.InitializeBuff(holder, source, buffSource, param, durationType, duration, maxAccumulatedNum);
            m_rate = param / 100f;
        }

        public override void InitializeForSoldierId(Display.FightSoldier holder, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            base.InitializeForSoldierId(holder, party, soldierId, buffSource, durationType, buffConfig);
            m_rate = buffConfig.Param / 100f;
            SetEffectPlaying(false);
            SetRemoved(false);
        }

        public override void HandleEvent(object o) {
            if (IsRemoved()) {
                return;
            }
            if (targetSoldierBehaviour == null) {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.BBO());
                return;
            }

            // The as-cast yields null for any object that is not a Skill.
            Battle2.Skill received = o as Battle2.Skill;
            if (Battle2.Skill.IsActive(received)) {
                Battle2.Skill shared = new Battle2.Skill(received);
                shared.Kind(App.Smithy.BloodFlyType.B);
                // With rate 0.5, a received value of -200 becomes 100 and a value of 80 becomes
                // -40.
                shared.Slot((int)(-received.Slot() * m_rate));
                targetSoldierBehaviour.ChangeHP(shared);
            }
        }
    }
}
