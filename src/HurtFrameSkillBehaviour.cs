/*
 * Skill behaviour whose damage is timed by the cast effect's own animation. Init finds the
 * BoneAnimation inside the cast effect object, and CastSkill registers HurtTriggerDelegate on it,
 * so each user trigger tagged "Hurt" hits SkillTarget. PlayCastEffect places the effect at the
 * target or target position, reparents it to the fight scene and starts it with StopCastEffect as
 * its finish callback. The behaviour leaves its user only after both the cast action and the cast
 * effect are over, by whichever of End and StopCastEffect runs second.
 */
using UnityEngine;
using SmoothMoves;

[System.Reflection.Obfuscation(Exclude = true)]
public abstract class HurtFrameSkillBehaviour : SkillBehaviour
{
	public override void Init (int skill_id, BaseSoldierBehaviour skill_user, Battle2.Skill fight_output)
	{
		base.Init (skill_id, skill_user, fight_output);

		// Without a cast effect object no hurt trigger can ever be registered, so the missing
		// effect is reported and logged instead.
		if (m_cast_effect_game_object != null) {
			m_cast_effect_bone_animation = UnityMiddleWare.GetComponentInChildren<BoneAnimation> (m_cast_effect_game_object, true);
			if (m_cast_effect_bone_animation != null) {
				m_cast_effect_bone_animation.TriggerClose = false;
			}
		} else {
			Activities.AnalyticsManager.Instance().ReportErrorEvent ("SKILL", "Skill " + skill_id + " Can't Find Skill Effect!!!");
			UnityMiddleWare.LogError ("Skill " + skill_id + " Can't Find Skill Effect!!!");
		}
	}

	protected override void CastSkill ()
	{
		SkillTarget = m_skill_user.GetTargetSoldier ();

		// The condition reduces to this: register unless the skill needs a special cast condition
		// and the user has no lock target.
		if(!m_skill_attribute.IsSpecialCastCondition() || (m_skill_attribute.IsSpecialCastCondition() && m_skill_user.HasLockTarget()))
		{
			if (m_cast_effect_bone_animation != null) {
				m_cast_effect_bone_animation.RegisterUserTriggerDelegate (HurtTriggerDelegate);
			}
		}

		base.CastSkill ();
	}
	
	protected override void PlayCastEffect ()
	{
		if (m_cast_effect_game_object != null) {
			if(m_skill_attribute.IsSpecialCastCondition())
			{
				if(SkillTarget != null)
				{
					Vector3 position = SkillTarget.PivotWorldPosition();
					m_cast_effect_game_object.transform.position = position;
				}
				else
				{
					// A special-condition skill with no target has nowhere to place its effect, so
					// it is force-ended.
					ForceEnd();
					return;
				}
			}
			else
			{
				m_cast_effect_game_object.transform.position = GetTargetPosition();
			}
			
			Transform effect_transform = m_cast_effect_game_object.transform;
			effect_transform.parent = FightScene.Instance.Trans;
			Vector3 effect_local_position = effect_transform.localPosition;
			// Moves the effect one unit along negative z in scene space, e.g. local z 0 becomes
			// -1.
			effect_local_position.z += -1.0f;
			effect_transform.localPosition = effect_local_position;
			effect_transform.localScale = Vector3.one;
			m_cast_effect_game_object.SetActive (true);
			
			EffectBehaviour effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour> (m_cast_effect_game_object);
			effect_behaviour.StartEffect (StopCastEffect);
			
			// 播放技能音效
			AudioPlayer.Instance.PlayAudio (m_skill_attribute.GetCastAudio());
		}
	}
	
	protected override void StopCastEffect ()
	{
		base.StopCastEffect ();
		
		if (m_cast_effect_game_object != null) {
			m_cast_effect_game_object.SetActive (false);
		}

		if (m_auto_effect != null) {
			m_auto_effect.ReleaseObject (m_cast_effect_game_object);
		}
		
		m_cast_effect_over = true;
		
		// If the cast action already ended, this is the second of the pair, so the behaviour is
		// removed here.
		if (CastActionOver) {
			m_skill_user.RemoveSkillBehavior (this);
		}
	}
	
	protected override void End ()
	{
		// A skill that never fired takes the force-end path instead of the normal completion
		// below.
		if(!HasFired)
		{
			ForceEnd();
			return;
		}
		
		base.End ();
		
		if(!CastActionOver)
		{
			if (m_skill_user != null) {
				m_skill_user.UnregisterUserTriggerDelegate (EffectTriggerDelegate);

				if (m_skill_user.IsActiveGameObject ()) {
					m_skill_user.OnSkillOver (this);
				}
			}
			
			m_cast_action_over = true;
			
			if (CastEffectOver) {
				m_skill_user.RemoveSkillBehavior (this);
			}
		}
	}
	
	protected virtual void HurtTriggerDelegate (UserTriggerEvent trigger_event)
	{
		switch(trigger_event.tag)
		{
		case "Hurt":
			HandleHurtTrigger ();
			break;
		}
	}

	protected override void HandleHurtTrigger ()
	{
		OnTargetHitted(SkillTarget);
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		
		if (m_cast_effect_bone_animation != null) {
			m_cast_effect_bone_animation.UnregisterUserTriggerDelegate (HurtTriggerDelegate);
		}
	}
}
