/*
 * Applies the buffs of a soldier's ATTACK_ME passive skills. It takes each skill that is non-null
 * and whose IsCooldownReady returns false, and calls UseSkill on it. Each direct buff that has a
 * config then goes as a DURATION request to every soldier CollectTargets returns for that buff's
 * target type. There is no chance roll, and both soldiers must be non-null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Display;
using IntroBehaviours;

namespace Traps
{
    public class PassiveAuraBuffSkill
    {
        public PassiveAuraBuffSkill()
        {
        }

        public static void ApplyAuraBuffs(FightSoldier p_Player, FightSoldier p_Target)
        {
            if (p_Player != null && p_Target != null)
            {
                List<SkillInstance> skillsNormal = p_Player.GetPassiveSkills(PASSIVE_SKILL_TYPE.ATTACK_ME);
                for (int par_i = 0; par_i < skillsNormal.Count; par_i++)
                {
                    SkillInstance skill = skillsNormal[par_i];

                    if (skill != null &&
                        skill.IsCooldownReady() == false)
                    {
                        FightSoldier c = p_Player;
                        c.UseSkill(skill.GetSkillId());
                        // One source object is shared by every request from this skill.
                        Buff.BuffSource bs = new Buff.BuffSource(Buff.BUFF_SOURCE_TYPE.SKILL, skill);
                        ReadOnlyCollection<BuffState> works = skill.GetDirectBuffs();
                        for (int par_j = 0; par_j < works.Count; par_j++)
                        {
                            BuffState work = works[par_j];

                            if (work != null &&
                                work.GetConfig() != null)
                            {
                                SKILL_TARGET_TYPE target_type = work.GetConfig().TargetType;
                                // Targets are collected for each buff separately, because each
                                // buff config names its own target type.
                                List<FightSoldier> targets = skill.CollectTargets(target_type, p_Player, p_Target);
                                for (int par_k = 0; par_k < targets.Count; par_k++)
                                {
                                    FightSoldier tar = targets[par_k];
                                    BuffApplier.ApplyBuffRequest(tar, c, bs, Buff.BUFF_DURATION_TYPE.DURATION, work);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A skill that fails the check is only logged, and the loop moves on to
                        // the next skill.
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
