/*
 * Locks the target in a coroutine started through CoroutineDriver each time HandleEvent runs while
 * the buff is not removed. The coroutine starts silence, waits two end-of-frame yields, then
 * pauses the target. The id it returns is kept so that Stop, called from SetRemoved(true), can end
 * the coroutine and end silence.
 */
using System.Collections;
using GameConfig;
using UnityEngine;
using IntroBehaviours;
using Display;

namespace Battle
{
    /// <summary>
    /// 锁定状态
    /// </summary>
    public class SilenceCoroutineBuff : Buff
    {
        //记录协程ID.
        private string mCoroutineId = string.Empty;
        public SilenceCoroutineBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_LOCK);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_SELF_PERMANENT);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_PREV;
        }

        public override void InitializeBuff(FightSoldier caster_party_soldier, FightSoldier caster_soldier, BuffSource buff_source, float value, BUFF_DURATION_TYPE buff_duration_type, float left_time, float right_time)
        {
            base.InitializeBuff(caster_party_soldier, caster_soldier, buff_source, value, buff_duration_type, left_time, right_time);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            this.ShowBloodBarText(121004);
        }

        public override void InitializeForSoldierId(FightSoldier caster_party_soldier, PARTY_TYPE party_type, int casterSoldierID, BuffSource buff_source, BUFF_DURATION_TYPE buff_duration_type, BuffConfig buffConfig)
        {
            base.InitializeForSoldierId(caster_party_soldier, party_type, casterSoldierID, buff_source, buff_duration_type, buffConfig);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
            this.ShowBloodBarText(121004);
        }

        public override void HandleEvent(object value)
        {
            if (this.IsRemoved() == false)
            {
                // Only the latest coroutine's id is kept, so Stop ends only that one.
                this.mCoroutineId = CoroutineDriver.Instance.BeginCoroutine(SilenceRoutine());
            }
        }

        protected IEnumerator SilenceRoutine()
        {
            if (targetSoldierBehaviour != null)
            {
                targetSoldierBehaviour.StartSilence();
                // Pause comes two end-of-frame waits after StartSilence. If the coroutine is ended
                // in between, Pause never runs.
                yield return new WaitForEndOfFrame();
                yield return new WaitForEndOfFrame();
                targetSoldierBehaviour.Pause();
            }
            else
            {
                UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("3231"));
            }
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        protected override void SetRemoved(bool value)
        {
            // Stop runs before the base call, because it acts only while IsRemoved is still false.
            if (value == true)
            {
                this.Stop();
            }
            base.SetRemoved(value);
        }

        private void Stop()
        {
            if (this.IsRemoved() == false &&
                targetSoldierBehaviour != null)
            {
                // Ends the coroutine before ending silence, so a pending Pause cannot follow the
                // EndSilence.
                CoroutineDriver.Instance.EndCoroutine(this.mCoroutineId);
                targetSoldierBehaviour.EndSilence();
            }
        }
    }
}
