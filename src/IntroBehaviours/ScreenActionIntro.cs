/*
 * Intro step that fades the screen overlay and finishes after the configured duration.
 */
using System.Collections;
using UnityEngine;
using GameConfig;
using System.Collections.Generic;
using Activities;

namespace IntroBehaviours
{
	public class ScreenActionIntro : IntroBehaviour
	{
		public ScreenActionIntro()
		{
			SetBehaviourType(QMTutorialBehaviorGetType.SCREEN_ACTION);
		}

		protected override void OnIntroStart()
		{
			base.OnIntroStart();
			Transform screenTrans = GameIntroManager.Instance.GetScreenGameObject();
			ScreenActionIntroConfig config = introConfig as ScreenActionIntroConfig;
		    // Light fades the overlay alpha to 0 and shows the pass button; dark fades it to 1.
		    if (config.IsLight)
		    {
		        //to light
		        TweenAlpha.Begin(screenTrans.gameObject,config.Duration,0);
		        GameIntroManager.Instance.GetPassBtn().SetActive(true);
		    }
		    else
		    {
		        //to dark
	            TweenAlpha.Begin(screenTrans.gameObject, config.Duration, 1);
		    }
			// Finishes after the same Duration as the tween, using a coroutine on the shared
			// driver.
			CoroutineDriver.Instance.BeginCoroutine(OnAlphaFinished(config.Duration));
		}

		IEnumerator OnAlphaFinished(float duration)
		{
			yield return new WaitForSeconds(duration);
			FinishIntro();
		}
	}
}
