/*
 * Shows one dialog line on the right-hand side for a Right_Dialog step. Begin hands the config's
 * content id, name id and icon name to the shared IntroSpeak component, with false as the first
 * argument (the left dialog passes true). SpeakOver is passed as the callback that finishes the
 * step.
 */
#region using
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using Activities;
using UnityEngine;
using Strings;
#endregion

namespace Game.Requests
{
    public class RightDialogTutorialBehaviour : TutorialBehaviour
    {
        private Transform mRightSpeak;

        public RightDialogTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.Right_Dialog);
        }

        public override void Begin(TutorialConfig config)
        {
            base.Begin(config);
            RightDialogTutorialConfig dialogConfig = currentConfig as RightDialogTutorialConfig;

            mRightSpeak = TutorialManager.Instance.GetSpeak();
            IntroSpeak introSpeak = mRightSpeak.GetComponent<IntroSpeak>();
            introSpeak.StartSpeak(false, dialogConfig.contentId, dialogConfig.NameId, dialogConfig.iconName, SpeakOver);
        }

        private void SpeakOver()
        {
            Finish();
        }
    }
}
