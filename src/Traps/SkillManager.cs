/*
 * BuffState copies a BuffConfig's rate, parameter, duration and gap time into its own fields; the
 * last three can be changed later, while the config and rate stay fixed.
 * SkillTriggerHelper.TriggerSkillEffects takes a skill and a handle state and fires every trap and
 * buff of that skill whose configured condition equals the state. Traps go to TrapManager. Buffs,
 * after a chance roll, are applied to the targets the skill collects.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using Display;
using IntroBehaviours;
namespace Traps
{
    /// <summary>
    /// 技能、buff的处理结构
    /// </summary>
    public class BuffState
    {
        private BuffConfig m_buff_data;

        private int m_rate;

        private float m_param;
        private int m_duration_time;
        private float m_gap_time;
        
        
        public BuffState(BuffConfig data)
        {
            // data is dereferenced at once, so it must not be null.
            SetConfig(data);
            SetRate(data.Rate);
            SetParam(data.Param);
            SetDurationTime(data.DurationTime);
            SetGapTime(data.GapTime);
        }

        public BuffConfig GetConfig()
        {
            return m_buff_data;
        }

        private void SetConfig(BuffConfig value)
        {
            m_buff_data = value;
        }

        public int GetRate()
        {
            return m_rate;
        }

        private void SetRate(int value)
        {
            m_rate = value;
        }

        public float GetParam()
        {
            return m_param;
        }

        public void SetParam(float param)
        {
            m_param = param;
        }

        public int GetDurationTime()
        {
            return m_duration_time;
        }

        public void SetDurationTime(int duration_time)
        {
            m_duration_time = duration_time;
        }

        public float GetGapTime()
        {
            return m_gap_time;
        }

        public void SetGapTime(float gap_time)
        {
            m_gap_time = gap_time;
        }
    }

    public static class SkillTriggerHelper
    {
        public static void TriggerSkillEffects(SkillBehaviour skill_behavior, BaseSoldierBehaviour target, SkillInstance positive_skill, SKILL_HANDLE_STATE handle_state)
        {
            if (skill_behavior != null && positive_skill != null)
            {
                ReadOnlyCollection<TrapRuntimeData> trap_list = positive_skill.GetDirectTraps();
                for (int i = 0; i < trap_list.Count; i++)
                {
                    TrapRuntimeData pair = trap_list[i];
                    // Trap entries with a null config are skipped, while buff entries below are
                    // checked only for null and have their config read directly.
                    if (pair != null && pair.GetConfig() != null)
                    {
                        // Only traps whose BirthCondition matches the state being handled fire;
                        // the others are skipped on this call.
                        if (pair.GetConfig().BirthCondition == handle_state)
                        {
                            HandleSkillTrap(pair, skill_behavior, target, positive_skill);
                        }
                    }
                }

                ReadOnlyCollection<BuffState> buff_list = positive_skill.GetDirectBuffs();
                for (int i = 0; i < buff_list.Count; i++)
                {
                    BuffState pair = buff_list[i];
                    if (pair != null && pair.GetConfig().Condition == handle_state)
                    {
                        HandleSkillBuff(pair, skill_behavior, target, positive_skill);
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError("the skill_behavior or positive_skill should not be null");
            }
        }

        private static void HandleSkillBuff(BuffState buff, SkillBehaviour skill_behavior, BaseSoldierBehaviour target, SkillInstance positive_skill)
        {
            int handle_rate = buff.GetRate();
            
            // The chance roll with the buff's rate comes first, so it is drawn even when the
            // caster is missing; a failed roll or a missing caster applies nothing.
            if (GameUtility.RollChance(handle_rate) && skill_behavior != null && skill_behavior.Caster != null)
            {
                BaseSoldierBehaviour caster = skill_behavior.Caster;
                FightSoldier caster_creature = caster.GetSoldierAttribute();

                // One source, marking the skill as origin, is shared by every application of this
                // buff.
                Buff.BuffSource buff_source = new Buff.BuffSource(Buff.BUFF_SOURCE_TYPE.SKILL, positive_skill);
                
                SKILL_TARGET_TYPE skill_target_type = buff.GetConfig().TargetType;
                FightSoldier target_creature = null;
                // target may be null, in which case CollectTargets receives a null target
                // creature.
                if (target != null)
                {
                    target_creature = target.GetSoldierAttribute();
                }

                List<FightSoldier> list_creatures = positive_skill.CollectTargets(skill_target_type, caster_creature, target_creature);
                for (int i = 0; i < list_creatures.Count; i++)
                {
                    FightSoldier res = list_creatures[i];
                    // Every collected creature receives the same BuffState as a duration-type
                    // application, with caster_creature passed alongside.
                    BuffApplier.ApplyBuffRequest(res, caster_creature, buff_source, Buff.BUFF_DURATION_TYPE.DURATION, buff);
                }
            }
        }

        private static void HandleSkillTrap(TrapRuntimeData trap, SkillBehaviour skill_behavior, BaseSoldierBehaviour target, SkillInstance positive_skill)
        {
            // Trap creation, including how target and skill are used, is left entirely to
            // TrapManager.
            TrapManager.Instance.CreateTrap(trap, skill_behavior, target, positive_skill);
        }
    }
}
