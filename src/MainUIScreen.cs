/*
 * Drives the main menu screen: Awake looks up its buttons and widgets under its own transform,
 * wires click and press handlers that open other screens through RootUIManager, and caches the
 * player data used for the labels. Each time the screen is enabled, LogicOnEnable refreshes the
 * player details, queues the login and festival boards, hides the loading mask after a delay and
 * resets the server clock label. FixedUpdate then re-checks the activity, time-limited hero,
 * time-limited treasure and archaeology buttons on every physics step, and repositions the button
 * tables whenever one appears or disappears. Update redraws the server time about once a second.
 * The shared flag mIsActivityNotify makes both time-limited refreshes fetch their activity data
 * again, so the hero refresh has to run before the treasure refresh, which clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using Display;
using Traps;
using Activities;
using App.Smithy;
using Battle2;
using System;
using Strings;
using PlayerData = Traps.PlayerData;


[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class  MainUIScreen:BaseUI
{
    GameObject m_pve_btn;
    GameObject m_heroBtn;
    GameObject m_heroSkillBtn;
    /// <summary>
    /// Player data taken from GameContext once in Awake. Later label, recharge and fight power
    /// updates read this cached reference rather than fetching the hero again.
    /// </summary>
    PlayerData m_myPlayer;
    GameObject m_team_btn;
    GameObject m_bag_btn;
    GameObject m_more_btn;
    GameObject m_energyPurchase_btn;
    GameObject m_CreditAddBtn;
    GameObject m_AddBtn;
    GameObject m_equip_btn;
    GameObject m_professional_skill_btn;
    GameObject m_activity_btn;
    GameObject m_buddy_btn;
    GameObject mPlayerProfileIconBtn;
    GameObject mDailyTaskBtn;
    GameObject mRechargeBtn;
    GameObject mSignInButton;
    GameObject mAchieveBtn;
    GameObject mTailorBtn;
    UISpriteNumberGroup mFightPowerNum;
    GameObject mTalentButton;
    GameObject mWorldBossBtn;
    GameObject mShopBtn;
    
    /// <summary>
    /// Child that is shown only while the SHOW_BTN child of the energy purchase button is held down
    /// (see OnPressEmergy).
    /// </summary>
    Transform mShow;
    Transform mOpenBox;
    UnlockModulePreview mUnlockModulePreview;
    MainUIToolBar mToolBar;

    /// <summary>
    /// Overlay that covers the screen when it is enabled. It is hidden by MaskHide after 0.1 s, or
    /// at once when no guide is triggered.
    /// </summary>
    GameObject mMask;

    GameObject mArchaeologyBtn;
    GameObject mTimeLimitHerosBtn;
    GameObject mTimeLimitTreasureBtn;

    /// <summary>
    /// Table holding the activity and archaeology buttons. It must be repositioned after either
    /// button changes visibility, or the other entries keep the gap or overlap.
    /// </summary>
    UITable mTable_topBtns;
    /// <summary>
    /// Table holding the time-limited hero and treasure buttons, repositioned after each visibility
    /// change.
    /// </summary>
    UITable mTable_topLeftBtns;

    GameObject mPosyBtn;

    QMUILabelExtend mServerTime_label;

    GameObject mTempBtn;
    GameObject mChatBtn;

    float mAngle = 0.0f;

    /// <summary>
    /// Set to the latest instance in Awake, so other code reaches whichever main screen woke last.
    /// </summary>
    public static MainUIScreen Instance;

    private void Awake()
    {
        MainUIScreen.Instance = this;
        // Points the child UIViewport at the camera on the parent object. Awake therefore expects
        // this screen to sit under an object that has a Camera.
        transform.GetComponentInChildren<UIViewport>().sourceCamera = transform.parent.GetComponent<Camera>();
        m_heroBtn = transform.FindChild(PrefabPath.HERO_BTN).gameObject;
        mTailorBtn = transform.FindChild(PrefabPath.TAILOR).gameObject;
        m_heroSkillBtn = transform.FindChild(PrefabPath.HERO_SKILL_BTN).gameObject;
        m_team_btn = transform.FindChild(PrefabPath.TEAM_BTN).gameObject;
        m_pve_btn = transform.FindChild(PrefabPath.PVE_BTN).gameObject;
        mChatBtn = transform.FindChild(PrefabPath.CHAT).gameObject;
        m_bag_btn = transform.FindChild(PrefabPath.BAG_BTN).gameObject;
        m_professional_skill_btn = transform.FindChild(PrefabPath.PROFESSIONAL_SKILL_BTN).gameObject;
        m_more_btn = transform.FindChild(PrefabPath.MORE_BTN).gameObject;
        m_energyPurchase_btn = transform.FindChild(PrefabPath.SHOP_BTN).gameObject;
        m_CreditAddBtn = transform.FindChild(PrefabPath.CREDIT_BTN).gameObject;
        m_AddBtn = transform.FindChild(PrefabPath.RISING_BTN).gameObject;
        m_equip_btn = transform.FindChild(PrefabPath.EQUIP_BTN).gameObject;
        m_activity_btn = transform.FindChild(PrefabPath.ACTIVITY_BTN).gameObject;
        mDailyTaskBtn = transform.FindChild(PrefabPath.DAILY_TASK_BTN).gameObject;
        mAchieveBtn = transform.FindChild(PrefabPath.TASK_ACHIEVE).gameObject;
        m_buddy_btn = transform.FindChild(PrefabPath.BUDDY_BTN).gameObject;
        mPlayerProfileIconBtn = transform.FindChild(PrefabPath.PROFILE_ICON).gameObject;
        mRechargeBtn = transform.FindChild(PrefabPath.RECHARGE_BTN).gameObject;
        mFightPowerNum = transform.FindChild(PrefabPath.FIGTHNUMBER).GetComponent<UISpriteNumberGroup>();
        mSignInButton = transform.FindChild(PrefabPath.SIGNIN_BTN).gameObject;
        mPosyBtn = transform.FindChild(PrefabPath.POSY_BTN).gameObject;
        mTempBtn = transform.FindChild(PrefabPath.TEMP_BTN).gameObject;
        mTalentButton = transform.FindChild(PrefabPath.TALENT).gameObject;
        mShow = transform.FindChild(PrefabPath.SHOW);
        mOpenBox = transform.FindChild(PrefabPath.OPEN_BOX);
        mMask = transform.FindChild(PrefabPath.MASK).gameObject;
        mUnlockModulePreview = transform.FindChild(PrefabPath.UnlockModulePreview).GetComponent<UnlockModulePreview>();
        // The three time-limited and module buttons start hidden. The refresh methods turn them on
        // only when their activity or module qualifies, and they reposition the tables at that
        // point.
        mTimeLimitHerosBtn = transform.FindChild(PrefabPath.TIME_LIMIT_HEROS_BTN).gameObject;
        mTimeLimitHerosBtn.SetActive(false);
        mTimeLimitTreasureBtn = transform.FindChild(PrefabPath.TIME_LIMIT_TREASURE_BTN).gameObject;
        mTimeLimitTreasureBtn.SetActive(false);
        mArchaeologyBtn = transform.FindChild(PrefabPath.ARCHAEOLOGYBTN).gameObject;
        mArchaeologyBtn.SetActive(false);
        mTable_topBtns = transform.FindChild(PrefabPath.TOP_BTNS).GetComponent<UITable>() as UITable;
        mTable_topLeftBtns = transform.FindChild(PrefabPath.TOP_LEFTBTNS).GetComponent<UITable>() as UITable;
        mServerTime_label = transform.FindChild(PrefabPath.MAXSERVERTIME).GetComponent<QMUILabelExtend>() as QMUILabelExtend;

        UIEventListener.Get(m_heroBtn).onClick += OnHeroDetailClick;
        UIEventListener.Get(m_pve_btn).onClick += OnPveClick;
        UIEventListener.Get(m_heroSkillBtn).onClick += OnSkillClick;
        UIEventListener.Get(m_team_btn).onClick += OnTeamClick;
        UIEventListener.Get(m_more_btn).onClick += OnMoreClick;
        // This plain assignment replaces any handler already on the tailor button's listener,
        // whereas the other buttons add to theirs with +=.
        UIEventListener.Get(mTailorBtn).onClick = OnTailorClick;
        UIEventListener.Get(m_bag_btn).onClick += OnBagBtnClick;
        // The energy purchase button is a container: its ENERGY_PURCHASE_BTN child opens the
        // purchase screen on click, and its SHOW_BTN child shows mShow while pressed.
        UIEventListener.Get(m_energyPurchase_btn.transform.Find(PrefabPath.ENERGY_PURCHASE_BTN).gameObject).onClick += OnEnergyPurchaseClick;
        UIEventListener.Get(m_energyPurchase_btn.transform.Find(PrefabPath.SHOW_BTN).gameObject).onPress += OnPressEmergy;
        UIEventListener.Get(m_equip_btn).onClick += OnEquipClick;
        UIEventListener.Get(m_professional_skill_btn).onClick += OnProfessionalSkillClick;
        UIEventListener.Get(m_activity_btn).onClick += OnActivityClick;
        UIEventListener.Get(m_buddy_btn).onClick += OnBuddyClick;
        UIEventListener.Get(mPlayerProfileIconBtn).onClick += PlayerProfileIconClick;
        UIEventListener.Get(mDailyTaskBtn).onClick += OnDailyTaskClick;
        UIEventListener.Get(mRechargeBtn).onClick += OnRechargeClick;
        // The credit add button and the recharge button share one handler, so both choose between
        // the first-buy and purchase screens by the same state.
        UIEventListener.Get(m_CreditAddBtn).onClick += OnRechargeClick;
        UIEventListener.Get(m_AddBtn).onClick += OnAddGoldClick;
        UIEventListener.Get(mSignInButton).onClick += OnSignInBtnClick;
        UIEventListener.Get(mTalentButton).onClick += OnTalentClick;
        UIEventListener.Get(mTempBtn).onClick += OnTempBtnClick;
        UIEventListener.Get(mChatBtn).onClick += ChatBtnClick;
        UIEventListener.Get(mOpenBox.gameObject).onClick += OpenBoxBtnClick;
        UIEventListener.Get(mAchieveBtn).onClick += OnAchieveClick;
        UIEventListener.Get(mTimeLimitHerosBtn).onClick += OnTimeLimitHerosBtnClick;
        UIEventListener.Get(mTimeLimitTreasureBtn).onClick += OnTimeLimitTreasureBtnClick;
        UIEventListener.Get(mArchaeologyBtn).onClick += ArchaeologyBtnClick;
        UIEventListener.Get(mPosyBtn).onClick += mPosyBtnClick;
        
        // FightPowerChangedNotify needs m_myPlayer and mFightPowerNum to be set already, so it
        // must stay after the lookups above. It writes the current fight power and refreshes the
        // nickname colour.
        m_myPlayer = GameContext.GetInstance().GetHero();
        FightPowerChangedNotify(m_myPlayer.FightPower());
        // Guild data requests and the mysterious shop notice schedule are issued only when the
        // player is already in a guild. The schedule id comes from the mysterious random shop
        // config.
        if (GuildManager.GetInstance().IsInGuild())
        {
            GuildManager.GetInstance().SendGuildRequestW2();
            GuildManager.GetInstance().SendGuildRequestY2();
            GuildManager.GetInstance().ScheduleGuildShopNotice(QMConfigCenter.Instance.ShopsBaseConfigManager.getConfigByType(GameConfig.QMRandShopType.QM_RANDSHOP_MYSTERIOUS).iFreshScheduleId);
        }

        MaxUIWidgetPerfect();
    }
    
    /// <summary>
    /// 最新UI组织模式完美兼容方法修正
    /// </summary>
    void MaxUIWidgetPerfect()
    {
        if (base.gameObject != null)
        {
            // Passing true includes inactive children, so widgets under buttons that are hidden at
            // this point are made pixel perfect too.
            UIWidget[] childrenWidgetList = base.gameObject.GetComponentsInChildren<UIWidget>(true);
            if (childrenWidgetList != null && childrenWidgetList.Length > 0)
            {
                for(int i=0;i< childrenWidgetList.Length;i++)
                {
                    // Only widgets carrying the TAG_MAXUI_WIDGET_PERFECT tag are resized to their
                    // sprite's pixel size. Untagged widgets keep the size set in the prefab.
                    if(childrenWidgetList[i]!=null&& childrenWidgetList[i].tag == Macro.TAG_MAXUI_WIDGET_PERFECT)
                    childrenWidgetList[i].MakePixelPerfect();
                }
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        
    }

    protected override void LogicOnDisable()
    {        
    }

    /// <summary>
    /// Runs on each enable. The order matters: player labels come first, then board queuing, then
    /// the mask and guide timers, then the button refreshes. mIsActivityNotify is set before the
    /// time-limited refreshes so that they fetch fresh activity data.
    /// </summary>
    protected override void LogicOnEnable()
    {
        
        GameContext.GetInstance().CurrentGameMode(ElementType.Tooltip);
        InitPlayerDetail();
        IsFirstRechargeEnabled();
        ControlIsOrNotShowLoginBoard();
        ControlActivityIconShow();
        EndLogic(false);
        // Invoke looks the method up by its string name, so renaming MaskHide or MainUIInitOver
        // breaks these timers silently. The mask hides 0.1 s after enable, and with a guide the
        // name boards are processed 1 s after enable.
        base.Invoke("MaskHide", 0.1f);
        if (FeatureSwitches.GetInstance().IsTriggerGuide())
        {
            base.Invoke("MainUIInitOver", 1f);
        }
        else
        {
            if (mMask != null)
                mMask.SetActive(false);
        }

        // Visibility of the achievement button follows the QM_TASK_ACHIEVE unlock check on every
        // enable, while RefreshPlayerLevel can only turn it on.
        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.QM_TASK_ACHIEVE, false))
        {
            mAchieveBtn.gameObject.SetActive(true);
        }
        else
        {
            mAchieveBtn.gameObject.SetActive(false);
        }

        RefreshActivityIcon();
        mActivityBtnActive = !m_activity_btn.activeInHierarchy;
        RefreshTimeLimitHeroIcon();
        RefreshTimeLimitTreasureIcon();
        RefreshArchaeologyBtn();

        // Resetting the counter and clearing the label means the server time stays blank for about
        // one second after enable, until Update's counter first reaches 1.
        mTimeCounter = 0f;
        mServerTime_label.SetText(string.Empty);
    }

    void MaskHide()
    {
        if (mMask != null)
            mMask.SetActive(false);
    }

    void MainUIInitOver()
    {
        // GameObject.Find returns only active objects by name, so entries that are already hidden
        // or missing come back null and are skipped.
        for (int i = 0; i < MainSceneManager.GetInstance().HiddenNameBoards.Count; i++)
        {
            GameObject obj = GameObject.Find(MainSceneManager.GetInstance().HiddenNameBoards[i]);
            if (obj != null)
            {
                obj.SetActive(false);
            }
        }
        EndLogic(true);
    }

    /// <summary>
    /// Looks up the toolbar component on first access and returns the cached one afterwards.
    /// </summary>
    public MainUIToolBar MainUIToolBar
    {
        get
        {
            if (mToolBar == null)
            {
                mToolBar = transform.FindChild(PrefabPath.TOOLBAR).GetComponent<MainUIToolBar>();
            }
            return mToolBar;
        }
    }

    /// <summary>
    /// Queues at most two boards and clears their show flags whatever the outcome, so each board
    /// can appear at most once per flag set. Only when something was queued is the next page shown.
    /// </summary>
    void ControlIsOrNotShowLoginBoard()
    {
        bool isShow = false;
        if(LoginBoardManager.Instance().HasBoards())
        {
            GameConfig.QMModuleOpenConfig data = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.QM_SERVER_BOARD);
            // The login board is queued only when the player's level is at least the server
            // board's open level, the player's show flag is set, and no login board page is
            // already queued.
            if(GameContext.GetInstance().GetHero().getLevel() >= data.iIModuleOpenLevel && GameContext.GetInstance().GetHero().IsShowLoginBoard() && !PageManager.GetInstance().HasPage(SCREEN_TYPE.LoginBoardScreen))
            {
                PageManager.GetInstance().EnqueuePage(SCREEN_TYPE.LoginBoardScreen, null);
                isShow = true;
            }
        }
        GameContext.GetInstance().GetHero().SetShowLoginBoard(false);
        // A board type of -1 means no festival board. Any other type also requires the activities
        // function to be open, the festival menu's open level, the tip flag and no festival page
        // already queued.
        if((int)LoginBoardManager.Instance().GetBoardType() != -1)
        {
            GameConfig.QMModuleOpenConfig data = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.QM_SPRIN_FETI_ACT_MENU);
            var IsSpringOpen =  QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.QM_FUNC_ACTIVITIES);
            if(IsSpringOpen&&GameContext.GetInstance().GetHero().getLevel() >= data.iIModuleOpenLevel && GameContext.GetInstance().GetHero().IsShowTipBoard() && !PageManager.GetInstance().HasPage(SCREEN_TYPE.SPRING_FEST_SCREEN))
            {
                PageManager.GetInstance().EnqueuePage(SCREEN_TYPE.SPRING_FEST_SCREEN, null);
                isShow = true;
            }
        }
        GameContext.GetInstance().GetHero().SetShowTipBoard(false);
        if(isShow)PageManager.GetInstance().TryShowNextScreen();
    }

    void InitPlayerDetail()
    {
        ShowNickName();
        ShowProfileIcon();
        // The level label uses ColorTag.Tone1, and the VIP label reads "VIP" followed by the
        // level, for example "VIP3" at VIP level 3.
        transform.FindChild(PrefabPath.HERO_LEVEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_myPlayer.GetLevel().ToString(), ColorTag.Tone1));
        transform.FindChild(PrefabPath.VIP_LEVEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("VIP" + GameContext.GetInstance().GetHero().GetVipLevel(), ColorTag.Tone10));

        float LevelPercent = (m_myPlayer.GetExp() * 1f) / QMConfigCenter.Instance.PlayerExpConfigManager.GetPlayerMaxEXP(m_myPlayer.GetLevel());        

    }

    /// <summary>
    /// Called when the level changes. Besides the level text, it shows the achievement button once
    /// the module unlocks, but never hides it.
    /// </summary>
    public void RefreshPlayerLevel()
    {
        transform.FindChild(PrefabPath.HERO_LEVEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_myPlayer.GetLevel().ToString(), ColorTag.Tone1));

        if (mAchieveBtn.activeSelf == false)
        {
            if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.QM_TASK_ACHIEVE, false))
            {
                mAchieveBtn.SetActive(true);
            }
        }
    }

    void ShowNickName()
    {
        QMUILabelExtend uiLabel = transform.FindChild(PrefabPath.USER_NICKNAME).GetComponent<QMUILabelExtend>();
        TeamTalentData exInfo = GameContext.GetInstance().GetHero().GetTeamTalentInfo();
        // The nickname colour is chosen from the team talent index, so a talent change needs a
        // call to RefreshNickName or FightPowerChangedNotify to show up.
        ColorTag fontType = TalentDisplay.GetTalentColorType(exInfo.TalentIndex); 
        uiLabel.SetText(new LocalizedText2(m_myPlayer.GetNick(), fontType));
    }

    /// <summary>
    /// 判断当前角色是否是首充后
    /// </summary>
    public void IsFirstRechargeEnabled()
    {
        // A non-zero first recharge state swaps in the non-first sprite. Zero keeps the
        // first-recharge sprite. Each sprite gets its own local scale, because the two images
        // differ in height.
        if (m_myPlayer.GetFirstRechargeState() != 0)
        {
            if (mRechargeBtn != null)
            {
                string spriteName = PrefabPath.BTN_RECHARGE_NOFIRST;
                mRechargeBtn.transform.Find(PrefabPath.SPRITE).GetComponent<UISprite>().spriteName = spriteName;
                mRechargeBtn.transform.Find(PrefabPath.SPRITE).transform.localScale = new Vector3(78, 69, 1);
            }
        }
        else
        {
            if (mRechargeBtn != null)
            {
                string spriteName = PrefabPath.BTN_FIRST_RECHARGE;
                mRechargeBtn.transform.Find(PrefabPath.SPRITE).GetComponent<UISprite>().spriteName = spriteName;
                mRechargeBtn.transform.Find(PrefabPath.SPRITE).transform.localScale = new Vector3(78, 64, 1);
            }
        }
    }

    void ShowProfileIcon()
    {
        // ProfileIconOrDefault gives the icon id, and the config maps it to a texture name.
        int iconId = GameContext.GetInstance().GetHero().ProfileIconOrDefault();

        string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(iconId);
        QMUITextureLoader textureLoader = transform.FindChild(PrefabPath.USER_PORTRAIT_BG).GetComponent<QMUITextureLoader>();
        // The texture loader falls back to the default character icon while the icon named by iconId
        // loads or if it cannot be found.
        textureLoader.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, TableHead.BASE.CHARACTHER_ICON_DEFAULT);

        HeadIconBgHandler headIconBg = transform.FindChild(PrefabPath.HEAD_ICON_DECORATE).GetComponent<HeadIconBgHandler>();
        // The decoration around the head icon is chosen from the VIP level.
        headIconBg.Show(GameContext.GetInstance().GetHero().GetVipLevel());
    }

    void OnPveClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MainUIScreen, SCREEN_TYPE.PVE_MAP_SCREEN);
    }

    void OnHeroDetailClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.HERO_SCREEN);
        GameObject screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_SCREEN);
    }

    /// <summary>
    /// 打开铭文
    /// </summary>
    /// <param name="go"></param>
    void mPosyBtnClick(GameObject go)
    {

        // The inscription screen opens only when the QM_POSY_PAGE module passes the unlock check.
        // The screen's mode is then set on its PopInscriptionScreens component after the switch,
        // because the page object exists only once the switch has happened.
        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.QM_POSY_PAGE, true))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POPINSCRIPTION_SCREEN);
            GameObject screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POPINSCRIPTION_SCREEN);
            if (screenGO != null)
            {
                screenGO.GetComponent<PopInscriptionScreens>().InitCurrentType(OperationType.Src);//Scr为要开启的类型，铭文界面0  Src是铭刻1  此处打开的是铭刻
            }
        }

    }

    void OpenBoxBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POPTHREEOPENCHESTSCREEN);
    }

    void OnSkillClick(GameObject go)
    {
    }
    /// <summary>
    /// 进入阵型界面
    /// </summary>
    /// <param name="go"></param>
    void OnTeamClick(GameObject go)
    {
        // All other screens are destroyed before the team screen opens, so only the main UI sits
        // beneath it.
        RootUIManager.Instance.DestroyAllScreenButMainUI();
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.HERO_TEAM_SCREEN);
        GameObject screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_TEAM_SCREEN);
        // Each step returns early if the page or its HeroTeamScreen component is missing, so
        // InitTeamScreen runs only on a screen that was really created.
        if (screenGO == null) return;
        HeroTeamScreen heroTeamScreen = screenGO.GetComponent<HeroTeamScreen>();
        if (heroTeamScreen == null) return;
        heroTeamScreen.InitTeamScreen(INSCRIPTION_OR_EQUIP.None);
    }

    void OnMoreClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.MORESCREEN);
    }


    void OnTailorClick(GameObject go)
    {
        QMModuleOpenConfig confItem = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.QM_TALENT);
        // Either condition blocks entry. For example, with an open level of 20 and an open VIP of
        // 0, a level 15 player gets the lock tip text from the QM_TALENT config and the genie
        // screen is not opened.
        if (GameContext.GetInstance().GetHero().getLevel() < confItem.iIModuleOpenLevel || GameContext.GetInstance().GetHero().GetVipLevel() < confItem.iIModuleOpenVip)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(confItem.iILockTipTextID), ColorTag.Tone6, NoticeStyle.DefaultParam);
            return;
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.GenieScreen);
    }

    void OnEnergyPurchaseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FUNCBUYSCREEN);
        GameObject screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNCBUYSCREEN);
        if (screenGO != null)
        {
            // The purchase screen is set up for the QM_FUNC_VIP_RISING function after the switch,
            // and only if the page object was created.
            screenGO.GetComponent<FuncBuyScreen>().Init(GameConfig.QMFuncType.QM_FUNC_VIP_RISING, 0, true);
        }
    }

    /// <summary>
    /// 点击长按
    /// </summary>
    /// <param name="go"></param>
    void OnPressEmergy(GameObject go, bool IsPressed)
    {

        // The preview stays visible exactly as long as the press lasts: press true shows it and
        // release hides it.
        if (IsPressed == true)
        {
            mShow.gameObject.SetActive(true);
        }
        else 
        {
            mShow.gameObject.SetActive(false);
        }
    }

    void OnBagBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.BAG_SCREEN);
    }

    void OnOpenVipGiftBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.VIP_SCREEN);
    }

    void OnMineClick(GameObject go)
    {
        if (GameContext.GetInstance().GetHero().getLevel() >= 10)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MainUIScreen, SCREEN_TYPE.MineScreen);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(15280), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    void OnRankRewardClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.REWARDSCREEN);
        GameObject screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.REWARDSCREEN);
        screenGO.GetComponent<RewardScreen>().Init(RewardCategory.STAGE_RANK);
    }
    /// <summary>
    /// 开服奖励
    /// </summary>
    /// <param name="go"></param>
    void OnStartRewardClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.REWARDSCREEN);
        GameObject screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.REWARDSCREEN);
        screenGO.GetComponent<RewardScreen>().Init(RewardCategory.SERVER_DAILY_GIFT);
    }

    void OnShopBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.VIP_SCREEN);
    }

    void OnButtonFingerClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FRIEND_INVITATION_SCREEN);
    }


    void OnEquipClick(GameObject go)
    {
        // The equipment bag red point markers are hidden before the equipment screen opens. A null
        // list from RedPointManager means there is nothing to hide.
        List<GameObject> upgradeOrRankUpEquipNotice = RedPointManager.GetRedPointObjects(RedPointManager.NoticeType.EQUIP_BAG);
        if (upgradeOrRankUpEquipNotice != null)
        {
            for (int i = 0; i < upgradeOrRankUpEquipNotice.Count; i++)
            {
                upgradeOrRankUpEquipNotice[i].SetActive(false);
            }
        }
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.INSCRIPTION_EQUIP_SCREEN);
    }

    void OnActivityClick(GameObject go)
    {
        // As with the team screen, other screens are cleared before the activity screen opens.
        RootUIManager.Instance.DestroyAllScreenButMainUI();
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ACTIVITYSCREEN);
    }

    void OnProfessionalSkillClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PROFESSIONAL_SKILL_SCREEN);
    }

    void OnBuddyClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.CHOOSEHEROSCREEN);
    }

    void PlayerProfileIconClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.MODIFY_NICK_AND_ICON_SCREEN);
    }

    void OnDailyTaskClick(GameObject go)
    {
        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.QM_DAILY_TASK, true))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.DAILY_TASK_SCREEN);//日常页面
        }
    }

    void OnRechargeClick(GameObject go)
    {
        // Uses the same first recharge state as IsFirstRechargeEnabled: non-zero opens the
        // purchase screen, zero opens the first-buy screen.
        if (m_myPlayer.GetFirstRechargeState() != 0)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PURCHASE_SCREEN);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FIRSTBUY_SCREEN);//首冲页面
        }
    }

    void OnAddGoldClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FRIEND_INVITATION_SCREEN);
    }

    void OnSignInBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ACTIVITY_SCREEN);
    }

    void OnTempBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.AccuFundScreen);
    }

    void OnTalentClick(GameObject go)
    {
        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.QM_GODS_HAND, true))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ADVANCED_SCREEN);
        }
    }

    void ChatBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ChatScreen);
        // The chat page is fetched right after the switch and put straight into the world channel.
        RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ChatScreen).GetComponent<ChatScreen>().EnterThisChatChannal(GameConfig.QMChatChannalType.QM_CHANNAL_WORLD);
    }

    void OnAchieveClick(GameObject go)
    {
        if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.QM_TASK_ACHIEVE, true))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ACHIEVE_TITTLELE_SCREEN);
        }
    }

    void OnTimeLimitHerosBtnClick(GameObject go)
    {
        // If the hero activity is not open, a notice is shown instead of the screen.
        if (TimeLimitHerosState.IsActivityOpen())
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.TIME_LIMIT_HEROS_SCREEN);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 270177, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

    }

    void OnTimeLimitTreasureBtnClick(GameObject go)
    {
        ActivityEntry actData;
        // The treasure screen opens only when ActivityManager reports a current time-limited
        // treasure activity. Otherwise the click does nothing.
        actData = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.TIME_LIMIT_TREASURE);
        if (actData != null)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.TIME_LIMIT_TREASURE_SCREEN);
        }
    }

    void ArchaeologyBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ARCHAEOLOGY_SCREEN);
    }

    /// <summary>
    /// Set by ControlActivityIconShow and cleared by RefreshTimeLimitTreasureIcon. While true, both
    /// time-limited refreshes query ActivityManager again instead of using their cached entries.
    /// </summary>
    bool mIsActivityNotify = true;

    public void ControlActivityIconShow()
    {
        mIsActivityNotify = true;
    }

    /// <summary>
    /// Returns true only when every configured grow plan part's required level appears in the
    /// player's grow plan list. With iIPartNum of zero the loop is skipped and the result is true.
    /// </summary>
    bool StartGrowTrueOrFalse()
    {
        GameConfig.QMGrowPlanConfig conf = QMConfigCenter.Instance.GrowActivityConfigManager.GetGrowPlanConfig();
        PlayerData player = GameContext.GetInstance().GetHero();
        for (int i = 0; i < conf.iIPartNum; i++)
        {
            if (!player.GetActivityGrowPlanList().Contains(conf.astAstPlanPartCfg[i].iINeedLevel))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 图标显示有时间的配置
    /// </summary>
    bool HandleActivityIconAboutTime()
    {
        return true;
    }

    /// <summary>
    /// Returns true only when every level reward, open-service day reward and VIP reward in the
    /// configs is in the player's claimed lists. The first missing entry returns false, and empty
    /// configs give true.
    /// </summary>
    bool ControlLevelAndStart()
    {
        Traps.RewardSet info = GameContext.GetInstance().GetHero().GetRewardInfo();
        List<int> levelRewardEnd = new List<int>();
        List<QMLevelRewardConfig> levelRewardConfigs = new List<QMLevelRewardConfig>();
        levelRewardEnd = info.LevelRewardList;
        levelRewardConfigs = QMConfigCenter.Instance.LevelRewardConfigManager.GetAllLevelRewards();
        for (int i = 0; i < levelRewardConfigs.Count; i++)
        {
            if (!levelRewardEnd.Contains(levelRewardConfigs[i].iLevel))
            {
                return false;
            }
        }
        List<QMOpenServiceRewardConfig> srvRewardConfigs = QMConfigCenter.Instance.OpenServiceRewardConfigManager.GetOpenServiceRewardList();
        for (int i = 0; i < srvRewardConfigs.Count; i++)
        {
            if (!info.StartRewardList.Contains(srvRewardConfigs[i].iDayCount))
            {
                return false;
            }

        }
        List<QMVipRewardConfig> vipRewardConfigs = QMConfigCenter.Instance.VipRewardConfigManager.GetAllVipRewards();
        for (int i = 0; i < vipRewardConfigs.Count; i++)
        {
            if (!info.VipRewardList.Contains(vipRewardConfigs[i].iVipLevel))
            {
                return false;
            }

        }
        return true;
    }

    void OpenURL()
    {
        Application.OpenURL(Macro.TALENT_URL);
    }
    /// <summary>
    /// 刷新昵称显示
    /// </summary>
    public void RefreshNickName()
    {
        ShowNickName();
    }

    /// <summary>
    ///  刷新头像显示
    /// </summary>
    public void RefreshProfileIcon()
    {
        ShowProfileIcon();
    }

    /// <summary>
    /// Seconds accumulated since the server time label was last written, used by Update to redraw
    /// the label roughly once a second.
    /// </summary>
    float mTimeCounter = 0.0f;

    /// <summary>
    /// Runs every physics step rather than every frame, so each light sprite turns 1 degree per
    /// step. At Unity's default 0.02 s fixed step that is 50 degrees per second.
    /// </summary>
    private void FixedUpdate()
    {
        RefreshActivityIcon();
        RefreshTimeLimitHeroIcon();
        RefreshTimeLimitTreasureIcon();
        RefreshArchaeologyBtn();
    }

    void Update()
    {
        // The counter is checked before deltaTime is added. At 30 fps, with deltaTime near 0.033,
        // the label is rewritten about every 31 frames with the server's second of the day
        // formatted as hours, minutes and seconds.
        if (mTimeCounter >= 1f)
        {
            mTimeCounter = 0;
            mServerTime_label.SetText(QMLangTextConst.DLANG_MAIN_UI_SERVER_TIME + GameUtility.FormatHoursMinutesSeconds(GameUtility.GetServerSecondOfDay()));
        }
        mTimeCounter += Time.deltaTime;
    }
    
    void RefreshActivityIcon()
    {
        // With HandleActivityIconAboutTime returning true as shown, the else branch is the one
        // taken and keeps the activity button visible. In the other branch, the button hides only
        // when the grow plan and all rewards are complete.
        if (HandleActivityIconAboutTime() == false)
        {
            if ((StartGrowTrueOrFalse() && ControlLevelAndStart()) == true)
            {
                if (m_activity_btn.activeInHierarchy == true)
                {
                    m_activity_btn.SetActive(false);
                    mTable_topBtns.Reposition();
                }

            }
        }
        else
        {
            if (m_activity_btn.activeInHierarchy == false)
            {
                m_activity_btn.SetActive(true);
                mTable_topBtns.Reposition();
            }
        }

        // The activity button's light sprite turns 1 degree clockwise per call while the button is
        // visible.
        if (m_activity_btn.activeInHierarchy == true)
        {
            Transform tmpActivityBtn = m_activity_btn.transform.FindChild(PrefabPath.ACTIVITY_MAX_SPRITE);
            tmpActivityBtn.Rotate(0, 0, -1);
        }
    }

    bool mActivityBtnActive;

    /// <summary>
    /// Last fetched time-limited hero activity. It is refreshed when mIsActivityNotify is set, or
    /// whenever the cached one is no longer current.
    /// </summary>
    ActivityEntry mTimeLimitHeroData;
    QMUILabelExtend mHeroResTimelabel;
    Transform mHeroLightTran;

    void RefreshTimeLimitHeroIcon()
    {
        if (mIsActivityNotify == true)
        {
            mTimeLimitHeroData = ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.TIME_LIMIT_HERO);
        }

        if (mTimeLimitHeroData != null)
        {
            int serverTime = GameUtility.GetServerTimestamp();
            // The button shows only while ActivityManager still has this batch and activity and
            // the server timestamp lies within the start and end times, with both ends included.
            if (ActivityManager.GetInstance().HasActivity(mTimeLimitHeroData.GetBatchId(), mTimeLimitHeroData.GetActivityId()) && (serverTime >= mTimeLimitHeroData.GetStartTime() && serverTime <= mTimeLimitHeroData.GetEndTime()))
            {
                if (mTimeLimitHerosBtn.activeInHierarchy == false)
                {
                    mTimeLimitHerosBtn.SetActive(true);
                    mTable_topLeftBtns.Reposition();
                }
           
                if (mHeroResTimelabel == null)
                {
                    mHeroResTimelabel = mTimeLimitHerosBtn.transform.FindChild(PrefabPath.ACTIVITY_RES_TIME).GetComponent<QMUILabelExtend>();
                }
                // The remaining time is measured against TimeLimitHerosState's end time and
                // clamped at zero. For example, an end of 1000 and a server time of 1003 give -3,
                // which is shown as 0.
                int resTime = TimeLimitHerosState.GetActivityEndTime() - GameUtility.GetServerTimestamp();
                if (resTime < 0) resTime = 0;
                string timeString = LocalizedText2.ApplyColor(GameUtility.FormatHoursMinutesSeconds(resTime), ColorTag.Tone14);
                mHeroResTimelabel.SetText(timeString);
                if (mHeroLightTran == null)
                {
                    mHeroLightTran = mTimeLimitHerosBtn.transform.FindChild(PrefabPath.ACTIVITY_MAX_SPRITE);
                }
                mHeroLightTran.Rotate(0, 0, -1);

            
            }
            else
            {
                // Fetching again here lets a newly started hero activity replace an expired cached
                // one on the next step without waiting for mIsActivityNotify.
                mTimeLimitHeroData = ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.TIME_LIMIT_HERO);
                if (mTimeLimitHerosBtn.activeInHierarchy == true)
                {
                    mTimeLimitHerosBtn.SetActive(false);
                    mTable_topLeftBtns.Reposition();
                }
            }
        }
        else
        {
            if (mTimeLimitHerosBtn.activeInHierarchy == true)
            {
                mTimeLimitHerosBtn.SetActive(false);
                mTable_topLeftBtns.Reposition();
            }
        }
    }

    /// <summary>
    /// Cached treasure activity with its lazily found countdown label and light sprite, handled the
    /// same way as the hero fields.
    /// </summary>
    ActivityEntry mTreasureActData;
    QMUILabelExtend mTreasureResTimelabel;
    Transform mTreasureLightTran;

    void RefreshTimeLimitTreasureIcon()
    {
        if (mIsActivityNotify == true)
        {
            mTreasureActData = ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.TIME_LIMIT_TREASURE);
            // Clearing the flag here ends the re-query requested by ControlActivityIconShow. The
            // hero refresh reads the flag first, so this method has to be called after it.
            mIsActivityNotify = false;
        }

        if (mTreasureActData != null)
        {
            int serverTime = GameUtility.GetServerTimestamp();
            if (ActivityManager.GetInstance().HasActivity(mTreasureActData.GetBatchId(), mTreasureActData.GetActivityId()) && (serverTime >= mTreasureActData.GetStartTime() && serverTime <= mTreasureActData.GetEndTime()))
            {
                if (mTimeLimitTreasureBtn.activeInHierarchy == false)
                {
                    mTimeLimitTreasureBtn.SetActive(true);
                    mTable_topLeftBtns.Reposition();
                }
           
                if (mTreasureResTimelabel == null)
                {
                    mTreasureResTimelabel = mTimeLimitTreasureBtn.transform.FindChild(PrefabPath.ACTIVITY_RES_TIME).GetComponent<QMUILabelExtend>();
                }
                // Unlike the hero button, the countdown uses the activity entry's own end time,
                // clamped at zero.
                int resTime = mTreasureActData.GetEndTime() - GameUtility.GetServerTimestamp();
                if (resTime < 0) resTime = 0;
                string timeString = LocalizedText2.ApplyColor(GameUtility.FormatHoursMinutesSeconds(resTime), ColorTag.Tone14);
                mTreasureResTimelabel.SetText(timeString);
                if (mTreasureLightTran == null)
                {
                    mTreasureLightTran = mTimeLimitTreasureBtn.transform.FindChild(PrefabPath.ACTIVITY_MAX_SPRITE);
                }
                mTreasureLightTran.Rotate(0, 0, -1);
            }
            else
            {
                mTreasureActData = ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.TIME_LIMIT_TREASURE);
                if (mTimeLimitTreasureBtn.activeInHierarchy == true)
                {
                    mTimeLimitTreasureBtn.SetActive(false);
                    mTable_topLeftBtns.Reposition();
                }
            }
        }
        else
        {
            if (mTimeLimitTreasureBtn.activeInHierarchy == true)
            {
                mTimeLimitTreasureBtn.SetActive(false);
                mTable_topLeftBtns.Reposition();
            }
        }

        mActivityBtnActive = m_activity_btn.activeInHierarchy;
    }

    void RefreshArchaeologyBtn()
    {
        // The button toggles only when its visibility differs from the archaeology unlock result,
        // so the table is repositioned only on an actual change.
        if (mArchaeologyBtn.activeInHierarchy != RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.QM_ARCHAEOLOGY, false))
        {
            mArchaeologyBtn.SetActive(!mArchaeologyBtn.activeInHierarchy);
            mTable_topBtns.Reposition();
        }

        if (mArchaeologyBtn.activeInHierarchy == true)
        {
            if (mArchaeologyLightTran == null)
            {
                mArchaeologyLightTran = mArchaeologyBtn.transform.FindChild(PrefabPath.ACTIVITY_MAX_SPRITE);
            }
            mArchaeologyLightTran.Rotate(0, 0, -1);
        }
    }

    /// <summary>
    /// Light sprite of the archaeology button, found on first use and then reused.
    /// </summary>
    Transform mArchaeologyLightTran;

    /// <summary>
    /// 刷新解锁途径
    /// </summary>
    public void RefreshUnlockModulePreview()
    {
        mUnlockModulePreview.RefreshPreview();
    }

    /// <summary>
    /// 战力变化通知
    /// </summary>
    /// <param name="changeCount"></param>
    public void FightPowerChangedNotify(int changeCount)
    {
        // Writes the given value as the fight power number and refreshes the nickname colour with
        // it. Nothing happens if the number group was not found.
        if (mFightPowerNum != null)
        {
            mFightPowerNum.Text = changeCount.ToString();
            ShowNickName();
        }
    }
}
