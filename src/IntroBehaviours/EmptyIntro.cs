/*
 * Placeholder intro step of type INTRO_OVER that finishes as soon as it starts.
 */
using UnityEngine;
using GameConfig;
using Activities;

namespace IntroBehaviours
{
	public class EmptyIntro : IntroBehaviour
	{
		public EmptyIntro()
		{
			SetBehaviourType(QMTutorialBehaviorGetType.INTRO_OVER);
		}

		protected override void OnIntroStart()
		{
			base.OnIntroStart();
			FinishIntro();
		}
	}
}
