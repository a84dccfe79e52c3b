/*
 * Runs a single black-screen effect that is created on first use, shows the inherited black mask
 * and then ends itself after a delay. Instance builds the host GameObject under
 * CastSkillEffect.Instance.Trans and adds this component. StartEffect uses m_has_started to block
 * re-entry and launches EndEffectCoroutine, which calls the inherited EndEffect. OnDestroy clears
 * the static reference so the next access rebuilds the host.
 */
using UnityEngine;
using System.Collections;
using Strings;

/// <summary>
/// <para>自动黑屏效果</para>
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class AutoBlack_CSE : ForceBlack_CSE
{
    #region // ===================== fields

    private const string BLACK_GAMEOBJECT = "AUTO_BLACK_SCREEN"; // 自动黑屏的UI名字

    #endregion

    #region // ===================== constants

    protected const float DURATION = 0.5f; // 画面黑掉之后，恢复持续的时间

    #endregion

    #region // ===================== instance

    /// <summary>
    /// 实例
    /// </summary>
    protected static AutoBlack_CSE m_instance = null;

    /// <summary>
    /// AutoBlack_CSE的实例
    /// </summary>
    public static AutoBlack_CSE Instance
    {
        get
        {
            // Builds a host only when none is held; after OnDestroy nulls m_instance, the next
            // access creates a fresh one.
            if (null == m_instance)
            {
                // 生成黑屏（在视角摄像机空间下，Z轴距1）
                GameObject temp = UnityMiddleWare.AddGameObject(EncodedStringCache.AutoBlackScreenName(), CastSkillEffect.Instance.Trans);
                m_instance = temp.AddComponent<AutoBlack_CSE>();
            }
            return m_instance;
        }
    }

    #endregion

    #region // ===================== implementations

    /// <summary>
    /// 开启黑屏效果（自动黑屏）
    /// </summary>
    protected override void StartEffect()
    {
        // Needs the inherited mask to exist; without it the call does nothing and m_has_started
        // stays false.
        if (!m_has_started && m_black_mask != null)
        {
            m_has_started = true;
            m_black_mask.SetActive(true);
            StartCoroutine(EndEffectCoroutine());
        }     
    }  

    /// <summary>
    /// 黑屏效果结束执行的协调器
    /// </summary>
    /// <returns></returns>
    protected IEnumerator EndEffectCoroutine()
    {
        float SLOW_SCALE = CastSkillEffect.Instance.GetTimeSlowScale(m_source_soldier);
        // The delay scales with the source soldier's slow factor, e.g. a factor of 2 keeps the
        // mask for 0.5 × 2 = 1 second.
        yield return new WaitForSeconds(DURATION * SLOW_SCALE);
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
