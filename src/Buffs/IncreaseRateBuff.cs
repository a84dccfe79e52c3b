/*
 * Attack-speed buff or debuff whose rate is the buff value divided by 100. It multiplies the
 * target's attack speed by a source built with one plus the rate, and its output gap time by a
 * source built with one minus the rate. Both initializers build the two sources keyed by the cell
 * id, reset the flags and show a text ID chosen by the sign. HandleEvent applies the two products
 * once, guarded by the effect-playing flag. SetRemoved(true) runs Stop, which divides by the same
 * sources.
 */
using UnityEngine;
using Battle2;
using Display;
using IntroBehaviours;

namespace Buffs
{
    public class IncreaseRateBuff : Buff
    {
        //比例
        private float m_rate;
        /// <summary>
        /// Built with factor 1 + rate, so a value of 20 gives 1.2.
        /// </summary>
        private ModifierBase.Source m_source_rate;
        /// <summary>
        /// Built with factor 1 − rate, so a value of 20 gives 0.8.
        /// </summary>
        private ModifierBase.Source m_source_gap_rate;
        private float IncreaseRate { get { return m_rate; } set { m_rate = value; SetActionType(ResolveActionType(m_rate)); } }

        public IncreaseRateBuff() : base()
        {
            SetBuffType(BUFF_TYPE.BODY_CHANGE);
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
            // Assigned through the property so the action type is set before the sources are built
            // and before the text branch below reads it.
            IncreaseRate = ocNum / 100f;
            m_source_rate = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId().ToString(), 1f + IncreaseRate);
            m_source_gap_rate = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId().ToString(), 1f - IncreaseRate);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121007);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121008);
            }
        }
        public override void InitializeForSoldierId(FightSoldier unit, PARTY_TYPE targetingPartyType, int skillID, BuffSource buffSource, BUFF_DURATION_TYPE buffDurationType, BuffConfig buffCfg)
        {
            base.InitializeForSoldierId(unit, targetingPartyType, skillID, buffSource, buffDurationType, buffCfg);
            IncreaseRate = buffCfg.Param / 100f;
            m_source_rate = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId().ToString(), 1f + IncreaseRate);
            m_source_gap_rate = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId().ToString(), 1f - IncreaseRate);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121007);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121008);
            }
        }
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
                // Marking the effect as playing is what lets Stop later divide the values back;
                // without it Stop returns early.
                SetEffectPlaying(true);	//buff生效中

                targetSoldierAttribute.FightAttackSpeed(targetSoldierAttribute.FightAttackSpeed() * m_source_rate);
                targetSoldierAttribute.FightOutputGapTime(targetSoldierAttribute.FightOutputGapTime() * m_source_gap_rate);
            }
        }
        public override bool IsRemoved()
        {
            return base.IsRemoved();

        }
        protected override void SetRemoved(bool destroyMark)
        {
            if (destroyMark == true)
            {
                // Stop runs before the base flag is set, so its !IsRemoved() check still passes on
                // the first removal and the undo happens once. A later SetRemoved(true) finds the
                // buff already removed and skips the division.
                Stop();
            }
            base.SetRemoved(destroyMark);
        }

        //结束Buff所做的事情（解Buff）
        private void Stop()
        {
            // A buff removed before any event never changed the values, so there is nothing to
            // undo.
            if (!IsEffectPlaying()) return;

            if (!IsRemoved() && targetSoldierAttribute != null)	//1.检查
            {
                targetSoldierAttribute.FightAttackSpeed(targetSoldierAttribute.FightAttackSpeed() / m_source_rate);
                targetSoldierAttribute.FightOutputGapTime(targetSoldierAttribute.FightOutputGapTime() / m_source_gap_rate);
            }
        }
    }
}
