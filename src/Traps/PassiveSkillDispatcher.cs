/*
 * Routes a passive skill trigger to the static handler for its type. Seven PASSIVE_SKILL_TYPE
 * values each map to one handler, and any other value is logged as unknown. A null p_Player is
 * rejected here before any handler runs, though every handler checks it again.
 */
using Display;

namespace Traps
{
    public class PassiveSkillDispatcher
    {
        public PassiveSkillDispatcher()
        {
        }

        public static void DispatchPassiveSkill(FightSoldier p_Player, FightSoldier p_Target, PASSIVE_SKILL_TYPE p_End)
        {
            if (p_Player != null)
            {
                switch (p_End)
                {
                    // 常驻型
                    case PASSIVE_SKILL_TYPE.NORMAL:
                        PassiveBuffSkill.ApplyPassiveBuffs(p_Player, p_Target);
                        break;
                    case PASSIVE_SKILL_TYPE.DIRECT_TRAP:
                        // The trap handler is the only one that receives no target.
                        PassiveTrapSkill.CreatePassiveTraps(p_Player);
                        break;
                    case PASSIVE_SKILL_TYPE.ATTACK_TARGET:
                        PassiveDurationBuffSkill.ApplyDurationBuffs(p_Player, p_Target);
                        break;
                    case PASSIVE_SKILL_TYPE.ATTACK_ME:
                        PassiveAuraBuffSkill.ApplyAuraBuffs(p_Player, p_Target);
                        break;
                    case PASSIVE_SKILL_TYPE.ATTACKED_TO_HURT:
                        PassiveForeverBuffSkill.ApplyForeverBuffs(p_Player, p_Target);
                        break;
                    case PASSIVE_SKILL_TYPE.RELATED_SKILL:
                        PassiveRelatedSkillApplier.AddRelatedSkillEffects(p_Player, p_Target);
                        break;
                    case PASSIVE_SKILL_TYPE.DIRECT_RESOURCE:
                        PassiveSkillOutputModifier.ModifySkillOutputs(p_Player, p_Target);
                        break;
                    default:
                        // A value without a case is only logged, and nothing is applied.
                        UnityMiddleWare.LogError(" #HandleTriggerBuffs# unknown end type " + p_End);
                        break;
                }
            }
            else
            {
                UnityMiddleWare.LogError("p_Player can not be null");
            }
        }
    }
}
