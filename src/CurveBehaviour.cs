/*
 * Flies an arc bullet on its animation's clock. Fire places the bullet, converts its endpoints
 * into parent-local space and starts a looping clip. Each Update then sets the position by linear
 * interpolation along the clip's elapsed fraction, and reports a hit once the clip time reaches
 * the clip length. Init overrides the base rotation: it only mirrors the bullet with a 180° Y turn
 * when the target is left of, or level with, the start.
 */
using UnityEngine;
using SmoothMoves;

//弧线抛物线子弹飞行控制

[System.Reflection.Obfuscation(Exclude = true)]
public class CurveBehaviour : BulletBehaviour
{
    private float m_total_time;
    private float m_cur_time;

    private bool m_startFly = false;

    private SmoothMoves.BoneAnimation bone_animation;

    protected override void Init()
    {
        m_startFly = false;

        m_trans.localEulerAngles = new Vector3(0, 0, 0);
        // Endpoints are already set when Fire activates the object and OnEnable runs this, so the
        // facing matches the flight.
        if (m_start_pos.x >= m_end_pos.x)
        {
            m_trans.localEulerAngles = new Vector3(0, 180, 0);
        }
        else
        {
            m_trans.localEulerAngles = new Vector3(0, 0, 0);
        }
    }

    public void Fire(BulletSkillBehaviour skill_behaviour, Vector2 start_pos, Vector2 end_pos, float time_scale)
    {
        m_cur_time = 0.0f;
        m_skill_behaviour = skill_behaviour;
        m_target_soldier = null;

        transform.position = start_pos;
        m_start_pos = UnityMiddleWare.WorldToLocalPoint(transform.parent, start_pos);
        m_end_pos = UnityMiddleWare.WorldToLocalPoint(transform.parent, end_pos);

        m_speed = 0;
        m_time_scale = time_scale;

        gameObject.SetActive(true);

        bone_animation = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(gameObject, true);

        float play_length = 0;

        if (bone_animation != null)
        {
            // The clip length becomes the total flight time, so flight duration does not depend on
            // distance.
            play_length = bone_animation[0].length;
            m_total_time = play_length;
            this.m_speed = Vector2.Distance(m_start_pos, m_end_pos) / play_length;

            bone_animation[0].wrapMode = WrapMode.Loop;
            // At time scale 2 the clip plays at half speed, which doubles the flight time.
            bone_animation[0].speed = 1.0f / m_time_scale;
            bone_animation.Play();
        }
        m_cur_time = 0.0f;
        // Set after activation, because Init resets this flag during OnEnable.
        m_startFly = true;
    }

    protected override void Update()
    {
        if (m_startFly && bone_animation != null)
        {
            float time_offset = bone_animation[0].time - m_cur_time;
            if (m_cur_time + time_offset >= m_total_time)
            {
                time_offset = m_total_time - m_cur_time;
            }
            m_cur_time = bone_animation[0].time;
            //计算当前的位置
            m_trans.localPosition = m_start_pos + (m_cur_time / m_total_time) * (m_end_pos - m_start_pos);
            if (m_cur_time >= m_total_time)
            {
                m_startFly = false;
                //动画播放结束，表示击中目标
                OnHitTarget();
            }
        }
    }
}
