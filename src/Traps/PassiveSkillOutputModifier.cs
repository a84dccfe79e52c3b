/*
 * Changes the numbers of a soldier's other skills using the direct outputs of its DIRECT_RESOURCE
 * passives. For each related group of each passive, every skill of the soldier in that group is
 * edited once for each output of the passive. The output's type chooses which field changes and
 * its OutputValue gives the amount. Its Param picks which output, buff or trap of the edited skill
 * is addressed. Apart from the two cases that set a value, each case changes the current value, so
 * calling this again stacks the change. p_Target is unused.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Display;

namespace Traps
{
    public class PassiveSkillOutputModifier
    {
        public PassiveSkillOutputModifier()
        {
        }

        public static void ModifySkillOutputs(FightSoldier p_Player, FightSoldier p_Target)
        {
            if (p_Player != null)
            {
                List<SkillInstance> skillsNormal = p_Player.GetPassiveSkills(PASSIVE_SKILL_TYPE.DIRECT_RESOURCE);
                for (int par_i = 0; par_i < skillsNormal.Count; par_i++)
                {
                    SkillInstance skill = skillsNormal[par_i];

                    // No cooldown check or UseSkill call is made here; a null entry is logged and
                    // skipped.
                    if (skill != null)
                    {
                        List<SkillInstance.RelatedSkill> relatedSkills = skill.GetRelatedSkills();
                        for (int par_j = 0; par_j < relatedSkills.Count; par_j++)
                        {
                            SkillInstance.RelatedSkill relation = relatedSkills[par_j];
                            int chooseSkillID = relation.SkillGroupID;
                            // Skills are matched by SkillGroupID; an empty result makes no change.
                            List<SkillInstance> choosedSkills = p_Player.CollectSkillsByType(chooseSkillID);
                            for (int par_k = 0; par_k < choosedSkills.Count; par_k++)
                            {
                                SkillInstance csk = choosedSkills[par_k];
                                // The passive's outputs are read again for each chosen skill, so
                                // every chosen skill receives every output once.
                                List<SkillInstance.SkillDirectOutput> work = skill.GetDirectOutputs();

                                for (int par_m = 0; par_m < work.Count; par_m++)
                                {
                                    SkillInstance.SkillDirectOutput wk = work[par_m];

                                    SKILL_OUTPUT_TYPE out_type = wk.OutputType;
                                    int out_value = wk.OutputValue;
                                    int skill_out_index = wk.Param;
                                    // A positive Param counts from 1: Param 3 addresses index 2,
                                    // and Param 0 and Param 1 both address index 0.
                                    skill_out_index = skill_out_index > 0 ? skill_out_index - 1 : skill_out_index;
                                    switch (out_type)
                                    {
                                        // 直接
                                        case SKILL_OUTPUT_TYPE.DIRECT_DEF_INCHANEWALL:
                                            // Adds the amount to the chosen skill's direct output
                                            // at that index. If the skill has 2 outputs, Param 3
                                            // gives index 2, which fails the bound check and is
                                            // logged instead.
                                            List<SkillInstance.SkillDirectOutput> CskillOutput = csk.GetDirectOutputs();
                                            if (CskillOutput != null &&
                                                CskillOutput.Count > skill_out_index)
                                            {
                                                SkillInstance.SkillDirectOutput singleItme = CskillOutput[skill_out_index];
                                                singleItme.OutputValue += out_value;
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-直接改变- 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        // 技能SP
                                        case SKILL_OUTPUT_TYPE.SKILL_SP:
                                            // Adds the amount to the Param of the chosen skill's
                                            // direct buff at that index.
                                            ReadOnlyCollection<BuffState> worksCsk = csk.GetDirectBuffs();
                                            if (worksCsk != null &&
                                                worksCsk.Count > skill_out_index)
                                            {
                                                BuffState singleItem = worksCsk[skill_out_index];
                                                singleItem.SetParam(singleItem.GetParam() + out_value);
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-SP- 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        // 技能时长
                                        case SKILL_OUTPUT_TYPE.SKILL_TIME:
                                            // Adds the amount to that buff's duration time.
                                            ReadOnlyCollection<BuffState> workCsk = csk.GetDirectBuffs();
                                            if (workCsk != null &&
                                                workCsk.Count > skill_out_index)
                                            {
                                                BuffState singleItem2 = workCsk[skill_out_index];
                                                singleItem2.SetDurationTime(singleItem2.GetDurationTime() + out_value);
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-SP- 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        // 技能持续时间
                                        case SKILL_OUTPUT_TYPE.SKILL_KEEP:
                                            // Adds the amount to that buff's gap time.
                                            ReadOnlyCollection<BuffState> worksCsk1 = csk.GetDirectBuffs();
                                            if (worksCsk1 != null &&
                                                worksCsk1.Count > skill_out_index)
                                            {
                                                BuffState singleItem3 = worksCsk1[skill_out_index];
                                                singleItem3.SetGapTime(singleItem3.GetGapTime() + out_value);
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-SP- 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        // 陷阱判定时间
                                        case SKILL_OUTPUT_TYPE.TRAP_JUDGED:
                                            // Adds to the WorkParam of the trap's first work
                                            // effect only. A trap with no work effects is left
                                            // unchanged, and nothing is logged.
                                            ReadOnlyCollection<TrapRuntimeData> trap7 = csk.GetDirectTraps();
                                            if (trap7 != null &&
                                                trap7.Count > skill_out_index)
                                            {
                                                if (trap7[skill_out_index].GetWorkEffects().Count > 0)
                                                {
                                                    TrapConfig.TrapWorkEffect trapwork = trap7[skill_out_index].GetWorkEffects()[0];
                                                    trapwork.WorkParam += out_value;
                                                }
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-陷阱判定 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        // 陷阱CD
                                        case SKILL_OUTPUT_TYPE.TRAP_CD:
                                            // Adds the amount to the trap's duration time, but
                                            // only when the trap has at least one work effect.
                                            ReadOnlyCollection<TrapRuntimeData> traps8 = csk.GetDirectTraps();
                                            if (traps8 != null &&
                                                traps8.Count > skill_out_index)
                                            {
                                                if (traps8[skill_out_index].GetWorkEffects().Count > 0)
                                                {
                                                    traps8[skill_out_index].SetDurationTime(traps8[skill_out_index].GetDurationTime() + out_value);
                                                }
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-陷阱判定 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        // 陷阱范围
                                        case SKILL_OUTPUT_TYPE.TRAP_RANGE:
                                            // Adds the amount to the trap's gap time, but only
                                            // when the trap has at least one work effect.
                                            ReadOnlyCollection<TrapRuntimeData> traps9 = csk.GetDirectTraps();
                                            if (traps9 != null &&
                                                traps9.Count > skill_out_index)
                                            {
                                                if (traps9[skill_out_index].GetWorkEffects().Count > 0)
                                                {
                                                    traps9[skill_out_index].SetGapTime(traps9[skill_out_index].GetGapTime() + out_value);
                                                }
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-陷阱判定 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        // mutile
                                        case SKILL_OUTPUT_TYPE.SKILL_MAGIC_POWER_SPD:
                                            // Scales the total cooldown by a percentage using
                                            // float division. A cooldown of 10 with a value of 20
                                            // gives 12, and with -50 gives 5. Param is not used in
                                            // this case.
                                            csk.SetTotalCooldown(csk.GetTotalCooldown() * (1 + out_value / 100.0f));
                                            break;
                                        // add
                                        case SKILL_OUTPUT_TYPE.SKILL_KEEP_AMEND:
                                            // Adds the value directly to the total cooldown; a
                                            // cooldown of 10 with a value of 3 gives 13.
                                            csk.SetTotalCooldown(csk.GetTotalCooldown() + out_value);
                                            break;
                                        case SKILL_OUTPUT_TYPE.DIRECT_DEF_PWANDSPD:
                                            // Makes the same additive change to a direct output as
                                            // the first output case.
                                            List<SkillInstance.SkillDirectOutput> CskillOutput1 = csk.GetDirectOutputs();
                                            if (CskillOutput1 != null &&
                                                CskillOutput1.Count > skill_out_index)
                                            {
                                                SkillInstance.SkillDirectOutput singleItme2 = CskillOutput1[skill_out_index];
                                                singleItme2.OutputValue += out_value;
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-直接改变- 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        case SKILL_OUTPUT_TYPE.DIRECT_DEF_SET_VALUE:
                                            // Passes the index and value to ReplaceTrap with no
                                            // bound check in this method.
                                            csk.ReplaceTrap(skill_out_index, out_value);
                                            break;
                                        case SKILL_OUTPUT_TYPE.DIRECT_DEF_OUTPUT_SET:
                                            // Overwrites the output value instead of adding to it,
                                            // so when several outputs address one index, the last
                                            // one applied wins.
                                            List<SkillInstance.SkillDirectOutput> CskillOutput11 = csk.GetDirectOutputs();
                                            if (CskillOutput11 != null &&
                                                CskillOutput11.Count > skill_out_index)
                                            {
                                                SkillInstance.SkillDirectOutput singleItme3 = CskillOutput11[skill_out_index];
                                                singleItme3.OutputValue = out_value;
                                            }
                                            else
                                            {
                                                UnityMiddleWare.LogError("技能: " + csk.GetSkillId() + " 针对-直接改变- 部分机能非法: " + skill_out_index);
                                            }
                                            break;
                                        default:
                                            UnityMiddleWare.LogError("unknown Skill Output type : " + out_type);
                                            break;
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
