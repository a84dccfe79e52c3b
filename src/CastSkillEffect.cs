/*
 * Routes start and stop requests for skill-cast screen effects (slow motion, black screen and
 * screen shake) to the matching per-effect singleton, chosen by CastEffectType. The component
 * publishes itself through a static Instance set in Awake. A private Disposed flag gates starting,
 * stopping and time-scale queries. ForceStopAllEffect, also run from OnDisable, sets the flag and
 * force-stops every effect, so requests are ignored until ResetAllEffect clears it. Slow and black
 * starts also depend on the current GameContext visibility settings, while stops do not.
 */
using UnityEngine;
using App.Smithy;
using Battle2;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class CastSkillEffect : MonoBehaviour
{
	private Transform m_trans;
	
	private static CastSkillEffect m_instance = null;
	public static CastSkillEffect Instance
	{
		get
		{
			return m_instance;
		}
	}

	void Awake ()
	{
		// The last component to run Awake becomes the shared instance, and Instance stays null
		// until one has.
		m_instance = this;
		m_trans = transform;

		this.Disposed = false;
	}

	public Transform Trans
	{
		get{return this.m_trans;}
	}

	private bool Disposed
	{
		get;
		set;
	}

	// 开始施放技能动作效果
	public void StartEffect(CastEffectType type, BaseSoldierBehaviour source_soldier, SmoothMoves.BoneAnimation monitor_anim)
	{
		// Once ForceStopAllEffect has set Disposed, every start request is dropped until
		// ResetAllEffect clears it.
		if (!this.Disposed)
		{
			switch(type)
			{
			// SLOW and BLACK go to the Auto handlers and CAST_SLOW and CAST_BLACK go to the Force
			// handlers; each slow start needs the words-visible setting and each black start needs
			// the video-black setting.
			case CastEffectType.SLOW:
				if (GameContext.GetInstance().IsCurrentActivityWordsVisible())
				{
					AutoSlow_CSE.Instance.StartEffect(source_soldier, monitor_anim);
				}
				break;
			case CastEffectType.BLACK:
				if (GameContext.GetInstance().IsCurrentActivityVideoBlackVisible())
				{
					AutoBlack_CSE.Instance.StartEffect(source_soldier, monitor_anim);
				}
				break;
			case CastEffectType.CAST_SLOW:
				if (GameContext.GetInstance().IsCurrentActivityWordsVisible())
				{
					ForceSlow_CSE.Instance.StartEffect(source_soldier, monitor_anim);
				}
				break;
			case CastEffectType.CAST_BLACK:
				if (GameContext.GetInstance().IsCurrentActivityVideoBlackVisible())
				{
					ForceBlack_CSE.Instance.StartEffect(source_soldier, monitor_anim);
				}
				break;
			// The two settings are checked separately, so BOTH may start only the slow part or
			// only the black part.
			case CastEffectType.BOTH:
				if (GameContext.GetInstance().IsCurrentActivityWordsVisible())
				{
					ForceSlow_CSE.Instance.StartEffect(source_soldier, monitor_anim);
				}
				if (GameContext.GetInstance().IsCurrentActivityVideoBlackVisible())
				{
					ForceBlack_CSE.Instance.StartEffect(source_soldier, monitor_anim);
				}
				break;
			case CastEffectType.SHAKE:
				ScreenShake_CSE.Instance.StartEffect(source_soldier, monitor_anim);
				break;
			// FORCE_SHAKE ignores both arguments and calls Shake directly.
			case CastEffectType.FORCE_SHAKE:
				ScreenShake_CSE.Instance.Shake();
				break;
			default:
				// An unhandled type is only logged and starts nothing.
				UnityMiddleWare.LogError(EncodedStringCache.GetStartEffectErrorText() + type);
				break;
			}
		}
	}

	// 施放强制震屏
	public void StartForceShakeEffect(float shake_time_scale)
	{
		if (!this.Disposed)
		{
			ScreenShake_CSE.Instance.Shake(shake_time_scale);
		}
	}

	// 停止施放技能动作效果
	public void StopEffect(CastEffectType type, BaseSoldierBehaviour soldier)
	{
		// Stops do not recheck the visibility settings, so a stop reaches its handler even if the
		// setting changed after the start.
		if (!this.Disposed)
		{
			switch(type)
			{
			// Both shake types share one stop call on the shake handler.
			case CastEffectType.SHAKE:
			case CastEffectType.FORCE_SHAKE:
				ScreenShake_CSE.Instance.StopEffect(soldier);
				break;
			case CastEffectType.SLOW:
				AutoSlow_CSE.Instance.StopEffect(soldier);
				break;
			case CastEffectType.BLACK:
				AutoBlack_CSE.Instance.StopEffect(soldier);
				break;
			case CastEffectType.CAST_SLOW:
				ForceSlow_CSE.Instance.StopEffect(soldier);
				break;
			case CastEffectType.CAST_BLACK:
				ForceBlack_CSE.Instance.StopEffect(soldier);
				break;
			case CastEffectType.BOTH:
				ForceSlow_CSE.Instance.StopEffect(soldier);
				ForceBlack_CSE.Instance.StopEffect(soldier);
				break;
			default:
				UnityMiddleWare.LogError(EncodedStringCache.GetStopEffectErrorText() + type );
				break;
			}
		}
	}
	
	void OnDisable()
	{
		// if this prefab object was deleted or changed its position or else, we should stop all effect
		this.ForceStopAllEffect();
	}

	public void ResetAllEffect()
	{
		// The flag is cleared before the force-stops, so effects can be started again after this
		// returns.
		this.Disposed = false;
		ScreenShake_CSE.Instance.ForceStopEffect();
		ForceSlow_CSE.Instance.ForceStopEffect();
		AutoSlow_CSE.Instance.ForceStopEffect();
		AutoBlack_CSE.Instance.ForceStopEffect();
		ForceBlack_CSE.Instance.ForceStopEffect();
	}

	// 停止当前
	public void ForceStopAllEffect()
	{
		// Only the first call after a reset does anything; later calls return at once because
		// Disposed is already true.
		if (!this.Disposed)
		{
			this.Disposed = true;
			ScreenShake_CSE.Instance.ForceStopEffect();
			ForceSlow_CSE.Instance.ForceStopEffect();
			AutoSlow_CSE.Instance.ForceStopEffect();
			AutoBlack_CSE.Instance.ForceStopEffect();
			ForceBlack_CSE.Instance.ForceStopEffect();
		}
	}

	/// <summary>
	/// Each stop goes through StopEffect, so nothing happens once disposed; BOTH is left out
	/// because CAST_SLOW and CAST_BLACK already cover its two handlers.
	/// </summary>
	public void StopAllEffect(BaseSoldierBehaviour soldier)
	{
		this.StopEffect(CastEffectType.SLOW, soldier);
		this.StopEffect(CastEffectType.BLACK, soldier);
		this.StopEffect(CastEffectType.CAST_SLOW, soldier);
		this.StopEffect(CastEffectType.CAST_BLACK, soldier);
		this.StopEffect(CastEffectType.SHAKE, soldier);
		this.StopEffect(CastEffectType.FORCE_SHAKE, soldier);
	}

	public float GetTimeSlowScale(BaseSoldierBehaviour source_soldier)
	{
		// Returns 1, meaning normal speed, when disposed; otherwise only the ForceSlow handler is
		// consulted.
		if (!this.Disposed)
		{
			return ForceSlow_CSE.Instance.GetTimeSlowScale(source_soldier);
		}
		return 1f;
	}

	public float GetTimeSlowScale()
	{
		if (!this.Disposed)
		{
			return ForceSlow_CSE.Instance.GetTimeSlowScale();
		}
		return 1f;
	}
}
