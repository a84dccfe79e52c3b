/*
 * Runs a Lock step. Begin calls TutorialManager.PveStart, then a coroutine waits LockTime seconds,
 * silences every fighter through FightController and finishes the step. For example, with a
 * LockTime of 2.5, StartSilenceAll and Finish both run 2.5 s after Begin.
 */
#region using
using Battle2;
using Display;
using Game.Requests;
using GameConfig;
using GameProtocol;
using Activities;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Strings;
#endregion

namespace IntroBehaviours
{
    public class PauseTimeTutorialBehaviour : TutorialBehaviour
    {
        public PauseTimeTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.Lock);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVu());
                return;
            }
            base.Begin(config);
            LockTutorialConfig lockConfig = currentConfig as LockTutorialConfig;
            TutorialManager.Instance.PveStart();
            CoroutineDriver.Instance.BeginCoroutine(PauseTime(lockConfig.LockTime));
        }

        private IEnumerator PauseTime(float t)
        {
            yield return new WaitForSeconds(t);
            FightController.GetInstance().StartSilenceAll();
            Finish();
        }
    }
}
