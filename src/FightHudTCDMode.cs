/*
 * Runs the HUD for a timed-damage mode on top of FightHUD. Init first runs the base setup, then
 * caches the damage labels, timer and pause button, moves unused elements off-screen, shows the
 * two damage panels and sets both counters to zero. Update adds SetTimeLabel after the base
 * update. Win with a reward adds up the money and currency drops for the end screen, and Win
 * without one sets the timer to zero and hides the fight controls.
 */
using System.Reflection;
using Battle2;
using Display;
using GameProtocol;
using IntroBehaviours;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class FightHudTCDMode : FightHUD
{
    private QMUILabelExtend m_nextRewardDamage;

    private QMUILabelExtend m_presentDamage;

    private GameObject m_timer;

    private GameObject m_pauseBtn;

    /// <summary>
    /// Direct cast of the shared m_instance; it throws InvalidCastException if the active HUD is a
    /// different FightHUD subclass.
    /// </summary>
    public static FightHudTCDMode ChildInstance => (FightHudTCDMode)m_instance;

    protected override void Update()
    {
        base.Update();
        SetTimeLabel();
    }

    protected override void Init()
    {
        base.Init();
        SetGameObjects();
        HandleUIElemNotNeeded();
        HandleUIElemNeeded();
        SetNextRewardDamage(0);
        SetPresentDamage(0);
    }

    /// <summary>
    /// Empty override, so this mode sets up no top-left resource view.
    /// </summary>
    protected override void SetTopLeftResView()
    {
    }

    private void SetGameObjects()
    {
        m_nextRewardDamage = transform.Find("GroupBar/Damage_BG/Damage").GetComponent<QMUILabelExtend>();
        m_presentDamage = transform.Find("Num_Damage/Num").GetComponent<QMUILabelExtend>();
        m_timer = transform.Find("Timer_Group").gameObject;
        m_pauseBtn = transform.Find("BTN_Pause").gameObject;
    }

    protected virtual void HandleUIElemNotNeeded()
    {
        // These elements stay active but are moved about 100000 units away, out of view, instead
        // of being disabled.
        Vector3 localPosition = new Vector3(100000f, 100000f, 0f);
        transform.Find("Label_BossTimer").localPosition = localPosition;
        mResEquipObj.transform.localPosition = localPosition;
        transform.Find("Group_Wave").localPosition = localPosition;
    }

    protected virtual void HandleUIElemNeeded()
    {
        m_presentDamage.transform.parent.gameObject.SetActive(true);
        m_nextRewardDamage.transform.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// When GetInstance() returns more than the config's MaxDamage, the label shows a localized
    /// text scaled to 20x in place of the number. Otherwise it shows the damage given.
    /// </summary>
    public void SetNextRewardDamage(int damage)
    {
        int curLevelFinalId = TimedDamageMode.GetTopMargin().GetInstance();
        int maxDamage = QMConfigCenter.Instance.ActBigLevRewardConfigMgr.MaxDamage;
        if (curLevelFinalId <= maxDamage)
        {
            m_nextRewardDamage.SetText(damage.ToString());
        }
        else
        {
            m_nextRewardDamage.transform.localScale = new Vector3(20f, 20f, 1f);
            m_nextRewardDamage.SetText(LocalizedText2.GetTextById(153451));
        }
    }

    public void SetPresentDamage(int damage)
    {
        m_presentDamage.SetText(damage.ToString());
    }

    /// <summary>
    /// Time comes from TimedDamageMode, not from the base class.
    /// </summary>
    protected override int GetPresentTime()
    {
        return TimedDamageMode.GetTopMargin().GetFightMode();
    }

    /// <summary>
    /// Drop totals are only worked out for levels configured as TCD mode. Each drop's type is
    /// converted, money and currency amounts are summed, and other types are ignored; for example,
    /// money 100, currency 5 and money 50 give 150 and 5. With a null list the error is logged and
    /// both totals stay 0.
    /// </summary>
    public override void Win(PveReward reward)
    {
        SMALL_LEVEL_MODE levelMode = QMConfigCenter.Instance.SmallLevelConfigManager.GetMode(GameContext.Instance().SmallLevelId());
        if (levelMode == SMALL_LEVEL_MODE.SMALL_LEVEL_MODE_TCD)
        {
            int countMoney = 0;
            int countCurrency = 0;
            if (reward.stDropList.stSingleDropInfo != null)
            {
                for (int i = 0; i < reward.stDropList.stSingleDropInfo.Count; i++)
                {
                    SingleDropInfo singleDropInfo = reward.stDropList.stSingleDropInfo[i];
                    ECONOMY_RESOURCE_TYPE eCONOMY_RESOURCE_TYPE = ConfigTypeConverter.ConvertResourceType(singleDropInfo.iDropType);
                    if (eCONOMY_RESOURCE_TYPE == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_MONEY)
                    {
                        countMoney += singleDropInfo.iDropAmt;
                    }
                    else if (eCONOMY_RESOURCE_TYPE == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_CURRENCY)
                    {
                        countCurrency += singleDropInfo.iDropAmt;
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError("pve_result.stDropList.stSingleDropInfo is null!");
            }

            // The Body and Sidebar modules skip the PveEndScreen setup.
            if (GameContext.Instance().CurModuleType() != ElementType.Body &&
                GameContext.Instance().CurModuleType() != ElementType.Sidebar)
            {
                transform.parent.FindChild("PveEndScreen").GetComponent<PveEndScreen>().InintTCDModeInfo(TimedDamageMode.GetTopMargin().GetInstance(),
                    countMoney, countCurrency, TimedDamageMode.GetTopMargin().IsAutoCaseSkill());
            }
        }

        // If the flag is false on entry, this call only sets it, and the win screen waits for a
        // later call that finds it true.
        if (m_isCanShowEndScreen)
        {
            StartCoroutine(StartShowWinScreen());
        }

        m_isCanShowEndScreen = true;
    }

    public override void Win()
    {
        // The base win runs first; after it the timer shows zero and the damage panels, timer and
        // pause button are hidden.
        base.Win();
        m_timer_label.SetText(new LocalizedText2(GameUtility.FormatMinutesSeconds(0)));
        HideUiElements();
    }

    private void HideUiElements()
    {
        m_nextRewardDamage.transform.parent.gameObject.SetActive(false);
        m_presentDamage.transform.parent.gameObject.SetActive(false);
        m_timer.gameObject.SetActive(value: false);
        m_pauseBtn.gameObject.SetActive(value: false);
    }
}
