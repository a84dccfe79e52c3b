/*
 * Plays a bone animation effect on its GameObject and tears it down afterwards. The StartEffect
 * overloads store callbacks and an optional speed, then activate the object; OnEnable turns the
 * clip length and speed into a duration, and PlayCoroutine waits out that duration and calls Stop.
 * Stop restores the speed, unregisters the trigger delegate, hides the object and then invokes the
 * release callback, the source soldier's wound-effect end condition and the over callback. If the
 * object is disabled while playing and enabled again, OnEnable resumes with the time left against
 * the battle clock, or restarts a loop effect.
 */
using System.Collections;
using UnityEngine;
using SmoothMoves;

[System.Reflection.Obfuscation(Exclude = true)]
public class EffectBehaviour : MonoBehaviour
{
    public delegate void ReleaseDelegate(GameObject go);
    public delegate void EffectOverDelegate();

    private BoneAnimation m_animation;
    private float m_duration;
    /// <summary>
    /// The time PlayCoroutine waits; it equals m_duration on a fresh start and the remainder on a
    /// resume.
    /// </summary>
    private float m_left_duration;
    private float m_animation_speed;
    private bool m_need_set_speed;
    /// <summary>
    /// Set while an effect is running and cleared by Stop; it tells OnEnable to resume rather than
    /// start over.
    /// </summary>
    private bool m_is_playing;
    private bool m_is_loop_effect;

    /// <summary>
    /// Battle elapsed time at start, used by ContinuePlay to work out how much of the effect is
    /// left.
    /// </summary>
    private float m_start_time;

    private UserTriggerDelegate m_trigger_delegate;

    private ReleaseDelegate m_release_delegate;
    private BaseSoldierBehaviour mSourceSoldier;
    private EffectOverDelegate m_effect_over_delegate;
    // Use this for initialization
    void Awake()
    {
        m_animation = GetComponentInChildren<BoneAnimation>();
        m_is_playing = false;
    }

    void OnEnable()
    {
        if (m_animation != null)
        {
            if (m_is_playing)
            {
                // Deactivation stops this object's coroutines, so the wait has to be restarted
                // here.
                ContinuePlay();
            }
            else
            {
                if (m_need_set_speed)
                {
                    // Applied here because the speed overloads set the flag before StartEffect
                    // activates the object.
                    m_animation[0].speed = m_animation_speed;
                }
                // For example, a 1.2 s clip at speed 2 lasts 0.6 s.
                m_duration = m_animation[0].length / m_animation[0].speed;
                m_left_duration = m_duration;
            }
        }
        else
        {
            gameObject.SetActive(false);
            UnityMiddleWare.LogError("Animation is null:" + gameObject.name);
        }
    }

    void ContinuePlay()
    {
        if (m_animation != null)
        {
            if (m_is_loop_effect)
            {
                m_animation.Play(PlayMode.StopAll);
            }
            else
            {
                // For example, a 2 s effect re-enabled 1.5 s after it started resumes with 0.5 s
                // left; if nothing is left, it stops at once.
                float time = m_duration - (Battle2.TimeScaleManager.ElapsedTime() - m_start_time);
                if (time > 0)
                {
                    m_left_duration = time;
                    StartCoroutine(PlayCoroutine());
                }
                else
                {
                    Stop();
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("effect an nil !");
        }
    }

    IEnumerator PlayCoroutine()
    {
        m_is_playing = true;
        //这里这样做是为了，更换状态时，播放到最后一帧会闪动
        m_animation.Stop();
        m_animation.Play(PlayMode.StopAll);
        // WaitForSeconds uses scaled game time.
        yield return new WaitForSeconds(m_left_duration);
        Stop();
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    public void StartEffect()
    {
        m_start_time = Battle2.TimeScaleManager.ElapsedTime();
        m_is_loop_effect = false;
        gameObject.SetActive(true);
        // If the animation is already playing or the object is not active in the hierarchy, Stop
        // runs at once, so callbacks still fire and the object is released.
        if (m_animation != null && !m_animation.isPlaying && gameObject.activeInHierarchy)
        {
            StopAllCoroutines();
            StartCoroutine(PlayCoroutine());
        }
        else
        {
            Stop();
        }
    }

    public void StartEffect(float duration)
    {
        gameObject.SetActive(true);
        if (m_animation != null && !m_animation.isPlaying)
        {
            StopAllCoroutines();
            // The given duration replaces the clip length; the clip loops until Stop.
            m_animation[0].wrapMode = WrapMode.Loop;
            m_duration = duration;
            m_left_duration = duration;
            StartCoroutine(PlayCoroutine());
        }
    }

    public void StartEffect(UserTriggerDelegate trigger_delegate, ReleaseDelegate release_delegate)
    {
        // The trigger is registered before playback starts; Stop unregisters it.
        m_animation.RegisterUserTriggerDelegate(trigger_delegate);
        m_trigger_delegate = trigger_delegate;
        m_release_delegate = release_delegate;
        StartEffect();
    }

    public void StartEffect(ReleaseDelegate release_delegate)
    {
        m_release_delegate = release_delegate;
        StartEffect();
    }

    public void StartEffect(BaseSoldierBehaviour soldier, ReleaseDelegate release_delegate, float animation_speed)
    {
        mSourceSoldier = soldier;
        // The soldier is kept so Stop can report the wound-effect end condition for it.
        StartEffect(release_delegate, animation_speed);
    }

    public void StartEffect(ReleaseDelegate release_delegate, float animation_speed)
    {
        m_need_set_speed = true;
        m_animation_speed = animation_speed;
        StartEffect(release_delegate);
    }

    public void StartEffect(float duration, ReleaseDelegate release_delegate)
    {
        m_release_delegate = release_delegate;
        StartEffect(duration);
    }

    public void StartEffect(float duration, params ReleaseDelegate[] release_delegates)
    {
        for (int i = 0; i < release_delegates.Length; ++i)
        {
            // Delegates are combined, so Stop calls every one once and then clears them all.
            m_release_delegate += release_delegates[i];
        }
        StartEffect(duration);
    }

    public void StartEffect(EffectOverDelegate over_delegate)
    {
        m_effect_over_delegate = over_delegate;
        StartEffect();
    }
    public void StartEffect(float animation_speed, EffectOverDelegate over_delegate)
    {
        m_need_set_speed = true;
        m_animation_speed = animation_speed;
        StartEffect(over_delegate);
    }

    /// <summary>
    /// A loop effect has no timer; it plays until Stop is called from outside.
    /// </summary>
    public void StartLoopEffect()
    {
        m_start_time = Battle2.TimeScaleManager.ElapsedTime();
        m_is_loop_effect = true;
        gameObject.SetActive(true);
        if (m_animation != null && !m_animation.isPlaying)
        {
            StopAllCoroutines();
            m_animation[0].wrapMode = WrapMode.Loop;
            m_animation.Play(PlayMode.StopAll);
            m_is_playing = true;
        }
    }

    public void Stop()
    {
        StopAllCoroutines();
        if (m_animation != null)
        {
            m_animation.Stop();
            if (m_need_set_speed)
            {
                // Speed is reset so a pooled object doesn't keep this effect's speed on its next
                // use.
                m_animation[0].speed = 1.0f;
                m_need_set_speed = false;
            }
            m_animation.UnregisterUserTriggerDelegate(m_trigger_delegate);
        }
        // The object is hidden before the release callback, so the pool gets it back inactive.
        gameObject.SetActive(false);

        if (m_release_delegate != null)
        {
            m_release_delegate(gameObject);
            // Cleared, so a second Stop doesn't release the object again.
            m_release_delegate = null;
        }
        if (mSourceSoldier != null)
        {
            App.Smithy.SkillEffectTrigger.GetInstance().AddEndCondition(mSourceSoldier, App.Smithy.SkillEffectTrigger.EFFECT_CONDITION.WOUND_EFFECT);
            mSourceSoldier = null;
        }

        if(m_effect_over_delegate != null)
        {
            m_effect_over_delegate();
        }
        m_is_playing = false;
    }

    public float GetDuration()
    {
        return m_duration;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }
}
