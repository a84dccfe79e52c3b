/*
 * Slows game time while a skill is active by asking TimeScaleManager for a 0.06 factor and
 * releasing that request when the caster's effect stops. Instance creates the single component on
 * first use. StartEffect records the caster and gets a request id, and EndEffect hands the id back
 * and resets all state. GetTimeSlowScale lets other code ask which factor applies to a given
 * caster.
 */
using System;
using UnityEngine;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class ForceSlow_CSE : Base_CSE
{
    protected const string FORCE_SLOW_OBJECT = "FORCE_SLOW_TIME";
    protected static ForceSlow_CSE m_instance;
    public static ForceSlow_CSE Instance
    {
        get
        {
            if (null == m_instance)
            {
                GameObject go = UnityMiddleWare.AddGameObject(
                    UtilTools.GetResourcePath() + (int)GAMEOBJECT_TYPE.PARTICULAR_EFFECT + UtilTools.GetExtendPath() + "ForceSlow_CSE",
                    CastSkillEffect.Instance.Trans);
                m_instance = go.AddComponent<ForceSlow_CSE>();
            }

            return m_instance;
        }
    }

    protected const float SLOW_SCALE = 0.06f;
    protected bool m_has_started;
    protected BaseSoldierBehaviour m_source_soldier;
    /// <summary>
    /// Id returned by StartSpeedUp. Empty means no request is held, and a held id stops a second
    /// start from stacking another request.
    /// </summary>
    protected string m_speed_uid = string.Empty;
    public override void StartEffect(BaseSoldierBehaviour source_soldier, SmoothMoves.BoneAnimation monitor_anim)
    {
        if (source_soldier != null && !m_has_started)
        {
            m_source_soldier = source_soldier;
            StartEffect();
        }
    }

    protected virtual void StartEffect()
    {
        if (!m_has_started)
        {
            m_has_started = true;
            if (m_speed_uid.Equals(string.Empty))
            {
                m_speed_uid = TimeScaleManager.StartSpeedUp(SLOW_SCALE);
            }
        }
    }

    protected virtual void EndEffect()
    {
        // The id is released before it is cleared; clearing first would lose the handle
        // TimeScaleManager needs to end the request.
        TimeScaleManager.EndSpeedUp(m_speed_uid);
        m_speed_uid = string.Empty;
        m_has_started = false;
        m_source_soldier = null;
    }

    public override void StopEffect(BaseSoldierBehaviour source_soldier)
    {
        if (BaseSoldierBehaviour.IsSameSoldier(source_soldier, m_source_soldier))
        {
            EndEffect();
        }
    }

    public override void ForceStopEffect()
    {
        StopEffect(m_source_soldier);
    }

    //获得当前是否处于时间淡化状态,传入参数soldier是时间淡化技能的释放者,或者BOSS之类的
    //如果这个skill单元被许多单位释放,需要判断下,做区分
    public float GetTimeSlowScale(BaseSoldierBehaviour source_soldier)
    {
        // Worked: the soldier that started the effect gets 0.06, and any other soldier gets 1.
        if (BaseSoldierBehaviour.IsSameSoldier(source_soldier, m_source_soldier))
        {
            return SLOW_SCALE;
        }
        else
        {
            return 1;
        }
    }

    public float GetTimeSlowScale()
    {
        // Returns the constant whether or not the effect is running.
        return SLOW_SCALE;
    }

    private void OnDestroy()
    {
        m_source_soldier = null;
        m_instance = null;
    }
}
