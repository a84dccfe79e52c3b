/*
 * A full-screen skill. Init reads the effect duration from the skill's effect parameter, with 5
 * seconds as the default. PlayCastEffect starts a timer, mounts the cast effect under a background
 * node, plays its particles and plays the cast sound. The fire trigger applies the hit to
 * SkillTarget at once. When the duration ends, the timer stops the effect, waits two more seconds,
 * marks the cast effect over, hides the object and returns it to the pool. Removal from the user
 * happens there or in End, whichever finishes second; subclasses override only ActiveEffect to
 * choose the node.
 */
using System.Collections;
using UnityEngine;

//全屏动态滑屏技能，表现中间有粒子效果，背景变暗，变色效果需隐藏，技能观测对象受到伤害
[System.Reflection.Obfuscation(Exclude = true)]
public class FullScreenSkillBehaviour : SkillBehaviour
{
    protected float mDuration = 0.0f;
    protected ParticleSystem mSystem;
    public override void Init(int skill_id, BaseSoldierBehaviour skill_user, Battle2.Skill fight_output)
    {
        base.Init(skill_id, skill_user, fight_output);
        // For example, an effect parameter of "2.5" gives 2.5 s, parsed with the invariant
        // culture; an empty parameter keeps 5 s.
        mDuration = 5.0f;
        if (m_skill_attribute != null)
        {
            if (!string.IsNullOrEmpty(m_skill_attribute.GetEffectParam()))
            {
                mDuration = float.Parse(m_skill_attribute.GetEffectParam(), System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        else
        {
            UnityMiddleWare.LogError("Could not find skill info : " + skill_id);
            // Without skill data the skill is force-ended, since later steps read
            // m_skill_attribute.
            ForceEnd();
        }
    }

    protected override void PlayCastEffect()
    {
        // The timer starts before the effect is shown, so the duration counts from the cast.
        StartCoroutine(EndEffectCoroutine());
        ActiveEffect();
        AudioPlayer.Instance.PlayAudio(m_skill_attribute.GetCastAudio());
    }

    protected virtual void ActiveEffect()
    {
        if (m_cast_effect_game_object != null)
        {
            Transform trans = m_cast_effect_game_object.transform;
            trans.parent = GameObject.Find("Background/FullScreenEffect").transform;
            trans.localScale = Vector3.one;
            trans.localPosition = Vector3.zero;
            m_cast_effect_game_object.SetActive(true);
            InitFullParticle();
            if (mSystem != null)
            {
                mSystem.Stop();
                mSystem.Play();
            }
        }
        else
        {
            UnityMiddleWare.LogError("cast full effect is nil !!! skill id:" + m_skill_id);
        }
    }


    protected void InitFullParticle()
    {
        if (m_cast_effect_game_object != null)
        {
            // Caches the effect's particle system for ActiveEffect and StopCastEffect; it stays
            // null if there is none.
            mSystem = m_cast_effect_game_object.GetComponentInChildren<ParticleSystem>();
        }
    }

    protected override void StopCastEffect()
    {
        base.StopCastEffect();
        if (mSystem != null)
        {
            mSystem.Stop();
        }
    }
    protected IEnumerator EndEffectCoroutine()
    {
        yield return new WaitForSeconds(mDuration);
        StopCastEffect();
        // A stopped particle system stops emitting but keeps live particles, so the object stays
        // visible for two more seconds before it is hidden.
        yield return new WaitForSeconds(2);
        m_cast_effect_over = true;
        if (m_cast_effect_game_object != null)
        {
            m_cast_effect_game_object.SetActive(false);
        }
        if (m_auto_effect != null)
        {
            m_auto_effect.ReleaseObject(m_cast_effect_game_object);
        }
        if (CastActionOver)
        {
            m_skill_user.RemoveSkillBehavior(this);
        }
    }

    protected override void HandleFireTrigger()
    {
        base.HandleFireTrigger();
        // The hit lands on SkillTarget as soon as the fire trigger occurs, not when the visuals
        // end.
        OnTargetHitted(SkillTarget);
    }

    protected override void End()
    {
        base.End();

        if (!CastActionOver)
        {
            // Marked before the user callbacks, so a repeated End call skips this block.
            m_cast_action_over = true;
            StopSkillBlackSlowEffect();

            if (m_skill_user != null)
            {
                m_skill_user.UnregisterUserTriggerDelegate(EffectTriggerDelegate);
                if (m_skill_user.IsActiveGameObject())
                {
                    m_skill_user.OnSkillOver(this);
                }
            }

            if (CastEffectOver)
            {
                // Removal happens here only if the effect timer has already finished; otherwise
                // EndEffectCoroutine does it.
                m_skill_user.RemoveSkillBehavior(this);
            }
        }
    }
}
