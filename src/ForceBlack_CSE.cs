/*
 * Turns the screen black while a skill cast by the player's own party runs, by showing an existing
 * full-screen mask and hiding it when that cast stops. Instance creates the single component on
 * first use. The caster and the started flag are static, so all users share one black-screen
 * state. The public StartEffect records the caster, the protected overload shows the mask, and
 * StopEffect or ForceStopEffect end the effect only for that same caster.
 */
using UnityEngine;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class ForceBlack_CSE : Base_CSE
{
    private const string BLACK_GAMEOBJECT = "FORCE_BLACK_SCREEN";
    protected static BaseSoldierBehaviour m_source_soldier;
    protected GameObject m_black_mask;
    protected static ForceBlack_CSE m_instance;
    public static ForceBlack_CSE Instance
    {
        get
        {
            if (null == m_instance)
            {
                // Built on first access as a child of the CastSkillEffect transform; OnDestroy
                // clears m_instance, so the next access builds a new one.
                GameObject go = UnityMiddleWare.AddGameObject(
                    UtilTools.GetResourcePath() + (int)GAMEOBJECT_TYPE.PARTICULAR_EFFECT + UtilTools.GetExtendPath() + "ForceBlack_CSE",
                    CastSkillEffect.Instance.Trans);
                m_instance = go.AddComponent<ForceBlack_CSE>();
            }

            return m_instance;
        }
    }

    protected static bool m_has_started = false;

    protected virtual void Awake()
    {
        // The mask is only looked up and hidden in the init level; elsewhere m_black_mask stays
        // unset and StartEffect does nothing.
        if (UJSON.UJsonManager.Instance.GetInitLevelName() == Application.loadedLevelName)
        {
            if (m_black_mask == null)
            {
                GameObject go = GameObject.Find("GameStaticUICamera");
                if (go == null)
                {
                    return;
                }
                m_black_mask = go.transform.FindChild("FORCE_BLACK_SCREEN").gameObject;
            }
            m_black_mask.SetActive(false);
        }
    }

    public override void StartEffect(BaseSoldierBehaviour source_soldier, SmoothMoves.BoneAnimation monitor_anim)
    {
        if (source_soldier != null && source_soldier.GetParty() == PARTY_TYPE.PARTY_SELF && !m_has_started)
        {
            // The caster is stored before the mask check, so with no mask the caster is recorded
            // but nothing starts and m_has_started stays false.
            m_source_soldier = source_soldier;
            StartEffect();
        }
    }

    protected virtual void StartEffect()
    {
        // The guard on m_has_started makes repeated starts do nothing until EndEffect clears the
        // flag.
        if (!m_has_started && m_black_mask != null)
        {
            m_has_started = true;
            m_black_mask.SetActive(true);
        }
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

    protected void EndEffect()
    {
        EndScreenBlack();
        // Cleared after hiding the mask so a later StartEffect can show it again.
        m_has_started = false;
    }

    //关闭变黑
    protected void EndScreenBlack()
    {
        if (m_black_mask != null)
        {
            m_black_mask.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        m_source_soldier = null;
        m_instance = null;
    }
}
