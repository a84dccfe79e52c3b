using UnityEngine;
using GameConfig;

namespace IntroBehaviours
{
	/// <summary>
	/// Base of one intro (story) step. GameIntroManager starts it with its config; the step plays the
	/// config's follow audio, does its work in OnIntroStart and calls FinishIntro when it is done,
	/// which hands over to the next steps.
	/// </summary>
	public abstract class IntroBehaviour
	{
		protected GameIntroConfig introConfig;
		protected AudioPlayer currentAudio;
		private QMTutorialBehaviorGetType behaviourType;
		private bool finished;

		public QMTutorialBehaviorGetType BehaviourType
		{
			get { return behaviourType; }
		}

		public bool IsFinished
		{
			get { return finished; }
		}

		protected void SetBehaviourType(QMTutorialBehaviorGetType type)
		{
			behaviourType = type;
		}

		public void StartIntro(GameIntroConfig config)
		{
			introConfig = config;
			finished = false;
			OnIntroStart();
		}

		protected virtual void OnIntroStart()
		{
			if (introConfig.FollowAudio != 0)
			{
				GameObject audio = null;
				AudioPlayer.Instance.PlayDurationAudio(out audio, introConfig.FollowAudio);
				currentAudio = audio != null ? audio.GetComponent<AudioPlayer>() : null;
			}
		}

		/// <summary>
		/// Only the first call counts; the manager then starts the steps that follow this one.
		/// </summary>
		public void FinishIntro()
		{
			if (finished)
			{
				return;
			}
			finished = true;
			if (GameIntroManager.Instance != null)
			{
				GameIntroManager.Instance.OnIntroFinished(this, introConfig);
			}
		}

		public virtual void Skip()
		{
			finished = true;
		}
	}
}
