/*
 * Tutorial step that walks the hero through a list of target points. For each point it shows a
 * finger and circle, sets an aperture trigger and a tap area of the configured Range, and updates
 * the group prompt. Entering the aperture advances to the next point. A tap only hides the pointer
 * and removes the tap area, so progress comes from the trigger alone. After the last point
 * everything is hidden, the hero is locked again and the step finishes.
 */
namespace IntroBehaviours
{
    using Battle2;
    using Strings;
    using Display;
    using Battle;
    using GameConfig;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class HeroDragTutorial : TutorialBehaviour
    {
        private List<Vector2> mTargetVectList;
        private Battle.HeroBehaviour mHero;
        private int mTargetIndex;

        public HeroDragTutorial()
        {
            this.SetBehaviorType(QMTutorialBehaviorGetType.HeroDrag);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVt());
            }
            else
            {
                base.Begin(config);
                HeroDragTutorialConfig tmpConfig = this.currentConfig as HeroDragTutorialConfig;
                if (tmpConfig == null)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.aVU());
                }
                else
                {
                    this.mHero = TutorialManager.Instance.GetSoldierByIndex(tmpConfig.HeroIndex) as Battle.HeroBehaviour;
                    this.mHero.SetDragLocked(false);
                    this.mHero.SetSkillLocked(false);
                    this.mTargetVectList = tmpConfig.TargetPointList;
                    // Reading element 0 requires a non-empty point list. An empty list throws
                    // here.
                    this.SetFinger(this.mTargetVectList[0]);
                    TutorialManager.Instance.SetAperture(new Vector3(this.mTargetVectList[0].x, this.mTargetVectList[0].y, 0f), tmpConfig.Range, new ApertureDetection.HeroTriggerAperture(this.OnHeroTriggerAperture));
                    TutorialManager.Instance.SetMapClick(new Vector3(this.mTargetVectList[0].x, this.mTargetVectList[0].y, 0f), tmpConfig.Range, new FightTutorialMapClick.TutorialMapClick(this.OnHeroTaggetClick));
                    this.mTargetIndex = 0;
                    TutorialManager.Instance.SetGroupPrompt(tmpConfig, this.mTargetIndex);
                }
            }
        }

        private void SetFinger(Vector2 target)
        {
            GameObject finger = TutorialManager.Instance.GetFinger();
            finger.SetActive(true);
            ((Behaviour) finger.GetComponent<FingerBehaviour>()).enabled = false;
            finger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(true);
            // The circle sits at z -10 under the finger at z -100, and the finger is offset by
            // 15,15 from the target point.
            finger.transform.parent.FindChild(EncodedStringCache.Ek()).localPosition = new Vector3(target.x, target.y, -10f);
            Vector3 vec = new Vector3(target.x + 15f, target.y + 15f, -100f);
            finger.transform.localPosition = vec;
            finger.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 60f));
            ((Behaviour) finger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>()).enabled = true;
        }

        private void OnHeroTaggetClick()
        {
            GameObject finger = TutorialManager.Instance.GetFinger();
            ((Behaviour) finger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>()).enabled = false;
            finger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(false);
            finger.SetActive(false);
            // A tap does not advance the step. Only the aperture trigger does.
            TutorialManager.Instance.SetMapClick(Vector3.zero, Vector2.zero, null);
        }

        private void OnHeroTriggerAperture()
        {
            this.mTargetIndex++;
            // The prompt gets the new index before the bounds check. With 3 points, the triggers
            // give indices 1, 2 and 3, and at 3 the prompt receives index == Count just before the
            // step finishes.
            TutorialManager.Instance.SetGroupPrompt(this.currentConfig, this.mTargetIndex);
            if (this.mTargetIndex >= this.mTargetVectList.Count)
            {
                GameObject finger = TutorialManager.Instance.GetFinger();
                finger.SetActive(false);
                ((Behaviour) finger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>()).enabled = false;
                finger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(false);
                // The aperture is removed so no further trigger can advance the index.
                TutorialManager.Instance.SetApertueFalse();
                this.mHero.SetDragLocked(true);
                this.mHero.SetSkillLocked(true);
                this.Finish();
            }
            else
            {
                this.SetFinger(this.mTargetVectList[this.mTargetIndex]);
                // The cast to HeroDragTutorialConfig holds because Begin only reached here with a
                // config of that type.
                TutorialManager.Instance.SetAperture(new Vector3(this.mTargetVectList[this.mTargetIndex].x, this.mTargetVectList[this.mTargetIndex].y, 0f), ((HeroDragTutorialConfig) this.currentConfig).Range, new ApertureDetection.HeroTriggerAperture(this.OnHeroTriggerAperture));
                TutorialManager.Instance.SetMapClick(new Vector3(this.mTargetVectList[this.mTargetIndex].x, this.mTargetVectList[this.mTargetIndex].y, 0f), ((HeroDragTutorialConfig) this.currentConfig).Range, new FightTutorialMapClick.TutorialMapClick(this.OnHeroTaggetClick));
            }
        }
    }
}
