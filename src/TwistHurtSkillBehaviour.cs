/*
 * A hurt-frame skill that behaves like the twist skills. It turns on slowing before casting and
 * shows its cast effect under the fight scene, one z unit back from the user's center and turned
 * to the user's facing. It also plays the cast audio and stops the black slow effect when the cast
 * effect ends. Unlike the twist subclasses, it does not clamp the effect position against a
 * target.
 */
using System.Reflection;
using UnityEngine;

[ObfuscationAttribute(Exclude = true)]
public class TwistHurtSkillBehaviour : HurtFrameSkillBehaviour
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
            Transform trans = m_cast_effect_game_object.transform;

            trans.parent = FightScene.Instance.Trans;
            trans.localPosition = GetSkillEffectLocalPosition();
            trans.localScale = Vector3.one;

            Quaternion ro = trans.localRotation;
            // Down-right keeps zero rotation and down-left mirrors the effect by 180 degrees about
            // Y. Any other facing keeps the current rotation.
            if (m_skill_user.FaceToward == FACE_TOWARD.DOWN_RIGHT)
            {
                ro.eulerAngles = new Vector3(0, 0, 0);
            }
            else if (m_skill_user.FaceToward == FACE_TOWARD.DOWN_LEFT)
            {
                ro.eulerAngles = new Vector3(0, 180, 0);
            }
            trans.localRotation = ro;

            float speed = 1.0f;
            if ( m_skill_attribute.HasBlackSlowTens() )
            {
                // The effect speed is the inverse of the slow scale, so a scale of 0.5 plays the
                // effect at speed 2.
                speed = 1.0f / CastSkillEffect.Instance.GetTimeSlowScale(m_skill_user);
            }
            
            EffectBehaviour effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(m_cast_effect_game_object);
            effect_behaviour.StartEffect(speed, new EffectBehaviour.EffectOverDelegate(this.StopCastEffect));

            AudioPlayer.Instance.PlayAudio(m_skill_attribute.GetCastAudio());
        }
    }

    protected override void StopCastEffect()
    {
        base.StopCastEffect();

        StopSkillBlackSlowEffect();
    }
    protected Vector3 GetSkillEffectLocalPosition()
    {
        Vector3 world = UnityMiddleWare.WorldToLocalPoint(m_skill_user.transform.parent, m_skill_user.CenterWorldPosition());
        world += new Vector3(0, 0, -1);
        return world;
    }
}
