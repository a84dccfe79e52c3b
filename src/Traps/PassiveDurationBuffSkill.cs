/*
 * Applies the buffs of a soldier's ATTACK_TARGET passive skills as DURATION requests. Each
 * non-null skill whose IsCooldownReady returns false is marked used with UseSkill. Each of its
 * buffs that has a config rolls its own chance from GetRate. A buff whose target type is
 * FORWARD_ALL goes straight to p_Target. Any other buff goes to the soldiers CollectTargets
 * returns when given the player and no target.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Display;
using IntroBehaviours;

namespace Traps
{
    public class PassiveDurationBuffSkill
    {
        public PassiveDurationBuffSkill()
        {
        }

        public static void ApplyDurationBuffs(FightSoldier p_Player, FightSoldier p_Target)
        {
            if (p_Player != null)
            {
                List<SkillInstance> skillsNormal = p_Player.GetPassiveSkills(PASSIVE_SKILL_TYPE.ATTACK_TARGET);
                for (int par_i = 0; par_i < skillsNormal.Count; par_i++)
                {
                    SkillInstance skill = skillsNormal[par_i];

                    if (skill != null &&
                        skill.IsCooldownReady() == false)
                    {
                        FightSoldier c = p_Player;
                        c.UseSkill(skill.GetSkillId());
                        Buff.BuffSource buffsource = new Buff.BuffSource(Buff.BUFF_SOURCE_TYPE.SKILL, skill);
                        ReadOnlyCollection<BuffState> works = skill.GetDirectBuffs();
                        for (int par_j = 0; par_j < works.Count; par_j++)
                        {
                            BuffState work = works[par_j];

                            if (work != null &&
                                work.GetConfig() != null)
                            {
                                int work_rate = work.GetRate();
                                // A failed roll skips only this buff; the skill's other buffs
                                // still roll.
                                if (GameUtility.RollChance(work_rate))
                                {
                                    SKILL_TARGET_TYPE target_type = work.GetConfig().TargetType;
                                    // FORWARD_ALL bypasses CollectTargets and sends one request
                                    // for p_Target alone, which is not null-checked in this
                                    // method.
                                    if (target_type == SKILL_TARGET_TYPE.FORWARD_ALL)
                                    {
                                        BuffApplier.ApplyBuffRequest(p_Target, c, buffsource, Buff.BUFF_DURATION_TYPE.DURATION, work);
                                    }
                                    else
                                    {
                                        // Null is passed as the target, so these buffs are placed
                                        // from the player's side, whichever soldier p_Target is.
                                        List<FightSoldier> targets = skill.CollectTargets(target_type, p_Player, null);
                                        for (int par_k = 0; par_k < targets.Count; par_k++)
                                        {
                                            FightSoldier end = targets[par_k];
                                            BuffApplier.ApplyBuffRequest(end, c, buffsource, Buff.BUFF_DURATION_TYPE.DURATION, work);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A skill that fails the check is only logged; the remaining skills are
                        // still processed.
                        UnityMiddleWare.LogError("Trigger Skill wrong.");
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError("p_Player can not be null");
            }
        }
    }
}
