using UnityEngine;
using System.Collections.Generic;

namespace App.Smithy
{
	/// <summary>
	/// 也用于施放技能的角色死亡时全屏变化黑屏。
	/// 特效原则就是，所有子特效触发条件不一样，停止却要一起停止的，都通过这个脚本来控制。
	/// 如果停止条件不一样，开始条件一样就不要用这个脚本了吧。
	/// </summary>
	public class SkillEffectTrigger
	{
		/// <summary>
		/// This is the owning soldier. Null means idle, and the first BeginEffects call claims it.
		/// </summary>
		private BaseSoldierBehaviour mEffectSoldier;

		private List<EFFECT_CONDITION> mStartConditionList = new List<EFFECT_CONDITION>();
		private List<EFFECT_CONDITION> mEndConditionList = new List<EFFECT_CONDITION>();
		
		public enum EFFECT_CONDITION
		{
			SKILL_SELF, // 施放技能者本人的技能条件;
			WOUND_EFFECT, // 角色死前特效;
		}

		private static SkillEffectTrigger m_instance = null;
		/// <summary>
		/// The single instance is created on first use.
		/// </summary>
		public static SkillEffectTrigger GetInstance()
		{
			if (m_instance == null)
			{
				m_instance = new SkillEffectTrigger();
			}
			return m_instance;
		}

		// reset status
		public void Reset()
		{
			this.mEffectSoldier = null;
			this.mStartConditionList.Clear();
			this.mEndConditionList.Clear();
		}

		// start effect
		public void BeginEffects(BaseSoldierBehaviour effect_soldier, bool need_slow_time_effect, bool need_video_black_effect, EFFECT_CONDITION condition)
		{
			// The first caller becomes the owner. Calls from a different soldier, or with null
			// while owned, are ignored entirely, including their condition.
			if (this.mEffectSoldier == null)
			{
				// this is the first time invoke this interface, so we need record the effect target soldier
				this.mEffectSoldier = effect_soldier;
			}
			else if (effect_soldier == null || !BaseSoldierBehaviour.IsSameSoldier(this.mEffectSoldier, effect_soldier))
			{
				/*
				 * 第二种情况:
				 * 	1. 角色1施放技能1完成跑完全程，期间没有死亡，这个时候不能播放黑屏特效
				 * 	2. 角色1转换为角色2，角色1由于死前特效没有播放完，放大后消失，角色2马上施放技能1结束播放黑屏特效
				 * 	   此时OnFloatFadeEnd方法就会导致release this.mEffectSoldier(角色1的对象),不能在播放特效了.之后
				 * 	   将角色1重新添加到对象池,所以导致角色1对象制空的问题
				 * 第一种情况:
				 * 	1. 角色1施放技能没有死亡，角色1死了角色没有换人，这个时候不能释放该技能的黑屏特效
				 * 	所以用过滤特效发送源来做
				 */
				return ;
			}

			// Start conditions are kept as a set, with no duplicates.
			if (!this.mStartConditionList.Contains(condition))
			{
				this.mStartConditionList.Add(condition);
			}

			if (need_slow_time_effect)
			{
				CastSkillEffect.Instance.StartEffect(CastEffectType.CAST_SLOW, this.mEffectSoldier, null);
			}

			if (need_video_black_effect)
			{
				CastSkillEffect.Instance.StartEffect(CastEffectType.CAST_BLACK, this.mEffectSoldier, null);
			}
		}

		/// <summary>
		/// Adds the extra start condition.
		/// </summary>
		/// <param name="effect_soldier">Effect_soldier.</param>
		/// <param name="condition">Condition.</param>
		public void AddStartCondition(BaseSoldierBehaviour effect_soldier, EFFECT_CONDITION condition)
		{
			// only the same soldier changes can be accepted
			if (BaseSoldierBehaviour.IsSameSoldier(this.mEffectSoldier, effect_soldier))
			{
				if (!this.mStartConditionList.Contains(condition))
				{
					this.mStartConditionList.Add(condition);
				}
			}
		}

		// stop effect
		public void AddEndCondition(BaseSoldierBehaviour effect_soldier, EFFECT_CONDITION condition)
		{
			if (BaseSoldierBehaviour.IsSameSoldier(this.mEffectSoldier, effect_soldier))
			{
				if (!this.mEndConditionList.Contains(condition))
				{
					this.mEndConditionList.Add(condition);
				}
				
				// Effects stop only when every start condition has a matching end. For example, if
				// {SKILL_SELF, WOUND_EFFECT} started and only SKILL_SELF has ended, the effects
				// keep running. End conditions that never started do not block.
				bool all_conditions_end = true;
				for (int i = 0; i < this.mStartConditionList.Count; i++)
				{
					EFFECT_CONDITION start_condition = this.mStartConditionList[i];
					if (!this.mEndConditionList.Contains(start_condition))
					{
						all_conditions_end = false;
					}
				}
				
				if (all_conditions_end)
				{
					// all condition are end, release this controller
					this.StopEffects();
				}
			}
			else if (this.mEffectSoldier == null)
			{
			    // current soldier is no longer effect soldier, so release it
				this.StopEffects();
			}
		}

		/*
		 * 针对第二种情况:
		 * 	1. 角色1施放技能1完成跑完全程，期间没有死亡，这个时候不能播放黑屏特效
		 * 	2. 角色1转换为角色2，角色1由于死前特效没有播放完，放大后消失，角色2马上施放技能1结束播放黑屏特效
		 * 	   此时OnFloatFadeEnd方法就会导致release this.mEffectSoldier(角色1的对象),不能在播放特效了.之后
		 * 	   将角色1重新添加到对象池,所以导致角色1对象制空的问题
		 */
		/// <summary>
		/// Stops the effect.
		/// </summary>
		/// <param name="effect_soldier">Effect_soldier.</param>
		public void StopIfSoldierMatches(BaseSoldierBehaviour effect_soldier)
		{
			if (BaseSoldierBehaviour.IsSameSoldier(this.mEffectSoldier, effect_soldier))
			{
				this.StopEffects();
			}
			else if (this.mEffectSoldier == null)
			{
				// current soldier is no longer effect soldier, so release it
				this.StopEffects();
			}
		}

		// 停止目前这个黑屏特效
		public void StopEffects()
		{
			// Effects are stopped using the stored soldier, before it is cleared.
			CastSkillEffect.Instance.StopEffect(CastEffectType.CAST_SLOW, this.mEffectSoldier);
			CastSkillEffect.Instance.StopEffect(CastEffectType.CAST_BLACK, this.mEffectSoldier);

			// Clearing the owner returns the trigger to idle, so the next BeginEffects can claim
			// it.
			this.mEffectSoldier = null;
			this.mStartConditionList.Clear();
			this.mEndConditionList.Clear();
		}
	}
}
