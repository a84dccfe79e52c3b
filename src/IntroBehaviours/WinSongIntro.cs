/*
 * Intro step that plays the win animation on a configured soldier, then after Duration returns it
 * to idle and finishes.
 */
using UnityEngine;
using System.Collections;
using GameConfig;
using Activities;

namespace IntroBehaviours
{
	public class WinSongIntro : IntroBehaviour
	{
		BaseSoldierBehaviour mSoldier;
		public WinSongIntro()
		{
			SetBehaviourType(QMTutorialBehaviorGetType.WIN_SONG);
		}
		
		protected override void OnIntroStart()
		{
			base.OnIntroStart();
			WinSongIntroConfig mConfig = introConfig as WinSongIntroConfig;
			// Stored so the coroutine can restore idle on the same soldier.
			mSoldier = GameIntroManager.Instance.GetSoldierById(mConfig.SoldierIndex);
			mSoldier.PlayAnimation(Battle.AnimationName.WIN);
			CoroutineDriver.Instance.BeginCoroutine(OnWinSongFinished(mConfig.Duration));
		}
		
		IEnumerator OnWinSongFinished(float duration)
		{
			yield return new WaitForSeconds (duration);
			mSoldier.PlayAnimation (Battle.AnimationName.IDLE);
			mSoldier = null;
			FinishIntro();
		}
	}
}
