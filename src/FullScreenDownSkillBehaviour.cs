/*
 * A full-screen skill that only changes where the effect is mounted: it parents the cast effect
 * under the "Background/FullSceenEffect" node, centres it at unit scale, shows it and restarts its
 * particles. Timing, hit handling and cleanup come from FullScreenSkillBehaviour.
 */
using UnityEngine;

//全屏消失技能，表现中间有粒子效果，背景变暗，变红效果消失
[System.Reflection.Obfuscation(Exclude = true)]
public class FullScreenDownSkillBehaviour : FullScreenSkillBehaviour
{
    protected override void ActiveEffect()
    {
        if (m_cast_effect_game_object != null)
        {
            Transform trans = m_cast_effect_game_object.transform;
            // This path string differs from the one in the base class, so the effect is placed
            // under a different background node.
            trans.parent = GameObject.Find("Background/FullSceenEffect").transform;
            trans.localScale = Vector3.one;
            trans.localPosition = Vector3.zero;
            m_cast_effect_game_object.SetActive(true);
            InitFullParticle();
            if (mSystem != null)
            {
                // Stopping first makes Play start from the beginning even if the system was
                // already running.
                mSystem.Stop();
                mSystem.Play();
            }
        }
        else
        {
            UnityMiddleWare.LogError("cast full effect is nil !!! skill id:" + m_skill_id);
        }
    }
}
