/*
 * Redirects a hit to the buff's source soldier. When an active damage Skill arrives, it copies the
 * Skill, clears the original's Kind to BloodFlyType.None, and, if the source soldier's behaviour
 * is alive, calls OnHitted on it. Before that, the attacker recomputes the damage against the
 * source soldier for attack, DOT and counter skills; for other skill types the copy is used
 * unchanged.
 */
using UnityEngine;
using GameConfig;
using IntroBehaviours;
using Display;
using Battle2;
using Traps;
using App.Smithy;

namespace Battle
{
    /// <summary>
    /// 标记2
    /// </summary>
    public class HitReactionBuff : Buff
    {
        public HitReactionBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_MARKED2);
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
                                // The Skill's Level serves as the skill id, both for FindSkill and
                                // for the damage calls below.
                                SkillInstance skill = attacker.FindSkill(damageValue.Level);
                                BaseSoldierBehaviour attackerSoldierBehaviour = FightController.GetInstance().GetSoldierById(attacker.BaseParty(),
                                    attacker.UserSoldierId());
                                if (attackerSoldierBehaviour != null && skill != null)
                                {
                                    // ATTACK recomputes normal damage. DOT and COUNTER recompute
                                    // physical skill damage. Any other type, or a missing attacker
                                    // behaviour or skill, keeps the copy.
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
                        // Runs whenever the source soldier is alive, with either the recomputed
                        // result or the copy.
                        selfSoldierBehaviour.OnHitted(result);
                    }
                }
                else
                {
                    // Logged when the buff has no source soldier; the original hit has already
                    // lost its Kind.
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11276"));
                }
            }
        }
    }
}
