/*
 * Periodically restores health to the holder. On each tick it asks the source soldier to build a
 * heal from its source skill against the holder, scales that heal by a rate taken from the buff
 * parameter, and applies it. Both initialization paths set the rate through the HealRate property,
 * which also refreshes the action type from the rate's sign.
 */
namespace Battle {
    using Buffs;
    using UnityEngine;
    using Strings;

    public class HealOverTimeBuff : PeriodicBuff {

        /// <summary>
        /// Fraction of the skill's heal applied per tick; a parameter of 25 gives 0.25.
        /// </summary>
        private float m_heal_rate;

        public HealOverTimeBuff() {
            SetBuffType((BUFF_TYPE)11);
        }

        private float HealRate {
            get { return m_heal_rate; }
            // Setting the rate also recomputes the action type, so the two cannot drift apart when
            // the rate changes.
            set {
                m_heal_rate = value;
                SetActionType(ResolveActionType(m_heal_rate));
            }
        }

        /// <summary>
        /// A positive rate picks action type 0; a zero or negative rate picks action type 1.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            if (param > 0f) {
                return (BUFF_ACTION_TYPE)0;
            }
            return (BUFF_ACTION_TYPE)1;
        }

        public override void InitializeBuff(Display.FightSoldier holder, Display.FightSoldier source, BuffSource buffSource, float param, BUFF_DURATION_TYPE durationType, float duration, float maxAccumulatedNum) {
            base.InitializeBuff(holder, source, buffSource, param, durationType, duration, maxAccumulatedNum);
            HealRate = param / 100f;
        }

        public override void InitializeForSoldierId(Display.FightSoldier holder, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            base.InitializeForSoldierId(holder, party, soldierId, buffSource, durationType, buffConfig);
            HealRate = buffConfig.Param / 100f;
            SetEffectPlaying(false);
            SetRemoved(false);
        }

        /// <summary>
        /// Runs once per period. It logs and does nothing when the buff is removed, the holder
        /// behaviour is gone, or the source soldier is missing.
        /// </summary>
        protected override void GetHandleType() {
            if (IsRemoved() || targetSoldierBehaviour == null) {
                UnityMiddleWare.LogError(EncodedStringCache.BbJ());
                return;
            }
            if (GetSourceSoldier() == null) {
                UnityMiddleWare.LogError(EncodedStringCache.Bbi());
                return;
            }

            Battle2.Skill heal = GetSourceSoldier().CreateSkillDamage(GetSourceSkillId(), SKILL_OUTPUT_TYPE.HEAL, targetSoldierAttribute);
            if (heal != null) {
                // The cast truncates toward zero: a heal of 150 at rate 0.25 becomes 37.
                heal.Slot((int)(heal.Slot() * m_heal_rate));
                targetSoldierBehaviour.ChangeHP(heal);
            }
        }
    }

}
