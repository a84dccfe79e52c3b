/*
 * Deals periodic damage to the holder as a percentage of a damage value that the source soldier
 * computes from its source skill. The constructor sets action type 1, while ResolveActionType
 * reports 2. Both initialization paths show the same blood-bar text id. Each tick reads buffParam
 * afresh instead of caching a rate, so the percentage follows whatever the base class stored.
 */
namespace Battle {
    using Battle2;
    using IntroBehaviours;
    using Buffs;
    using UnityEngine;
    using Strings;

    public class PercentDamageBuff : PeriodicBuff {

        public PercentDamageBuff() {
            SetBuffType((BUFF_TYPE)8);
            SetActionType((BUFF_ACTION_TYPE)1);
        }

        /// <summary>
        /// Returns action type 2 whatever the param.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float param) {
            return (BUFF_ACTION_TYPE)2;
        }

        public override void InitializeBuff(Display.FightSoldier holder, Display.FightSoldier source, BuffSource buffSource, float param, BUFF_DURATION_TYPE durationType, float duration, float maxAccumulatedNum) {
            base.InitializeBuff(holder, source, buffSource, param, durationType, duration, maxAccumulatedNum);
            ShowBloodBarText(121003);
        }

        public override void InitializeForSoldierId(Display.FightSoldier holder, PARTY_TYPE party, int soldierId, BuffSource buffSource, BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            base.InitializeForSoldierId(holder, party, soldierId, buffSource, durationType, buffConfig);

            SetEffectPlaying(false);
            SetRemoved(false);
            ShowBloodBarText(121003);
        }

        /// <summary>
        /// Runs once per period. A removed buff is skipped silently. A missing holder behaviour or
        /// source soldier is logged, and in the first case the holder's party and soldier id are
        /// included.
        /// </summary>
        protected override void GetHandleType() {
            if (IsRemoved()) {
                return;
            }
            if (targetSoldierBehaviour != null) {
                // A parameter of 30 gives a rate of 0.3, so a computed value of 200 becomes 60.
                float rate = buffParam / 100f;
                if (GetSourceSoldier() != null) {
                    int skillId = GetSourceSkillId();
                    Skill daMage = GetSourceSoldier().CreateSkillDamage(skillId, SKILL_OUTPUT_TYPE.HURT, targetSoldierAttribute);
                    if (daMage != null) {
                        daMage.Slot((int)(daMage.Slot() * rate));
                    }
                    targetSoldierBehaviour.ChangeHP(daMage);
                }
                else {
                    UnityMiddleWare.LogError(EncodedStringCache.Bbh());
                }
            }
            else {
                UnityMiddleWare.LogError(string.Concat(new object[] { EncodedStringCache.BbI(), targetSoldierAttribute.BaseParty(), EncodedStringCache.yy(), targetSoldierAttribute.UserSoldierId() }));
            }
        }
    }

}
