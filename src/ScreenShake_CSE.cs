/*
 * Jitters the camera object named Consts.CAMERA around its resting spot each frame until a
 * countdown runs out. Shake and StartEffect both go through Begin, and ForceStopEffect ends any
 * shake and puts the camera back. One lazily built instance sits under CastSkillEffect's
 * transform.
 */
using UnityEngine;

/// <summary>
/// Shakes the fight camera: Shake() for a fixed time (scaled by its argument), StartEffect from a
/// casting soldier until StopEffect for that soldier or ForceStopEffect.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ScreenShake_CSE : Base_CSE
{
    private const float SHAKE_TIME = 0.5f;
    private const float SHAKE_RANGE = 5f;

    private static ScreenShake_CSE m_instance;
    public static ScreenShake_CSE Instance
    {
        get
        {
            // Unity's == also reports a destroyed component as null, so a lost instance is rebuilt
            // here.
            if (null == m_instance)
            {
                GameObject go = new GameObject("ScreenShake_CSE");
                go.transform.parent = CastSkillEffect.Instance.Trans;
                m_instance = go.AddComponent<ScreenShake_CSE>();
            }
            return m_instance;
        }
    }

    private BaseSoldierBehaviour m_source_soldier;
    private float m_left_time;
    private Transform m_camera;
    private Vector3 m_camera_origin;

    public void Shake()
    {
        Shake(1f);
    }

    public void Shake(float time_scale)
    {
        // Shake(2f) asks for 1 second and Shake() for 0.5.
        Begin(SHAKE_TIME * time_scale);
    }

    public override void StartEffect(BaseSoldierBehaviour source_soldier, SmoothMoves.BoneAnimation monitor_anim)
    {
        m_source_soldier = source_soldier;
        // float.MaxValue never counts down to zero, so this shake lasts until a stop call.
        Begin(float.MaxValue);
    }

    public override void StopEffect(BaseSoldierBehaviour source_soldier)
    {
        // A stop from another soldier is ignored, and a matching one also ends any timed Shake
        // that is running.
        if (source_soldier == m_source_soldier)
        {
            ForceStopEffect();
        }
    }

    public override void ForceStopEffect()
    {
        m_left_time = 0f;
        m_source_soldier = null;
        if (m_camera != null)
        {
            m_camera.localPosition = m_camera_origin;
        }
    }

    private void Begin(float time)
    {
        // Reading the origin only when idle keeps it the resting position, not a shaken one.
        if (m_left_time <= 0f)
        {
            GameObject camera = GameObject.Find(Consts.CAMERA);
            if (camera == null)
            {
                return;
            }
            m_camera = camera.transform;
            m_camera_origin = m_camera.localPosition;
        }
        // With 0.8 s left, Shake() keeps 0.8; with 0.3 s left, it raises the time to 0.5.
        m_left_time = Mathf.Max(m_left_time, time);
    }

    void Update()
    {
        if (m_left_time <= 0f)
        {
            return;
        }
        m_left_time -= Time.deltaTime;
        if (m_left_time <= 0f)
        {
            ForceStopEffect();
            return;
        }
        // Each offset is taken from the origin, so the camera never drifts, and its length is at
        // most SHAKE_RANGE.
        Vector2 offset = Random.insideUnitCircle * SHAKE_RANGE;
        m_camera.localPosition = m_camera_origin + new Vector3(offset.x, offset.y, 0f);
    }

    void OnDestroy()
    {
        m_instance = null;
    }
}
