/*
 * Multiplies the attack of IDENTITY_SPORE soldiers by (1 + param/100) while the buff is active and
 * divides it back when the buff is removed. Both init paths convert the percent, set the action
 * type by its sign and build one modifier source keyed by the cell id, then show text 121019 or
 * 121020. HandleEvent applies the factor once, behind the effect-playing flag. SetRemoved(true)
 * runs Stop before the removed flag is set, and Stop divides by the same modifier for spore units
 * that were scaled.
 */
using UnityEngine;
using Battle2;
using Display;
using IntroBehaviours;

namespace Buffs
{
    /// <summary>
    /// 影响孢子3属性
    /// </summary>
    public class MultiplyRateForTypeTwoBuff : Buff
    {
        //比例
        private float m_rate;
        /// <summary>
        /// This factor is shared by the multiply in HandleEvent and the divide in Stop, so the two
        /// use the same number.
        /// </summary>
        private ModifierBase.Source m_complex_num_source;
        /// <summary>
        /// Assigning the rate also resets the action type: a positive rate is BUFF, and zero or a
        /// negative rate is DEBUFF.
        /// </summary>
        private float Rate { get { return m_rate; } set { m_rate = value; SetActionType(ResolveActionType(m_rate)); } }
        public MultiplyRateForTypeTwoBuff() : base()
        {
            SetBuffType(BUFF_TYPE.IDENTITY_SPORE);
            SetHandleType(BUFF_HANDLE_TYPE.Bin_Zhuang);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float ocNum)
        {
            if (ocNum > 0f)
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
            Rate = ocNum / 100f;
            // A param of 25 gives a rate of 0.25 and a factor of 1.25, and a param of -40 gives a
            // factor of 0.6.
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1f + Rate);
            // Only BUFF or DEBUFF can come back, so one of the two texts always shows, whatever
            // the target's output type.
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121019);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121020);
            }
        }
        public override void InitializeForSoldierId(FightSoldier unit, PARTY_TYPE targetingPartyType, int skillID, BuffSource buffSource, BUFF_DURATION_TYPE buffDurationType, BuffConfig buffCfg)
        {
            base.InitializeForSoldierId(unit, targetingPartyType, skillID, buffSource, buffDurationType, buffCfg);
            Rate = buffCfg.Param / 100f;
            // Clearing both flags lets a reused instance scale again on its next event. The false
            // argument skips Stop.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1f + Rate);
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121019);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121020);
            }
        }
        /// <summary>
        /// A null attribute logs and returns before the flag is set, leaving the apply step open
        /// for a later event.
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
                // The output type is checked again in Stop; if it changes while the buff is
                // active, apply and undo can go out of step.
                if (targetSoldierAttribute.OutputType() == SOLDIER_OUTPUT_TYPE.IDENTITY_SPORE)
                {
                    targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() * m_complex_num_source);
                }
            }
        }
        public override bool IsRemoved() { return base.IsRemoved(); }
        protected override void SetRemoved(bool destroyMark)
        {
            // Stop must run while IsRemoved is still false, or the attack is never restored.
            if (destroyMark == true)
            {
                Stop();
            }
            base.SetRemoved(destroyMark);
        }

        private void Stop()
        {
            // If the multiply never happened, there is nothing to divide out.
            if (!IsEffectPlaying()) return;

            // When reached from SetRemoved, IsRemoved still reads false here. A missing attribute
            // skips the restore.
            if (!IsRemoved() && targetSoldierAttribute != null)
            {
                if (targetSoldierAttribute.OutputType() == SOLDIER_OUTPUT_TYPE.IDENTITY_SPORE)
                {
                    targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() / m_complex_num_source);
                }

            }
        }
    }
}
