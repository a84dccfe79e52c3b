/*
 * Intro step that spawns a named effect under the fight scene at the configured position, starts
 * it and finishes the step right away. Audio is stopped later by a coroutine that waits EndDelay
 * and then stops currentAudio if it is set.
 */
using UnityEngine;
using System.Collections;
using GameConfig;
using System.Collections.Generic;
using SmoothMoves;
using Activities;
using Display;

namespace IntroBehaviours
{
	public class ShowEffectIntro : IntroBehaviour
	{
		public ShowEffectIntro()
		{
			SetBehaviourType(QMTutorialBehaviorGetType.SHOW_EFFECT);
		}

		protected override void OnIntroStart()
		{
			base.OnIntroStart();
			ShowEffectIntroConfig config = introConfig as ShowEffectIntroConfig;
			string effectName = config.EffectName;
			GameObject Effect =  Traps.ResourceManager.Instance().GetResource(effectName) as GameObject;
			// A missing resource finishes the step and logs the effect name.
			if(Effect != null)
			{
				// If the effect has bone animation data, it is loaded by the effect's name before
				// init.
				BoneAnimation bones = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(Effect, true);
				if(bones != null)
				{
					BoneAnimationUtil.LoadAnimationData(bones, effectName);
					bones.InitBoneAnimation();
				}
				Effect.transform.parent = GameIntroManager.Instance.transform.FindChild(Battle.GameName.FightScene);
				Effect.transform.localRotation = Quaternion.identity;
				Effect.transform.localScale = Vector3.one;
				// Only x and y come from the config; z is fixed at -100.
				Effect.transform.localPosition = new Vector3(config.Positon.x, config.Positon.y, -100);

				EffectBehaviour behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(Effect);
				behaviour.StartEffect();
				// Started on the shared driver before FinishIntro, so the audio stop still happens
				// after the step ends.
				CoroutineDriver.Instance.BeginCoroutine(StopAudio());
				FinishIntro();
			}
			else
			{
				FinishIntro();
			    UnityMiddleWare.LogError(L.GetContent(L.QM_INTRO_BEHAIVER_EFFECT_ERROR01) + effectName);
			}
		}

		IEnumerator StopAudio()
		{
			yield return new WaitForSeconds(introConfig.EndDelay);
			if(currentAudio != null)
			{
				currentAudio.StopPlay();
			}
		}
	}
}
