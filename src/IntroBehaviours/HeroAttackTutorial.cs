/*
 * Tutorial step that teaches attacking. Begin unlocks the hero, selects it and sets up a 90x90 tap
 * area at the monster. It shows the circle and finger there, and a coroutine keeps them and the
 * tap area on the monster. A tap makes the hero select the monster and hides the pointer. The
 * monster's first hit ends the step: the hero is locked again, the tap area is removed and Finish
 * runs. mFinished stops the follow loop.
 */
namespace IntroBehaviours
{
    using Battle2;
    using Strings;
    using Display;
    using Game.Requests;
    using Battle;
    using GameConfig;
    using System.Collections;
    using UnityEngine;

    public class HeroAttackTutorial : TutorialBehaviour
    {
        private Battle.HeroBehaviour mHero;
        private MonsterBehaviour mMonster;
        private bool mFinished;

        public HeroAttackTutorial()
        {
            this.SetBehaviorType(QMTutorialBehaviorGetType.HeroAttack);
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
                // Reset so the follow loop runs again if the step is begun a second time.
                this.mFinished = false;
                HeroAttackTutorialConfig tmpConfig = this.currentConfig as HeroAttackTutorialConfig;
                if (tmpConfig == null)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.aVs());
                }
                else
                {
                    this.mHero = TutorialManager.Instance.GetSoldierByIndex(tmpConfig.HeroIndex) as Battle.HeroBehaviour;
                    this.mMonster = TutorialManager.Instance.GetSoldierByIndex(tmpConfig.TargetIndex) as MonsterBehaviour;
                    TutorialManager.Instance.SetMapClick(this.mMonster.transform.localPosition, new Vector2(90f, 90f), new FightTutorialMapClick.TutorialMapClick(this.OnHeroTaggetClick));
                    this.mHero.SetDragLocked(false);
                    this.mHero.SetSkillLocked(false);
                    FightController.GetInstance().SetSelectedSoldier(this.mHero);
                    this.SetFinger();
                    // Completion is driven by the monster's first hit, not by the tap.
                    this.mMonster.OnFirstHit = new MonsterBehaviour.MonsterAttacked(this.OnMonsterAttacked);
                }
            }
        }

        private void OnMonsterAttacked()
        {
            TutorialManager.Instance.GetFinger().SetActive(false);
            this.mMonster.OnFirstHit = null;
            this.mFinished = true;
            // A zero position, zero size and null callback switch the tap area off.
            TutorialManager.Instance.SetMapClick(Vector3.zero, Vector2.zero, null);
            this.mHero.SetDragLocked(true);
            this.mHero.SetSkillLocked(true);
            this.Finish();
        }

        private void OnHeroTaggetClick()
        {
            GameObject finger = TutorialManager.Instance.GetFinger();
            ((Behaviour) finger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>()).enabled = false;
            finger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(false);
            finger.SetActive(false);
            this.mHero.SelectTarget(this.mMonster);
            TutorialManager.Instance.SetMapClick(Vector3.zero, Vector2.zero, null);
            // Clearing the driver's coroutines stops the follow loop even though mFinished is
            // still false. It also stops any other coroutine on the driver.
            CoroutineDriver.Instance.ClearAllCoroutine();
        }

        private void SetFinger()
        {
            GameObject finger = TutorialManager.Instance.GetFinger();
            finger.SetActive(true);
            ((Behaviour) finger.GetComponent<FingerBehaviour>()).enabled = false;
            // Converts the monster's world position into the finger parent's local space, so the
            // circle and finger share its coordinates.
            Vector3 vec = UnityMiddleWare.WorldToLocalPoint(finger.transform.parent, this.mMonster.transform.position);
            finger.transform.parent.FindChild(EncodedStringCache.Ek()).gameObject.SetActive(true);
            finger.transform.parent.FindChild(EncodedStringCache.Ek()).localPosition = new Vector3(vec.x, vec.y, -100f);
            // The finger sits 15 units up and right of the circle, rotated 60 degrees, so its tip
            // points at the monster.
            vec = new Vector3(vec.x + 15f, vec.y + 15f, -100f);
            finger.transform.localPosition = vec;
            finger.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 60f));
            ((Behaviour) finger.transform.FindChild(EncodedStringCache.aVT()).GetComponent<TweenPosition>()).enabled = true;
            CoroutineDriver.Instance.BeginCoroutine(this.SetFingerFollewSoldier());
        }

        /// <summary>
        /// Runs every frame and moves the circle, finger and tap area with the monster until
        /// coroutines are cleared or the step finishes.
        /// </summary>
        private IEnumerator SetFingerFollewSoldier()
        {
            while (!this.mFinished)
            {
                GameObject finger = TutorialManager.Instance.GetFinger();
                Vector3 vec = UnityMiddleWare.WorldToLocalPoint(finger.transform.parent, this.mMonster.transform.position);
                finger.transform.parent.FindChild(EncodedStringCache.Ek()).localPosition = new Vector3(vec.x, vec.y, -100f);
                vec = new Vector3(vec.x + 15f, vec.y + 15f, -100f);
                finger.transform.localPosition = vec;
                // The tap area is re-registered every frame so it tracks the monster's current
                // local position.
                TutorialManager.Instance.SetMapClick(this.mMonster.transform.localPosition, new Vector2(90f, 90f), new FightTutorialMapClick.TutorialMapClick(this.OnHeroTaggetClick));
                yield return new WaitForEndOfFrame();
            }
        }
    }
}
