/*
 * Scales the attack of IDENTITY_GHOST soldiers by (1 + param/100) while the buff lives and divides
 * the factor back out on removal. Rate is set through a setter that resolves BUFF for a positive
 * percent and DEBUFF otherwise, and a modifier source keyed by the cell id carries the factor.
 * HandleEvent multiplies once, guarded by the effect-playing flag. SetRemoved(true) calls Stop,
 * which divides by the same modifier only when the buff was applied, is not yet marked removed and
 * the target is still IDENTITY_GHOST.
 */
using UnityEngine;
using Battle2;
using Display;
using IntroBehaviours;

namespace Buffs
{
    /// <summary>
    /// Same as MultiplyRateBuff, but only units whose OutputType is IDENTITY_GHOST are affected.
    /// </summary>
    public class MultiplyRateForTypeThreeBuff : Buff
    {
        //比例
        private float m_rate;
        /// <summary>
        /// This holds the factor 1 + Rate. For example, a param of -20 gives 0.8, and Stop later
        /// divides by that same 0.8.
        /// </summary>
        private ModifierBase.Source m_complex_num_source;
        /// <summary>
        /// The setter re-resolves the action type from the fraction, so 0.3 gives BUFF and 0 or
        /// -0.2 gives DEBUFF.
        /// </summary>
        private float Rate { get { return m_rate; } set { m_rate = value; SetActionType(ResolveActionType(m_rate)); } }

        public MultiplyRateForTypeThreeBuff() : base()
        {
            SetBuffType(BUFF_TYPE.IDENTITY_GHOST);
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
            // Rate comes from a percent: 30 gives a multiplier of 1.3.
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + Rate);
            // The text depends only on the action type, so a target that is not IDENTITY_GHOST
            // still sees it although its attack is unchanged.
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121021);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121022);
            }

        }
        public override void InitializeForSoldierId(FightSoldier unit, PARTY_TYPE targetingPartyType, int skillID, BuffSource buffSource, BUFF_DURATION_TYPE buffDurationType, BuffConfig buffCfg)
        {
            base.InitializeForSoldierId(unit, targetingPartyType, skillID, buffSource, buffDurationType, buffCfg);
            Rate = buffCfg.Param / 100f;
            m_complex_num_source = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, GetCellId(), 1 + Rate);
            // The flags are reset after the modifier is rebuilt, so a reused instance multiplies
            // again on its next event. With false, SetRemoved skips Stop.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
            {
                ShowBloodBarText(121021);
            }
            else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
            {
                ShowBloodBarText(121022);
            }

        }

        /// <summary>
        /// If the attribute is null, this logs and returns before setting the flag, so a later
        /// event can still apply the factor.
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
                // Applies only to IDENTITY_GHOST units; for others, the flag is still set, so Stop
                // undoes nothing for them as well.
                if (targetSoldierAttribute.OutputType() == SOLDIER_OUTPUT_TYPE.IDENTITY_GHOST)
                {
                    targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() * m_complex_num_source);
                }

            }
        }
        public override bool IsRemoved() { return base.IsRemoved(); }
        /// <summary>
        /// Stop runs before base.SetRemoved so its not-removed check still passes and the division
        /// happens.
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
            // There is nothing to divide out unless the multiply step ran.
            if (!IsEffectPlaying()) return;

            // IsRemoved is still false when SetRemoved calls this, so the division can go through.
            // It needs a target attribute.
            if (!IsRemoved() && targetSoldierAttribute != null)
            {
                if (targetSoldierAttribute.OutputType() == SOLDIER_OUTPUT_TYPE.IDENTITY_GHOST)
                {
                    targetSoldierAttribute.FightAttack(targetSoldierAttribute.FightAttack() / m_complex_num_source);
                }
            }
        }
    }
}
