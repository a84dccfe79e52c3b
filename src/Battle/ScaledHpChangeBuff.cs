/*
 * Periodic buff that, on each handled tick, has the source soldier build a damage result for its
 * source skill against the target's attributes. It scales that result by the buff parameter, taken
 * as a percentage, and passes it to the target's HP change. The constructor tags it as a
 * scaled-hurt debuff, while ResolveActionType reports no action type. A missing source soldier or
 * a missing target behaviour is logged instead of applied, and nothing happens once the buff is
 * marked removed.
 */
using UnityEngine;
using Battle2;
using Buffs;
using Display;
using Strings;

namespace Battle
{
    public class ScaledHpChangeBuff : PeriodicBuff
    {
        public ScaledHpChangeBuff() : base()
        {
            SetBuffType(BUFF_TYPE.SCALED_HURT);
            SetActionType(BUFF_ACTION_TYPE.DEBUFF);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float ocNum)
        {
            return BUFF_ACTION_TYPE.NONE;
        }

        public override void InitializeBuff(FightSoldier unit, FightSoldier castUnit, BuffSource buffSource, float ocNum, BUFF_DURATION_TYPE baffDurationType, float chance, float ChannelValue)
        {
            base.InitializeBuff(unit, castUnit, buffSource, ocNum, baffDurationType, chance, ChannelValue);
        }
        public override void InitializeForSoldierId(FightSoldier unit, PARTY_TYPE targetingPartyType, int skillID, BuffSource buffSource, BUFF_DURATION_TYPE buffDurationType, BuffConfig buffCfg)
        {
            base.InitializeForSoldierId(unit, targetingPartyType, skillID, buffSource, buffDurationType, buffCfg);
            // Resets the playing and removed flags after base setup, so this instance starts
            // unremoved whatever state it held before.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
        }

        protected override void GetHandleType()
        {
            if (IsRemoved()) return;

            if (targetSoldierBehaviour != null)
            {
                // buffParam is a percentage: 50 gives 0.5, so a computed Slot of 300 becomes
                // (int)(300 * 0.5) = 150, and the cast truncates toward zero.
                float rate = buffParam / 100f;
                if (GetSourceSoldier() != null)
                {
                    int skillId = GetSourceSkillId();
                    Skill changeInfo = GetSourceSoldier().CreateSkillDamage(skillId, SKILL_OUTPUT_TYPE.DAMAGE, targetSoldierAttribute);
                    if (changeInfo != null)
                    {
                        changeInfo.Slot = (int)(changeInfo.Slot * rate);
                    }
                    targetSoldierBehaviour.ChangeHP(changeInfo);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.GetMissingSourceSoldierError());
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.GetMissingTargetPrefix() + targetSoldierAttribute.BaseParty() + EncodedStringCache.GetSoldierIdLabel() + targetSoldierAttribute.UserSoldierId());
            }
        }
    }
}
