/*
 * Intro step that shows a speech line from the right-hand speaker using the config's content, name
 * and icon, and finishes when IntroSpeak reports the speech is over.
 */
using UnityEngine;
using GameConfig;
using Activities;

namespace IntroBehaviours
{
	public class RightDialogIntro : IntroBehaviour
	{
		Transform mRightSpeak;
		public RightDialogIntro()
		{
			SetBehaviourType(QMTutorialBehaviorGetType.RIGHT_SPEAK);
		}
		
		protected override void OnIntroStart()
		{
			base.OnIntroStart();
			RightDialogIntroConfig mConfig = introConfig as RightDialogIntroConfig;
			mRightSpeak = GameIntroManager.Instance.GetSpeak();

			IntroSpeak tempSpeakScript = mRightSpeak.GetComponent<IntroSpeak>();
			tempSpeakScript.StartSpeak(false,mConfig.contentId,mConfig.NameId,mConfig.iconName, SpeakOver);
		}

		private void SpeakOver()
		{
			FinishIntro();
		}
	}
}
