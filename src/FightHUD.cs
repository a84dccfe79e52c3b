/*
 * Runs the battle heads-up display. Awake registers the component as the static Instance, finds
 * its child widgets, wires click handlers, and pushes the saved battle speed and auto-skill
 * setting into FightController. During a fight, battle code calls in to create and update one hero
 * icon per formation slot, to spawn reward drops when enemies die, to play wave banners and to
 * keep running reward counters. Win and Lose hand off to end-screen panels that are siblings under
 * the HUD's parent. Leaving the fight fades a black mask from Update and then calls
 * FightController.ExitFight. Mode subclasses override Init, GetPresentTime, Update and Lose to add
 * their own timers and defeat text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Traps;
using UnityEngine;
using Strings;
using Battle2;
using Display;
using IntroBehaviours;
using Buffs;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class FightHUD : MonoBehaviour
{
    /// <summary>
    /// Values stored in CurSpeed for SpeedType.Sped_2 and Sped_3. SetSpeedPic uses 1 for Normal.
    /// </summary>
    public const float SPEED_UP_SPEED2 = 1.3f;
    public const float SPEED_UP_SPEED3 = 1.6f;
    /// <summary>
    /// Number of skill icon slots. GetSkillIndexByUsageIndex right-aligns a soldier's skills within
    /// this many slots.
    /// </summary>
    public const int MAX_SKILL_ICON_OBJECT = 3;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it points at the most recently awakened HUD.
    /// </summary>
    protected static FightHUD m_instance = null;
    public static FightHUD Instance { get { return m_instance; } }
    protected Transform m_trans;
    private GameObject m_wave_info_gameobject;
    private Vector3 m_original_pos_wave_info;
    /// <summary>
    /// While true, Update raises m_black_alpha every frame. It is set only by GoToMainui.
    /// </summary>
    private bool m_isStartDeres;
    /// <summary>
    /// Alpha added per second of fade. GoToMainui raises it to 1 before the fade starts, so the
    /// mask goes from 0 to opaque in about one second.
    /// </summary>
    private float m_black_speed = 0.01f;
    private float m_black_alpha;
    /// <summary>
    /// Shared by Win() and Win(PveReward). The first call only sets it, and the second call starts
    /// the win screen.
    /// </summary>
    protected bool m_isCanShowEndScreen;
    protected UISprite m_blackMask;
    /// <summary>
    /// Running totals that RefrashResourceBanner adds to and then shows.
    /// </summary>
    private int m_reward_equip_count;
    private int m_reward_gold_count;
    private int m_reward_box_count;
    /// <summary>
    /// Set by OnSelectHero to the selected soldier's positive-skill count, or 0.
    /// </summary>
    protected int m_skill_count = 0;
    private GameObject m_boss_appear;
    /// <summary>
    /// Visibility state toggled by BossAppearLight and forced to true at the end of the boss
    /// banner.
    /// </summary>
    private bool m_isBossAppearLight;

    protected GameObject mResTimerObj;
    protected GameObject mResEquipObj;
    protected QMUILabelExtend m_timer_label;
    protected Transform m_auto_fight_btn;
    /// <summary>
    /// Local mirror of auto skill casting. OnAutoFightClick flips it, and OnAutoFight re-reads it
    /// from FightController.
    /// </summary>
    private bool m_is_auto_fight = false;
    protected Transform m_all_to_one;
    protected Transform m_heroGroup;
    private UISpriteNumberGroup m_progress;
    /// <summary>
    /// Written only by SetSpeedPic, which then tells FightController to refresh the speed-up.
    /// </summary>
    public float CurSpeed { get; protected set; }
    protected GameObject mSpeed_1;
    protected GameObject mSpeed_2;
    protected GameObject mSpeed_3;

    protected GameObject mPauseBtn;

    protected Transform mBond;

    protected SpeedType mSpeedType;

    /// <summary>
    /// At most one icon per slot, filled on demand by InitHeroIconBehaviour and emptied by
    /// OnGameOver.
    /// </summary>
    protected Dictionary<FormationSlot, HeroIconBehaviour> m_heroIconList = new Dictionary<FormationSlot, HeroIconBehaviour>();

    /// <summary>
    /// Every drop spawned in this fight. StartShowWinScreen triggers pick-up on each entry.
    /// </summary>
    public List<GameObject> DropItemList = new List<GameObject>();

    private Camera m_hud_camera;
    /// <summary>
    /// Screen-space chest position, computed once on the first GetChestPos call.
    /// </summary>
    private Vector3 m_chest_pos = Vector3.zero;
    protected bool m_has_compute_chest_post = false;
    private GameObject mTopLeft;
    private GameObject mTopRight;

    /// <summary>
    /// Init reads m_trans, so m_trans must be assigned before the Init call.
    /// </summary>
    protected virtual void Awake()
    {
        m_trans = this.transform;
        m_instance = this;
        // The HUD must sit two levels below the object holding its Camera. ComputeChestPos
        // projects through this camera.
        m_hud_camera = transform.parent.parent.GetComponent<Camera>();
        this.Init();
    }

    protected virtual void Init()
    {
        // Restores the speed saved in GameContext. SetSpeedPic later turns it into images and
        // CurSpeed.
        this.mSpeedType = GameContext.GetInstance().BattleSpeed();
        m_trans.FindChild(EncodedStringCache.tb()).gameObject.SetActive(true);
        m_trans.FindChild(EncodedStringCache.tC()).gameObject.SetActive(false);
        m_isCanShowEndScreen = false;
        m_wave_info_gameobject = m_trans.Find(EncodedStringCache.tc()).gameObject;
        // Saved so WaveInfoCoroutine can put the banner back at its start position before each
        // slide.
        m_original_pos_wave_info = m_wave_info_gameobject.transform.localPosition;

        this.mPauseBtn = m_trans.Find(EncodedStringCache.tD()).gameObject;
        UIEventListener.Get(this.mPauseBtn).onClick = this.OnPauseClick;

        this.mResTimerObj = m_trans.FindChild(EncodedStringCache.td()).gameObject;
        this.mResEquipObj = m_trans.FindChild(EncodedStringCache.tE()).gameObject;
        this.m_timer_label = m_trans.Find(EncodedStringCache.te()).GetComponent<QMUILabelExtend>();

        this.mSpeed_1 = m_trans.FindChild(EncodedStringCache.tF()).gameObject;
        this.mSpeed_2 = m_trans.FindChild(EncodedStringCache.tf()).gameObject;
        this.mSpeed_3 = m_trans.FindChild(EncodedStringCache.tG()).gameObject;

        this.mTopLeft = m_trans.FindChild(EncodedStringCache.tg()).gameObject;
        this.mTopRight = m_trans.FindChild(EncodedStringCache.tH()).gameObject;

        this.mBond = m_trans.FindChild(EncodedStringCache.th());

        UIEventListener.Get(m_trans.FindChild(EncodedStringCache.tI()).gameObject).onClick = this.OnSpeedClick;

        // The progress widget is optional here. When it is present, it and its sibling label start
        // hidden until a normal wave banner shows the label.
        Transform progressTrans = m_trans.FindChild(EncodedStringCache.ti());
        if (progressTrans != null)
        {
            this.m_progress = progressTrans.GetComponent<UISpriteNumberGroup>();
            m_progress.gameObject.SetActive(false);
            m_progress.transform.parent.FindChild(EncodedStringCache.fl()).gameObject.SetActive(false);
        }
        m_boss_appear = m_trans.FindChild(EncodedStringCache.tJ()).gameObject;
        m_boss_appear.SetActive(false);
        // Adding zeros only writes the current totals to the labels and pulses the chest icon.
        RefrashResourceBanner(0,0,0);

        // Auto fight is switched on whenever the button exists. Auto skill casting is off while
        // the AUTO_FIGHT module is locked, and otherwise follows the saved preference.
        this.m_auto_fight_btn = m_trans.Find(EncodedStringCache.tj());
        if(m_auto_fight_btn != null)
        {
            FightController.GetInstance().SetAutoFight(true);
            if (!RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.AUTO_FIGHT, false))
            {
                FightController.GetInstance().SetAutoCaseSkill(false);
            }
            else
            {
                FightController.GetInstance().SetAutoCaseSkill(GameContext.GetInstance().IsAutoFight());
            }
            UIEventListener.Get(this.m_auto_fight_btn.gameObject).onClick = this.OnAutoFightClick;
        }

        m_heroGroup = m_trans.FindChild(EncodedStringCache.tK());
        this.m_all_to_one = this.m_heroGroup.transform.FindChild(EncodedStringCache.tk());

        // SetSpeedPic must run after the speed images are found, because it toggles them.
        this.SetTopLeftResView();
        this.SetSpeedPic();
        // 清除上一次

        this.m_heroIconList.Clear();
    }


    /// <summary>
    /// Resets the fade counters each time the HUD is enabled, so a new fade starts from alpha 0.
    /// The bond view is refreshed only when the bond child exists.
    /// </summary>
    protected virtual void OnEnable()
    {
        this.m_isStartDeres = false;
        this.m_black_alpha = 0;
        if (this.mBond != null)
        {
            this.mBond.GetComponent<FightBondView>().SetBondView();
        }
    }
    /// <summary>
    /// Shows exactly one of the three speed images and sets CurSpeed to 1, 1.3 or 1.6. A SpeedType
    /// outside these cases leaves both unchanged, but FightController is still refreshed.
    /// </summary>
    protected void SetSpeedPic()
    {
        switch (this.mSpeedType)
        {
            case SpeedType.Normal:
                this.mSpeed_1.SetActive(true);
                this.mSpeed_2.SetActive(false);
                this.mSpeed_3.SetActive(false);
                this.CurSpeed = 1;
                break;
            case SpeedType.Sped_2:
                this.mSpeed_1.SetActive(false);
                this.mSpeed_2.SetActive(true);
                this.mSpeed_3.SetActive(false);
                this.CurSpeed = FightHUD.SPEED_UP_SPEED2;
                break;
            case SpeedType.Sped_3:
                this.mSpeed_1.SetActive(false);
                this.mSpeed_2.SetActive(false);
                this.mSpeed_3.SetActive(true);
                this.CurSpeed = FightHUD.SPEED_UP_SPEED3;
                break;
        }
        FightController.GetInstance().RefreshSpeedUp();
    }
    protected virtual void Update()
    {
        this.SetBlackMaskColor();
    }

    /// <summary>
    /// Alpha grows linearly with frame time. At speed 1 and 60 frames per second, each frame adds
    /// about 0.0167, reaching 1 after roughly one second. The mask's color is written through a
    /// Vector4 so only its alpha changes.
    /// </summary>
    protected void SetBlackMaskColor()
    {
        if(this.m_isStartDeres == true)
        {
            this.m_black_alpha += m_black_speed * Time.deltaTime;
            Vector4 m_color = m_blackMask.color;
            m_color.w = m_black_alpha;
            m_blackMask.color = m_color;
        } 
    }

    /// <summary>
    /// The label updates only while PvE has started, the fight is not paused and has not ended, so
    /// otherwise it keeps its last text. The base Update does not call this; subclasses call it.
    /// </summary>
    protected virtual void SetTimeLabel()
    {
        if (this.m_timer_label != null)
        {
            if (FightController.GetInstance().IsPveStarting() == true && !FightController.GetInstance().IsPaused() && !FightController.GetInstance().IsFightEnded())
            {
                string strTime = GameUtility.FormatMinutesSeconds(this.GetPresentTime());
                this.m_timer_label.SetText(new LocalizedText2(strTime));
            }
        }
    }

    /// <summary>
    /// Whole seconds since battle start, truncated. Elapsed 95.7 with a start of 10.2 gives 85.5,
    /// which becomes 85.
    /// </summary>
    protected virtual int GetPresentTime()
    {
        return (int)(TimeScaleManager.ElapsedTime() - FightController.GetInstance().GetBattleStartTime());
    }

#region Onclick methods

    protected virtual void OnPauseClick(GameObject go)
    {
        this.PauseFight();
    }

    /// <summary>
    /// Opens the pause panel, which is a sibling under the HUD's parent, and ignores the click once
    /// the fight has ended. FightController is not paused here; OnGameFocus treats this panel being
    /// active as the paused state.
    /// </summary>
    private void PauseFight()
    {
        if (FightController.GetInstance().IsFightEnded())
        {
            return;
        }
        this.m_trans.parent.Find(EncodedStringCache.tL()).gameObject.SetActive(true);

    }


    /// <summary>
    /// Needs the FIGHT_FAST module unlocked and a running, unpaused, unended PvE fight. The next
    /// speed is saved to GameContext, then shown and applied.
    /// </summary>
    protected virtual void OnSpeedClick(GameObject go)
    {
        if (!RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.FIGHT_FAST, true))
        {
            return;
        }
        if (FightController.GetInstance().IsFightEnded() == false && FightController.GetInstance().IsPveStarting() == true && FightController.GetInstance().IsPaused() == false)
        {
            this.SetSpeedType();
            GameContext.GetInstance().BattleSpeed(this.mSpeedType);
            this.SetSpeedPic();
        }
    }

    /// <summary>
    /// Cycles Normal → Sped_2 → Sped_3 → Normal. From Sped_2, the speed returns to Normal instead
    /// when FIGHT_FAST2 is locked.
    /// </summary>
    protected void SetSpeedType()
    {
        if (mSpeedType == SpeedType.Normal)
        {
            mSpeedType = SpeedType.Sped_2;
        }
        else if (this.mSpeedType == SpeedType.Sped_2)
        {
            if(!RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.FIGHT_FAST2, true))
            {
                this.mSpeedType = SpeedType.Normal;
            }
            else
            {
                this.mSpeedType = SpeedType.Sped_3;
            } 
          
        }
        else if(this.mSpeedType == SpeedType.Sped_3)
        {
            this.mSpeedType = SpeedType.Normal;
        }
    }

    /// <summary>
    /// Hides the timer and moves the equipment counter to (5, -5). Mode subclasses turn the timer
    /// back on after base Init.
    /// </summary>
    protected virtual void SetTopLeftResView()
    {
        mResTimerObj.SetActive(false);
        mResEquipObj.transform.localPosition = new Vector3(5, -5, 0);
    }

#endregion

#region HeroICon

    /// <summary>
    /// The slot comes from the rally position for a HeroBehaviour or from Slot() for a
    /// SelectableSoldierBehaviour; other soldiers get no icon. A slot already in the dictionary is
    /// skipped, so the first soldier for a slot keeps its icon.
    /// </summary>
    public virtual void InitHeroIconBehaviour(BaseSoldierBehaviour hero)
    {
        FormationSlot heroIndex = FormationSlot.A;
        if (hero is HeroBehaviour)
        {
            heroIndex = (hero as HeroBehaviour).GetRallyPosition();
        }
        else if (hero is SelectableSoldierBehaviour)
        {
            heroIndex = (hero as SelectableSoldierBehaviour).Slot();
        }
        else
        {
            return;
        }
        if (!this.m_heroIconList.ContainsKey(heroIndex))
        {
            int index = (int)heroIndex;
            // The child name is a fixed prefix plus the slot's integer value, for example the
            // prefix followed by "2" for slot value 2.
            Transform tHeroIcon = m_heroGroup.FindChild(EncodedStringCache.tl() + index.ToString());
            if (tHeroIcon != null)
            {
                tHeroIcon.gameObject.SetActive(true);
                HeroIconBehaviour heroIconBehaviour = tHeroIcon.GetComponent<HeroIconBehaviour>();
                if (heroIconBehaviour == null)
                {
                    heroIconBehaviour = tHeroIcon.gameObject.AddComponent<HeroIconBehaviour>();
                }

                this.m_heroIconList.Add(heroIndex, heroIconBehaviour);
                heroIconBehaviour.Init(hero);

                // The icon is active already; ShowHeroIcon sets it active again 0.1 s later.
                StartCoroutine(ShowHeroIcon(tHeroIcon.gameObject));
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.tM() + index);
            }
        }
    }

    protected IEnumerator ShowHeroIcon(GameObject go)
    {
        yield return new WaitForSeconds(0.1f);
        go.SetActive(true);
    }

    /// <summary>
    /// Looked up by rally position. It does nothing when that slot has no icon.
    /// </summary>
    public void SetHeroIconByHeroRevive(HeroBehaviour hero)
    {
        if (this.m_heroIconList.ContainsKey(hero.GetRallyPosition()))
        {
            this.m_heroIconList[hero.GetRallyPosition()].Revive();
        }
    }

    public void OnHeroSkillIconShowCommonCD()
    {
        foreach (HeroIconBehaviour heroIcon in this.m_heroIconList.Values)
        {
            heroIcon.ShowSkillIconShowCommonCD();
        }
    }

    /// <summary>
    /// Icons are notified before the dictionary is cleared. After this, hero HP, death and revive
    /// calls find no icon.
    /// </summary>
    public virtual void OnGameOver()
    {
        foreach (HeroIconBehaviour heroIcon in this.m_heroIconList.Values)
        {
            heroIcon.OnGameOver();
        }
        this.m_heroIconList.Clear();
        this.m_all_to_one.GetComponent<HerosConvergeBehaviour>().OnGameOver();
        if (this.m_auto_fight_btn != null)
        {
            this.m_auto_fight_btn.gameObject.SetActive(false);
        }
    }
#endregion           

#region self event

    /// <summary>
    /// An enemy death spawns one drop per reward entry for its user soldier ID, at the soldier's
    /// pivot x and y and at 20 units less than its local z. Three entries give three drops with
    /// indices 0, 1 and 2. An ally death clears the selection if that soldier was selected, and
    /// notifies the icon of a non-summoned hero.
    /// </summary>
    public virtual void OnSoldierDie(BaseSoldierBehaviour dead_soldier)
    {
        if (dead_soldier.GetParty() == PARTY_TYPE.ENEMY)
        {
            List<ResourceDropInfo> equip_dropInfo = GameContext.GetInstance().LevelRewardsById2(dead_soldier.GetUserSoldierID());
            if (equip_dropInfo != null && equip_dropInfo.Count > 0)
            {
                float item_z = dead_soldier.transform.localPosition.z - 20.0f;
                Vector3 item_pos = dead_soldier.PivotLocalPosition();
                Transform reward_parent = FightScene.Instance.GetRewardGroupTrans();
                for (int i = 0; i < equip_dropInfo.Count; i++)
                {
                    GameObject tmp_dirty = FightScene.Instance.GetDropItem();
                    Transform tmp_trans = tmp_dirty.transform;
                    tmp_trans.parent = reward_parent;
                    tmp_trans.localPosition = new Vector3(item_pos.x, item_pos.y, item_z);
                    tmp_trans.localScale = Vector3.one;
                    DropItem dropItem = tmp_dirty.GetComponent<DropItem>();

                    dropItem.DropAnItem(new TupleStruct<ResourceDropInfo, int>(equip_dropInfo[i], i));
                    DropItemList.Add(tmp_dirty);
                }
            }
        }
        else
        {
            if (BaseSoldierBehaviour.IsSameSoldier(dead_soldier, FightController.GetInstance().GetSelectedSoldier()))
            {
                this.OnSelectHero(null);
            }
            if (dead_soldier is HeroBehaviour && !dead_soldier.IsSummon)
            {
                HeroBehaviour hero = dead_soldier as HeroBehaviour;
                if (this.m_heroIconList.ContainsKey(hero.GetRallyPosition()))
                {
                    this.m_heroIconList[hero.GetRallyPosition()].OnHeroDie(dead_soldier);
                }
            }
        }
    }

    public void OnWaveOver(int wave_id)
    {
    }

#endregion 

#region win and lose

    //无掉落结算
    public virtual void Win()
    {
        mTopLeft.SetActive(false);
        mTopRight.SetActive(false);
        // Only the second of the two Win calls, in either order, shows the win screen.
        if (this.m_isCanShowEndScreen == true)
        {
            StartCoroutine(this.StartShowWinScreen());
        }
        this.m_isCanShowEndScreen = true;
    }

    public virtual void Win(GameProtocol.DropInfoList reward)
    {

    }

    //掉落结算
    public virtual void Win(GameProtocol.PveReward reward)
    {
        // Unity's overloaded comparison makes this false on a destroyed HUD, so a late call does
        // nothing. The reward is given to the end screen before the win screen can be shown.
        if (this != null)
        {
            this.m_trans.parent.FindChild(EncodedStringCache.tm())
                .GetComponent<PveEndScreen>().InitReward(reward);

            if (this.m_isCanShowEndScreen == true)
            {
                StartCoroutine(this.StartShowWinScreen());
            }
            this.m_isCanShowEndScreen = true;
        } 
    }

    /// <summary>
    /// Picks up every spawned drop, waits one second, then shows the win screen.
    /// </summary>
    protected IEnumerator StartShowWinScreen()
    {
        for (var index = 0; index < this.DropItemList.Count; ++index)
        {
            Transform tmp_trans = this.DropItemList[index].transform;
            tmp_trans.GetComponent<DropItem>().OnPickUpClick(null);
        }
        yield return new WaitForSeconds(1.0f);
        this.m_trans.parent.FindChild(EncodedStringCache.tm())
            .GetComponent<PveEndScreen>().ShowWinScreen();
    }

    public virtual void Lose(GameProtocol.DropInfoList reward)
    {
        
    }

    //失败
    public virtual void Lose()
    {
        this.m_trans.parent.FindChild(EncodedStringCache.tN())
            .GetComponent<PVEDefeatScreen>().ShowDefeatWindow(string.Empty);
        this.OnGameOver();
    }

    /// <summary>
    /// Banner mode resets the screen to open on the main UI. Other modes first exit all scenes when
    /// input is locked. Both paths then fade out and exit through GoToMainui.
    /// </summary>
    public void EndGameMove()
    {
        if (GameContext.GetInstance().CurrentGameMode() == ElementType.Banner)
        {
            RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.UNKNOWN;
            StartCoroutine(GoToMainui(EncodedStringCache.tn()));
        }
        else
        {
            if (FightController.GetInstance().IsInputLocked() == true)
            {
                FightController.GetInstance().ExitAllScenes();
            }

            StartCoroutine(GoToMainui(EncodedStringCache.tn()));
        }
        
    }

    /// <summary>
    /// On losing focus during an active PvE fight, outside the tutorial and story and with no
    /// defeat window showing, the pause panel opens. Otherwise the controller is paused directly.
    /// On regaining focus, the fight resumes only if the pause panel is not showing, so an open
    /// panel has to be closed by the player.
    /// </summary>
    public void OnGameFocus(bool focus)
    {
        if (!focus)
        {
            
            if (GameContext.GetInstance().IsPveMode() && FightController.GetInstance().IsFightEnded() == false
                && (TutorialManager.Instance == null) // 不是新手教程的时候
                && !BattleStoryManager.Instance.IsDoingStory  // 不是剧情
                && !this.m_trans.parent.FindChild(EncodedStringCache.tN()).gameObject.activeSelf)
            {
                this.m_trans.parent.Find(EncodedStringCache.tL()).gameObject.SetActive(true);
            }
            else
            {
               FightController.GetInstance().PauseFight();
            }
        }
        else
        {
            if (!this.m_trans.parent.FindChild(EncodedStringCache.tL()).gameObject.activeSelf)
            {
                FightController.GetInstance().ResumeFight();
            }
        }
    }

    /// <summary>
    /// Hides the defeat window, revives everyone through FightController, and ends the silence on
    /// all soldiers two seconds later.
    /// </summary>
    public void ReviveAllSoldier()
    {
        this.m_trans.parent.FindChild(EncodedStringCache.tN()).gameObject.SetActive(false);
        AudioPlayer.Instance.PlayAudio(16);
        FightController.GetInstance().ReviveAllSoldiers();
        StartCoroutine(PlayReviveAnimation());
    }

    /// <summary>
    /// Does nothing for a slot without an icon.
    /// </summary>
    public virtual void ReviveSoldier(FormationSlot soldierIndex)
    {
        if (m_heroIconList.ContainsKey(soldierIndex))
        {
            m_heroIconList[soldierIndex].Revive();
        }
    }

    IEnumerator PlayReviveAnimation()
    {
        yield return new WaitForSeconds(2.0f);
        FightController.GetInstance().EndSilenceAll();
    }

    /// <summary>
    /// Waits 0.5 s, starts the fade at speed 1, and calls ExitFight one second later, when alpha
    /// has reached about 1.
    /// </summary>
    IEnumerator GoToMainui(string sceneName)
    {
        m_blackMask = m_trans.FindChild(EncodedStringCache.aTN()).GetComponent<UISprite>();
        yield return new WaitForSeconds(0.5f);
        this.m_isStartDeres = true;
        m_black_speed = 1f;
       
        yield return new WaitForSeconds(1f);
        FightController.GetInstance().ExitFight();
        
    }

#endregion

    /// <summary>
    /// Every icon receives the selection, including null, which clears it.
    /// </summary>
    public void OnSelectHero(BaseSoldierBehaviour selected_soldier)
    {
        foreach (HeroIconBehaviour heroIcon in this.m_heroIconList.Values)
        {
            heroIcon.OnHeroSelect(selected_soldier);
        }

        if (selected_soldier != null)
        {
            // This is the number of entries in the selected soldier's PositiveSkills() list, or 0 when the
            // selection is cleared.
            m_skill_count = selected_soldier.GetSoldierAttribute().PositiveSkills().Count;
        }
        else
        {
            m_skill_count = 0;
        }
    }

    /// <summary>
    /// Only heroes have icons. A missing slot is logged rather than treated as an error, for
    /// example after OnGameOver has cleared the icons.
    /// </summary>
    public virtual void OnSoldierHpChanged(BaseSoldierBehaviour soldier)
    {
        if (soldier is HeroBehaviour)
        {
            HeroBehaviour hero = soldier as HeroBehaviour;
            FormationSlot index = hero.GetRallyPosition();
            if (this.m_heroIconList.ContainsKey(index))
            {
                this.m_heroIconList[index].OnChangeBlood(hero);
            }
            else
            {
                UnityMiddleWare.Log(EncodedStringCache.tO() + index);
            }
        }
    }

    public void ShowWaveInfo(int wave_index, int wave_count)
    {
        StartCoroutine(this.WaveInfoCoroutine(wave_index, wave_count));
    }

    /// <summary>
    /// Resets the banner to its saved position, waits 0.5 s, then shows it. Boss waves and normal
    /// waves run different sequences.
    /// </summary>
    private IEnumerator WaveInfoCoroutine(int wave_index, int wave_count)
    {
        Vector3 offset = new Vector3(550, 0, 0);
        Transform trans = this.m_wave_info_gameobject.transform;
        trans.localPosition = m_original_pos_wave_info;
        yield return new WaitForSeconds(0.5f);
        this.m_wave_info_gameobject.SetActive(true);
        bool isBossWave = MonsterWaveManager.GetInstance().HasBossInWave(GameContext.GetInstance().GetSmallLevelId(), wave_index);
        if (isBossWave)
        {
            //BossAppear
            trans.FindChild(EncodedStringCache.aTn()).gameObject.SetActive(false);
            trans.FindChild(EncodedStringCache.iS()).gameObject.SetActive(false);
            GameObject light_go = this.m_boss_appear.transform.parent.FindChild(EncodedStringCache.JI()).gameObject;
            light_go.SetActive(true);
            this.m_boss_appear.SetActive(true);
            this.m_progress.gameObject.SetActive(false);

            yield return new WaitForSeconds(0.2f);
            // Starts a repeating invoke every 0.3 s; it is cancelled 2.3 s later.
            this.InvokeRepeating(EncodedStringCache.aTO(), 0f, 0.3f);
            yield return new WaitForSeconds(2.0f);
            this.m_isBossAppearLight = true;
            // Fades the boss art out over 0.2 s while scaling it to 3× over 0.3 s, then hides it
            // after the scale ends.
            TweenAlpha.Begin(m_boss_appear, 0.2f, 0);
            TweenScale.Begin(m_boss_appear, 0.3f, new Vector3(3, 3, 3));

            yield return new WaitForSeconds(0.3f);
            this.CancelInvoke(EncodedStringCache.aTO());
            light_go.SetActive(false);
            this.m_boss_appear.SetActive(false);
        }
        else
        {
            AudioPlayer.Instance.PlayAudio(7);
            UISpriteNumberGroup wave_label = trans.Find(EncodedStringCache.aTn()).GetComponent<UISpriteNumberGroup>();
			// The banner and the progress label show the wave index and wave count joined by a
			// fixed separator.
			wave_label.Text = (wave_index) + EncodedStringCache.GetString46() + (wave_count);
            this.m_progress.transform.parent.FindChild(EncodedStringCache.fl()).gameObject.SetActive(true);
            this.m_progress.transform.parent.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText((wave_index) + EncodedStringCache.GetString46() + (wave_count));

            // Slides 550 units right, holds, then slides another 550 from wherever the first tween
            // left it. A start x of -550 moves to 0 and then to 550.
            Vector3 center_pos = trans.localPosition + offset;
            TweenPosition.Begin(m_wave_info_gameobject, 0.3f, center_pos);

            yield return new WaitForSeconds(1.5f);
            Vector3 end_pos = trans.localPosition + offset;
            TweenPosition.Begin(m_wave_info_gameobject, 0.3f, end_pos);
            yield return new WaitForSeconds(0.3f);
            m_wave_info_gameobject.SetActive(false);
        }
    }

    /// <summary>
    /// Each call flips the light child's visibility and records the new state in
    /// m_isBossAppearLight.
    /// </summary>
    private void BossAppearLight()
    {
        if (this.m_isBossAppearLight)
        {
            this.m_boss_appear.transform.parent.FindChild(EncodedStringCache.JI()).gameObject.SetActive(false);
        }
        else
        {
            this.m_boss_appear.transform.parent.FindChild(EncodedStringCache.JI()).gameObject.SetActive(true);
        }
        this.m_isBossAppearLight = !this.m_isBossAppearLight;
    }

    /// <summary>
    /// Builds a fixed prefix text in Tone1 followed by the item name colored by its quality. Every
    /// existing flying word is pushed up, then a copy of the template is added under the word
    /// container.
    /// </summary>
    public void ShowDropItemDetail(int quality, int nameID)
    {
        ColorTag color_str = QMNGUITools.GetFontColorByQuality(ConfigTypeConverter.ConvertItemQuality(quality));
        string tString = LocalizedText2.GetTextByIdColored(15012, ColorTag.Tone1) + LocalizedText2.GetTextByIdColored(nameID, color_str);
		Transform tWords = m_trans.FindChild(EncodedStringCache.to());
		Transform copyTarget = m_trans.FindChild(EncodedStringCache.tP());
		for(int i = 0;i < tWords.childCount;i++)
		{
			Transform tChild = tWords.GetChild(i);
			if(tChild != null && tChild.GetComponent<DropItem_FlyWord>() != null)
			{
				tChild.GetComponent<DropItem_FlyWord>().pushUp();
			}
		}
		GameObject duplication = UnityEngine.Object.Instantiate(copyTarget.gameObject) as GameObject;
		duplication.transform.parent = tWords;
		duplication.GetComponent<QMUILabelExtend>().MakePixelPerfect();
		duplication.GetComponent<DropItem_FlyWord>().setWords(tString,0);
    }

    /// <summary>
    /// Right-aligns skills in the slots. With skillCount 2 the boundary is 1, so usage 0 → -1, 1 →
    /// 0 and 2 → 1. A skillCount above 3 makes the boundary negative, so the result is always -1.
    /// </summary>
    public static int GetSkillIndexByUsageIndex(int skillCount, int usageIndex)
    {
        int skillIndex = -1;
        int boundaryIndex = MAX_SKILL_ICON_OBJECT - skillCount;
        if (boundaryIndex >= 0 && usageIndex >= boundaryIndex)
        {
            skillIndex = usageIndex - boundaryIndex;
        }
        return skillIndex;
    }

    /// <summary>
    /// Arguments are increments added to the running totals, not absolute values. The chest icon
    /// scales to (62, 55, 1) over 0.2 s, and ScaleOver returns it to (52, 46, 1). Nothing happens
    /// when the equipment object is missing.
    /// </summary>
    public void RefrashResourceBanner(int equipCount, int boxCount, int goldCount)
    {
        if (this.mResEquipObj != null)
        {
              
            this.m_reward_equip_count += equipCount;
            this.mResEquipObj.transform.FindChild(EncodedStringCache.HB()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(this.m_reward_equip_count.ToString(), ColorTag.Tone1));
            this.m_reward_box_count += boxCount;
            this.m_trans.Find(EncodedStringCache.tp()).gameObject.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(this.m_reward_box_count.ToString(), ColorTag.Tone1));
            this.m_reward_gold_count += goldCount;
            this.m_trans.Find(EncodedStringCache.tQ()).gameObject.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(this.m_reward_gold_count.ToString(), ColorTag.Tone1));
            TweenScale ts =TweenScale.Begin(mResEquipObj.transform.Find(EncodedStringCache.jG()).gameObject,0.2f,new Vector3(62, 55, 1));
            ts.onFinished=ScaleOver;
        }
       
    }

    void ScaleOver(UITweener it)
    {
        if (this.mResEquipObj!=null)
        {
            Transform t=mResEquipObj.transform.Find(EncodedStringCache.jG());
            TweenScale.Begin(t.gameObject, 0.2f, new Vector3(52, 46, 1));
        }
    }

    /// <summary>
    /// Ignored after the fight ends or while AUTO_FIGHT is locked. The button sprite does not
    /// change here; OnAutoFight reads the controller state back and sets the sprite.
    /// </summary>
    private void OnAutoFightClick(GameObject go)
    {
        if (FightController.GetInstance().IsFightEnded())
        {
            return;
        }

        if (!RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.AUTO_FIGHT, true))
        {
            return;
        }

        this.m_is_auto_fight = !this.m_is_auto_fight;
        FightController.GetInstance().SetAutoCaseSkill(this.m_is_auto_fight);
    }

    public void OnAutoFight()
    {
        if (this.m_auto_fight_btn == null)
        {
            return;
        }
        this.m_is_auto_fight = FightController.GetInstance().IsAutoCaseSkill();
        if (this.m_is_auto_fight)
        {
            this.m_auto_fight_btn.GetComponentInChildren<UISprite>().spriteName = EncodedStringCache.tq();
        }
        else
        {
            this.m_auto_fight_btn.GetComponentInChildren<UISprite>().spriteName = EncodedStringCache.tR();
        }
    }

    /// <summary>
    /// Logs an error and returns null for a slot without an icon.
    /// </summary>
    public HeroIconBehaviour GetHeroIconBehaviour(FormationSlot index)
    {
        if (this.m_heroIconList.ContainsKey(index))
        {
            return this.m_heroIconList[index];
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.tr() + index);
            return null;
        }
    }

    protected virtual void ComputeChestPos()
    {
        if (this.mResEquipObj != null)
        {
            Transform tChest = this.mResEquipObj.transform.Find(EncodedStringCache.jG());
            if (tChest != null)
            {
                this.m_chest_pos = UnityMiddleWare.WorldToScreenPoint(this.m_hud_camera, tChest.position);
            }
        }
    }
    /// <summary>
    /// The position is computed on the first call and then reused, so later moves of the chest are
    /// not reflected. If the chest is missing, the result stays Vector3.zero and the computation is
    /// not retried.
    /// </summary>
    public Vector3 GetChestPos()
    {
        if (!this.m_has_compute_chest_post)
        {
            this.ComputeChestPos();
            this.m_has_compute_chest_post = true;
        }
        return this.m_chest_pos;
    }

    void OnDestroy()
    {
        m_instance = null;
    }
}
