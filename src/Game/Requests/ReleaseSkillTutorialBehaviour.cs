/*
 * Guides the player to cast the source hero's skill on a chosen target. Begin finds the hero's HUD
 * icon by its rally position, places the finger and a highlight over the icon's first skill
 * button, selects the target and ends the hero's silence. It then hooks both skill callbacks.
 * Skill start hides the finger and the highlight. Skill end starts a coroutine that, at the end of
 * the frame, finishes the step and hides the hero's selection flag.
 */
#region using
using GameConfig;
using GameProtocol;
using Battle2;
using Display;
using Strings;
using Battle;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
#endregion

namespace Game.Requests
{
    public class ReleaseSkillTutorialBehaviour : TutorialBehaviour
    {
        private HeroBehaviour mHero;
        private BaseSoldierBehaviour mTargetSoldier;
        private GameObject mFinger;

        public ReleaseSkillTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.UseSkill);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVt());
                return;
            }
            base.Begin(config);
            ReleaseSkillTutorialConfig skillConfig = currentConfig as ReleaseSkillTutorialConfig;

            mHero = TutorialManager.Instance.GetSoldierByIndex(skillConfig.SourceIndex) as HeroBehaviour;
            FightController.GetInstance().SetPveStarting(true);
            HeroIconBehaviour heroIcon = FightHudTutorialMode.ChildInstance.GetHeroIconBehaviour(mHero.GetRallyPosition());
            // Returning here skips the finger, the target selection and both skill hooks, so
            // nothing in this class finishes a step that has no hero icon.
            if (heroIcon == null)
            {
                return;
            }
            mFinger = TutorialManager.Instance.GetFinger();
            mFinger.SetActive(true);
            // FingerBehaviour is switched off, and the finger is instead placed and rotated by
            // hand, tilted 120 degrees about z.
            mFinger.GetComponent<FingerBehaviour>().enabled = false;
            mFinger.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 120));
            // The skill icon's world position is converted into the finger parent's local space.
            // The highlight is placed at that point with z -10, and the finger 15 units higher
            // with z -100. For example, an icon at local (80, -200) gives a highlight at (80,
            // -200, -10) and a finger at (80, -185, -100).
            Vector3 position = UnityMiddleWare.WorldToLocalPoint(mFinger.transform.parent, heroIcon.mAllSkillIcon[0].transform.position);
            mFinger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(true);
            mFinger.transform.parent.FindChild(EncodedStringCache.Ek()).localPosition = new Vector3(position.x, position.y, -10);
            position = new Vector3(position.x, position.y + 15, -100);
            mFinger.transform.localPosition = position;

            mFinger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>().enabled = true;

            mTargetSoldier = TutorialManager.Instance.GetSoldierByIndex(skillConfig.TargetIndex);
            mHero.SelectTarget(mTargetSoldier);

            // StartSilenceAll is called by the pause step and by the manager. This call lifts
            // silence for this one hero only, after its target is set.
            mHero.EndSilence();
            mHero.OnSkillStarted = OnHeroUseSkilled;
            mHero.OnSkillEnded = OnHeroSkillOver;
        }

        private IEnumerator StopThisTutorial()
        {
            yield return new WaitForEndOfFrame();
            // Waiting for the end of the frame moves Finish and HideSelectFlag out of the
            // OnSkillEnded callback. Finish runs first.
            Finish();
            mHero.HideSelectFlag();
        }

        private void OnHeroUseSkilled()
        {
            // This undoes the tween and the highlight that Begin switched on, then hides the
            // finger. Only the start hook is cleared here, so the end hook still fires.
            mFinger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>().enabled = false;
            mFinger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(false);

            mFinger.SetActive(false);
            mHero.OnSkillStarted = null;
        }

        private void OnHeroSkillOver()
        {
            mHero.OnSkillEnded = null;
            CoroutineDriver.Instance.BeginCoroutine(StopThisTutorial());
        }
    }
}
