/*
 * Run-to-target skill. StartMove fires, turns the user toward SkillTarget, sets its fight move
 * speed to MOVE_SPEED through a skill modifier and tweens it to a spot just in front of the
 * target. When the tween finishes, EndMove hits the target and calls End, which removes the
 * modifier and removes the behaviour from the user. ForceEnd, taken when the lock target is lost,
 * drops the tween and the modifier once, guarded by mIsForceEnd, which Init resets for reuse.
 */
using System.Linq;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class RunMoveSkillBehaviour : SkillBehaviour
{
    private const int MOVE_SPEED = 1000;
    private const float MIN_MOVE_DURATION = 0.05f;
    private const float SLOW_DURATION = 0.5f;

    private Battle2.ModifierBase.Source m_complex_num_source = null;
    private bool mIsForceEnd = false;

	public RunMoveSkillBehaviour()
        : base()
    {
    }

    public override void Init(int skill_id, BaseSoldierBehaviour skill_user, Battle2.Skill normal_skill_damage)
    {
        base.Init(skill_id, skill_user, normal_skill_damage);
        mIsForceEnd = false;
    }
	
	protected override void CastSkill ()
	{
		if (m_skill_user.HasLockTarget()) {
			StartMove();
		}
		else {
			UnityMiddleWare.LogWarning(StrConstant.SkillManager_4);

			NeedHold = true;
			ForceEnd ();
		}
	}
	
	private void StartMove()
	{
		HandleFireTrigger();
		
		m_skill_user.TurnFaceToTarget (SkillTarget);

		//增加移动速度
		m_skill_user.StopAnimation();
		// The modifier amount is the gap to MOVE_SPEED, so adding it yields that speed, e.g. a
		// speed of 300 gets a +700 source for 1000 in total. End or ForceEnd subtracts the same
		// source and nulls it, so it is removed only once.
		m_complex_num_source = new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.SKILL, "MOVE", (MOVE_SPEED - m_skill_user.GetSoldierAttribute ().FightMoveSpeed().GetValue()));
		Display.FightSoldier users_attribute = m_skill_user.GetSoldierAttribute();
		users_attribute.FightMoveSpeed(users_attribute.FightMoveSpeed() + m_complex_num_source);
		m_skill_user.RefreshMoveAnimationSpeed();
		m_skill_user.PlayAnimation(StrConfig.SOLDIER_FORWARD);
		
		Vector2 target_pos = GetMoveTargetPos();
		float duration = Vector2.Distance(m_skill_user.CenterLocalPosition(), target_pos) / MOVE_SPEED;
		if(duration < MIN_MOVE_DURATION)
		{
			duration = MIN_MOVE_DURATION;
		}

		// Any earlier TweenPosition found here is destroyed at once, before Begin creates the new
		// one.
		TweenPosition tween_position = GetComponent<TweenPosition>();
		if(tween_position != null)
		{
			DestroyImmediate(tween_position);
		}

		tween_position = TweenPosition.Begin(m_skill_user.gameObject, duration, target_pos);
		// The tween follows game time, so slow motion also slows the run.
		tween_position.ignoreTimeScale = false;
		tween_position.onFinished = EndMove;
	}
	
	private void EndMove(UITweener tween)
	{

		//移动结束 恢复 移动速度 和 移动动作
		m_skill_user.RefreshMoveState();

		OnTargetHitted(SkillTarget);
		
		End ();

	}

	protected Vector2 GetMoveTargetPos()
	{
		Vector2 soldier_range = m_skill_user.GetFightOutputRange ();
		Vector2 target_range = SkillTarget.GetFightOutputRange ();
		Vector2 min_fight_range = new Vector2 (Mathf.Min (soldier_range.x, target_range.x), Mathf.Min (soldier_range.y, target_range.y));
		Vector2 diff = Vector2.zero;
		if (SkillTarget.PivotLocalPosition().x < m_skill_user.PivotLocalPosition().x) {
			// Stops short of the target on the user's side. For example, ranges 80 and 120 and
			// body widths 60 and 100 give 80 + 160/4 = 120 units to the right of a target on the
			// left; on the other side the offset is negated.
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
        if (!mIsForceEnd)
        {
            mIsForceEnd = true;
            TweenPosition tween_position = GetComponent<TweenPosition>();
            if (tween_position != null)
            {
                Destroy(tween_position);
            }

            base.ForceEnd();

            if (m_skill_user != null && m_complex_num_source != null)
            {
                Display.FightSoldier users_attribute = m_skill_user.GetSoldierAttribute();
                users_attribute.FightMoveSpeed(users_attribute.FightMoveSpeed() - m_complex_num_source);
                m_skill_user.RefreshMoveAnimationSpeed();
                m_complex_num_source = null;
            }
        }
	}
	
	protected override void End ()
	{

		base.End ();
		
		if (m_skill_user != null) {

			if (m_complex_num_source != null)
			{
				//移动结束 恢复 移动速度 和 移动动作
				Display.FightSoldier users_attribute = m_skill_user.GetSoldierAttribute();
				users_attribute.FightMoveSpeed(users_attribute.FightMoveSpeed() - m_complex_num_source);
				m_skill_user.RefreshMoveAnimationSpeed();
				m_complex_num_source = null;
			}

			m_skill_user.UnregisterUserTriggerDelegate (EffectTriggerDelegate);
			
			if (m_skill_user.IsActiveGameObject ()) {
				m_skill_user.OnSkillOver (this);
			}
			
			m_skill_user.RemoveSkillBehavior (this);
		}
	}
	
}
