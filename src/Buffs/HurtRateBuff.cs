/*
 * Debuff or heal that changes the target's HP by a percentage of its current HP, once per buff
 * instance. The percentage is the buff value divided by 100, and setting it through HurtRate also
 * sets the action type, with positive meaning BUFF. HandleEvent handles two cases. For a permanent
 * buff on a target without display behaviour, it writes HP directly. For a timed buff on a living
 * behaviour, it sends a Skill carrying the change.
 */
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using IntroBehaviours;

namespace Buffs
{
    /// <summary>
    /// Hurt buff.
    /// </summary>
    public class HurtRateBuff : Buff
    {
        /// <summary>
        /// 每次扣血比例
        /// </summary>
        private float m_rate;
        /// <summary>
        /// The setter recomputes the action type on every assignment, so both initializers keep the
        /// BUFF/DEBUFF tag in step with the sign.
        /// </summary>
        private float HurtRate { get { return m_rate; } set { m_rate = value; SetActionType(ResolveActionType(m_rate)); } }

        public HurtRateBuff() : base()
        {

            SetBuffType(BUFF_TYPE.HURT);
            SetHandleType(BUFF_HANDLE_TYPE.Bin_Zhuang);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float ocNum)
        {
            // Zero counts as DEBUFF.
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
            HurtRate = ocNum / 100f;
        }
        public override void InitializeForSoldierId(FightSoldier unit, PARTY_TYPE targetingPartyType, int skillID, BuffSource buffSource, BUFF_DURATION_TYPE buffDurationType, BuffConfig buffCfg)
        {
            base.InitializeForSoldierId(unit, targetingPartyType, skillID, buffSource, buffDurationType, buffCfg);
            HurtRate = buffCfg.Param / 100f;
        }


        public override void HandleEvent(object costInfo)
        {
            if (IsRemoved()) return;
            //1.检查
            if (targetSoldierAttribute == null)
            {
                UnityMiddleWare.LogError(LanguageManagerData.Instance.GetCanNotTranslateByKey(LanguageManagerData.BUFFER_CLASS_NO_EFFECT_OWNER));
                return;
            }
            //2.生效 
            if (!IsEffectPlaying())
            {
                // The flag is set before the change, so later events on this instance do not apply
                // it again.
                SetEffectPlaying(true);//buff生效中

                //Effect of HP Change
                int changeNum = (int)(targetSoldierAttribute.CurrentHp() * HurtRate);

                //同时为心跳类和非心跳类的场景
                if (durationType == BUFF_DURATION_TYPE.FOREVER && null == targetSoldierBehaviour)
                {
                    // A permanent buff with no behaviour adds the change straight to HP, and only
                    // while HP is positive. A permanent buff whose target has behaviour, or a
                    // timed buff without behaviour, matches neither branch.
                    if (targetSoldierAttribute.CurrentHp() > 0)
                    {
                        targetSoldierAttribute.CurrentHp(targetSoldierAttribute.CurrentHp() + changeNum);
                    }
                }
                //只为心跳类场景
                else if (null != targetSoldierBehaviour && targetSoldierBehaviour.IsAlive() && durationType != BUFF_DURATION_TYPE.FOREVER )
                {
                    // changeNum is truncated: a value of -10 on 505 HP gives (int)(505 * -0.1) =
                    // -50, sent as Damage. A zero change leaves Kind unset.
                    Skill changeInfo = new Skill();
                    changeInfo.Slot = changeNum;
                    changeInfo.Level = GetSourceSkillId();
                    changeInfo.Config = GetSourceSoldier();
                    if (changeNum > 0)
                    {
                        changeInfo.Kind = BloodFlyType.Heal;
                    }
                    else if (changeNum < 0)
                    {
                        changeInfo.Kind = BloodFlyType.Damage;
                    }
                    targetSoldierBehaviour.ChangeHP(changeInfo);
                }
            }
        }
    }

}
