/*
 * Redirects magic hits to the buff's source soldier. An active damage Skill whose Config() reports
 * magic output is copied, has its Kind cleared to BloodFlyType.None, and is forwarded through
 * OnHitted to the live source soldier's behaviour. The attacker recomputes the damage against that
 * soldier for attack, DOT and counter skills; for other types the copy is used. Hits with any
 * other output type go to the else branch and log.
 */
using GameConfig;
using IntroBehaviours;
using Display;
using Battle2;
using Traps;
using App.Smithy;

namespace Battle
{
    /// <summary>
    /// Registered with the magic-marked buff type and damage-value handling; ResolveActionType
    /// returns BUFF_ACTION_NULL.
    /// </summary>
    public class HitReactionTypeThreeBuff : Buff
    {
        public HitReactionTypeThreeBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_MARKED_MAGIC);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_DAMAGE_VALUE);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_NULL;
        }

        public override void HandleEvent(object value)
        {
            Skill damageValue = value as Skill;
            if (Skill.IsActive(damageValue) == true)
            {
                // Only magic output passes this check. A physical hit, or one whose Config() is
                // null, reaches the logging else branch instead of being ignored.
                if (damageValue.Config() != null && damageValue.Config().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MAGIC)
                {
                    // The copy is taken before Kind is cleared, so the fallback result keeps the
                    // original Kind.
                    Skill result = new Skill(damageValue);
                    //将标记清空
                    damageValue.Kind = BloodFlyType.None;
                    if (GetSourceSoldier() != null)
                    {
                        BaseSoldierBehaviour selfSoldierBehaviour = FightController.GetInstance().GetSoldierById(GetSourceSoldier().BaseParty(),
                            GetSourceSoldier().UserSoldierId());
                        if (selfSoldierBehaviour != null && selfSoldierBehaviour.IsAlive() == true)
                        {
                            if (damageValue != null)
                            {
                                FightSoldier attacker = damageValue.Config;
                                if (attacker != null)
                                {
                                    // The Skill's Level is used as the skill id for FindSkill and
                                    // for both damage calls.
                                    SkillInstance skill = attacker.FindSkill(damageValue.Level);
                                    BaseSoldierBehaviour attackerSoldierBehaviour = FightController.GetInstance().GetSoldierById(attacker.BaseParty(),
                                        attacker.UserSoldierId());
                                    if (attackerSoldierBehaviour != null && skill != null)
                                    {
                                        // ATTACK recomputes normal damage. DOT and COUNTER
                                        // recompute physical skill damage. Other types keep the
                                        // copy.
                                        if (skill.GetSkillType() == SKILL_TYPE.SKILL_TYPE_ATTACK)
                                        {
                                            result = attackerSoldierBehaviour.GetNormalDamage(damageValue.Level, selfSoldierBehaviour);
                                        }
                                        else if (skill.GetSkillType() == SKILL_TYPE.SKILL_TYPE_DOT || skill.GetSkillType() == SKILL_TYPE.SKILL_TYPE_COUNTER)
                                        {
                                            result = attackerSoldierBehaviour.GetSkillDamage(damageValue.Level, selfSoldierBehaviour,
                                                SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_PHS);
                                        }
                                    }
                                }
                            }
                            // Forwards either the recomputed result or the copy whenever the
                            // source soldier is alive.
                            selfSoldierBehaviour.OnHitted(result);
                        }
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11276"));
                }
            }
        }
    }
}
