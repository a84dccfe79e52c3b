/*
 * Jump skill that needs a lock target and a moving-to-target skill type. The user faces the target
 * and fires, then a coroutine plays the cast action as "_begin", "_move" and "_end" clips while a
 * TweenPosition carries the user to the target. End runs after the last clip and removes the
 * behaviour once the cast effect is also over. Losing the lock target instead sets NeedHold and
 * force-ends.
 */
using UnityEngine;
using System.Collections;

[System.Reflection.Obfuscation(Exclude = true)]
public class JumpSkillBehaviour : SkillBehaviour
{
	private const float JUMP_SPEED = 1500f;
	private const float MIN_JUMP_DURATION = 0.05f;

	public JumpSkillBehaviour () : base()
	{
	}
	
	protected override void CastSkill ()
	{
		if (m_skill_user.HasLockTarget())
		{
			if (m_skill_attribute.GetSkillType() == SKILL_TYPE.MOVING_TO_TARGET) {
				BeginJump ();
			}

		}
		else {
			UnityMiddleWare.LogWarning("技能释放时，锁定目标丢失，技能强制结束");

			NeedHold = true;
			ForceEnd ();
		}
	}
	
	protected override void HandleFireTrigger ()
	{
		OnTargetHitted (SkillTarget);
	}
	
	private void BeginJump()
	{
		m_skill_user.TurnFaceToTarget (SkillTarget);
		
		// Calls the base fire handling directly, because this class overrides HandleFireTrigger to
		// deliver the hit instead.
		base.HandleFireTrigger ();

		StartCoroutine (PlaySkillAniCoroutine ());
	}

	private IEnumerator PlaySkillAniCoroutine()
	{

		if(!m_skill_user.IsSingleSectionClip(m_skill_attribute.GetCastAction()))
		{
			string fight_animation = m_skill_attribute.GetCastAction();
			fight_animation = m_skill_attribute.GetCastAction() + "_begin";
			m_skill_user.PlayAnimation(fight_animation);
			
			yield return new WaitForSeconds(m_skill_user.AnimationClipLength(fight_animation));
			
			m_skill_user.StopAnimation();
			fight_animation = m_skill_attribute.GetCastAction() + "_move";
			m_skill_user.PlayAnimation(fight_animation);
			
			Vector2 target_pos = GetJumpTargetPos();
			// Travel time comes from distance at 1500 units per second, e.g. 750 units take 0.5
			// seconds, while 30 units give 0.02 and are raised to 0.05.
			float duration = Vector2.Distance(m_skill_user.CenterLocalPosition(), target_pos) / JUMP_SPEED;
			if(duration < MIN_JUMP_DURATION)
			{
				duration = MIN_JUMP_DURATION;
			}
			TweenPosition.Begin(m_skill_user.gameObject, duration, target_pos);
			
			yield return new WaitForSeconds(duration);
			
			m_skill_user.StopAnimation();
			fight_animation = m_skill_attribute.GetCastAction() + "_end";
			m_skill_user.PlayAnimation(fight_animation);
			
			yield return new WaitForSeconds(m_skill_user.AnimationClipLength(fight_animation));
			
			End();

		}

		yield return 0;
	}

	protected Vector2 GetJumpTargetPos()
	{
		Vector2 target_pos = SkillTarget.PivotLocalPosition();
		// Turns the target pivot into the position the user's center must reach, by adding the
		// user's center-minus-pivot offset.
		target_pos = target_pos - (Vector2)m_skill_user.PivotLocalPosition() + (Vector2)m_skill_user.CenterLocalPosition();
		
		return target_pos;
	}
	
	public override void ForceEnd ()
	{
		base.ForceEnd ();
		
		// Any TweenPosition on this object is destroyed so it does not keep moving after a forced
		// end.
		TweenPosition tween_position = GetComponent<TweenPosition>();
		if(tween_position != null)
		{
			Destroy(tween_position);
		}
	}

	protected override void End ()
	{
		base.End ();

		if(!CastActionOver)
		{
			StopSkillBlackSlowEffect ();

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
}
