/*
 * Gives a target a flat attack bonus or penalty for as long as the buff lives. Either init path
 * truncates the param, resolves BUFF or DEBUFF from its sign through the IncreaseValue setter,
 * wraps the value in a modifier source keyed by the cell id and shows the matching floating text.
 * HandleEvent adds the modifier to FightAttack once, guarded by the effect-playing flag.
 * SetRemoved(true) calls Stop, which subtracts the same modifier only if it was applied and the
 * buff is not yet marked removed.
 */
using UnityEngine;
using Battle2;
using Display;
using IntroBehaviours;

namespace Buffs
{
    /// <summary>
    /// Adds a flat amount to FightAttack while active and subtracts it when removed.
    /// </summary>
    public class IncreaseValueBuff : Buff
    {
        /// <summary>
        /// Holds the truncated param, so it is a whole number even though it is stored as a float.
        /// </summary>
        private float m_value;
        /// <summary>
        /// HandleEvent and Stop both use this one object, so the amount subtracted is the amount
        /// added.
        /// </summary>
        private ModifierBase.Source m_complex_num_source;

        /// <summary>
        /// Setting the value also re-resolves the action type, so the text branches after it see
        /// the new sign.
        /// </summary>
        private float IncreaseValue { get { return m_value; } set { m_value = value; SetActionType(ResolveActionType(m_value)); } }


        public IncreaseValueBuff() : base()
        {

            SetBuffType(BUFF_TYPE.FASTER);
            SetHandleType(BUFF_HANDLE_TYPE.Bin_Zhuang);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float ocNum)
        {
            if (ocNum > 0)
            {
                return BUFF_ACTION_TYPE.BUFF;
            }
            else
            {
                return BUFF_ACTION_TYPE.DEBUFF;
            }
        }

        public override void InitializeBuff(FightSoldier unit, FightSoldier castUnit, BuffSource buffSource, float ocNum, BUFF_DURATION_TYPE baffDurationType, float chance, float ChannelValue)
        {
            base.InitializeBuff(unit, castUnit, buffSource, ocNum, baffDurationType, chance, ChannelValue);
            // ocNum is truncated to a whole number: 7.9 adds 7, and -2.5 subtracts 2. A value
            // between -1 and 1 becomes 0 and counts as a DEBUFF.
            IncreaseValue = (int)ocNum; //ocNum
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), IncreaseValue);
            // ResolveActionType returns only BUFF or DEBUFF, so exactly one text is shown: 121011
            // for a positive amount, 121012 for zero or a negative one.
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121011);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121012);
            }
        }
        public override void InitializeForSoldierId(FightSoldier unit, PARTY_TYPE targetingPartyType, int skillID, BuffSource buffSource, BUFF_DURATION_TYPE buffDurationType, BuffConfig buffCfg)
        {
            base.InitializeForSoldierId(unit, targetingPartyType, skillID, buffSource, buffDurationType, buffCfg);
            // The flags are cleared before the new value is set, so a reused instance applies its
            // bonus again on the next event. Passing false skips Stop.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            IncreaseValue = (int)buffCfg.Param; //ocNum
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), IncreaseValue);
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121011);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121012);
            }
        }
        /// <summary>
        /// A missing attribute logs and returns before the flag is set, so a later event can still
        /// apply the bonus.
        /// </summary>
        public override void HandleEvent(object costInfo)
        {
            //1.检查
            if (IsRemoved()) return;

            //2.检查
            if (targetSoldierAttribute == null)
            {
                UnityMiddleWare.LogError(LanguageManagerData.Instance.GetCanNotTranslateByKey(LanguageManagerData.BUFFER_CLASS_NO_EFFECT_OWNER));
                return;
            }

            //3.生效
            if (!IsEffectPlaying())
            {
                SetEffectPlaying(true);
                // Applied once, guarded by the effect-playing flag.
                targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() + m_complex_num_source);
            }
        }
        public override bool IsRemoved() { return base.IsRemoved(); }
        /// <summary>
        /// Stop must precede base.SetRemoved; otherwise the subtraction is skipped and the bonus
        /// stays.
        /// </summary>
        protected override void SetRemoved(bool destroyMark)
        {
            if (destroyMark == true)
            {
                Stop();
            }
            base.SetRemoved(destroyMark);
        }

        private void Stop()
        {
            // If HandleEvent never reached its apply step, there is nothing to subtract.
            if (!IsEffectPlaying()) return;

            // When called from SetRemoved, IsRemoved is still false here. A null attribute leaves
            // nothing to subtract from.
            if (!IsRemoved() && targetSoldierAttribute != null)
            {
                targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() - m_complex_num_source);
            }
        }
    }
}
