/*
 * A periodic buff whose tick, GetHandleType, has the source soldier build physical skill damage
 * against the target. It scales the damage's Slot by buffParam as a percentage and applies the
 * result through ChangeHP. Both initializers show the same blood-bar text id.
 * InitializeForSoldierId also clears the playing and removed flags first.
 */
using UnityEngine;
using GameConfig;
using IntroBehaviours;
using Display;
using Buffs;

namespace Battle
{
    /// <summary>
    /// 仇视.
    ///客户端修改 新增一种DOT伤害类型
    /// </summary>
	public class DamageScaleBuff : PeriodicBuff
    {
        /// <summary>
        /// The constructor stores BUFF_ACTION_PREV, while ResolveActionType below returns
        /// BUFF_ACTION_AFTER for every value.
        /// </summary>
        public DamageScaleBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_HATRED);
            this.SetActionType(BUFF_ACTION_TYPE.BUFF_ACTION_PREV);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_AFTER;
        }

        public override void InitializeBuff(FightSoldier caster_party_soldier, FightSoldier caster_soldier, BuffSource buff_source, float value, BUFF_DURATION_TYPE buff_duration_type, float left_time, float right_time)
        {
            base.InitializeBuff(caster_party_soldier, caster_soldier, buff_source, value, buff_duration_type, left_time, right_time);
            this.ShowBloodBarText(121002);
        }

        public override void InitializeForSoldierId(FightSoldier caster_party_soldier, PARTY_TYPE party_type, int casterSoldierID, BuffSource buff_source, BUFF_DURATION_TYPE buff_duration_type, BuffConfig buffConfig)
        {
            base.InitializeForSoldierId(caster_party_soldier, party_type, casterSoldierID, buff_source, buff_duration_type, buffConfig);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            this.ShowBloodBarText(121002);
        }
        //客户端修改 新增一种DOT伤害类型
        protected override void GetHandleType()
        {
            if (this.IsRemoved() == false)
            {
                if (targetSoldierBehaviour != null)
                {
                    // buffParam is read as a percentage. For example, 150 gives a factor of 1.5,
                    // so a Slot of 200 becomes 300.
                    float subtractHpFactor = buffParam / 100.0f;
                    //获取发动状态的角色
                    if (GetSourceSoldier() != null)
                    {
                        // The damage is built from the source skill id and the source soldier, so
                        // the tick uses the caster's skill rather than the target's.
                        int skillId = GetSourceSkillId();
                        var value = GetSourceSoldier().CreateSkillDamage(skillId, SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_PHS, targetSoldierAttribute);
                        if (value != null)
                        {
                            // The cast to int truncates toward zero, so 33 × 0.5 = 16.5 becomes
                            // 16.
                            value.Slot = (int)(value.Slot * subtractHpFactor);
                        }
                        targetSoldierBehaviour.ChangeHP(value);
                    }
                    else
                    {
                        UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11961"));
                    }
                }
                else
                {
                    // Logs the missing behaviour together with the party and soldier id read from
                    // targetSoldierAttribute.
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("5330") + targetSoldierAttribute.BaseParty() + Singleton<StringManager>.Instance.GetString("2588") + targetSoldierAttribute.UserSoldierId());
                }
            }
        }
    }
}
