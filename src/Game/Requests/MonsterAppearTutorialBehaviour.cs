/*
 * Reveals a monster for a Monster_Appear tutorial step. Begin checks the config, reads it back as
 * a MonsterAppearTutorialConfig and looks the monster up in TutorialManager by its MonsterIndex.
 * It then activates the monster, sets up its animation states and starts a coroutine that finishes
 * the step half a second later. Finish is reached only through that coroutine, and the coroutine
 * starts only when the soldier lookup succeeds.
 */
#region using
using GameConfig;
using GameProtocol;
using Battle2;
using Display;
using Traps;
using Battle;
using System.Collections.Generic;
using UnityEngine;
using Strings;
#endregion

namespace Game.Requests
{
    public class MonsterAppearTutorialBehaviour : TutorialBehaviour
    {
        public MonsterAppearTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.Monster_Appear);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVR());
                return;
            }
            base.Begin(config);

            MonsterAppearTutorialConfig appearConfig = currentConfig as MonsterAppearTutorialConfig;
            if (appearConfig != null)
            {
                AddSoldierToScene(appearConfig);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVr());
            }
        }

        private void AddSoldierToScene(MonsterAppearTutorialConfig config)
        {
            // The monster was created as an inactive object by TutorialManager.AddMonsterToScene
            // during Awake. This lookup returns null when Awake skipped spawning because the first
            // scene was already passed.
            BaseSoldierBehaviour soldier = TutorialManager.Instance.GetSoldierByIndex(config.MonsterIndex);
            if (soldier != null)
            {
                MonsterBehaviour monster = soldier as MonsterBehaviour;
                monster.gameObject.SetActive(true);
                monster.SetupAnimationStates();
                CoroutineDriver.Instance.BeginCoroutine(MonsterAppear());
            }
        }

        private System.Collections.IEnumerator MonsterAppear()
        {
            // The next step starts 0.5 s after the monster is switched on, not at once.
            yield return new WaitForSeconds(0.5f);
            Finish();
        }
    }
}
