using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds by audio config id, loading each clip from Resources by the config's
/// file name. Plain sounds and hero voices play on the shared player; a duration sound gets a
/// player object of its own (from the prepared pool) that the caller stops with StopPlay.
/// </summary>
public class AudioPlayer : MonoBehaviour
{
	private static AudioPlayer s_instance;

	public static AudioPlayer Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new GameObject("AudioPlayer").AddComponent<AudioPlayer>();
			}
			return s_instance;
		}
	}

	private AudioSource mSource;
	private List<AudioPlayer> mDurationPlayers = new List<AudioPlayer>();

	void Awake()
	{
		mSource = gameObject.AddComponent<AudioSource>();
	}

	public void PrepareAudioPlayers(int count)
	{
		while (mDurationPlayers.Count < count)
		{
			mDurationPlayers.Add(new GameObject("DurationAudio").AddComponent<AudioPlayer>());
		}
	}

	public void PlayAudio(int audioId)
	{
		Play(mSource, audioId, false);
	}

	public void PlayAudio(out GameObject player, int audioId)
	{
		player = gameObject;
		PlayAudio(audioId);
	}

	public void PlayHeroVoice(int voiceId)
	{
		Play(mSource, voiceId, false);
	}

	/// <summary>
	/// Loops on a free pooled player (a new one when all are busy) until StopPlay on it.
	/// </summary>
	public void PlayDurationAudio(out GameObject player, int audioId)
	{
		AudioPlayer free = mDurationPlayers.Find(p => !p.mSource.isPlaying);
		if (free == null)
		{
			PrepareAudioPlayers(mDurationPlayers.Count + 1);
			free = mDurationPlayers[mDurationPlayers.Count - 1];
		}
		player = free.gameObject;
		Play(free.mSource, audioId, true);
	}

	public void StopPlay()
	{
		mSource.Stop();
	}

	public void StopAllDurationAudios()
	{
		foreach (AudioPlayer player in mDurationPlayers)
		{
			player.StopPlay();
		}
	}

	private static void Play(AudioSource source, int audioId, bool loop)
	{
		GameConfig.QMAudioConfig config = QMConfigCenter.Instance.AudioConfigMgr.GetAudioConfig(audioId);
		if (config == null)
		{
			return;
		}
		source.clip = Resources.Load<AudioClip>(CommonTools.GetStringFromByteArr(config.szFileName));
		source.loop = loop;
		source.Play();
	}
}
