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
    /// <summary>
    /// Tutorial step that shows the dialog in its left-hand form and finishes when the dialog
    /// reports it is over.
    /// </summary>
    public class LeftDialogTutorialBehaviour : TutorialBehaviour
    {
        private Transform mLeftSpeak;

        public LeftDialogTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.Left_Dialog);
        }

        public override void Begin(TutorialConfig aa)
        {
            base.Begin(aa);
            LeftDialogTutorialConfig ab = currentConfig as LeftDialogTutorialConfig;

            mLeftSpeak = TutorialManager.Instance.GetSpeak();
            IntroSpeak ac = mLeftSpeak.GetComponent<IntroSpeak>();
            // The first argument is true here and false in the right-hand dialog step.
            ac.StartSpeak(true, ab.contentId, ab.NameId, ab.iconName, SpeakOver);
        }

        private void SpeakOver()
        {
            Finish();
        }
    }
}
