/*
 * Waits for the player to tap a given hero. Begin looks the hero up by TargetIndex, sets its
 * OnSelected callback, unlocks its skill and has SetFinger point the animated finger and highlight
 * at it. When the hero is selected, OnHeroSelected hides the finger and the highlight, removes the
 * callback, locks the skill again and finishes the step.
 */
#region using
using GameConfig;
using GameProtocol;
using Battle2;
using Display;
using Game.Requests;
using Traps;
using Battle;
using UnityEngine;
using Strings;
#endregion

namespace IntroBehaviours
{
    public class HeroSelectTutorialBehaviour : TutorialBehaviour
    {
        private Battle.HeroBehaviour mHeroBehaviour;

        public HeroSelectTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.Hero_Select);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVR());
                return;
            }
            base.Begin(config);

            HeroSelectTutorialConfig selectConfig = currentConfig as HeroSelectTutorialConfig;
            if (selectConfig == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVr());
                return;
            }
            BaseSoldierBehaviour soldier = TutorialManager.Instance.GetSoldierByIndex(selectConfig.TargetIndex);

            mHeroBehaviour = soldier as Battle.HeroBehaviour;
            // The callback and the skill unlock are set before the finger appears, so a tap is
            // handled as soon as the hint is visible.
            mHeroBehaviour.OnSelected = OnHeroSelected;
            mHeroBehaviour.SetSkillLocked(false);

            SetFinger();
        }

        private void SetFinger()
        {
            GameObject finger = TutorialManager.Instance.GetFinger();
            finger.SetActive(true);
            finger.GetComponent<FingerBehaviour>().enabled = false;
            // The hero's world position is converted into the finger parent's local space. For a
            // hero at local (200, -40), the highlight goes to (200, -40, -50), and the finger goes
            // to (215, -25, -100) and is rotated 60 degrees about z.
            Vector3 position = UnityMiddleWare.WorldToLocalPoint(finger.transform.parent, mHeroBehaviour.transform.position);

            finger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(true);
            finger.transform.parent.FindChild(EncodedStringCache.Ek()).localPosition = new Vector3(position.x, position.y, -50);

            position = new Vector3(position.x + 15, position.y + 15, -100);
            finger.transform.localPosition = position;
            finger.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 60));

            // Enabling the TweenPosition on the named child animates the finger. OnHeroSelected
            // turns it off again.
            finger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>().enabled = true;
        }

        private void OnHeroSelected()
        {
            // GetFinger returns the manager's single finger field, so this is the same object that
            // SetFinger set up.
            GameObject finger = TutorialManager.Instance.GetFinger();
            finger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>().enabled = false;
            finger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(false);

            finger.SetActive(false);
            mHeroBehaviour.OnSelected = null;
            // This relocks the skill that Begin unlocked, before Finish hands control to the next
            // step.
            mHeroBehaviour.SetSkillLocked(true);
            Finish();
        }
    }
}
