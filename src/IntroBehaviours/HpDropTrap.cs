/*
 * Two traps that watch the HP of the soldier they follow. Each runs its work effects when one
 * change carries that HP across a percentage of max HP. HpDropTrap fires on a crossing from above
 * the threshold to at or below it, and HpRecoverTrap on the reverse. Both take current HP minus
 * Slot() of the incoming Skill as the HP before the change.
 */
namespace IntroBehaviours
{
    using UnityEngine;
    using Traps;
    using Battle2;

    public class HpDropTrap : Trap
    {
        /// <summary>
        /// Threshold as a fraction of max HP, so TriggerParam1 30 gives 0.3.
        /// </summary>
        private float mHpRate;

        public HpDropTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill)
            : base(trap_data, party, position, soldier, follow_soldier, skill)
        {
            mHpRate = trap_data.GetConfig().TriggerParam1 / 100.0f;
        }

        public HpDropTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : this(trap_data, party, position, soldier, follow_soldier, skill)
        {
            Source = new TrapSource(source_type, skill, source_object);
        }

        public HpDropTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, PARTY_TYPE soldier_party, int p_instance_id, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : base(trap_data, party, position, soldier, soldier_party, p_instance_id, skill, source_type, source_object)
        {
            mHpRate = trap_data.GetConfig().TriggerParam1 / 100.0f;
            Source = new TrapSource(source_type, skill, source_object);
        }

        /// <summary>
        /// Runs only for the followed soldier and a non-null hurt. With max HP 1000 and rate 0.3,
        /// the threshold is 300. Current HP 280 with Slot() -50 gives 330 before, which is above
        /// 300, so the work effects run. A change that stays on one side does nothing.
        /// </summary>
        public override void OnSoldierHurt(BaseSoldierBehaviour soldier, Skill hurt)
        {
            if (BaseSoldierBehaviour.IsSameSoldier(soldier, FollowSoldier) && null != hurt)
            {
                if (soldier.GetCurrentHP() <= (soldier.GetMaxHP() * mHpRate))
                {
                    if ((soldier.GetCurrentHP() - hurt.Slot()) > (soldier.GetMaxHP() * mHpRate))
                    {
                        ApplyWorkEffects();
                    }
                }
            }
        }
    }

    public class HpRecoverTrap : Trap
    {
        /// <summary>
        /// Same TriggerParam1 percentage threshold as HpDropTrap.
        /// </summary>
        private float mHpRate;

        public HpRecoverTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill)
            : base(trap_data, party, position, soldier, follow_soldier, skill)
        {
            mHpRate = trap_data.GetConfig().TriggerParam1 / 100.0f;
        }

        public HpRecoverTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, BaseSoldierBehaviour follow_soldier, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : this(trap_data, party, position, soldier, follow_soldier, skill)
        {
            Source = new TrapSource(source_type, skill, source_object);
        }

        public HpRecoverTrap(TrapRuntimeData trap_data, PARTY_TYPE party, Vector2 position, BaseSoldierBehaviour soldier, PARTY_TYPE soldier_party, int p_instance_id, SkillInstance skill, TRAP_SOURCE_TYPE source_type, object source_object)
            : base(trap_data, party, position, soldier, soldier_party, p_instance_id, skill, source_type, source_object)
        {
            mHpRate = trap_data.GetConfig().TriggerParam1 / 100.0f;
            Source = new TrapSource(source_type, skill, source_object);
        }

        /// <summary>
        /// With the threshold at 300, current HP 320 and Slot() 40 give 280 before, which is below
        /// 300, so the work effects run.
        /// </summary>
        public override void OnSoldierHurt(BaseSoldierBehaviour soldier, Skill hurt)
        {
            if (BaseSoldierBehaviour.IsSameSoldier(soldier, FollowSoldier) && null != hurt)
            {
                if (soldier.GetCurrentHP() >= (soldier.GetMaxHP() * mHpRate))
                {
                    if ((soldier.GetCurrentHP() - hurt.Slot()) < (soldier.GetMaxHP() * mHpRate))
                    {
                        ApplyWorkEffects();
                    }
                }
            }
        }
    }
}
