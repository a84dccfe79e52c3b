/*
 * A hurt-frame skill whose cast effect follows its target. It places the effect at the target's
 * pivot and parents it to the target, one unit lower in local z. It then plays the effect through
 * EffectBehaviour at a speed that offsets the slow. When the effect ends, StopCastEffect also ends
 * the black slow effect. If there is no target, the skill is force-ended.
 */
using UnityEngine;

//伤害跟随型技能，伤害作用在一定范围内或者指定单体，效果跟随伤害对象
[System.Reflection.Obfuscation(Exclude = true)]
public class FollowHurtSkillBehaviour : HurtFrameSkillBehaviour
{
    protected override void CastSkill()
    {
        m_need_slow = true;
        base.CastSkill();
    }

    protected override void PlayCastEffect()
    {
        if (m_cast_effect_game_object != null)
        {
            var effectTransform = m_cast_effect_game_object.transform;
            if (SkillTarget != null)
            {
                // The world position is set before reparenting, so the effect keeps the pivot
                // position inside the target's space.
                effectTransform.position = SkillTarget.PivotWorldPosition();
                effectTransform.parent = SkillTarget.transform;
                Vector3 postion = effectTransform.localPosition;
                postion.z += -1.0f;
                effectTransform.localPosition = postion;
                effectTransform.localScale = Vector3.one;

                float effect_scale = 1.0f;
                if (m_skill_attribute.HasBlackSlowOnes())
                {
                    // For example, a slow scale of 2 plays the effect at speed 0.5; skills without
                    // black-slow targets keep speed 1.
                    effect_scale = 1.0f / CastSkillEffect.Instance.GetTimeSlowScale(m_skill_user);
                }
                var effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(m_cast_effect_game_object);
                // StopCastEffect is passed as the over callback, so it runs when the effect stops.
                effect_behaviour.StartEffect(effect_scale, StopCastEffect);
                AudioPlayer.Instance.PlayAudio(m_skill_attribute.GetCastAudio());
            }
            else
            {
                ForceEnd();
                return;
            }
        }
    }

    protected override void StopCastEffect()
    {
        base.StopCastEffect();
        StopSkillBlackSlowEffect();
    }
}
