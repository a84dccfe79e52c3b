/*
 * Gives a flat attack bonus or penalty that applies only to soldiers whose output type is
 * IDENTITY_SPORE. Both init paths truncate the param, set the action type by its sign through the
 * IncreaseValue setter, build a modifier source keyed by the cell id and show text 121019 or
 * 121020. HandleEvent adds the modifier once, guarded by the effect-playing flag. SetRemoved(true)
 * calls Stop first, and Stop subtracts the same modifier when the bonus was applied and the unit
 * is still IDENTITY_SPORE.
 */
using UnityEngine;
using Battle2;
using Display;
using IntroBehaviours;

namespace Buffs
{
    /// <summary>
    /// Flat attack bonus that applies only to IDENTITY_SPORE units.
    /// </summary>
    public class IncreaseValueForTypeTwoBuff : Buff
    {
        //值
        private float m_value;
		
        /// <summary>
        /// A single modifier serves both the add in HandleEvent and the subtract in Stop.
        /// </summary>
        private ModifierBase.Source m_complex_num_source;

        /// <summary>
        /// Assigning here also updates the action type: a positive value gives BUFF, while zero or
        /// a negative value gives DEBUFF.
        /// </summary>
        private float IncreaseValue { get { return m_value; } set { m_value = value; SetActionType(ResolveActionType(m_value)); } }
 

        public IncreaseValueForTypeTwoBuff() : base()
        {

            SetBuffType(BUFF_TYPE.IDENTITY_3);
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
            // Truncated to whole units; a fractional part of the param is dropped.
            IncreaseValue = (int)ocNum;
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), IncreaseValue);
            // Exactly one of the two texts is shown, since ResolveActionType yields only BUFF or
            // DEBUFF. A target of another output type still sees it.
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
            // The flags are cleared before the new value is stored, so a reused instance can apply
            // again. With false, SetRemoved does not call Stop.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);

            IncreaseValue = (int)buffCfg.Param;
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), IncreaseValue);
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
        /// Once the flag is set, later events do nothing. A null attribute returns before the flag,
        /// leaving the apply step open for a later event.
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
                // The type is checked again at Stop; the two checks must match for the bonus to be
                // removed.
                if (targetSoldierAttribute.OutputType() == SOLDIER_OUTPUT_TYPE.IDENTITY_SPORE)
                {
                    targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() + m_complex_num_source);
                }
            }
        }
        public override bool IsRemoved() { return base.IsRemoved(); }
        /// <summary>
        /// Stop runs while IsRemoved is still false so the subtraction goes through.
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
            // Without a prior apply, there is nothing to take back.
            if (!IsEffectPlaying()) return;

            // IsRemoved is still false when SetRemoved calls this. A null attribute skips the
            // subtraction.
            if (!IsRemoved() && targetSoldierAttribute != null)
            {
                if (targetSoldierAttribute.OutputType() == SOLDIER_OUTPUT_TYPE.IDENTITY_SPORE)
                {
                    targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() - m_complex_num_source);
                }
            }
        }
    }
}
