/*
 * Runs a single slow-time effect that is created on first use and hosted under
 * CastSkillEffect.Instance.Trans. StartEffect runs once per instance: it passes the inherited
 * SLOW_SCALE to TimeScaleManager.StartSpeedUp, keeps the returned id in m_speed_uid and starts
 * EndEffectCoroutine, which calls the inherited EndEffect after a short wait. OnDestroy clears the
 * static reference so Instance builds a new host next time.
 */
using UnityEngine;
using System.Collections;
using Battle2;
using Strings;

/// <summary>
/// 自动慢速效果
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class AutoSlow_CSE : ForceSlow_CSE
{
    #region // ===================== fields

    protected const string AUTO_SLOW_OBJECT = "AUTO_SLOW_TIME"; // 慢速的UI名字

    #endregion

    #region // ===================== constants

    protected const float DURATION = 0.5f; // 慢速成功之后，持续的时间

    #endregion

    #region // ===================== instance

    /// <summary>
    /// 实例
    /// </summary>
    protected static AutoSlow_CSE m_instance = null;

    /// <summary>
    /// AutoSlow_CSE的实例
    /// </summary>
    public static AutoSlow_CSE Instance
    {
        get
        {
            if (null == m_instance)
            {
                GameObject temp = UnityMiddleWare.AddGameObject(EncodedStringCache.AutoSlowTimeName(), CastSkillEffect.Instance.Trans);                
                m_instance = temp.AddComponent<AutoSlow_CSE>();
            }
            return m_instance;
        }
    }

    #endregion

    #region // ===================== implementations

    /// <summary>
    /// 启动自动慢速效果
    /// </summary>
    protected override void StartEffect()
    {
        // m_has_started stops a second call from starting another speed change and another end
        // coroutine.
        if (!m_has_started)
        {
            m_has_started = true;
            m_speed_uid = TimeScaleManager.StartSpeedUp(SLOW_SCALE); // 冻结时间
            StartCoroutine(EndEffectCoroutine());
        }
    }

   

    /// <summary>
    /// 慢速效果结束执行的协调器
    /// </summary>
    /// <returns></returns>
    protected IEnumerator EndEffectCoroutine()
    {
        // A fixed 0.03 second wait that does not depend on the source soldier, then EndEffect.
        yield return new WaitForSeconds(0.03f);
        EndEffect();
    }

    /// <summary>
    /// Destroy当前gameObj执行事件
    /// </summary>
    private void OnDestroy()
    {
        m_source_soldier = null;
        m_instance = null;
    }

    #endregion
}
