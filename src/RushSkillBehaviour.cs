/*
 * Rush skill for moving-to-target and moving-near-target types. BeginRush fires, plays the cast
 * action and tweens the user beside SkillTarget at RUSH_SPEED. When the tween finishes, EndRush
 * starts black slow motion, hits the target and runs EndCoroutine, which waits, refreshes the
 * skill cooldown and calls End. End stops the slow effect and removes the behaviour once the cast
 * effect is also over, and ForceEnd acts only once per Init.
 */
using UnityEngine;
using System.Collections;

[System.Reflection.Obfuscation(Exclude = true)]
public class RushSkillBehaviour : SkillBehaviour
{
    private const float RUSH_SPEED = 1000f;
    private const float MIN_RUSH_DURATION = 0.05f;
    private const float SLOW_DURATION = 0.5f;
    private bool mIsForecEnd = false;

	public RushSkillBehaviour()
        : base()
    {
    }

    public override void Init(int skill_id, BaseSoldierBehaviour skill_user, Battle2.Skill normal_skill_damage)
    {
        base.Init(skill_id, skill_user, normal_skill_damage);
        mIsForecEnd = false;
    }

	protected override void CastSkill ()
	{
        if (m_skill_user.HasLockTarget())
		{
			if (m_skill_attribute.GetSkillType() == SKILL_TYPE.MOVING_TO_TARGET
			    || m_skill_attribute.GetSkillType() == SKILL_TYPE.MOVING_NEAR_TARGET) {
				BeginRush ();
			}
		}
		else {
			UnityMiddleWare.LogWarning(StrConstant.SkillManager_4);

			NeedHold = true;
			ForceEnd ();
		}
	}

	private void BeginRush()
	{
		HandleFireTrigger();
		
		m_skill_user.TurnFaceToTarget (SkillTarget);
		
		m_skill_user.StopAnimation();
		m_skill_user.PlayAnimation(m_skill_attribute.GetCastAction());

		Vector2 target_pos = GetRushTargetPos();
		// Distance over 1000 units per second, floored at 0.05 seconds, e.g. 400 units take 0.4
		// seconds.
		float duration = Vector2.Distance(m_skill_user.CenterLocalPosition(), target_pos) / RUSH_SPEED;
		if(duration < MIN_RUSH_DURATION)
		{
			duration = MIN_RUSH_DURATION;
		}
		
		TweenPosition tween_position = GetComponent<TweenPosition>();
		if(tween_position != null)
		{
			DestroyImmediate(tween_position);
		}
		
		tween_position = TweenPosition.Begin(m_skill_user.gameObject, duration, target_pos);
		// Because the tween follows game time, the rush also slows under time-scale changes, and
		// onFinished chains into EndRush.
		tween_position.ignoreTimeScale = false;
		tween_position.onFinished = EndRush;
	}
	
	private void EndRush(UITweener tween)
	{
		m_skill_user.RefreshMoveState();
		
		StartCoroutine (EndCoroutine ());
		StartSkillBlackSlowEffect ();

		OnTargetHitted (SkillTarget);
	}

	protected override IEnumerator EndCoroutine ()
	{
		// The wait scales with the slow factor, e.g. a scale of 0.5 gives 0.25 seconds, and
		// WaitForSeconds itself counts scaled time.
		float end_duration = SLOW_DURATION * CastSkillEffect.Instance.GetTimeSlowScale();

		yield return new WaitForSeconds (end_duration);

		if (m_skill_user != null) {
			Display.FightSoldier user_attribute = m_skill_user.GetSoldierAttribute();
			if (user_attribute != null) {
				user_attribute.RefreshSkillCooldown(m_skill_id);
			}
		}

		End ();
	}

	protected Vector2 GetRushTargetPos()
	{
		Vector2 soldier_range = m_skill_user.GetFightOutputRange ();
		Vector2 target_range = SkillTarget.GetFightOutputRange ();
		Vector2 min_fight_range = new Vector2 (Mathf.Min (soldier_range.x, target_range.x), Mathf.Min (soldier_range.y, target_range.y));
		Vector2 diff = Vector2.zero;
		if (SkillTarget.PivotLocalPosition().x < m_skill_user.PivotLocalPosition().x) {
			// The stop point is the smaller fight range plus a quarter of both body widths, on the
			// side of the target that faces the user, then shifted into user-center coordinates.
			diff.x = min_fight_range.x + (SkillTarget.GetBodySize().x + m_skill_user.GetBodySize().x) / 4.0f;
		}
		else {
			diff.x = -min_fight_range.x - (SkillTarget.GetBodySize().x + m_skill_user.GetBodySize().x) / 4.0f;
		}
		
		Vector2 target_pos = (Vector2)SkillTarget.PivotLocalPosition () + diff;
		target_pos = target_pos - (Vector2)m_skill_user.PivotLocalPosition() + (Vector2)m_skill_user.CenterLocalPosition();
		
		return target_pos;
	}
	
	public override void ForceEnd ()
	{
        // The flag makes repeat calls do nothing until Init resets it.
        if (!mIsForecEnd)
        {
            mIsForecEnd = true;
            TweenPosition tween_position = GetComponent<TweenPosition>();
            if (tween_position != null)
            {
                Destroy(tween_position);
            }

            base.ForceEnd();
        }
	}

    protected override void End()
    {
        base.End();

        // CastActionOver keeps this cleanup to a single run even if End is reached again.
        if (!CastActionOver)
        {
            StopSkillBlackSlowEffect();

            if (m_skill_user != null)
            {
                m_skill_user.UnregisterUserTriggerDelegate(EffectTriggerDelegate);

                if (m_skill_user.IsActiveGameObject())
                {
                    m_skill_user.OnSkillOver(this);
                }
            }

            m_cast_action_over = true;

            if (CastEffectOver)
            {
                m_skill_user.RemoveSkillBehavior(this);
            }
        }
    }

}
