/*
 * Moves a skill's projectile from a start point to an end point in its parent's local space, turns
 * it to face the flight direction and plays a duration sound while the object is active.
 * FireToTarget stores the endpoints, speed and time scale, then activates the object, which runs
 * OnEnable, Init and the sound. After that, either Update moves the bullet every frame, or, at
 * zero speed, a coroutine waits out the animation. On arrival OnHitTarget reports the hit to the
 * owning BulletSkillBehaviour, hides the object and removes this component. With a target soldier
 * set, the end point is re-read every frame so the bullet follows that soldier.
 */
using UnityEngine;
using SmoothMoves;
using System.Collections;

[System.Reflection.Obfuscation(Exclude = true)]
public class BulletBehaviour : MonoBehaviour
{
	protected Vector2 m_start_pos;
	protected Vector2 m_end_pos;

	protected float m_speed = 800.0f;
	protected float m_time_scale = 1.0f;

	protected bool m_is_flying = false;

	protected BulletSkillBehaviour m_skill_behaviour = null;

	protected BaseSoldierBehaviour m_target_soldier = null;

	/// <summary>
	/// Cached in Awake, but FireToTarget also fills it, because Awake has not yet run on a
	/// component added to an inactive object.
	/// </summary>
	protected Transform m_trans = null;
	/// <summary>
	/// Filled by PlayDurationAudio and read by StopBulletAudio to stop the same sound when the
	/// object is disabled.
	/// </summary>
	GameObject targetAudioPlayer = null;
	// Use this for initialization
	void Awake()
	{
		m_trans = transform;
	}
	protected virtual void Init()
	{
		m_is_flying = false;
		AdjustDirect();
	}
	private void AdjustDirect()
	{
		Vector3 forword = new Vector3(1, 0, 0);
		Vector3 flyDirect = (Vector3)(m_end_pos - m_start_pos);
		// Vector2.Angle is unsigned (0 to 180), so a downward flight is mapped to the other
		// half-turn; for example, direction (1,-1) gives 45, which becomes 315.
		float angle = Vector2.Angle(forword, flyDirect);
		if (m_end_pos.y - m_start_pos.y < 0)
		{
			angle = 360 - angle;
		}
		m_trans.localEulerAngles = new Vector3(0, 0, angle);
	}
	void OnEnable()
	{
		Init();
		PlayBulletAudio();
	}
	private void PlayBulletAudio()
	{
		AudioPlayer.Instance.PlayDurationAudio(out targetAudioPlayer, GetBulletAudioID());
	}
	int GetBulletAudioID()
	{
		if(m_skill_behaviour != null)
		{
			GameConfig.QMSkillConfig skillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(m_skill_behaviour.SkillID);
			// Returns the configured sound of the owning skill; a bullet without a skill behaviour
			// gets 0.
			return skillConfig.iDuration_Audio;
		}
		return 0;
	}
	void OnDisable()
	{
		StopBulletAudio();
	}
	private void StopBulletAudio()
	{
		if(targetAudioPlayer != null)
		{
			AudioPlayer targetPlayer = targetAudioPlayer.GetComponent<AudioPlayer>();
			if(targetPlayer != null)
			{
				targetPlayer.StopPlay();
			}
		}
	}
	// Update is called once per frame
	protected virtual void Update()
	{
		if (m_is_flying)
		{
			Vector3 speed = (Vector3)ComputeSpeedVector();
			m_trans.localPosition += speed;
			if (m_target_soldier != null)
			{
				Vector3 position = m_trans.localPosition;
				// Keeps the bullet one unit below the target centre's z, whatever z the move
				// produced.
				position.z = m_target_soldier.CenterLocalPosition().z - 1.0f;
				m_trans.localPosition = position;
			}

			// The current position becomes the new start, so the next ComputeSpeedVector and
			// ReachTarget measure from where the bullet is now.
			m_start_pos = m_trans.localPosition;
			if (ReachTarget())
			{
				OnHitTarget();
			}
		}
	}

	private bool ReachTarget()
	{
		// Counts as arrived within 5 units; the clamp in ComputeSpeedVector ensures the last step
		// lands exactly on the end point.
		if (Vector3.Distance(m_start_pos, m_end_pos) < 5.0f)
		{
			return true;
		}
		return false;
	}

	private Vector2 ComputeSpeedVector()
	{
		Vector2 speed_vector = Vector2.zero;
		if (m_target_soldier != null)
		{
			Vector3 target_world_pos = m_target_soldier.CenterWorldPosition();
			// A homing bullet re-reads the soldier's centre each frame, so a moving target is
			// tracked.
			m_end_pos = (Vector2)UnityMiddleWare.WorldToLocalPoint(m_trans.parent, target_world_pos);
		}
		float distance = Vector2.Distance(m_start_pos, m_end_pos);
		if (distance > float.Epsilon)
		{
			float time_scale = Time.deltaTime / m_time_scale;
			// Step is direction × speed × deltaTime / time scale; for example, speed 800,
			// deltaTime 0.02 and time scale 2 give a step of 8 units this frame.
			speed_vector = ((m_end_pos - m_start_pos) / distance) * m_speed * time_scale;

			//飞行过头，过滤速度向量的长度
			float fly_distance = Vector2.Distance(Vector2.zero, speed_vector);
			// If the step would pass the end point, it is cut to the remaining offset, so the
			// bullet stops on the point instead of swinging around it.
			if (fly_distance > distance)
			{
				speed_vector = (m_end_pos - m_start_pos);
			}
		}

		return speed_vector;
	}

	protected virtual void OnHitTarget()
	{
		if (m_skill_behaviour != null)
		{
			m_skill_behaviour.OnBulletHitTarget(m_target_soldier);
		}

		//子弹消失
		m_is_flying = false;
		gameObject.SetActive(false);
        // Only this component is removed; the GameObject itself stays, deactivated, so the skill
        // can hand it back to its pool.
        Object.Destroy(this);
	}

	//向目标发射子弹
	public void FireToTarget(BulletSkillBehaviour skill_behaviour, BaseSoldierBehaviour target_soldier, Vector2 start_pos, Vector2 end_pos, float speed, float time_scale)
	{
		m_skill_behaviour = skill_behaviour;
		m_target_soldier = target_soldier;

		m_speed = speed;
		m_time_scale = time_scale;

		if (m_trans == null)
		{
			m_trans = transform;
		}
		// The position is set in world space, then both endpoints are converted into the parent's
		// local space, which Update and ComputeSpeedVector work in.
		m_trans.position = start_pos;
		m_start_pos = UnityMiddleWare.WorldToLocalPoint(m_trans.parent, start_pos);
		m_end_pos = UnityMiddleWare.WorldToLocalPoint(m_trans.parent, end_pos);

		// Activation runs OnEnable and Init, which reset m_is_flying to false, so flying can only
		// be switched on after this line.
		gameObject.SetActive(true);


		//调整子弹的动画
		BoneAnimation bone_animation = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(gameObject, true);

		if (bone_animation != null && bone_animation.GetClipCount() > 0)
		{
			// Animation playback is slowed by the same factor as movement; for example, time scale
			// 2 plays at half speed.
			bone_animation[0].speed = 1.0f / m_time_scale;

			if (m_speed != 0.0f)
			{
				bone_animation[0].wrapMode = WrapMode.Loop;
				m_is_flying = true;
			}
			else
			{
				bone_animation[0].wrapMode = WrapMode.Once;
				// A zero-speed bullet hits when its clip ends; for example, a 0.5 s clip at time
				// scale 2 waits 1 s, matching the halved playback.
				float play_length = bone_animation[0].length * m_time_scale;
				StartCoroutine(AnimationOverCoroutine(play_length));
			}
			bone_animation.Play();
		}
		else
		{
			UnityMiddleWare.LogError("bullet animation is nil !");
			// Without an animation the bullet is dropped and no hit is reported to the skill.
			gameObject.SetActive(false);
			UnityEngine.Object.Destroy(this);
		}
	}

	public void Fire(BulletSkillBehaviour skill_behaviour, Vector2 start_pos, Vector2 end_pos, float speed, float time_scale)
	{
		// Fires at a fixed point: with no target soldier, the end point never changes during
		// flight.
		FireToTarget(skill_behaviour, null, start_pos, end_pos, speed, time_scale);
	}

	private IEnumerator AnimationOverCoroutine(float clip_length)
	{
		yield return new WaitForSeconds(clip_length);
		OnHitTarget();
	}
}
