/*
 * Confusion debuff: each handled event while the buff is active starts the target's silence state
 * and plays its confusion animation. If there is no display behaviour, it logs an error instead.
 * Removal ends the silence through Stop, and ResolveActionType reports DEBUFF for any value.
 */
using UnityEngine;
using Display;
using IntroBehaviours;

namespace Buffs
{
    public class SilenceBuff : Buff
    {
        public SilenceBuff() : base()
        {
            SetBuffType(BUFF_TYPE.CONFUSION);
            SetHandleType(BUFF_HANDLE_TYPE.Bin_Zhuang);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float ocNum)
        {
            return BUFF_ACTION_TYPE.DEBUFF;
        }

        public override void InitializeBuff(FightSoldier unit, FightSoldier castUnit, BuffSource buffSource, float ocNum, BUFF_DURATION_TYPE baffDurationType, float chance, float ChannelValue)
        {
            base.InitializeBuff(unit, castUnit, buffSource, ocNum, baffDurationType, chance, ChannelValue);
        }
        public override void InitializeForSoldierId(FightSoldier unit, PARTY_TYPE targetingPartyType, int skillID, BuffSource buffSource, BUFF_DURATION_TYPE buffDurationType, BuffConfig buffCfg)
        {
            base.InitializeForSoldierId(unit, targetingPartyType, skillID, buffSource, buffDurationType, buffCfg);
            // Both flags are cleared after base setup, so the instance starts unremoved.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
        }


        public override void HandleEvent(object costInfo)
        {
            // HandleEvent sets no flag, so repeated events restart the silence and the animation
            // each time.
            if (!IsRemoved())
            {
                //播放混乱表现
                if (null != targetSoldierBehaviour)
                {
                    // StartSilence here is paired with EndSilence in Stop on removal.
                    targetSoldierBehaviour.StartSilence();
                    targetSoldierBehaviour.PlayAnimation(AnimationTypeName.ANIMATION_NAME_CONFUSION);
                }
                else
                {
                    UnityMiddleWare.LogError("无法添加混乱表现，目标为空...");
                }

            }
        }

        public override bool IsRemoved() { return base.IsRemoved(); }
        /// <summary>
        /// The buff counts as removed before Stop runs, so the target search of EndSilence no
        /// longer sees it. EndSilence only runs on the first removal; a second SetRemoved(true)
        /// finds IsRemoved already true and does nothing.
        /// </summary>
        protected override void SetRemoved(bool destroyMark)
        {
            bool stop = destroyMark == true && !IsRemoved();
            base.SetRemoved(destroyMark);
            if (stop)
            {
                Stop();
            }
        }


        private void Stop()
        {
            // When the behaviour is gone there is no display to reset, so the call is skipped
            // without logging.
            if (targetSoldierBehaviour != null)
            {
                //结束混乱表现
                targetSoldierBehaviour.EndSilence();
            }
        }
    }
}
