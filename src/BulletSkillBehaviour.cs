/*
 * Launches bullets for a skill. On each fire trigger it takes a bullet object, attaches a
 * BulletBehaviour and fires it from the user's bullet bone toward the target position. It keeps
 * each bullet it fires in m_fire_bullets. The first bullet reuses m_cast_effect_game_object, and
 * later ones are acquired from the m_auto_effect pool. Each hit report deactivates, releases and
 * removes the oldest tracked bullet, and when none remain the cast effect is marked over. The hit
 * path and End each remove the skill from its user only if the other half is already finished, so
 * whichever finishes second does the removal.
 */
using System.Collections.Generic;
using UnityEngine;
using SmoothMoves;

//飞行类技能
//子弹发射时的动画，播放时开始飞行，Hit事件表示击中敌人，子弹消失。
[System.Reflection.Obfuscation(Exclude = true)]
public class BulletSkillBehaviour : SkillBehaviour
{
    /// <summary>
    /// Bullets in firing order; OnTargetHitted always releases the entry at index 0.
    /// </summary>
    protected List<GameObject> m_fire_bullets = new List<GameObject>();
    public override void Init(int skill_id, BaseSoldierBehaviour skill_user, Battle2.Skill normal_skill_damage)
    {
        base.Init(skill_id, skill_user, normal_skill_damage);
        // Cleared on every Init, so a reused behaviour starts empty and its first fire again uses
        // the cast effect object.
        m_fire_bullets.Clear();
    }

    protected override void CastSkill()
    {
        m_need_slow = true;
        base.CastSkill();
    }

    protected override void HandleFireTrigger()
    {
        BaseHandlerFireTrigger();

        if (m_auto_effect != null)
        {
            GameObject bullet = null;
            // The first fire takes the cast effect object; only later fires draw from the pool.
            if (m_fire_bullets.Count > 0)
            {
                bullet = m_auto_effect.AcquireObject();
            }
            else
            {
                bullet = m_cast_effect_game_object;
            }

            // A bullet is tracked only while the user is active and an object was obtained;
            // otherwise the skill is force-ended.
            if (m_skill_user != null && m_skill_user.IsActiveGameObject() && bullet != null)
            {
                m_fire_bullets.Add(bullet);
                BulletBehaviour bullet_behaviour = UnityMiddleWare.AddOnlyComponent<BulletBehaviour>(bullet);
                if (bullet_behaviour != null)
                {
                    var skill_info = m_skill_user.GetSoldierAttribute().FindSkill(m_skill_id);
                    if (skill_info != null)
                    {
                        // Default flight speed, overridden by the skill's effect parameter;
                        // parsing uses the invariant culture, so "1200.5" reads the same under any
                        // device locale.
                        float fly_speed = 800;
                        if (!string.IsNullOrEmpty(skill_info.GetEffectParam()))
                        {
                            fly_speed = float.Parse(skill_info.GetEffectParam(), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // The bullet is parented to the fight scene at unit scale, so it no longer
                        // moves with the user, and BulletBehaviour's local coordinates are scene
                        // coordinates.
                        bullet.transform.parent = FightScene.Instance.Trans;
                        bullet.transform.localScale = Vector3.one;
                        Vector2 bullet_start_position = GetBulletStartPosition();
                        Vector2 bullet_end_position = GetBulletEndPosition();
                        float time_scale = CastSkillEffect.Instance.GetTimeSlowScale(m_skill_user);
                        // Skills with the special cast condition home in on SkillTarget; others
                        // fly to the fixed end position.
                        if (skill_info.IsSpecialCastCondition())
                        {
                            bullet_behaviour.FireToTarget(this, SkillTarget, bullet_start_position, bullet_end_position, fly_speed, time_scale);
                        }
                        else
                        {
                            bullet_behaviour.Fire(this, bullet_start_position, bullet_end_position, fly_speed, time_scale);
                        }
                    }

                }
                else
                {
                    UnityMiddleWare.LogError("attach bullet behaviour failed !");
                    ForceEnd();
                }
            }
            else
            {
                UnityMiddleWare.LogError("cast skill effect is nil ! skill_id:" + m_skill_id);
                ForceEnd();
            }
        }
        else
        {
            UnityMiddleWare.LogError("auto effect is nil !");
        }
    }
    /// <summary>
    /// Lets subclasses run SkillBehaviour's fire handling while skipping this class's bullet
    /// firing, as CurveSkillBehaviour does.
    /// </summary>
    protected void BaseHandlerFireTrigger()
    {
        base.HandleFireTrigger();
    }
    //获得子弹的起点位置
    protected Vector2 GetBulletStartPosition()
    {
        // Without a user this zero vector is returned; without the bullet bone, the user's own
        // position is used.
        Vector2 start_position = new Vector2();
        if (m_skill_user != null)
        {
            Transform cast_skill_bone_transform = m_skill_user.GetBoneTransform(StrConfig.BULLET_NODE);
            if (cast_skill_bone_transform == null)
            {
                start_position = m_skill_user.transform.position;
                UnityMiddleWare.LogError("bullet skill start position bone is nil !");
            }
            else
            {
                start_position = cast_skill_bone_transform.position;
            }
        }
        else
        {
            UnityMiddleWare.LogError("fire bullet user is nil !");
        }
        return start_position;
    }
    //获取子弹飞行的目标点
    protected Vector2 GetBulletEndPosition()
    {
        // The end point is also stored in TargetPos.
        TargetPos = GetTargetPosition();
        return TargetPos;
    }

    public void OnBulletHitTarget(BaseSoldierBehaviour target_soldier)
    {
        // Public entry through which BulletBehaviour reports its arrival.
        OnTargetHitted(target_soldier);
    }

    //子弹回收
    protected override void OnTargetHitted(BaseSoldierBehaviour target_soldier)
    {
        base.OnTargetHitted(target_soldier);

        if (m_fire_bullets.Count > 0)
        {
            // The oldest bullet is released, whichever bullet actually reported the hit.
            var bullet = m_fire_bullets[0];
            if (bullet != null)
            {
                bullet.SetActive(false);
            }
            if (m_auto_effect != null)
            {
                m_auto_effect.ReleaseObject(bullet);
            }

            m_fire_bullets.Remove(bullet);
        }

        // Also reached with an empty list, so a skill that tracks no bullets marks its cast effect
        // over on the first hit.
        if (m_fire_bullets.Count <= 0)
        {
            m_cast_effect_over = true;
            if (CastActionOver)
            {
                m_skill_user.RemoveSkillBehavior(this);
            }
        }
    }

    protected override void End()
    {
        base.End();

        // The check makes the teardown run once, even if End is called again.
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
                // Removal happens here only when the bullets have already finished; otherwise the
                // last hit does it.
                m_skill_user.RemoveSkillBehavior(this);
            }
        }
    }
}
