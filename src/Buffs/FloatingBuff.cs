/*
 * Knock-up debuff that lifts the target's sprite by a pixel height taken from the buff value,
 * holds briefly, then drops it back. HandleEvent starts the FlotageProgress coroutine on the
 * shared coroutine driver. The coroutine pauses the target, tweens it up at 400 px/s with
 * ease-in-out, and waits the rise time plus 0.13 s. It then tweens the target down at 800 px/s,
 * marks the buff removed and ends the target's silence state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Display;
using IntroBehaviours;

namespace Buffs
{
    public class FloatingBuff : Buff
	{
		//飘动速度 单位为pixel/s
		private const float FLOTAGE_UP_SPEED = 400f;
		//下坠速度 单位为pixel/s
		private const float FLOTAGE_DOWN_SPEED = 800f;
		//时间停顿 单位为s
		private const float FLOTAGE_DTAY_TIME = 0.13f;



		//抬升高度 单位像素点
		private float m_height;

		public FloatingBuff() : base()
		{
			SetBuffType(BUFF_TYPE.SILENCE);
			SetHandleType(BUFF_HANDLE_TYPE.Bin_Zhuang);
		}

		public override BUFF_ACTION_TYPE ResolveActionType (float ocNum)
		{
			return BUFF_ACTION_TYPE.DEBUFF;
		}

		public override void InitializeBuff(FightSoldier unit, FightSoldier castUnit, BuffSource buffSource, float ocNum, BUFF_DURATION_TYPE baffDurationType, float chance, float ChannelValue)
		{
			base.InitializeBuff(unit, castUnit, buffSource, ocNum, baffDurationType, chance, ChannelValue);
			// The raw value is the lift in pixels; it is not divided by 100.
			m_height = ocNum;
		}
		public override void InitializeForSoldierId(FightSoldier unit, PARTY_TYPE targetingPartyType, int skillID, BuffSource buffSource, BUFF_DURATION_TYPE buffDurationType, BuffConfig buffCfg)
		{
			base.InitializeForSoldierId(unit, targetingPartyType, skillID, buffSource, buffDurationType, buffCfg);
			m_height = buffCfg.Param;
		}

		public override void HandleEvent(object costInfo)
		{
			if (!IsRemoved())
            {
                if (null != GetSoldierBehaviour())
                {
                    CoroutineDriver.Instance.BeginCoroutine(FlotageProgress());
                }
                else
                {
                    UnityMiddleWare.LogError(LanguageManagerData.Instance.GetCanNotTranslateByKey(LanguageManagerData.BUFF_FAIL));
                    // Marking the buff removed makes later events skip it instead of logging
                    // again.
                    SetRemoved(true);
                }
            }
		}

		IEnumerator FlotageProgress()
		{
			targetSoldierBehaviour.Pause();
			Vector3 _start_position = targetSoldierBehaviour.transform.localPosition;
			// Only y changes, and the start position is kept so the fall returns exactly to it.
			Vector3 _endPosition = new Vector3(_start_position.x, _start_position.y + m_height, _start_position.z);
			TweenPosition startTp = TweenPosition.Begin(targetSoldierBehaviour.gameObject, m_height / FLOTAGE_UP_SPEED, _endPosition);
			startTp.method = UITweener.Method.EaseInOut;
			// Durations scale with height: for 200 px the rise takes 0.5 s, this wait 0.63 s and
			// the fall 0.25 s.
			yield return new WaitForSeconds(m_height / FLOTAGE_UP_SPEED + FLOTAGE_DTAY_TIME);
			if(null != targetSoldierBehaviour)	//目标可能在等待期间已死亡
			{
				TweenPosition endTp = TweenPosition.Begin(targetSoldierBehaviour.gameObject, m_height / FLOTAGE_DOWN_SPEED, _start_position);
				endTp.method = UITweener.Method.Linear;
				yield return new WaitForSeconds(m_height / FLOTAGE_DOWN_SPEED);

				// Removal happens only after the fall finishes; if the target was gone after the
				// first wait, this branch is skipped and the buff is not marked removed here.
				SetRemoved(true);
				if (null != targetSoldierBehaviour)
				{
					targetSoldierBehaviour.EndSilence();
				}
			}
		}
	}
}
