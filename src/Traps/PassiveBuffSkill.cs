/*
 * Applies the buffs of a soldier's NORMAL passive skills as FOREVER requests. Each non-null skill
 * whose IsCooldownReady returns false is marked used with UseSkill. Each of its direct buffs that
 * has a config then gets its own chance roll from GetRate. On success, the buff goes to every
 * soldier CollectTargets returns for its target type. Only p_Player is checked for null; p_Target
 * is passed through as given.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Display;
using IntroBehaviours;

namespace Traps
{
    // 被动技能: 常驻型
    public class PassiveBuffSkill
    {
        public PassiveBuffSkill()
        {
        }

        public static void ApplyPassiveBuffs(FightSoldier p_Player, FightSoldier p_Target)
        {
            if (p_Player != null)
            {
                List<SkillInstance> skills = p_Player.GetPassiveSkills(PASSIVE_SKILL_TYPE.NORMAL);
                for (int par_i = 0; par_i < skills.Count; par_i++)
                {
                    SkillInstance skill = skills[par_i];

                    if (skill != null &&
                        skill.IsCooldownReady() == false)
                    {
                        FightSoldier c = p_Player;
                        c.UseSkill(skill.GetSkillId());
                        Buff.BuffSource bs = new Buff.BuffSource(Buff.BUFF_SOURCE_TYPE.SKILL, skill);

                        ReadOnlyCollection<BuffState> works = skill.GetDirectBuffs();
                        for (int par_j = 0; par_j < works.Count; par_j++)
                        {
                            BuffState work = works[par_j];

                            if (work != null &&
                                work.GetConfig() != null)
                            {
                                int work_rate = work.GetRate();
                                // Each buff rolls separately, so one skill can grant some of its
                                // buffs and not others. A failed roll skips that buff for this
                                // call.
                                if (GameUtility.RollChance(work_rate))
                                {
                                    SKILL_TARGET_TYPE target_type = work.GetConfig().TargetType;
                                    List<FightSoldier> targets = skill.CollectTargets(target_type, p_Player, p_Target);
                                    for (int par_k = 0; par_k < targets.Count; par_k++)
                                    {
                                        FightSoldier tar = targets[par_k];
                                        // Uses FOREVER, where the ATTACK_ME and ATTACK_TARGET
                                        // handlers use DURATION.
                                        BuffApplier.ApplyBuffRequest(tar, c, bs, Buff.BUFF_DURATION_TYPE.FOREVER, work);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError("Skill normal wrong.");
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
