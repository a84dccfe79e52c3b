/*
 * Tutorial step that brings a configured hero on stage. It activates the hero, sends it toward the
 * configured point at z 0 and finishes after a fixed 2 s. Finishing does not wait for the hero to
 * arrive.
 */
namespace IntroBehaviours
{
    using Strings;
    using Display;
    using Battle;
    using GameConfig;
    using System.Collections;
    using UnityEngine;

    public class HeroAppearTutorial : TutorialBehaviour
    {
        public HeroAppearTutorial()
        {
            this.SetBehaviorType(QMTutorialBehaviorGetType.HeroAppear);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVR());
            }
            else
            {
                base.Begin(config);
                HeroAppearTutorialConfig tmpConfig = this.currentConfig as HeroAppearTutorialConfig;
                if (tmpConfig == null)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.aVr());
                }
                else
                {
                    this.AddSoldierToScene(tmpConfig);
                }
            }
        }

        private void AddSoldierToScene(HeroAppearTutorialConfig config)
        {
            if (config != null)
            {
                // The hero is looked up by HeroIndex. The error message uses HeroID instead.
                BaseSoldierBehaviour soldierByIndex = TutorialManager.Instance.GetSoldierByIndex(config.HeroIndex);
                if (soldierByIndex != null)
                {
                    soldierByIndex.gameObject.SetActive(true);
                    Battle.HeroBehaviour tmp = soldierByIndex as Battle.HeroBehaviour;
                    tmp.IsSkillLocked();
                    tmp.MoveHeroTo(new Vector3(config.TargetPoint.x, config.TargetPoint.y, 0f));
                    // CoroutineDriver runs the timer because this step is not a MonoBehaviour.
                    CoroutineDriver.Instance.BeginCoroutine(this.DelayRunEndTutorial(2f));
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.aVS() + config.HeroID);
                }
            }
        }

        /// <summary>
        /// Finishes after the given delay in seconds.
        /// </summary>
        private IEnumerator DelayRunEndTutorial(float time)
        {
            yield return new WaitForSeconds(time);
            this.Finish();
        }
    }
}
