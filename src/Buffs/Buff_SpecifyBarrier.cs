/*
 * Defines three buffs on IntroBehaviours.Buff. The first kills its target once its duration has
 * elapsed. The second answers an action-type query by flagging whether the action is anything but
 * Ignore. The third is an abstract base whose no-op event handling and Continue resolution leave
 * subclasses to set only a buff type.
 */
using UnityEngine;

using GameConfig;
using App.Smithy;


namespace Buffs
{
    public class LifetimeBuff : IntroBehaviours.Buff
    {
        public LifetimeBuff()
        {
            SetBuffType((BUFF_TYPE)67);
            this.SetHandleType(BUFF_HANDLE_TYPE.Always);
        }

        /// <summary>
        /// Action resolution always reports Ignore; in this class, the only effect is the forced
        /// death in IsDurationOver.
        /// </summary>
        public override BUFF_ACTION_TYPE ResolveActionType(float currentTime)
        {
            return BUFF_ACTION_TYPE.Ignore;
        }
        
        public override void InitializeBuff(Display.FightSoldier target, Display.FightSoldier sender, BuffSource source_type, float param, BUFF_DURATION_TYPE duration_type, float duration_param, float targetScale)
        {
            base.InitializeBuff(target, sender, source_type, param, duration_type, duration_param, targetScale);
        }
        
        public override void InitializeForSoldierId(Display.FightSoldier target, PARTY_TYPE party, int unit_id, BuffSource source_type, BUFF_DURATION_TYPE duration_type, BuffConfig config)
        {
            base.InitializeForSoldierId(target, party, unit_id, source_type, duration_type, config);
        }
        
        public override void HandleEvent(object info)
        {
        }
        
        /// <summary>
        /// Time is measured from startTime, so startTime 10 with durationTime 5 expires at
        /// currentTime 15. The isRemoved check stops ForceDie from running on a buff that is
        /// already removed, but true is still returned.
        /// </summary>
        protected override bool IsDurationOver(float currentTime)
        {
            //持续时间达到
            if ((currentTime - this.startTime) >= this.durationTime)
            {
                if (!this.isRemoved)
                {
                    this.ForceDie();
                }
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Looks the target up again through FightController by its party and user soldier id,
        /// instead of using the stored behaviour, and does nothing if no soldier matches.
        /// </summary>
        private void ForceDie()
        {
            this.targetSoldierBehaviour = Battle2.FightController.GetInstance().GetSoldierById(this.targetSoldierAttribute.BaseParty(), this.targetSoldierAttribute.UserSoldierId());
            if (this.targetSoldierBehaviour != null)
            {
                this.targetSoldierBehaviour.ForceDie();
            }
        }
    }


    public class ActionToggleBuff : IntroBehaviours.Buff
    {
        public ActionToggleBuff()
        {
            SetBuffType((BUFF_TYPE)59);
            this.SetHandleType(BUFF_HANDLE_TYPE.RemoveBeAtked);
        }
        
        /// <summary>
        /// Expects a TupleClass whose Value1 holds an action type and writes into Value2 whether
        /// that action is anything other than Ignore. Any other payload, including null, is left
        /// alone.
        /// </summary>
        public override void HandleEvent(object info)
        {
            TupleClass<BUFF_ACTION_TYPE, bool> obj = info as TupleClass<BUFF_ACTION_TYPE, bool>;
            if (obj != null)
            {
                if (obj.Value1 == BUFF_ACTION_TYPE.Ignore)
                {
                    obj.Value2 = false;
                }
                else
                {
                    obj.Value2 = true;
                }
            }
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float currentTime)
        {
            return BUFF_ACTION_TYPE.Continue;
        }
    }


    public abstract class PassiveBuffBase : IntroBehaviours.Buff
    {
        public PassiveBuffBase()
        {
            this.SetHandleType(BUFF_HANDLE_TYPE.Always);
        }

        public override void HandleEvent(object info)
        {
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float currentTime)
        {
            return BUFF_ACTION_TYPE.Continue;
        }
    }
}
