/*
 * Intro step that starts a screen shake and finishes immediately, without waiting for the shake to
 * end.
 */
using UnityEngine;
using GameConfig;
using Activities;

namespace IntroBehaviours
{
	public class ScreenShakeIntro : IntroBehaviour
	{
		public ScreenShakeIntro()
		{
			SetBehaviourType(QMTutorialBehaviorGetType.SCREEN_SHAKE);
		}

		protected override void OnIntroStart()
		{
			base.OnIntroStart();

	        ScreenShake_CSE.Instance.Shake();

			FinishIntro();
		}
	}
}
