/*
 * Fires a single arc bullet. After SkillBehaviour's fire handling it unregisters its trigger
 * delegate, so the arc is launched only once. It then attaches a CurveBehaviour to the cast effect
 * object, parents that object to the fight scene and fires it from the bullet bone to the target
 * position at the user's slow scale. The object is never added to m_fire_bullets, so the inherited
 * hit handling finds the list empty and marks the cast effect over on the first hit.
 */
using UnityEngine;
using SmoothMoves;

//弧线类技能
[System.Reflection.Obfuscation(Exclude = true)]
public class CurveSkillBehaviour : BulletSkillBehaviour
{
    protected override void HandleFireTrigger()
    {
        // Skips BulletSkillBehaviour's own firing, which would launch a straight bullet as well.
        BaseHandlerFireTrigger();

        m_skill_user.UnregisterUserTriggerDelegate(EffectTriggerDelegate);

        if (m_cast_effect_game_object != null)
        {
            CurveBehaviour bullet_behaviour = UnityMiddleWare.AddOnlyComponent<CurveBehaviour>(m_cast_effect_game_object);
            if (bullet_behaviour != null)
            {
                var skill_info = m_skill_user.GetSoldierAttribute().FindSkill(m_skill_id);
                if (skill_info != null)
                {
                    // Unit scale in the scene node keeps CurveBehaviour's local endpoints in scene
                    // coordinates.
                    m_cast_effect_game_object.transform.parent = FightScene.Instance.Trans;
                    m_cast_effect_game_object.transform.localScale = Vector3.one;
                    Vector2 bullet_start_position = GetBulletStartPosition();
                    Vector2 bullet_end_position = GetBulletEndPosition();
                    float time_scale = CastSkillEffect.Instance.GetTimeSlowScale(m_skill_user);
                    // No speed is passed, because CurveBehaviour takes its flight time from the
                    // clip length.
                    bullet_behaviour.Fire(this, bullet_start_position, bullet_end_position, time_scale);
                }
                else
                {
                    // A missing skill entry is only logged; the skill is not ended here.
                    UnityMiddleWare.LogError("Cannot find skillinfo : " + m_skill_id);
                }
            }
            else
            {
                UnityMiddleWare.LogError("attach curve bullet behaviour failed !");
                ForceEnd();
            }
        }
        else
        {
            UnityMiddleWare.LogError("cast skill effect is nil ! skill_id:" + m_skill_id);
            ForceEnd();
        }
    }
}
