/*
 * Runs the HUD for world boss fights. Init caches the damage label, timer and pause button, moves
 * unused elements off-screen and sets the damage and timer labels. Update sends a report once per
 * second while the fight runs: through WorldBossManager in the Body module, or through
 * WorldBossMode in the Sidebar module. It also refreshes the timer label once per second. The
 * fight ends through ShowEndScreen, or through ShowForceEndScreen, which also lifts a pause.
 */
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using IntroBehaviours;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class FightHudWorldBossMode : FightHUD
{
    public const int UPLOAD_HURT_GAP = 1;

    private QMUILabelExtend m_presentDamage;

    private GameObject m_timer;

    private GameObject m_pauseBtn;

    /// <summary>
    /// Seconds since the last report tick; it is reset to 0 at each tick and in Init.
    /// </summary>
    private float mCurTime;

    /// <summary>
    /// Seconds since the last timer label refresh; it grows whatever the fight state is.
    /// </summary>
    private float setTimeGap;

    private int mLastUploadHurt;

    public static FightHudWorldBossMode ChildInstance => (FightHudWorldBossMode)m_instance;

    protected override void Init()
    {
        base.Init();
        mCurTime = 0f;
        SetGameObjects();
        HandleUIElemNotNeeded();
        HandleUIElemNeeded();
        SetPresentDamage(0);
        SetTimeLabel();
    }

    private void SetGameObjects()
    {
        m_presentDamage = transform.Find("Num_Damage/Num").GetComponent<QMUILabelExtend>();
        m_timer = transform.Find("Timer_Group").gameObject;
        m_pauseBtn = transform.Find("BTN_Pause").gameObject;
    }

    protected void HandleUIElemNotNeeded()
    {
        Vector3 localPosition = new Vector3(100000f, 100000f, 0f);
        transform.Find("Label_BossTimer").localPosition = localPosition;
        mResEquipObj.transform.localPosition = localPosition;
        transform.Find("Group_Wave").localPosition = localPosition;
    }

    protected void HandleUIElemNeeded()
    {
        m_presentDamage.transform.parent.gameObject.SetActive(true);
        m_timer.SetActive(true);
    }

    public void SetPresentDamage(int damage)
    {
        m_presentDamage.SetText(damage.ToString());
    }

    protected override int GetPresentTime()
    {
        return WorldBossMode.GetTopMargin().IsAutoCaseSkill();
    }

    /// <summary>
    /// Starts the win screen coroutine, then sets the timer to zero and hides the controls.
    /// </summary>
    public override void Win()
    {
        base.Win();
        StartCoroutine(StartShowWinScreen());
        m_timer_label.SetText(new LocalizedText2(GameUtility.FormatMinutesSeconds(0)));
        HideUiElements();
    }

    /// <summary>
    /// The same hurt value fills both damage fields. When GetFightMode() is false, the win screen
    /// is also shown directly, right after Win has started its coroutine.
    /// </summary>
    public void ShowEndScreen(int hurt, DropInfoList reward)
    {
        transform.parent.FindChild("PveEndScreen").GetComponent<PveEndScreen>().InitWorldBossModeInfo(hurt, hurt, reward);
        Win();
        if (!WorldBossMode.GetTopMargin().GetFightMode())
        {
            HideUiElements();
            transform.parent.FindChild("PveEndScreen").GetComponent<PveEndScreen>().ShowWinScreen();
        }
    }

    private void HideUiElements()
    {
        m_presentDamage.transform.parent.gameObject.SetActive(false);
        m_timer.gameObject.SetActive(false);
        m_pauseBtn.gameObject.SetActive(false);
    }

    protected override void Update()
    {
        base.Update();
        // Reports only while the boss fight has started, is not paused and GetFightMode() is
        // false.
        if (WorldBossMode.GetTopMargin().IsPveStarting() && !WorldBossMode.GetTopMargin().IsPaused() && !WorldBossMode.GetTopMargin().GetFightMode())
        {
            mCurTime += Time.deltaTime;
            if (mCurTime >= 1f)
            {
                // The time past one second is dropped rather than carried over, so ticks are at
                // least one second apart. In modules other than Body and Sidebar the tick only
                // resets the counter.
                mCurTime = 0f;
                ElementType curModuleType = GameContext.Instance().CurModuleType();
                if (curModuleType == ElementType.Body)
                {
                    WorldBossManager.Instance().ReportHurt(WorldBossMode.GetTopMargin().GetInstance());
                }
                else if (curModuleType == ElementType.Sidebar)
                {
                    WorldBossMode.GetTopMargin().IsAutoFight();
                }
            }
        }

        // The label changes at most once per second, even while paused.
        setTimeGap += Time.deltaTime;
        if (setTimeGap >= 1f)
        {
            SetTimeLabel();
            setTimeGap = 0f;
        }
    }

    public void ShowForceEndScreen()
    {
        // If the prefab cannot be loaded, nothing is shown and the fight state is left alone.
        GameObject original = Resources.Load("UI/Fight/WorldBossForceGameover") as GameObject;
        if (original != null)
        {
            original = UnityMiddleWare.InstantiateGameObject(original);
            original.transform.parent = transform.parent;
            original.transform.localScale = Vector3.one;
            // z = -105 puts the overlay in front of other HUD siblings at z = 0.
            original.transform.localPosition = new Vector3(0f, 0f, -105f);
            original.SetActive(value: true);
            // A paused fight is resumed and the pause page hidden, so the forced end does not sit
            // under the pause overlay.
            if (FightController.GetInstance().IsPaused())
            {
                FightController.GetInstance().ResumeFight();
                transform.parent.Find("PausePage").gameObject.SetActive(value: false);
            }
        }
    }
}
