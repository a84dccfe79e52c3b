/*
 * Copies the direct buffs of a soldier's RELATED_SKILL passives onto the soldier's other skills.
 * For each related entry, the soldier's skills in that SkillGroupID are collected. Every direct
 * buff of the passive is then added to each of those skills. Unlike the buff handlers, this one
 * has no cooldown check, no UseSkill call and no chance roll, and it never uses p_Target.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Display;

namespace Traps
{
    public class PassiveRelatedSkillApplier
    {
        public PassiveRelatedSkillApplier()
        {
        }

        public static void AddRelatedSkillEffects(FightSoldier p_Player, FightSoldier p_Target)
        {
            if (p_Player != null)
            {
                List<SkillInstance> skillsNormal = p_Player.GetPassiveSkills(PASSIVE_SKILL_TYPE.RELATED_SKILL);
                for (int par_i = 0; par_i < skillsNormal.Count; par_i++)
                {
                    SkillInstance skill = skillsNormal[par_i];

                    if (skill != null)
                    {
                        List<SkillInstance.RelatedSkill> relatedSkills = skill.GetRelatedSkills();
                        for (int par_j = 0; par_j < relatedSkills.Count; par_j++)
                        {
                            SkillInstance.RelatedSkill relation = relatedSkills[par_j];
                            int chooseSkillID = relation.SkillGroupID;
                            // An empty group adds nothing. Nothing here checks whether a buff was
                            // added before, so a second call passes the same buffs to
                            // AddDirectBuff again.
                            List<SkillInstance> choosedSkills = p_Player.CollectSkillsByType(chooseSkillID);
                            ReadOnlyCollection<BuffState> buffs = skill.GetDirectBuffs();
                            for (int par_m = 0; par_m < buffs.Count; par_m++)
                            {
                                BuffState buff = buffs[par_m];
                                for (int par_k = 0; par_k < choosedSkills.Count; par_k++)
                                {
                                    SkillInstance csk = choosedSkills[par_k];
                                    csk.AddDirectBuff(buff);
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
