/*
 * Starts a no-skill silence on the target as soon as either initializer runs, shows blood-bar text
 * 121005, and ends the silence from Stop when SetRemoved(true) is called. HandleEvent has no
 * effect beyond logging when the target behaviour is missing.
 */
using UnityEngine;
using GameConfig;
using IntroBehaviours;
using Display;

namespace Battle
{
    /// <summary>
    /// 遭到破坏.
    /// </summary>
    public class NoSkillSilenceBuff : Buff
    {
        public NoSkillSilenceBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_FROZE);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_SELF_PERMANENT);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_PREV;
        }

        public override void InitializeBuff(FightSoldier caster_party_soldier, FightSoldier caster_soldier, BuffSource buff_source, float value, BUFF_DURATION_TYPE buff_duration_type, float left_time, float right_time)
        {
            base.InitializeBuff(caster_party_soldier, caster_soldier, buff_source, value, buff_duration_type, left_time, right_time);
            // The effect begins at initialization, not on the first HandleEvent.
            this.StartBuff();
            this.ShowBloodBarText(121005);
        }

        public override void InitializeForSoldierId(FightSoldier caster_party_soldier, PARTY_TYPE party_type, int casterSoldierID, BuffSource buff_source, BUFF_DURATION_TYPE buff_duration_type, BuffConfig buffConfig)
        {
            base.InitializeForSoldierId(caster_party_soldier, party_type, casterSoldierID, buff_source, buff_duration_type, buffConfig);
            // Only InitializeForSoldierId resets the playing and removed flags before starting the
            // silence.
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            this.StartBuff();
            this.ShowBloodBarText(121005);
        }

        private void StartBuff()
        {
            if (targetSoldierBehaviour != null)
            {
                targetSoldierBehaviour.StartNoSkillSilence();
            }
        }

        public override void HandleEvent(object value)
        {
            if (this.IsRemoved() == false)
            {
                do
                {
                    // The do/while(false) break skips the log whenever a target behaviour exists.
                    if (null != targetSoldierBehaviour)
                    {
                        break;
                    }

                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("6206"));
                }
                while (false);
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        protected override void SetRemoved(bool value)
        {
            // Stop runs before the base call because it ends the silence only while IsRemoved is
            // still false.
            if (value == true)
            {
                Stop();
            }
            base.SetRemoved(value);
        }

        private void Stop()
        {
            // Once removal is recorded, later SetRemoved(true) calls skip EndNoSkillSlience.
            if (this.IsRemoved() == false && targetSoldierBehaviour != null &&
                targetSoldierBehaviour != null)
            {
                targetSoldierBehaviour.EndNoSkillSlience();
            }
        }
    }
}
