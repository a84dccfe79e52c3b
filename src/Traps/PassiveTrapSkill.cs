/*
 * Spawns the traps of a soldier's DIRECT_TRAP passive skills. The soldier's behaviour is looked up
 * once through FightController, by party and soldier id. Each non-null skill whose IsCooldownReady
 * returns false is marked used with UseSkill. Each of its non-null traps is then handed to
 * TrapManager together with that behaviour and the skill.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Display;
using Battle2;

namespace Traps
{
    public class PassiveTrapSkill
    {
        public PassiveTrapSkill()
        {
        }

        public static void CreatePassiveTraps(FightSoldier p_Player)
        {
            if (p_Player != null)
            {
                BaseSoldierBehaviour soldierBehaviour = FightController.GetInstance().GetSoldierById(p_Player.BaseParty(), p_Player.UserSoldierId());
                FightSoldier player = p_Player;
                List<SkillInstance> skillsNormal = player.GetPassiveSkills(PASSIVE_SKILL_TYPE.DIRECT_TRAP);
                for (int par_i = 0; par_i < skillsNormal.Count; par_i++)
                {
                    SkillInstance skill = skillsNormal[par_i];

                    if (skill != null &&
                        skill.IsCooldownReady() == false)
                    {
                        // UseSkill runs before any trap is created, even when the skill lists no
                        // traps.
                        player.UseSkill(skill.GetSkillId());

                        ReadOnlyCollection<TrapRuntimeData> traps = skill.GetDirectTraps();
                        for (int par_j = 0; par_j < traps.Count; par_j++)
                        {
                            TrapRuntimeData trap = traps[par_j];
                            if (trap != null)
                            {
                                TrapManager.Instance.CreateTrap(trap, soldierBehaviour, skill);
                            }
                        }
                    }
                    else
                    {
                        // A skill that fails the check is only logged; the loop moves on to the
                        // next skill.
                        UnityMiddleWare.LogError("Create Traps error.");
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
