/*
 * Switching music on or off saves the flag and at once resumes or pauses BgmPlayer, while the
 * sound switch only saves its flag; each flag reads as on until first set.
 */
using UnityEngine;

// The music and sound settings, kept in PlayerPrefs.
public class AudioController
{
    private const string BGM_KEY = "AudioController.Bgm";
    private const string AUDIO_KEY = "AudioController.Audio";

    public static readonly AudioController Instance = new AudioController();

    public bool IsBgmOn { get { return PlayerPrefs.GetInt(BGM_KEY, 1) == 1; } }

    public bool IsAudioOn { get { return PlayerPrefs.GetInt(AUDIO_KEY, 1) == 1; } }

    public void TurnOnBgm()
    {
        PlayerPrefs.SetInt(BGM_KEY, 1);
        BgmPlayer.Instance.Play();
    }

    public void TurnOffBgm()
    {
        PlayerPrefs.SetInt(BGM_KEY, 0);
        BgmPlayer.Instance.Pause();
    }

    public void TurnOnAudio()
    {
        PlayerPrefs.SetInt(AUDIO_KEY, 1);
    }

    public void TurnOffAudio()
    {
        PlayerPrefs.SetInt(AUDIO_KEY, 0);
    }

    /// <summary>
    /// Sets only the player's volume; unlike the on/off flags, nothing here writes it to
    /// PlayerPrefs.
    /// </summary>
    public void ChangeBgmVolume(float volume)
    {
        BgmPlayer.Instance.SetVolume(volume);
    }
}
