/*
 * Attack buff or debuff whose rate is the buff value divided by 100. It multiplies the target's
 * attack by a modifier source built with one plus the rate, and divides by the same source when
 * removed. The effect-playing flag makes HandleEvent apply the product once. Stop runs from
 * SetRemoved(true) before the base flag changes, and it undoes the product only if it was applied
 * and the buff is not yet marked removed.
 */
using UnityEngine;
using Battle2;
using Display;
using IntroBehaviours;

namespace Buffs
{
    public class MultiplyRateBuff : Buff
    {
        //比例
        private float m_rate;
        /// <summary>
        /// Built at each initialization with the cell id as its key; a value of -25 gives rate
        /// -0.25 and factor 0.75.
        /// </summary>
        private ModifierBase.Source m_complex_num_source;
        private float Rate { get { return m_rate; } set { m_rate = value; SetActionType(ResolveActionType(m_rate)); } }


        public MultiplyRateBuff() : base()
        {
            SetBuffType(BUFF_TYPE.INCREASE_OC);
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
            // Rate is set through its property first, so the action type is known when the text
            // branch below picks a text ID.
            Rate = ocNum / 100f;
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1f + Rate);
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
            Rate = buffCfg.Param / 100f;
            // Both flags are cleared before the source is built, so the next HandleEvent applies
            // the product.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1f + Rate);
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121011);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121012);
            }
        }
        public override void HandleEvent(object costInfo)
        {
            //1.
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
                targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() * m_complex_num_source);
            }
        }
        public override bool IsRemoved() { return base.IsRemoved(); }
        protected override void SetRemoved(bool destroyMark)
        {
            if (destroyMark)
            {
                // Calling Stop before base.SetRemoved keeps IsRemoved false inside it, which is
                // what allows the single division back.
                Stop();
            }
            base.SetRemoved(destroyMark);
        }


        //结束Buff所做的事情（解Buff）
        private void Stop()
        {
            // Skips the undo when HandleEvent never multiplied the attack.
            if (!IsEffectPlaying()) return;
            if (!IsRemoved() && targetSoldierAttribute != null)
            {
                targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() / m_complex_num_source);
            }
        }
    }
}
