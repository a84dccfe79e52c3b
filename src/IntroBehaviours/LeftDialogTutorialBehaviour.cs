/*
 * Shows one dialog line on the left-hand side for a Left_Dialog step. Begin hands the config's
 * content id, name id and icon name to the shared IntroSpeak component, with true as the first
 * argument (the right dialog passes false). SpeakOver is passed as the callback that finishes the
 * step.
 */
#region using
using Battle2;
using Display;
using Game.Requests;
using GameConfig;
using GameProtocol;
using Activities;
using UnityEngine;
using Strings;
#endregion

namespace IntroBehaviours
{
    public class LeftDialogTutorialBehaviour : TutorialBehaviour
    {
        private Transform mLeftSpeak;

        public LeftDialogTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.Left_Dialog);
        }

        public override void Begin(TutorialConfig config)
        {
            base.Begin(config);
            LeftDialogTutorialConfig dialogConfig = currentConfig as LeftDialogTutorialConfig;

            mLeftSpeak = TutorialManager.Instance.GetSpeak();
            IntroSpeak introSpeak = mLeftSpeak.GetComponent<IntroSpeak>();
            introSpeak.StartSpeak(true, dialogConfig.contentId, dialogConfig.NameId, dialogConfig.iconName, SpeakOver);
        }

        private void SpeakOver()
        {
            Finish();
        }
    }
}
