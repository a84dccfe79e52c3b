/*
 * Instance builds a single persistent object on first use, and its Awake adds a looping
 * AudioSource. Play(id) stores the id and then goes through Play(), which starts the source only
 * while the music setting of AudioController is on. Pause and SetVolume act on the source
 * directly, without checking that setting.
 */
using UnityEngine;

// Plays the background music; the music setting of AudioController decides whether it sounds.
public class BgmPlayer : MonoBehaviour
{
    private static BgmPlayer s_instance;
    private AudioSource m_source;
    private int m_bgm_id;

    public static BgmPlayer Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject("BgmPlayer");
                DontDestroyOnLoad(go);
                // AddComponent runs Awake at once, so m_source already exists when Instance
                // returns.
                s_instance = go.AddComponent<BgmPlayer>();
            }
            return s_instance;
        }
    }

    void Awake()
    {
        m_source = gameObject.AddComponent<AudioSource>();
        m_source.loop = true;
    }

    public void Play(int bgm_id)
    {
        m_bgm_id = bgm_id;
        Play();
    }

    // Plays the current music again.
    public void Play()
    {
        if (AudioController.Instance.IsBgmOn)
        {
            m_source.Play();
        }
    }

    public void Pause()
    {
        m_source.Pause();
    }

    public void SetVolume(float volume)
    {
        m_source.volume = volume;
    }
}
