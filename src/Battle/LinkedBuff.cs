/*
 * When first handled, applies the buff config identified by m_related_buff_id as a FOREVER buff to
 * every other live soldier of the target's party, with this buff as the BuffSource. Terminate
 * later walks the live soldiers of the same party and resets buffs with that id on each of them,
 * including the target, before calling the base. The id comes from the value argument or from
 * buffConfig.Param.
 */
using GameConfig;
using UnityEngine;
using System.Collections.Generic;
using IntroBehaviours;
using Display;
using Battle2;
using Traps;

namespace Battle
{
    /// <summary>
    /// 天才
    /// </summary>
    public class LinkedBuff : Buff
    {
        /// <summary>
        /// Id of the buff config spread to the party, truncated from a float.
        /// </summary>
        private int m_related_buff_id;
        public LinkedBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_GENIUS);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_SELF_PERMANENT);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_NULL;
        }

        public override void InitializeBuff(FightSoldier caster_party_soldier, FightSoldier caster_soldier, BuffSource buff_source, float value, BUFF_DURATION_TYPE buff_duration_type, float left_time, float right_time)
        {
            base.InitializeBuff(caster_party_soldier, caster_soldier, buff_source, value, buff_duration_type, left_time, right_time);
            m_related_buff_id = (int)value;
        }

        public override void InitializeForSoldierId(FightSoldier caster_party_soldier, PARTY_TYPE party_type, int casterSoldierID, BuffSource buff_source, BUFF_DURATION_TYPE buff_duration_type, BuffConfig buffConfig)
        {
            base.InitializeForSoldierId(caster_party_soldier, party_type, casterSoldierID, buff_source, buff_duration_type, buffConfig);
            m_related_buff_id = (int)buffConfig.Param;
        }

        public override void HandleEvent(object value)
        {
            if (this.IsRemoved() == false &&
                null != targetSoldierAttribute)
            {
                // The effect-playing flag makes the spread one-shot; later events break out
                // immediately.
                do
                {
                    if (this.IsEffectPlaying() == true)
                    {
                        break;
                    }
                    this.SetEffectPlaying(true);
                    // Looked up once and passed to ApplyBuffConfig for every ally.
                    BuffConfig debuff = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(m_related_buff_id);
                    List<BaseSoldierBehaviour> soldierList = FightController.GetInstance().GetActiveSoldiers(targetSoldierAttribute.BaseParty());
                    for (int i = 0; i < soldierList.Count; ++i)
                    {
                        BaseSoldierBehaviour unit = soldierList[i];
                        if (unit != null && unit.IsAlive() == true)
                        {
                            FightSoldier cha_attr = unit.GetSoldierAttribute();
                            // IsSameSoldier excludes the target itself. Example: four live
                            // soldiers in the party including the target means three receive the
                            // buff.
                            if (cha_attr != null && FightSoldier.IsSameSoldier(targetSoldierAttribute, cha_attr) == false)
                            {
                                //添加debuff
                                BuffApplier.ApplyBuffConfig(cha_attr, targetSoldierAttribute, new BuffSource(BUFF_SOURCE_TYPE.BUFF, this), BUFF_DURATION_TYPE.FOREVER,
                                    debuff);
                            }
                        }
                    }
                }
                while (false);
            }
        }

        public override void Terminate()
        {
            if (targetSoldierAttribute != null)
            {
                // The party list is read again at termination, so a soldier not returned as
                // active, or no longer alive, is skipped and keeps its copy.
                List<BaseSoldierBehaviour> soldierList = FightController.GetInstance().GetActiveSoldiers(targetSoldierAttribute.BaseParty());
                for (int i = 0; i < soldierList.Count; ++i)
                {
                    BaseSoldierBehaviour unit = soldierList[i];
                    if (unit != null && unit.IsAlive() == true)
                    {
                        FightSoldier cha_attr = unit.GetSoldierAttribute();
                        if (cha_attr != null)
                        {                            
                            // Unlike HandleEvent, this reset also covers the target's own
                            // attribute.
                            cha_attr.ResetBuffsById(m_related_buff_id);
                        }
                    }
                }
            }
            // The base terminate runs only after the party cleanup.
            base.Terminate();
        }
    }
}
