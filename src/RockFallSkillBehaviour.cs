/*
 * Hurt-frame skill whose cast effect is turned to face the user's side and runs at a time scale
 * taken from black slow motion. The black slow effect stops when the cast effect stops.
 */
using UnityEngine;
using SmoothMoves;

[System.Reflection.Obfuscation(Exclude = true)]
public class RockFallSkillBehaviour : HurtFrameSkillBehaviour
{


    public RockFallSkillBehaviour() :
        base()
    {

    }

    protected override void CastSkill()
    {
        // Requests slow motion before the base cast registers the hurt trigger.
        m_need_slow = true;

        base.CastSkill();
    }

    protected override void PlayCastEffect ()
	{
		if (m_cast_effect_game_object != null) {
			
			Transform effect_transform = m_cast_effect_game_object.transform;

			if(m_skill_attribute.IsSpecialCastCondition())
			{
				if(SkillTarget != null)
				{
					Vector3 position = SkillTarget.PivotWorldPosition();
					effect_transform.position = position;
				}
				else
				{
					ForceEnd();
					return;
				}
			}
			else
			{
				
				effect_transform.position = GetTargetPosition();
			}

			effect_transform.parent = FightScene.Instance.Trans;
			
			Vector3 effect_local_position = effect_transform.localPosition;
			effect_local_position.z += -1.0f;
			effect_transform.localPosition = effect_local_position;

			effect_transform.localScale = Vector3.one;
			
			
			float time_scale = 1.0f;

			if (m_skill_attribute.HasBlackSlowOnes())
			{
				// Uses the reciprocal of the user's slow scale, e.g. 0.5 gives a time scale of 2;
				// without black slow it stays 1.
				time_scale = 1 / CastSkillEffect.Instance.GetTimeSlowScale (m_skill_user);
			}
			EffectBehaviour effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour> (m_cast_effect_game_object);
			Quaternion rotation = effect_transform.localRotation;

			if (m_skill_user.GetParty() == PARTY_TYPE.PARTY_FOE)
			{
				// Foe effects are turned 180 degrees about Y, mirroring them horizontally, while
				// other parties get no rotation.
				rotation.eulerAngles = new Vector3(0.0f,180f,0.0f);
			}
			else
			{
				rotation.eulerAngles = new Vector3(0.0f,0.0f,0.0f);
			}
			effect_transform.localRotation = rotation;
			effect_behaviour.StartEffect (time_scale, StopCastEffect);
				
			// 播放技能音效
			AudioPlayer.Instance.PlayAudio (m_skill_attribute.GetCastAudio());
		}
	}

    protected override void StopCastEffect()
    {
        base.StopCastEffect();

        StopSkillBlackSlowEffect();
    }
}
