/*
 * Runs the HUD for player-versus-player style fights. Awake makes this component the shared
 * m_instance and calls Init, which hides the TCDMode subtree, shows PVPMode, caches its labels and
 * speed buttons, fills in both player names and places the pause button. Each frame Update counts
 * a 120-second clock down while the fight runs; when it reaches zero the fight is marked ended and
 * the journey lose path is called. Hero icons are bound to formation slots in the order heroes
 * arrive and get HP and death updates through m_heroIconList. Win picks a result request by the
 * current module type, and the other end methods open sibling screens under the parent transform.
 */
using System.Reflection;
using Battle2;
using Display;
using GameProtocol;
using GameRequests;
using IntroBehaviours;
using ProgressRequests;
using Traps;
using UnityEngine;
using ZoneRequests;

[Obfuscation(Exclude = true)]
public class FightHudPVPMode : FightHUD
{
    /// <summary>
    /// Starting value of the countdown, and the base that GetPresentTime subtracts from.
    /// </summary>
    private const int MAX_PVP_SECONDS = 120;

    private Transform mPvpHud;

    private QMUILabelExtend mAttackName;

    private QMUILabelExtend mDefendName;

    /// <summary>
    /// Seconds left on the PVP clock, as a float so frame deltas accumulate; it is clamped at 0 and
    /// never goes negative.
    /// </summary>
    private float mCurTime;

    /// <summary>
    /// Index of the next "Item_N" child to fill under the icon group. It grows by one per bound
    /// hero, so icons fill in arrival order, not slot order.
    /// </summary>
    private int mIconStartIndex;

    /// <summary>
    /// m_trans must be set before Init, which reads it for every lookup.
    /// </summary>
    protected override void Awake()
    {
        m_trans = base.transform;
        m_instance = this;
        Init();
    }

    /// <summary>
    /// Empty override, so the base class's enable logic does not run for this HUD.
    /// </summary>
    protected override void OnEnable()
    {
    }

    protected override void Init()
    {
        mSpeedType = GameContext.Instance().BattleSpeed();
        // Every Init call resets the clock to the full 120 seconds.
        mCurTime = MAX_PVP_SECONDS;
        m_trans.FindChild("TCDMode").gameObject.SetActive(false);
        m_trans.FindChild("PVPMode").gameObject.SetActive(true);
        mPvpHud = m_trans.FindChild("PVPMode");
        m_timer_label = mPvpHud.FindChild("Timer_Group/Label").GetComponent<QMUILabelExtend>();
        mAttackName = mPvpHud.FindChild("Group_bar/name_me").GetComponent<QMUILabelExtend>();
        mDefendName = mPvpHud.FindChild("Group_bar/name_other").GetComponent<QMUILabelExtend>();
        mSpeed_1 = mPvpHud.FindChild("Group_bar/BTN_Speed1").gameObject;
        mSpeed_2 = mPvpHud.FindChild("Group_bar/BTN_Speed2").gameObject;
        mSpeed_3 = mPvpHud.FindChild("Group_bar/BTN_Speed3").gameObject;
        m_heroGroup = m_trans.FindChild("GroupHeadIcon");
        mIconStartIndex = 0;
        // OnSpeedClick ignores the click unless the fight is running.
        UIEventListener.Get(mPvpHud.FindChild("Group_bar/BTN_Speed").gameObject).onClick = OnSpeedClick;
        SetAttckName();
        SetDefendName();
        SetSpeedPic();
        SetTimePosition();
    }

    /// <summary>
    /// In the Submenu module the pause button is shown and wired, and the bar moves to x = -200; in
    /// any other module the pause button is hidden and the bar sits at -140. Only x changes; y and
    /// z are kept. If either child is missing under the HUD root, nothing is changed.
    /// </summary>
    private void SetTimePosition()
    {
        Transform transform = m_trans.FindChild("BTN_Pause");
        Transform groupBar = m_trans.FindChild("Group_bar");
        if (!(transform == null) && !(groupBar == null))
        {
            Vector3 position = groupBar.localPosition;
            if (GameContext.Instance().CurModuleType() == ElementType.Submenu)
            {
                transform.gameObject.SetActive(true);
                UIEventListener.Get(transform.gameObject).onClick = OnPauseClick;
                position.x = -200f;
            }
            else
            {
                transform.gameObject.SetActive(false);
                position.x = -140f;
            }

            groupBar.localPosition = position;
        }
    }

    /// <summary>
    /// Finds the slot from a HeroBehaviour's rally position or a SelectableSoldierBehaviour's slot;
    /// any other soldier type is ignored. Each slot is bound once, so a repeat call for a slot
    /// already in the list does nothing. For example, the first two heroes get Item_0 and Item_1,
    /// whatever their slots are.
    /// </summary>
    public override void InitHeroIconBehaviour(BaseSoldierBehaviour hero)
    {
        FormationSlot formType = FormationSlot.HERO_INVALID;
        if (hero is HeroBehaviour)
        {
            formType = ((HeroBehaviour)hero).GetRallyPosition();
        }
        else if (hero is SelectableSoldierBehaviour)
        {
            formType = ((SelectableSoldierBehaviour)hero).Slot();
        }
        else
        {
            return;
        }

        if (!m_heroIconList.ContainsKey(formType))
        {
            int num = (int)formType;
            Transform transform = m_heroGroup.FindChild("Item_" + mIconStartIndex);
            if (transform != null)
            {
                transform.gameObject.SetActive(true);
                // The index only advances when a child was found. After a missing child, later
                // calls try the same index again.
                mIconStartIndex++;
                HeroIconBehaviour heroIconBehaviour = transform.GetComponent<HeroIconBehaviour>();
                if (heroIconBehaviour == null)
                {
                    // Adds the component at runtime when the icon object does not already carry
                    // one.
                    heroIconBehaviour = transform.gameObject.AddComponent<HeroIconBehaviour>();
                }

                // Keyed by slot, so OnSoldierHpChanged and OnSoldierDie can find this icon from
                // the soldier's Slot().
                m_heroIconList.Add(formType, heroIconBehaviour);
                heroIconBehaviour.Init(hero);
                StartCoroutine(ShowHeroIcon(transform.gameObject));
            }
            else
            {
                // num is the slot's integer value, used only in this message.
                UnityMiddleWare.LogError("can not find hero_icon of type:" + num);
            }
        }
    }

    private void SetAttckName()
    {
        mAttackName.SetText(new LocalizedText2(GameContext.Instance().SelfPlayer().GetNick()));
    }

    private void SetDefendName()
    {
        mDefendName.SetText(new LocalizedText2(GameContext.Instance().PvpDefendPlayer().GetNick()));
    }

    /// <summary>
    /// Does not call base.Update, so only the mask colour and this class's timer run each frame.
    /// </summary>
    protected override void Update()
    {
        SetBlackMaskColor();
        SetTimeLabel();
    }

    /// <summary>
    /// The clock counts down only while the fight has started, is not paused, has not ended and the
    /// label exists. Before the start it shows the frozen value. After the end neither branch runs,
    /// so the label keeps its last text.
    /// </summary>
    protected override void SetTimeLabel()
    {
        if (FightController.GetInstance().IsPveStarting() && !FightController.GetInstance().IsPaused() && !FightController.GetInstance().IsFightEnded() &&
            m_timer_label != null)
        {
            mCurTime -= Time.deltaTime;
            // Setting the ended flag first makes the first condition fail on later frames, so the
            // timeout runs once. A timeout counts as a loss.
            if (mCurTime <= 0f)
            {
                mCurTime = 0f;
                FightController.GetInstance().SetFightEnded(true);
                FightController.GetInstance().SetBattleStarted(true);
                JourneyFight.GetTopMargin().OnFightLose();
            }

            // The cast truncates, so 119.7 seconds left is shown as 119.
            string text = GameUtility.FormatMinutesSeconds((int)mCurTime);
            m_timer_label.SetText(new LocalizedText2(text));
        }
        else if (!FightController.GetInstance().IsPveStarting() && !FightController.GetInstance().IsFightEnded())
        {
            m_timer_label.SetText(new LocalizedText2(GameUtility.FormatMinutesSeconds((int)mCurTime)));
        }
    }

    /// <summary>
    /// Turns the base class's value into what is left of 120; for example, a base value of 45 gives
    /// 75.
    /// </summary>
    protected override int GetPresentTime()
    {
        int presentTime = base.GetPresentTime();
        return MAX_PVP_SECONDS - presentTime;
    }

    /// <summary>
    /// Only SelectableSoldierBehaviour HP changes reach an icon. A slot with no bound icon is only
    /// logged.
    /// </summary>
    public override void OnSoldierHpChanged(BaseSoldierBehaviour soldier)
    {
        if (soldier is SelectableSoldierBehaviour)
        {
            SelectableSoldierBehaviour heroAIObject = soldier as SelectableSoldierBehaviour;
            FormationSlot heroForm = heroAIObject.Slot();
            if (m_heroIconList.ContainsKey(heroForm))
            {
                m_heroIconList[heroForm].OnChangeBlood(heroAIObject);
            }
            else
            {
                UnityMiddleWare.Log("HeroIconList does not contains hero_form:" + heroForm);
            }
        }
    }

    public override void OnSoldierDie(BaseSoldierBehaviour soldier)
    {
        // Only this side's non-summoned soldiers have an icon to mark as dead.
        if (soldier.GetParty() == PARTY_TYPE.PARTY_MY && !soldier.IsSummon)
        {
            SelectableSoldierBehaviour heroAIObject = soldier as SelectableSoldierBehaviour;
            if (m_heroIconList.ContainsKey(heroAIObject.Slot()))
            {
                m_heroIconList[heroAIObject.Slot()].OnHeroDie(soldier);
            }
        }
    }

    /// <summary>
    /// Each icon gets OnGameOver before the list is cleared. After that, HP and death events find
    /// no icons.
    /// </summary>
    public override void OnGameOver()
    {
        foreach (HeroIconBehaviour value in m_heroIconList.Values)
        {
            value.OnGameOver();
        }

        m_heroIconList.Clear();
        m_trans.FindChild("PVPMode").gameObject.SetActive(false);
    }

    protected override void OnSpeedClick(GameObject go)
    {
        // Speed changes are ignored before the start, while paused and after the end. The new
        // speed is saved to GameContext before the button picture is refreshed.
        if (!FightController.GetInstance().IsFightEnded() && FightController.GetInstance().IsPveStarting() && !FightController.GetInstance().IsPaused())
        {
            SetSpeedType();
            GameContext.Instance().BattleSpeed(mSpeedType);
            SetSpeedPic();
        }
    }

    public override void Win(DropInfoList reward)
    {
        ShowWinScreen(reward);
    }

    /// <summary>
    /// Sends one win result chosen by module type. A module type not listed here sends nothing. The
    /// friend branch casts the defender's player id to int.
    /// </summary>
    public override void Win()
    {
        ElementType curModuleType = GameContext.Instance().CurModuleType();
        if (curModuleType == ElementType.Popup)
        {
            PvpFinishFightRequest.Send(1);
        }
        else if (curModuleType == ElementType.Toolbar)
        {
            WrestResultRequest.Send(1);
        }
        else if (curModuleType == ElementType.Menu)
        {
            MasterFinFightRequest.Send(1);
        }
        else if (curModuleType == ElementType.Submenu)
        {
            CoroutineDriver.Instance.BeginCoroutine(JourneyFight.GetTopMargin().SetTopMargin(1));
        }
        else if (curModuleType == ElementType.Subpanel)
        {
            JourneyFight.GetTopMargin().SetReviveTimes(1);
        }
        else if (curModuleType == ElementType.Panel)
        {
            FinishFightFriendRequest.Send((int)GameContext.Instance().PvpDefendPlayer().GetPlayerId(),
                GameConfig.QMCombatResult.COMBAT_RESULT_WIN);
        }
        else if (curModuleType == ElementType.Button)
        {
            FinishQualifyingFightSender.Send(GameConfig.QMCombatResult.COMBAT_RESULT_WIN);
        }
    }

    /// <summary>
    /// Only winOrLose == 1 counts as a win; any other value shows the journey end as a loss.
    /// </summary>
    public void HeroJourneyEnd(int winOrLose, DropInfoList reward)
    {
        if (winOrLose == 1)
        {
            if (m_trans != null)
            {
                m_trans.parent.FindChild("PvpEndScreen").GetComponent<PVPEndScreen>().ShowHeroJourneyEnd(reward, true);
            }
        }
        else if (m_trans != null)
        {
            m_trans.parent.FindChild("PvpEndScreen").GetComponent<PVPEndScreen>().ShowHeroJourneyEnd(reward, false);
        }
    }

    /// <summary>
    /// result == 1 means a win; any other value shows a loss.
    /// </summary>
    public void EndGnomeTreasure(int result, DropInfoList rewards)
    {
        if (!(m_trans == null))
        {
            m_trans.parent.FindChild("PvpEndScreen").GetComponent<PVPEndScreen>().ShowGnomeTreasureEnd(result == 1, rewards);
        }
    }

    public void EndQualifying(DropInfoList rewards)
    {
        if (!(m_trans == null))
        {
            // The win or loss flag comes from GameContext's last battle result, not from a
            // parameter.
            m_trans.parent.FindChild("PvpEndScreen").GetComponent<PVPEndScreen>().ShowQualifyingEnd(GameContext.Instance().IsLastBattleWin(), rewards);
        }
    }

    /// <summary>
    /// In the Submenu module no lose screen is shown from here.
    /// </summary>
    public override void Lose(DropInfoList reward)
    {
        if (GameContext.Instance().CurModuleType() == ElementType.Submenu)
        {
            return;
        }
        ShowLoseScreen(reward);
    }

    private void ShowLoseScreen(DropInfoList reward)
    {
        if (m_trans != null)
        {
            m_trans.parent.FindChild("PvpEndScreen").GetComponent<PVPEndScreen>().ShowPVPEndLose(reward);
        }
    }

    private void ShowWinScreen(DropInfoList reward)
    {
        if (m_trans != null)
        {
            m_trans.parent.FindChild("PvpEndScreen").GetComponent<PVPEndScreen>().ShowPVPEnd(reward);
        }
    }

    /// <summary>
    /// Opens the snatch result and stops all audio that is still playing over time.
    /// </summary>
    public void ShowSnatchWinInfo(Zone_WrestResult_Response res)
    {
        if (m_trans != null)
        {
            m_trans.parent.FindChild("PvpEndScreen").GetComponent<PVPEndScreen>().ShowSnatchEnd(res);
            AudioPlayer.Instance.StopAllDurationAudios();
        }
    }

    /// <summary>
    /// Uses the separate SnatchFailedScreen sibling instead of PvpEndScreen.
    /// </summary>
    public void ShowSnatchFailedScreen(Zone_WrestResult_Response res)
    {
        if (m_trans != null)
        {
            m_trans.parent.FindChild("SnatchFailedScreen").GetComponent<SnatchFailedScreen>().Show(res);
            AudioPlayer.Instance.StopAllDurationAudios();
        }
    }
}
