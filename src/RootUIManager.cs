using System;
using System.Collections;
using System.Collections.Generic;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Strings;
using UnityEngine;

/// <summary>
/// RootUIManager has no base class, so it has no Unity lifecycle of its own. The static instance
/// keeps its dictionaries and list across calls until Init or ScreenRootInject resets them.
/// </summary>
public class RootUIManager
{
    /// <summary>
    /// The first access runs the private constructor, which calls Init, and Init stores the new
    /// object in m_instance itself. The assignment in this getter therefore stores the same
    /// reference again. Later accesses return that object, and calling Init on it resets its state
    /// in place rather than replacing it.
    /// </summary>
    public static RootUIManager Instance
    {
        get
        {
            if (RootUIManager.m_instance == null)
            {
                RootUIManager.m_instance = new RootUIManager();
            }
            return RootUIManager.m_instance;
        }
    }

    /// <summary>
    /// This holds the last screen opened on the Default or Flat layer, as ScreenActive sets it,
    /// unless LoadMainUIFinish or an outside caller overwrites it through the setter, which accepts
    /// any value without checks. Closing a screen does not change it, so it can name a screen that
    /// is no longer shown.
    /// </summary>
    public SCREEN_TYPE CurrentScreen
    {
        get
        {
            return this.m_curScreen;
        }
        set
        {
            this.m_curScreen = value;
        }
    }

    /// <summary>
    /// This holds the screen to open once MAINUI has finished loading. LoadMainUIFinish consumes it
    /// and resets it to INVALID.
    /// </summary>
    public SCREEN_TYPE LoadMainUINeedOpen { get; set; }

    /// <summary>
    /// Init may run again on the live instance. It clears the page stack and rebuilds the config
    /// list. The screen registry is emptied without destroying objects, so screens load afresh
    /// afterwards.
    /// </summary>
    public void Init()
    {
        // The pending screen is cleared first, so a value left over from before a reinit is not
        // opened by the next LoadMainUIFinish.
        this.LoadMainUINeedOpen = SCREEN_TYPE.INVALID;
        // Init starts CurrentScreen at MAINUI, but ScreenRootInject later sets it to INVALID. The
        // value a caller sees therefore depends on whether the roots have been injected yet.
        this.m_curScreen = SCREEN_TYPE.MAINUI;
        // The page stack in PageManager is emptied along with this class's state. LoadMainUIFinish
        // later asks the same PageManager for its next screen through TryShowNextScreen.
        PageManager.GetInstance().ClearPages();
        this.ScreenConfInject();
        // The instance is assigned here as well as in the getter, because the private constructor
        // calls Init.
        RootUIManager.m_instance = this;
        // Only the screen registry is cleared here. m_dic_root and m_curScreenType keep their
        // contents until ScreenRootInject runs again, so after a reinit the layer slots can still
        // name screens from before.
        this.m_dic_Screen.Clear();
    }

    /// <summary>
    /// The constructor is private, so the Instance getter is the only way to create the object.
    /// Field initializers run before this body, so the lists and dictionaries that Init clears
    /// already exist when it is called.
    /// </summary>
    private RootUIManager()
    {
        this.Init();
    }

    /// <summary>
    /// This must run after the scene holding the layer roots has loaded, because GameObject.Find
    /// only returns active objects in loaded scenes. An inactive root is stored as null just like a
    /// missing one.
    /// </summary>
    public void ScreenRootInject()
    {
        // This must run before any screen is opened. OpenScreenCorotain and CloseAllScreenButOne
        // read m_curScreenType with the indexer, which throws for a layout that was never filled
        // in. Every layout starts as INVALID, meaning nothing is shown on that layer.
        this.m_curScreen = SCREEN_TYPE.INVALID;
        // Each layer root is found by name in the loaded scene. A root that is missing is stored
        // as null, and LoadScreen and GetRootOfScreen then refuse to place screens on that layer.
        GameObject defaultRoot = GameObject.Find(EncodedStringCache.GetDefaultRootName());
        this.m_dic_root[ScreenLayout.Default] = defaultRoot;
        GameObject flatRoot = GameObject.Find(EncodedStringCache.GetFlatRootName());
        this.m_dic_root[ScreenLayout.Flat] = flatRoot;
        GameObject wideRoot = GameObject.Find(EncodedStringCache.GetWideRootName());
        this.m_dic_root[ScreenLayout.Wide] = wideRoot;
        GameObject narrowRoot = GameObject.Find(EncodedStringCache.GetNarrowRootName());
        this.m_dic_root[ScreenLayout.Narrow] = narrowRoot;
        GameObject tallRoot = GameObject.Find(EncodedStringCache.GetTallRootName());
        this.m_dic_root[ScreenLayout.Tall] = tallRoot;
        GameObject compactRoot = GameObject.Find(EncodedStringCache.GetCompactRootName());
        this.m_dic_root[ScreenLayout.Compact] = compactRoot;
        // The slots are written with the indexer, which adds a key when it is absent, so after
        // this call each of the six layouts has both a root entry and a slot entry. Running this
        // again marks every slot INVALID without closing any screen that is currently shown.
        this.m_curScreenType[ScreenLayout.Default] = SCREEN_TYPE.INVALID;
        this.m_curScreenType[ScreenLayout.Flat] = SCREEN_TYPE.INVALID;
        this.m_curScreenType[ScreenLayout.Wide] = SCREEN_TYPE.INVALID;
        this.m_curScreenType[ScreenLayout.Tall] = SCREEN_TYPE.INVALID;
        this.m_curScreenType[ScreenLayout.Compact] = SCREEN_TYPE.INVALID;
        this.m_curScreenType[ScreenLayout.Narrow] = SCREEN_TYPE.INVALID;
    }

    /// <summary>
    /// Every later lookup of layer, prefab path, module or close behaviour reads this list. A
    /// screen type that is not listed here cannot be loaded, because LoadScreen rejects the INVALID
    /// fallback config that GetScreenConf returns for it.
    /// </summary>
    private void ScreenConfInject()
    {
        // The list is cleared first so that a repeated Init does not append a second copy of every
        // entry.
        this.m_screen_confs.Clear();
        // MAINUI sits on Default and is cached on close, so returning to it reactivates the same
        // object with its earlier state. Its module is MAGE, so SwitchTargetScreen never refuses
        // it, and it opens whenever its root and prefab exist.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MAINUI, ScreenLayout.Default, EncodedStringCache.GetMainUiPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // GOODLUCKDRAW shares the Default slot with MAINUI. Opening it through OpenScreenCorotain
        // while MAINUI shows therefore closes MAINUI, and closing GOODLUCKDRAW destroys it and
        // unloads unused assets, because its need_delete is true.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GOODLUCKDRAW, ScreenLayout.Default, EncodedStringCache.GetGoodLuckDrawPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.USERDETAILINFOSCREEN, ScreenLayout.Compact, EncodedStringCache.GetUserDetailInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // LoadMainUIFinish opens this Compact screen when the player info reports a level-up. As a
        // Compact entry it survives CloseAllScreenButOne, and because need_delete is true, each
        // close destroys it so the next level-up loads the prefab again.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.USERDETAINFOSCREEN_RANK, ScreenLayout.Compact, EncodedStringCache.GetUserDetailRankPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // SETTINGSCREEN is one of the few Narrow entries. Narrow screens are closed by
        // CloseAllScreenButOne and by a network break other than a timeout, but
        // DestroyAllScreenButMainUI does not sweep their layer.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SETTINGSCREEN, ScreenLayout.Narrow, EncodedStringCache.GetSettingPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // Flat screens count as the current screen, so opening BAG sets CurrentScreen to BAG while
        // MAINUI stays open on Default. Closing BAG destroys and unregisters it, because
        // need_delete is true.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BAG, ScreenLayout.Flat, EncodedStringCache.GetBagPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ITEMDETAILINFOSCREEN, ScreenLayout.Compact, EncodedStringCache.GetItemDetailInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ITEMSYNTHESIS, ScreenLayout.Flat, EncodedStringCache.GetItemSynthesisPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // Wide screens such as this one leave CurrentScreen unchanged when opened. With
        // need_delete false, closing only deactivates it, and a later DestroyAllScreenButMainUI
        // removes the hidden object while its registry key remains.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.CHAPTERINFOSCREEN, ScreenLayout.Wide, EncodedStringCache.GetChapterInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // STAGEINFOSCREEN shares the Tall layer with SHOPSCREEN and AUTOBATTLE. Opening any one of
        // them through OpenScreenCorotain closes whichever other screen the Tall slot currently
        // names.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.STAGEINFOSCREEN, ScreenLayout.Tall, EncodedStringCache.GetStageInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ELITESTAGEINFOSCREEN, ScreenLayout.Compact, EncodedStringCache.GetEliteStageInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // This is the first entry whose module is not MAGE. SwitchTargetScreen and
        // SwitchTargetScreenDelayClose call ModuleUnlockCheck for it, and they refuse to open it
        // while the STAGE module's level or VIP requirement is unmet.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.STAGEENTERSCREEN, ScreenLayout.Flat, EncodedStringCache.GetStageEnterPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_STAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SHOPSCREEN, ScreenLayout.Tall, EncodedStringCache.GetShopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // This entry is on the Default layer and behind a module gate. A refused switch leaves
        // MAINUI in place, while an allowed one replaces MAINUI in the Default slot.
        // LoadMainUIFinish opens a pending Default screen without calling ModuleUnlockCheck.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BATTLEROOM_ENTER_SCREEN, ScreenLayout.Default, EncodedStringCache.GetBattleRoomEnterPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_BATTLEROOM, false));
        // TAKEOFFPROMPTSCREEN names the same BATTLEROOM module as BATTLEROOM_ENTER_SCREEN. One
        // unlock config therefore admits or refuses both, even though they sit on different
        // layers.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.TAKEOFFPROMPTSCREEN, ScreenLayout.Flat, EncodedStringCache.GetTakeOffPromptPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_BATTLEROOM, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.LEVELUPPROMPTSCREEN, ScreenLayout.Compact, EncodedStringCache.GetLevelUpPromptPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SPEEDUPPROMPTSCREEN, ScreenLayout.Wide, EncodedStringCache.GetLevelUpPromptPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.STRENGTHENPROMPTSCREEN, ScreenLayout.Tall, EncodedStringCache.GetStrengthenPromptPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // This screen is gated by the LEVELUP module. If that module has no unlock config,
        // ModuleUnlockCheck logs an error and SwitchTargetScreen returns false without showing a
        // prompt.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.LEVELUPOKSCREEN, ScreenLayout.Flat, EncodedStringCache.GetLevelUpOkPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_LEVELUP, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BREAKPROMPTSCREEN, ScreenLayout.Wide, EncodedStringCache.GetBreakPromptPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BREAKUPPROMPTSCREEN, ScreenLayout.Flat, EncodedStringCache.GetBreakUpPromptPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_BREAK, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MAINBATTLEINFOSCREEN, ScreenLayout.Flat, EncodedStringCache.GetMainBattleInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAINBATTLE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.AUTOBATTLE, ScreenLayout.Tall, EncodedStringCache.GetAutoBattlePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.PROMPTRECHARGESCREEN, ScreenLayout.Compact, EncodedStringCache.GetPromptRechargePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.STARTTAKINGSCREEN, ScreenLayout.Tall, EncodedStringCache.GetStartTakingPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MAINBATTLESCREEN, ScreenLayout.Compact, EncodedStringCache.GetMainBattlePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ALLRESULTSCREEN, ScreenLayout.Flat, EncodedStringCache.GetAllResultPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // REFRESHPROMPTSCREEN, MAINUI and NEWHEROSCREEN are the pending screens that the first
        // check in LoadMainUIFinish does not discard. Any other pending screen is dropped there
        // when no guide runs and the guide's screen is MAINUI.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.REFRESHPROMPTSCREEN, ScreenLayout.Flat, EncodedStringCache.GetRefreshPromptPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BATTLEROOMSCREEN, ScreenLayout.Wide, EncodedStringCache.GetBattleRoomPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BATTLEROOM_INVITE, ScreenLayout.Wide, EncodedStringCache.GetBattleRoomInvitePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BATTLEROOM_SEARCH, ScreenLayout.Wide, EncodedStringCache.GetBattleRoomSearchPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BATTLEROOM_INFO, ScreenLayout.Flat, EncodedStringCache.GetBattleRoomInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_BATTLEROOM_INFO, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BATTLESCREEN, ScreenLayout.Flat, EncodedStringCache.GetBattlePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DEYMOLETOPSCREEN, ScreenLayout.Compact, EncodedStringCache.GetDeymoletopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BLACKMARKETSCREEN, ScreenLayout.Flat, EncodedStringCache.GetBlackMarketPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // Opened through SwitchTargetScreen, this Flat screen is refused with the locked prompt
        // until the ARENA module's level and VIP requirements are met. Once it opens, it becomes
        // CurrentScreen.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ARENASCREEN, ScreenLayout.Flat, EncodedStringCache.GetArenaPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_ARENA, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MONSTERDETAILINFOSCREEN, ScreenLayout.Flat, EncodedStringCache.GetMonsterDetailInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MONSTERSYMBOLSCREEN, ScreenLayout.Flat, EncodedStringCache.GetMonsterSymbolPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.USERDETAILINFOSCREEN_RIVAL, ScreenLayout.Tall, EncodedStringCache.GetUserDetailRivalPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.LOG_POPSCREEN, ScreenLayout.Flat, EncodedStringCache.GetLogPopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.RESURRECTIONSCREEN, ScreenLayout.Flat, EncodedStringCache.GetResurrectionPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.NEWTIPSCREEN, ScreenLayout.Flat, EncodedStringCache.GetNewTipPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.APPRAISALPOPSCREEN, ScreenLayout.Flat, EncodedStringCache.GetAppraisalPopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.TEAMRIVALSCREEN, ScreenLayout.Flat, EncodedStringCache.GetTeamRivalPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.RIVALBATTLESCREEN, ScreenLayout.Compact, EncodedStringCache.GetRivalBattlePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MAILSCREEN, ScreenLayout.Tall, EncodedStringCache.GetMailPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ATTRIBUTELEVELUPSCREEN, ScreenLayout.Tall, EncodedStringCache.GetAttributeLevelUpPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // PVP and PVPPOPSCREEN name different modules. The popup is therefore gated by its own
        // config and can stay locked while PVP opens.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.PVP, ScreenLayout.Flat, EncodedStringCache.GetPvpPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_PVP, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.PVPPOPSCREEN, ScreenLayout.Flat, EncodedStringCache.GetPvpPopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_PVP_POP, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.QUERYSCREEN, ScreenLayout.Flat, EncodedStringCache.GetQueryPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.FRIENDPOPSCREEN, ScreenLayout.Wide, EncodedStringCache.GetFriendPopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.FRIENDLISTSCREEN, ScreenLayout.Wide, EncodedStringCache.GetFriendListPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // QUERYPOPSCREEN is on Narrow with need_delete false, so it is only deactivated on close.
        // Because DestroyAllScreenButMainUI skips Narrow, the hidden object stays in the scene and
        // is reused on the next open.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.QUERYPOPSCREEN, ScreenLayout.Narrow, EncodedStringCache.GetQueryPopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ACTIVITYSCREEN, ScreenLayout.Wide, EncodedStringCache.GetActivityPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SIGNINSCREEN, ScreenLayout.Wide, EncodedStringCache.GetSignInPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SIGN_IN_REWARDS, ScreenLayout.Compact, EncodedStringCache.GetSignInRewardPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SIGN_IN_DIALOG, ScreenLayout.Compact, EncodedStringCache.GetRepairSignInPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DAILY_TASK_SCREEN, ScreenLayout.Wide, EncodedStringCache.GetDailyTaskPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ChatScreen, ScreenLayout.Tall, EncodedStringCache.GetChatPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.EQUIP_ALL_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetEquipAllPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_CHANGE_NICK_NAME_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetChangeNickNamePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_HERO_TRAIN_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetHeroTrainPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_EQUIP_STRENGTHEN_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetEquipStrengthenPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.LIMITEDCALLSCREEN, ScreenLayout.Wide, EncodedStringCache.GetLimitedCallPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // OpenRechargeScreen opens this Wide popup after closing everything except MAINUI or
        // GOODLUCKDRAW. With need_delete false, repeated recharge prompts reuse one cached
        // instance.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GIFTPOPSCREEN, ScreenLayout.Wide, EncodedStringCache.GetGiftPopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DECOMPOSEPOPSCREEN, ScreenLayout.Flat, EncodedStringCache.GetDecomposePopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ACTIVITYSUBSCREEN, ScreenLayout.Tall, EncodedStringCache.GetActivitySubPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DAILYSTAGESCREEN, ScreenLayout.Tall, EncodedStringCache.GetDailyStagePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DAILYSTAGEPOPSCREEN, ScreenLayout.Flat, EncodedStringCache.GetDailyStagePopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DAILYTOWERSCREEN, ScreenLayout.Wide, EncodedStringCache.GetDailyTowerPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.TOWERBATTLESCREEN, ScreenLayout.Wide, EncodedStringCache.GetTowerBattlePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ANOUNCEPOPSCREEN, ScreenLayout.Wide, EncodedStringCache.GetAnnouncePopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GETGLORYSCREEN, ScreenLayout.Wide, EncodedStringCache.GetGloryPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ACTIVITYCOMMENTSCREEN, ScreenLayout.Wide, EncodedStringCache.GetActivityCommentPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HEROTEAMSCREEN, ScreenLayout.Flat, EncodedStringCache.GetHeroTeamPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.EPICBATTLESCREEN, ScreenLayout.Wide, EncodedStringCache.GetEpicBattlePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.EPICBATTLEPOPSCREEN, ScreenLayout.Flat, EncodedStringCache.GetEpicBattlePopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.EPICBATTLESUBSCREEN, ScreenLayout.Compact, EncodedStringCache.GetEpicBattleSubPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.EPICBATTLEFIRSTPASSSCREEN, ScreenLayout.Wide, EncodedStringCache.GetEpicBattleFirstPassPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.RANUTURAUMSCREEN, ScreenLayout.Flat, EncodedStringCache.GetRanuturaumPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.RANUTURAUMDENSCREEN, ScreenLayout.Wide, EncodedStringCache.GetRanuturaumDenPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.RANUTURAUMCHALLENGEPRIZESCREEN, ScreenLayout.Tall, EncodedStringCache.GetRanuturaumChallengePrizePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MONSTERRECORDSCREEN, ScreenLayout.Flat, EncodedStringCache.GetMonsterRecordPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.CHALLENGEPRIZESCREEN, ScreenLayout.Wide, EncodedStringCache.GetChallengePrizePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ATTRIBUTEPOPSCREEN, ScreenLayout.Tall, EncodedStringCache.GetAttributePopPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // LoadMainUIFinish treats this pending screen specially. MAINUI is not loaded first, and
        // when m_curScreen is not on Default, GOODLUCKDRAW replaces MAINUI before this Flat screen
        // opens.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.CANDY_SUMMON_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetCandySummonPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HEROUPFINISHEDSCREEN, ScreenLayout.Flat, EncodedStringCache.GetHeroUpFinishedPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HATCHSCREEN, ScreenLayout.Wide, EncodedStringCache.GetHatchPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HEROCHILDTRAINSCREEN, ScreenLayout.Narrow, EncodedStringCache.GetHeroChildTrainPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HEROCHILDLEVELUPSCREEN, ScreenLayout.Wide, EncodedStringCache.GetHeroChildLevelUpPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DRAWCARDSCREEN, ScreenLayout.Wide, EncodedStringCache.GetDrawCardPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // This is the only entry on the DRAWCARD module, so that module's config alone decides
        // whether SwitchTargetScreen opens it. Like CANDY_SUMMON_SCREEN, it opens from
        // LoadMainUIFinish without MAINUI being loaded first.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DRAWCARDCHANCEPOPLISTSCREEN, ScreenLayout.Flat, EncodedStringCache.GetDrawCardChancePopListPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_DRAWCARD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DRAWCARDRECORDLISTSCREEN, ScreenLayout.Wide, EncodedStringCache.GetDrawCardRecordListPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DRAWCARDCHANCEPOPARROWSCREEN, ScreenLayout.Tall, EncodedStringCache.GetDrawCardChancePopArrowPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.DRAWCARDCLOSEINTRODUCESCREEN, ScreenLayout.Tall, EncodedStringCache.GetDrawCardCloseIntroducePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.LEVELGUIDESCREEN, ScreenLayout.Tall, EncodedStringCache.GetLevelGuidePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        // The path is given as a literal here. Like every Label, it is passed unchanged to
        // Resources.Load and also becomes the instance's name under the Flat root.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDLIST, ScreenLayout.Flat, "UI/Screen/Guild/GuildListScreen", GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDCREATE, ScreenLayout.Flat, EncodedStringCache.GetGuildCreatePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDSTORAGESCREEN, ScreenLayout.Compact, EncodedStringCache.GetGuildStoragePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDMANAGESCREEN, ScreenLayout.Compact, EncodedStringCache.GetGuildManagePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDSKILLLIST, ScreenLayout.Flat, EncodedStringCache.GetGuildSkillListPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD_SKILL, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDINFO, ScreenLayout.Wide, EncodedStringCache.GetGuildInfoPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDSKILLRECORDLINE, ScreenLayout.Wide, EncodedStringCache.GetGuildSkillRecordLinePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILD_DESTROY_LINE, ScreenLayout.Wide, EncodedStringCache.GetGuildDestroyLinePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDAPPLYLIST, ScreenLayout.Wide, EncodedStringCache.GetGuildApplyListPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDBATTLELINE, ScreenLayout.Tall, EncodedStringCache.GetGuildBattleLinePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDBATTLEPOPLINE, ScreenLayout.Wide, EncodedStringCache.GetGuildBattlePopLinePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILDCHECKMEMBERLINE, ScreenLayout.Flat, EncodedStringCache.GetGuildCheckMemberLinePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ARTIFACTMERGESCREEN, ScreenLayout.Tall, EncodedStringCache.GetArtifactMergePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // Every entry from here through SCREEN_116, along with GUILDLIST above, uses the GUILD
        // module. One unlock config therefore gates all of them through SwitchTargetScreen.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GACHASCREEN, ScreenLayout.Flat, EncodedStringCache.GetGachaPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.PETBOXSCREEN, ScreenLayout.Flat, EncodedStringCache.GetPetBoxPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SUMMON_MAIN_SCREEN, ScreenLayout.Wide, EncodedStringCache.GetSummonMainPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SUMMON_HATCH_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetSummonHatchPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SUMMON_MATERIAL_SCREEN, ScreenLayout.Wide, EncodedStringCache.GetSummonMaterialPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SUMMON_TRAINING_SCREEN, ScreenLayout.Wide, EncodedStringCache.GetSummonTrainingPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SUMMON_INCREASE_LEVEL_SCREEN, ScreenLayout.Tall, EncodedStringCache.GetSummonIncreaseLevelPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SUMMON_INCREASE_LEVEL_SUCCESS_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetSummonIncreaseLevelSuccessPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.CANDY_HINT_SCREEN, ScreenLayout.Wide, EncodedStringCache.GetCandyHintPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.CANDY_MAIN_SCREEN, ScreenLayout.Tall, EncodedStringCache.GetCandyMainPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.CANDY_CONSUME_SCREEN, ScreenLayout.Tall, EncodedStringCache.GetCandyConsumePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HEROCHILDSCREEN, ScreenLayout.Tall, EncodedStringCache.GetHeroChildPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.CONVERT_SWITCH_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetConvertSwitchPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_118, ScreenLayout.Wide, EncodedStringCache.GetScreen118Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_119, ScreenLayout.Tall, EncodedStringCache.GetScreen119Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_120, ScreenLayout.Tall, EncodedStringCache.GetScreen120Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_116, ScreenLayout.Tall, EncodedStringCache.GetScreen116Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_GUILD, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_104, ScreenLayout.Compact, EncodedStringCache.GetScreen104Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_103, ScreenLayout.Tall, EncodedStringCache.GetScreen103Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_122, ScreenLayout.Flat, EncodedStringCache.GetScreen122Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_123, ScreenLayout.Compact, EncodedStringCache.GetScreen123Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_124, ScreenLayout.Compact, EncodedStringCache.GetScreen124Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_125, ScreenLayout.Flat, EncodedStringCache.GetScreen125Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_126, ScreenLayout.Flat, EncodedStringCache.GetScreen126Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.NEWHEROSCREEN, ScreenLayout.Tall, EncodedStringCache.GetNewHeroPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_128, ScreenLayout.Tall, EncodedStringCache.GetScreen128Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        // These four entries share the EXTEND_129 module, so a single unlock config decides
        // whether any of them can be switched to.
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_129, ScreenLayout.Flat, EncodedStringCache.GetScreen129Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_EXTEND_129, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_130, ScreenLayout.Wide, EncodedStringCache.GetScreen130Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_EXTEND_129, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_131, ScreenLayout.Wide, EncodedStringCache.GetScreen131Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_EXTEND_129, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_132, ScreenLayout.Compact, EncodedStringCache.GetScreen132Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_EXTEND_129, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_133, ScreenLayout.Flat, EncodedStringCache.GetScreen133Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_EXTEND_133, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_135, ScreenLayout.Flat, EncodedStringCache.GetScreen135Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_EXTEND_135, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_134, ScreenLayout.Flat, EncodedStringCache.GetScreen134Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_136, ScreenLayout.Wide, EncodedStringCache.GetScreen136Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_137, ScreenLayout.Tall, EncodedStringCache.GetScreen137Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_138, ScreenLayout.Flat, EncodedStringCache.GetScreen138Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_139, ScreenLayout.Wide, EncodedStringCache.GetScreen139Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_140, ScreenLayout.Compact, EncodedStringCache.GetScreen140Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_141, ScreenLayout.Compact, EncodedStringCache.GetScreen141Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_142, ScreenLayout.Wide, EncodedStringCache.GetScreen142Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_143, ScreenLayout.Tall, EncodedStringCache.GetScreen143Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_144, ScreenLayout.Compact, EncodedStringCache.GetScreen144Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_145, ScreenLayout.Flat, EncodedStringCache.GetScreen145Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_146, ScreenLayout.Tall, EncodedStringCache.GetScreen146Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_146, ScreenLayout.Tall, EncodedStringCache.GetScreen146Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_148, ScreenLayout.Tall, EncodedStringCache.GetScreen148Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_147, ScreenLayout.Flat, EncodedStringCache.GetScreen147Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_EXTEND_147, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_149, ScreenLayout.Wide, EncodedStringCache.GetScreen149Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_150, ScreenLayout.Wide, EncodedStringCache.GetScreen150Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_151, ScreenLayout.Compact, EncodedStringCache.GetScreen151Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_152, ScreenLayout.Tall, EncodedStringCache.GetScreen152Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_153, ScreenLayout.Wide, EncodedStringCache.GetScreen153Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_154, ScreenLayout.Wide, EncodedStringCache.GetScreen154Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_155, ScreenLayout.Wide, EncodedStringCache.GetScreen155Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_156, ScreenLayout.Tall, EncodedStringCache.GetScreen156Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_157, ScreenLayout.Compact, EncodedStringCache.GetScreen157Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_158, ScreenLayout.Tall, EncodedStringCache.GetScreen158Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_159, ScreenLayout.Compact, EncodedStringCache.GetScreen159Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_160, ScreenLayout.Compact, EncodedStringCache.GetScreen160Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_161, ScreenLayout.Wide, EncodedStringCache.GetScreen161Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_162, ScreenLayout.Tall, EncodedStringCache.GetScreen162Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_167, ScreenLayout.Flat, EncodedStringCache.GetScreen167Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_168, ScreenLayout.Compact, EncodedStringCache.GetScreen168Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_169, ScreenLayout.Compact, EncodedStringCache.GetScreen169Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_161, ScreenLayout.Flat, EncodedStringCache.GetScreen161Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_163, ScreenLayout.Wide, EncodedStringCache.GetScreen163Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_164, ScreenLayout.Wide, EncodedStringCache.GetScreen164Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_165, ScreenLayout.Wide, EncodedStringCache.GetScreen165Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_166, ScreenLayout.Wide, EncodedStringCache.GetScreen166Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_162, ScreenLayout.Wide, EncodedStringCache.GetScreen162Path(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_TYPE_COLOSSUS, ScreenLayout.Flat, EncodedStringCache.GetConquestTowerPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_ATHLETICS_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetAthleticsPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_FIGHT_MASTER_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetFightMasterPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_SNATCH_CHIP_SELECTION_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetSnatchChipSelectionPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_SMITHY_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetSmithyPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_MYSTERIOUS_STORE_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetMysteriousStorePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_GUILD_MAIN_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetGuildMainPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_WORLD_BOSS_MAIN_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetWorldBossMainPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_ALL_RANKING_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetAllRankingPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_PVE_RANKING_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetPveRankingPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HERO_LIST_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetHeroListScreenPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_PROFESSIONAL_SKILL_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetProfessionalSkillPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_FINGER_GOLD_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetFingerGoldPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_TEAM_TALENT_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetTeamTalentPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_FIRST_RECHARGE_PACKAGE_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetFirstRechargePackagePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_OPEN_CHEST_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetOpenChestPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MORESCREEN, ScreenLayout.Compact, EncodedStringCache.GetMorePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.AccuFundScreen, ScreenLayout.Compact, EncodedStringCache.GetAccuFundPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_HERO_STAR_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetHeroStarPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_EQUIP_REFINE_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetEquipRefinePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_COMMON_TIP_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetCommonTipPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.TAVERN, ScreenLayout.Flat, EncodedStringCache.GetDrunkeryPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.MineScreen, ScreenLayout.Flat, EncodedStringCache.GetMinePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_FORMATION, ScreenLayout.Flat, EncodedStringCache.GetTrialPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILD_LAUNCH_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetGuildLaunchPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.PVE_REWARD, ScreenLayout.Flat, EncodedStringCache.GetRewardPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_EQUIP_SELL_AFFIRM_POP, ScreenLayout.Compact, EncodedStringCache.GetEquipSellAffirmPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.EQUIP_DETAIL, ScreenLayout.Compact, EncodedStringCache.GetEquipDetailPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP2_SKILL_DETAIL_SCREEN, ScreenLayout.Tall, EncodedStringCache.GetSkillDetailPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_REPORT_PROBLEM_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetReportProblemPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_ITEM_GET, ScreenLayout.Compact, EncodedStringCache.GetItemGetPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_SHORTCUT_USE_RES_PROP, ScreenLayout.Compact, EncodedStringCache.GetPromptUseResPropPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCR_ACTBIGLEVEL, ScreenLayout.Flat, EncodedStringCache.GetActBigLevelPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HALL_SCRENN, ScreenLayout.Tall, EncodedStringCache.GetHeroJoinPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.PROMPTTOWARDSFUNCTION, ScreenLayout.Compact, EncodedStringCache.GetPromptTowardFunctionPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCR_DIFFICULTYSELECTION, ScreenLayout.Compact, EncodedStringCache.GetDifficultySelectionPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.CHALLENGEGOLDORE, ScreenLayout.Compact, EncodedStringCache.GetChallengeGoldOrePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_CHANGE_PROFILE_ICON_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetChangeProfileIconPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_TYPE_JEWELRY_DETAIL, ScreenLayout.Compact, EncodedStringCache.GetJewelryDetailPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ST_JEWELRY_STRENGTHEN, ScreenLayout.Compact, EncodedStringCache.GetJewelryStrengthenPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_JEWELRY_REFINE, ScreenLayout.Compact, EncodedStringCache.GetJewelryRefinePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_SNATCH_PLAYER, ScreenLayout.Compact, EncodedStringCache.GetSnatchPlayerPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_READY_TO_SNATCH_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetReadyToSnatchPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SNATCH_VALUE_DISPLAY, ScreenLayout.Tall, EncodedStringCache.GetSnatchRecordsPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HeroEquipEquipment, ScreenLayout.Compact, EncodedStringCache.GetHeroEquipEquipmentPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_HERO_DEGREE_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetHeroDegreePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ITEM_SELECT_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetSelectSmithyItemPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.BIG_LEVEL_REWARD, ScreenLayout.Tall, EncodedStringCache.GetBigLevelRewardPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP2_REWARDBOX_DETAIL_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetRewardBoxDetailPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.OFFICIAL_ACTIVITY_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetFutureSignInRewardPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_ARENA_BESTORDER_REWARD, ScreenLayout.Compact, EncodedStringCache.GetArenaBestOrderRewardPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ATLAS_SHOW_VIEW_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetHandBookPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ROAM_PVP_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetHeroFightSelectPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_BEAUTY_GIFT_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetBeautyGiftPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_MAIL_DETAIL, ScreenLayout.Compact, EncodedStringCache.GetMailDetailPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.TAILOR_REWARDS_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetTailorRewardsPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.WORLDBOSSSHOP, ScreenLayout.Compact, EncodedStringCache.GetWorldBossRankPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_WORLD_BOSS_DEAD_NOTICE, ScreenLayout.Compact, EncodedStringCache.GetWorldBossDeadNoticePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_CONQUEST_TOWER_REWARD_PREWARD_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetConquestTowerRewardPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ONE_CONQUEST_TOWER_MYSTERY_MAIN, ScreenLayout.Tall, EncodedStringCache.GetMysteryLayerPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ST_HERO_STAR_SUCCESS, ScreenLayout.Tall, EncodedStringCache.GetHeroStarSuccessPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_HERO_UNLOCK_SKILL_SCREEN, ScreenLayout.Tall, EncodedStringCache.GetHeroUnlockSkillPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_ITEM_SOURCE_SCREEN, ScreenLayout.Tall, EncodedStringCache.GetItemSourcePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, false));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.FIGHT_MASTER_ORDER, ScreenLayout.Compact, EncodedStringCache.GetFightMasterOrderPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_FIGHT_MASTER_RECORD_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetFightMasterRecordPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.REWARD_PREVIEW, ScreenLayout.Compact, EncodedStringCache.GetFightMasterRewardsPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ADVANCE_LOTTERY, ScreenLayout.Tall, EncodedStringCache.GetGoldFingerPromptPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_MOP_UP_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetMopUpPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_102_VIP_SHOW_CHANGED, ScreenLayout.Compact, EncodedStringCache.GetVipChangeShowPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.eScreenGuildCenter, ScreenLayout.Flat, EncodedStringCache.GetGuildCenterPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_GUILD_HALL_SCREEN, ScreenLayout.Flat, EncodedStringCache.GetGuildHallPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_UI_GUILD_MEMBERS, ScreenLayout.Flat, EncodedStringCache.GetGuildMembersPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.GUILD_SET_NOTICE_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetGuildNoticePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_WORSHIP_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetWorshipPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.POP_GUILD_LEVEL_HURT_RANK_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetGuildLevelHurtRankPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_COURAGE_TRIAL_DETAIL, ScreenLayout.Tall, EncodedStringCache.GetCourageTrialDetailPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ExpStorageScreen, ScreenLayout.Compact, EncodedStringCache.GetExpStoragePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.HEROJOURNEY_AWARDLISTPOP, ScreenLayout.Compact, EncodedStringCache.GetHeroJourneyAwardListPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.ST_HERO_DETAIL, ScreenLayout.Compact, EncodedStringCache.GetHeroDetailPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SCREEN_ZHULU, ScreenLayout.Flat, EncodedStringCache.GetZhuluPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.SPRING_FEST_SCREEN, ScreenLayout.Compact, EncodedStringCache.GetSpringFestPath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
        this.m_screen_confs.Add(this.CreateScreenConf(SCREEN_TYPE.WORLD_EXCHANGE, ScreenLayout.Compact, EncodedStringCache.GetWorldExchangePath(), GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE, true));
    }

    /// <summary>
    /// The level argument becomes Layout, which picks both the root the instance is parented under
    /// and the m_curScreenType slot it takes. The asset_name argument becomes Label, which is used
    /// both as the Resources.Load path and as the instance's name in the hierarchy.
    /// </summary>
    private ScreenInfo CreateScreenConf(SCREEN_TYPE type, ScreenLayout level, string asset_name, GameConfig.QMModuleType moduleType, bool need_delete)
    {
        ScreenInfo screenConf = new ScreenInfo();
        screenConf.ScreenType = type;
        screenConf.Layout = level;
        screenConf.Label = asset_name;
        screenConf.ModuleType = moduleType;
        // The need_delete argument lands in IsVisible, and ScreenActive reads that flag when a
        // screen closes. True means closing destroys and unregisters the screen, so the next open
        // loads the asset again. False means closing only deactivates the cached object.
        screenConf.IsVisible = need_delete;
        return screenConf;
    }

    /// <summary>
    /// The lookup is a linear scan that returns the first entry with a matching type. If a type is
    /// listed more than once, only its earliest entry's layout, path and module are ever used.
    /// </summary>
    public ScreenInfo GetScreenConf(SCREEN_TYPE type)
    {
        // Each call scans the list up to the match. ScreenActive calls this several times per
        // open, so the cost of a switch grows with the number of entries.
        for (int i = 0; i < this.m_screen_confs.Count; i++)
        {
            if (this.m_screen_confs[i].ScreenType == type)
            {
                return this.m_screen_confs[i];
            }
        }
        // An unlisted type gets a new fallback object on each call, with only its layout, type and
        // module set. Callers recognise it by its INVALID ScreenType. ScreenActive then neither
        // fills a slot nor loads anything, and SwitchTargetScreen lets it through because its
        // module is MAGE.
        return new ScreenInfo
        {
            Layout = ScreenLayout.Narrow,
            ScreenType = SCREEN_TYPE.INVALID,
            ModuleType = GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE
        };
    }

    /// <summary>
    /// This only touches the Default, Flat, Wide, Tall and Narrow layers, so a screen on Compact
    /// stays open. Each cleared layer is reset to INVALID. Passing INVALID as butOne does nothing
    /// at all.
    /// </summary>
    public void CloseAllScreenButOne(SCREEN_TYPE butOne)
    {
        // For example, with MAINUI on Default, BAG on Flat and SHOPSCREEN on Tall,
        // CloseAllScreenButOne(MAINUI) destroys BAG, deactivates the cached SHOPSCREEN, and sets
        // the Flat and Tall slots to INVALID. A slot that already holds INVALID is passed to
        // ScreenActive, which ignores it. CheckAllScreen is not called, so the main scene is not
        // re-evaluated here. The slot indexer requires ScreenRootInject to have run.
        if (this.m_curScreenType != null && butOne != SCREEN_TYPE.INVALID)
        {
            if (this.m_curScreenType[ScreenLayout.Default] != butOne)
            {
                this.ScreenActive(this.m_curScreenType[ScreenLayout.Default], false);
                this.m_curScreenType[ScreenLayout.Default] = SCREEN_TYPE.INVALID;
            }
            if (this.m_curScreenType[ScreenLayout.Flat] != butOne)
            {
                this.ScreenActive(this.m_curScreenType[ScreenLayout.Flat], false);
                this.m_curScreenType[ScreenLayout.Flat] = SCREEN_TYPE.INVALID;
            }
            if (this.m_curScreenType[ScreenLayout.Wide] != butOne)
            {
                this.ScreenActive(this.m_curScreenType[ScreenLayout.Wide], false);
                this.m_curScreenType[ScreenLayout.Wide] = SCREEN_TYPE.INVALID;
            }
            if (this.m_curScreenType[ScreenLayout.Tall] != butOne)
            {
                this.ScreenActive(this.m_curScreenType[ScreenLayout.Tall], false);
                this.m_curScreenType[ScreenLayout.Tall] = SCREEN_TYPE.INVALID;
            }
            if (this.m_curScreenType[ScreenLayout.Narrow] != butOne)
            {
                this.ScreenActive(this.m_curScreenType[ScreenLayout.Narrow], false);
                this.m_curScreenType[ScreenLayout.Narrow] = SCREEN_TYPE.INVALID;
            }
        }
    }

    /// <summary>
    /// Only inactive children of the Flat, Wide, Tall and Compact roots are destroyed. Active
    /// screens survive, and the Default and Narrow layers are never swept.
    /// </summary>
    public void DestroyAllScreenButMainUI()
    {
        // m_curScreenType is only the guard here. The sweep reads m_dic_root through the indexer
        // and dereferences each root, so ScreenRootInject must have run and found all four roots.
        if (this.m_curScreenType != null)
        {
            // Layers are swept in a fixed order, and unused assets are unloaded only after all
            // four are done.
            this.DestoryPopLevelScreen(ScreenLayout.Flat);
            this.DestoryPopLevelScreen(ScreenLayout.Wide);
            this.DestoryPopLevelScreen(ScreenLayout.Tall);
            this.DestoryPopLevelScreen(ScreenLayout.Compact);
            Resources.UnloadUnusedAssets();
            // A full collection follows the unload so the memory from the destroyed screens is
            // reclaimed now rather than later.
            GC.Collect();
        }
    }

    /// <summary>
    /// Only direct children of the layer root are examined, and a child's activeSelf is tested
    /// rather than activeInHierarchy. A screen that ScreenActive deactivated is removed, while one
    /// that is still enabled itself stays even if an ancestor is hidden.
    /// </summary>
    private void DestoryPopLevelScreen(ScreenLayout level)
    {
        if (this.m_curScreenType != null)
        {
            // The loop runs backwards because each DestroyImmediate removes a child at once and
            // shifts the indices of the children after it.
            for (int i = this.m_dic_root[level].transform.childCount - 1; i >= 0; i--)
            {
                Transform child = this.m_dic_root[level].transform.GetChild(i);
                // Destroying a child here does not remove its m_dic_Screen entry. Unity's null
                // check then reports that entry as null, and ScreenActive loads a fresh instance
                // on the next open.
                if (child != null && !child.gameObject.activeSelf)
                {
                    UnityEngine.Object.DestroyImmediate(child.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// The indexer overwrites an existing entry. The earlier object stays in the scene but is no
    /// longer tracked. LoadScreen calls this for every new instance.
    /// </summary>
    public void RegisterScreen(SCREEN_TYPE type, GameObject go)
    {
        this.m_dic_Screen[type] = go;
    }

    /// <summary>
    /// Nothing happens for a type that was never registered. DestroyImmediate does not change the
    /// dictionary, so enumerating its keys while destroying does not invalidate the enumerator.
    /// </summary>
    public void DestoryScreenByScreenType(SCREEN_TYPE type)
    {
        // The key stays in m_dic_Screen with a destroyed object. GetIsPageOpen and ScreenActive
        // treat such an entry as null, and the next open reloads the asset.
        foreach (SCREEN_TYPE screen_TYPE in this.m_dic_Screen.Keys)
        {
            if (screen_TYPE == type)
            {
                UnityEngine.Object.DestroyImmediate(this.m_dic_Screen[screen_TYPE]);
            }
        }
    }

    public void UnRegisterScreen(SCREEN_TYPE type)
    {
        if (this.m_dic_Screen.ContainsKey(type))
        {
            // The entry is removed before Destroy is called. Destroy only takes effect at the end
            // of the frame, so a reopen in the same frame finds no entry and instantiates a new
            // copy instead of reusing the dying one.
            GameObject gameObject = this.m_dic_Screen[type];
            this.m_dic_Screen.Remove(type);
            UnityEngine.Object.Destroy(gameObject);
            // This records when a screen was last unregistered, in whole seconds.
            this.mLastUnregTime = GameUtility.GetNowSeconds();
            // Assets are unloaded on every unregister, so frequent closing of destroy-on-close
            // screens repeats this cost each time.
            Resources.UnloadUnusedAssets();
        }
        else
        {
            // A destroy-on-close screen that is closed without ever having been opened reaches
            // this branch, because ScreenActive calls UnRegisterScreen whenever the config's flag
            // is set. The missing entry is logged rather than thrown.
            UnityMiddleWare.Log(EncodedStringCache.GetUnregisterMissingPrefix() + type + EncodedStringCache.GetUnregisterMissingSuffix());
        }
    }

    /// <summary>
    /// The gate reads only the target's config, so leaving a screen of a locked module is not
    /// blocked. True means the switch was attempted, not that anything loaded: a missing root or
    /// prefab still returns true.
    /// </summary>
    public bool SwitchTargetScreen(SCREEN_TYPE from, SCREEN_TYPE to)
    {
        ScreenInfo screenConf = this.GetScreenConf(to);
        // MAGE modules skip the unlock lookup altogether. Any other module must pass
        // ModuleUnlockCheck, which shows the locked prompt on refusal and returns false without
        // opening anything.
        if (screenConf.ModuleType != GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE && !this.ModuleUnlockCheck(screenConf.ModuleType, true))
        {
            return false;
        }
        this.OpenScreenCorotain(from, to);
        return true;
    }

    /// <summary>
    /// Callers that name one screen leave it (close buttons, guild screens left after a guild change) and open nothing.
    /// </summary>
    public bool SwitchTargetScreen(SCREEN_TYPE from)
    {
        // GetScreenConf(INVALID) returns the MAGE fallback, so this overload never fails the
        // unlock check and always returns true.
        return this.SwitchTargetScreen(from, SCREEN_TYPE.INVALID);
    }

    /// <summary>
    /// This applies the same gate and return value as SwitchTargetScreen and differs only in when
    /// from is hidden.
    /// </summary>
    public bool SwitchTargetScreenDelayClose(SCREEN_TYPE from, SCREEN_TYPE to)
    {
        ScreenInfo screenConf = this.GetScreenConf(to);
        if (screenConf.ModuleType != GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE && !this.ModuleUnlockCheck(screenConf.ModuleType, true))
        {
            return false;
        }
        this.OpenScreenCorotainDelayClose(from, to);
        return true;
    }

    private void OpenScreenCorotainDelayClose(SCREEN_TYPE from, SCREEN_TYPE to)
    {
        ScreenInfo screenConf = this.GetScreenConf(to);
        // Switching a screen to itself does nothing, so the same screen is never hidden right
        // after being shown.
        if (from == to)
        {
            return;
        }
        // Unlike OpenScreenCorotain, this path never closes a third screen that already occupies
        // the target's layer. ScreenActive simply overwrites that layer's slot with to, and the
        // earlier occupant stays active.
        this.ScreenActive(to, true);
        // When both screens share a layer, from is hidden only after the frame ends. Until then
        // both objects are active under the same root. When the layers differ, or either type is
        // INVALID, from closes at once.
        if (from != SCREEN_TYPE.INVALID && to != SCREEN_TYPE.INVALID && screenConf.Layout == this.GetScreenConf(from).Layout)
        {
            // RootUIManager has no base class and cannot start coroutines itself, so the delayed
            // close runs on CoroutineDriver.
            CoroutineDriver.Instance.BeginCoroutine(this.SetScreenFalse(from));
        }
        else
        {
            this.ScreenActive(from, false);
            this.CheckAllScreen();
        }
    }

    /// <summary>
    /// Steps run in a fixed order: close the layer's previous occupant, open to, close from, then
    /// re-evaluate the main scene once.
    /// </summary>
    private void OpenScreenCorotain(SCREEN_TYPE from, SCREEN_TYPE to)
    {
        // For a type with no config, the fallback's Narrow layout is used. A switch to an unlisted
        // type therefore still closes whatever the Narrow slot names, while the open itself does
        // nothing.
        ScreenInfo screenConf = this.GetScreenConf(to);
        SCREEN_TYPE screen_TYPE = from;
        if (from == to)
        {
            return;
        }
        // When the target's layer already shows a different screen, that occupant is closed as
        // well as from. For example, opening SHOPSCREEN (Tall) from MAINUI while AUTOBATTLE (Tall)
        // is up closes AUTOBATTLE and MAINUI and opens the shop.
        if (to != SCREEN_TYPE.INVALID && this.m_curScreenType[screenConf.Layout] != SCREEN_TYPE.INVALID && to != this.m_curScreenType[screenConf.Layout])
        {
            screen_TYPE = this.m_curScreenType[screenConf.Layout];
        }
        // This skips the extra close when the occupant is from itself, because from is closed a
        // few lines below anyway.
        if (screen_TYPE != from && screen_TYPE != SCREEN_TYPE.INVALID)
        {
            this.ScreenActive(screen_TYPE, false);
        }
        this.ScreenActive(to, true);
        // from is closed after to is opened. A from of INVALID is ignored by ScreenActive, which
        // makes (INVALID, X) a plain open.
        this.ScreenActive(from, false);
        this.CheckAllScreen();
    }

    private IEnumerator SetScreenFalse(SCREEN_TYPE type)
    {
        // Waiting for the end of the frame lets the new screen render at least once before the old
        // one is hidden.
        yield return new WaitForEndOfFrame();
        // CheckAllScreen runs here, after the delayed close, rather than in
        // OpenScreenCorotainDelayClose, so the main scene stays as it was until the old screen is
        // hidden.
        this.ScreenActive(type, false);
        this.CheckAllScreen();
        yield break;
    }

    private void swapPageEvent(SCREEN_TYPE from, SCREEN_TYPE to)
    {
        // This runs only when both screens sit on the Default layer.
        if (this.GetScreenConf(from).Layout == ScreenLayout.Default && this.GetScreenConf(to).Layout == ScreenLayout.Default)
        {
            this.ScreenActive(SCREEN_TYPE.SETTINGSCREEN, true);
        }
    }

    private bool ShowMainscene(SCREEN_TYPE openScreen)
    {
        // Any screen other than MAINUI returns true without touching the main scene.
        return openScreen != SCREEN_TYPE.MAINUI || MainSceneManager.GetInstance().ShowMainScene();
    }

    /// <summary>
    /// Every switch path ends in this open and close step. An open fills the layer slot, updates
    /// CurrentScreen for Default and Flat, then reactivates the cached object or loads a new one. A
    /// close destroys through UnRegisterScreen when the config's flag is true and otherwise
    /// deactivates. This method does not call CheckAllScreen, so each caller does.
    /// </summary>
    private void ScreenActive(SCREEN_TYPE type, bool isOpen)
    {
        if (type == SCREEN_TYPE.INVALID)
        {
            return;
        }
        if (isOpen)
        {
            // The layer slot is updated even when the screen is already open, so the slot always
            // names the last screen opened on that layer.
            if (this.GetScreenConf(type).ScreenType != SCREEN_TYPE.INVALID)
            {
                this.m_curScreenType[this.GetScreenConf(type).Layout] = type;
            }
            // Only Default and Flat screens count as the current screen. Opening a popup on Wide,
            // Tall, Narrow or Compact leaves CurrentScreen unchanged.
            if (this.GetScreenConf(type).Layout == ScreenLayout.Default || this.GetScreenConf(type).Layout == ScreenLayout.Flat)
            {
                if (type != SCREEN_TYPE.INVALID)
                {
                    this.m_curScreen = type;
                }
            }
            // A screen already active in the hierarchy is neither re-enabled nor reloaded. Only
            // the bookkeeping above changes.
            if (!this.GetIsPageOpen(type))
            {
                if (type != SCREEN_TYPE.INVALID)
                {
                    // A cached instance is simply reactivated, which keeps whatever state it had
                    // when it was hidden.
                    if (this.m_dic_Screen.ContainsKey(type) && this.m_dic_Screen[type] != null)
                    {
                        this.m_dic_Screen[type].SetActive(isOpen);
                        return;
                    }
                    // This is reached only when the type is unregistered or its object was
                    // destroyed, because the branch above returns for a live cached object.
                    if (!this.m_dic_Screen.ContainsKey(type) || (this.m_dic_Screen.ContainsKey(type) && this.m_dic_Screen[type] == null))
                    {
                        // When LoadScreen returns null because the root or prefab is missing, the
                        // method returns without touching the scene. The layer slot, and for
                        // Default or Flat the CurrentScreen, were already set above, so they name
                        // a screen that is not shown.
                        GameObject gameObject = this.LoadScreen(type);
                        if (gameObject != null)
                        {
                            // The screen type is set before SetActive(true), so the UI component
                            // already knows its type when it becomes active.
                            BaseUI componentInChildren = UnityMiddleWare.GetComponentInChildren<BaseUI>(gameObject, true);
                            if (componentInChildren != null)
                            {
                                componentInChildren.SetScreenType(type);
                            }
                            gameObject.SetActive(isOpen);
                            return;
                        }
                    }
                }
            }
        }
        else
        {
            // The flag is read from the config rather than from the object. A screen with
            // need_delete true is therefore destroyed and unregistered even when it is closed
            // while already hidden.
            ScreenInfo screenConf = this.GetScreenConf(type);
            // The close path does not clear the layer slot in m_curScreenType. The slot keeps
            // naming the closed screen until something else opens on that layer.
            if (screenConf.IsVisible)
            {
                this.UnRegisterScreen(type);
            }
            else if (type != SCREEN_TYPE.INVALID && this.m_dic_Screen.ContainsKey(type) && this.m_dic_Screen[type] != null)
            {
                this.m_dic_Screen[type].SetActive(isOpen);
            }
        }
    }

    /// <summary>
    /// The main scene is shown only when no layer holds an open screen other than MAINUI. A slot
    /// that still names a closed screen does not count, because GetIsPageOpen checks the live
    /// object.
    /// </summary>
    private void CheckAllScreen()
    {
        if (this.m_curScreenType != null && this.m_curScreenType.Count > 0)
        {
            bool flag = true;
            // For example, MAINUI on Default plus a hidden, cached SHOPSCREEN still named in the
            // Tall slot leaves the main scene shown. An active BAG on Flat hides it.
            foreach (ScreenLayout key in Enum.GetValues(typeof(ScreenLayout)))
            {
                if (this.m_curScreenType.ContainsKey(key) && this.m_curScreenType[key] != SCREEN_TYPE.INVALID && this.m_curScreenType[key] != SCREEN_TYPE.MAINUI && this.GetIsPageOpen(this.m_curScreenType[key]))
                {
                    flag = false;
                }
            }
            if (flag)
            {
                MainSceneManager.GetInstance().ShowMainScene();
            }
            else
            {
                MainSceneManager.GetInstance().HideMainScene();
            }
        }
    }

    private GameObject LoadScreen(SCREEN_TYPE type)
    {
        // This returns null without logging when the layer root is missing or the type has no
        // config, and ScreenActive then skips the open.
        ScreenInfo screenConf = this.GetScreenConf(type);
        if (this.m_dic_root.ContainsKey(screenConf.Layout) && this.m_dic_root[screenConf.Layout] != null && screenConf.ScreenType != SCREEN_TYPE.INVALID)
        {
            // The config's Label is the Resources path. A missing asset returns null, and nothing
            // is registered for it.
            GameObject gameObject = Resources.Load(screenConf.Label) as GameObject;
            if (gameObject != null)
            {
                // The loaded prefab is replaced by its clone, so the returned object and the
                // registry hold the scene instance, not the asset.
                gameObject = (UnityEngine.Object.Instantiate(gameObject) as GameObject);
                // The instance is registered before it is parented, so the registry and the layer
                // root both hold it from this point on.
                this.RegisterScreen(type, gameObject);
                this.AddScreenToRoot(screenConf, gameObject);
            }
            return gameObject;
        }
        return null;
    }

    /// <summary>
    /// The registered object is returned whether it is active or hidden. A destroyed object is
    /// still returned, but Unity's overloaded equality makes it compare equal to null, so callers'
    /// null checks treat it as absent.
    /// </summary>
    public GameObject GetPageGameObjectByType(SCREEN_TYPE type)
    {
        if (this.m_dic_Screen.ContainsKey(type))
        {
            return this.m_dic_Screen[type];
        }
        return null;
    }

    public bool GetIsPageOpen(SCREEN_TYPE type)
    {
        // An entry whose object was destroyed reports closed, because Unity's null check treats a
        // destroyed object as null.
        return this.m_dic_Screen.ContainsKey(type) && this.m_dic_Screen[type] != null && this.GetPageGameObjectByType(type).activeInHierarchy;
    }

    /// <summary>
    /// The screen's BaseUI must sit on the registered root object itself, because GetComponent does
    /// not search children the way ScreenActive's lookup does. GetIsPageEnableOver below has the
    /// same requirement.
    /// </summary>
    public bool GetIsPageAnimationOver(SCREEN_TYPE type)
    {
        return this.m_dic_Screen.ContainsKey(type) && this.m_dic_Screen[type] != null && this.GetPageGameObjectByType(type).GetComponent<BaseUI>().AllAnimationOver;
    }

    public bool GetIsPageEnableOver(SCREEN_TYPE type)
    {
        return this.m_dic_Screen.ContainsKey(type) && this.m_dic_Screen[type] != null && this.GetPageGameObjectByType(type).GetComponent<BaseUI>().EnableOver;
    }

    public void PageActiveRespone(SCREEN_TYPE type)
    {
        // Activation of a screen is forwarded to the guide system, keyed by screen type.
        FeatureSwitches.GetInstance().ExecuteEvent(type);
    }

    /// <summary>
    /// LoadScreen calls this after registering the instance. Its root checks repeat the ones
    /// LoadScreen has already passed.
    /// </summary>
    private void AddScreenToRoot(ScreenInfo conf, GameObject go)
    {
        if (go != null && this.m_dic_root.ContainsKey(conf.Layout))
        {
            GameObject gameObject = this.m_dic_root[conf.Layout];
            if (gameObject != null)
            {
                // The instance is renamed to its asset path. It sits at local z -1 under the layer
                // root, at unit scale.
                go.name = conf.Label;
                // Assigning transform.parent keeps the world position, so the local position and
                // scale are set afterwards to place the instance relative to the root.
                go.transform.parent = gameObject.transform;
                go.transform.localPosition = new Vector3(0f, 0f, -1f);
                go.transform.localScale = Vector3.one;
                // Every NGUI UIAnchor in the screen, including inactive ones, is pointed at the
                // layer root's camera. If the root carries no Camera, the anchors receive null.
                UIAnchor[] componentsInChildren = go.GetComponentsInChildren<UIAnchor>(true);
                Camera component = gameObject.GetComponent<Camera>();
                UIAnchor[] array = componentsInChildren;
                for (int i = 0; i < array.Length; i++)
                {
                    UIAnchor uianchor = array[i];
                    uianchor.uiCamera = component;
                }
            }
        }
    }

    /// <summary>
    /// This runs once MAINUI has finished loading and decides what to show: the pending
    /// LoadMainUINeedOpen screen, MAINUI itself, the level-up screen, then whatever PageManager has
    /// queued. Every open here calls OpenScreenCorotain directly, so no module unlock check is
    /// applied to the pending screen.
    /// </summary>
    public void LoadMainUIFinish()
    {
        // When no guide is running, the guide's current screen is MAINUI, and the pending screen
        // is something other than MAINUI, REFRESHPROMPTSCREEN or NEWHEROSCREEN, the pending screen
        // is dropped and only MAINUI opens. In that case the level-up check and TryShowNextScreen
        // below are skipped.
        if (!FeatureSwitches.GetInstance().IsGuiding() && FeatureSwitches.GetInstance().GetCurrentGuideScreen() == SCREEN_TYPE.MAINUI && this.LoadMainUINeedOpen != SCREEN_TYPE.INVALID && this.LoadMainUINeedOpen != SCREEN_TYPE.MAINUI && this.LoadMainUINeedOpen != SCREEN_TYPE.REFRESHPROMPTSCREEN && this.LoadMainUINeedOpen != SCREEN_TYPE.NEWHEROSCREEN)
        {
            this.LoadMainUINeedOpen = SCREEN_TYPE.INVALID;
            this.OpenScreenCorotain(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
            return;
        }
        if (this.LoadMainUINeedOpen != SCREEN_TYPE.INVALID)
        {
            // A pending screen on the Default layer replaces MAINUI directly, because both share
            // that layer.
            if (this.GetScreenConf(this.LoadMainUINeedOpen).Layout == ScreenLayout.Default && this.LoadMainUINeedOpen != SCREEN_TYPE.MAINUI)
            {
                this.OpenScreenCorotain(SCREEN_TYPE.MAINUI, this.LoadMainUINeedOpen);
            }
            else
            {
                // MAINUI is loaded under other pending screens, except the two listed here, which
                // open without it.
                if (this.GetPageGameObjectByType(SCREEN_TYPE.MAINUI) == null && this.LoadMainUINeedOpen != SCREEN_TYPE.CANDY_SUMMON_SCREEN && this.LoadMainUINeedOpen != SCREEN_TYPE.DRAWCARDCHANCEPOPLISTSCREEN)
                {
                    this.OpenScreenCorotain(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
                }
                // Which branch runs depends on m_curScreen, the last Default or Flat screen
                // opened, not on the pending screen's layout.
                if (this.GetScreenConf(this.m_curScreen).Layout == ScreenLayout.Default)
                {
                    this.OpenScreenCorotain(SCREEN_TYPE.INVALID, this.LoadMainUINeedOpen);
                }
                else
                {
                    // For example, take CANDY_SUMMON_SCREEN pending while m_curScreen names a Flat
                    // screen. MAINUI is not loaded, GOODLUCKDRAW replaces MAINUI on Default and
                    // becomes m_curScreen, and then the Flat candy screen opens and becomes
                    // CurrentScreen.
                    if (this.LoadMainUINeedOpen == SCREEN_TYPE.CANDY_SUMMON_SCREEN)
                    {
                        // CANDY_SUMMON_SCREEN is opened on top of GOODLUCKDRAW, which first
                        // replaces MAINUI on the Default layer.
                        this.OpenScreenCorotain(SCREEN_TYPE.MAINUI, SCREEN_TYPE.GOODLUCKDRAW);
                    }
                    this.OpenScreenCorotain(SCREEN_TYPE.INVALID, this.LoadMainUINeedOpen);
                    // CurrentScreen is forced to the pending screen even when its layout would not
                    // normally update m_curScreen.
                    this.CurrentScreen = this.LoadMainUINeedOpen;
                }
            }
        }
        else if (this.m_curScreenType.ContainsKey(ScreenLayout.Default) && this.m_curScreenType[ScreenLayout.Default] == SCREEN_TYPE.INVALID)
        {
            this.OpenScreenCorotain(SCREEN_TYPE.INVALID, SCREEN_TYPE.MAINUI);
        }
        // The level-up introduction opens after any pending screen, and the flag is cleared so it
        // shows only once.
        if (GameContext.GetInstance().GetPlayerInfo().IsLevelUp())
        {
            this.OpenScreenCorotain(SCREEN_TYPE.INVALID, SCREEN_TYPE.USERDETAINFOSCREEN_RANK);
            GameContext.GetInstance().GetPlayerInfo().SetLevelUp(false);
        }
        // The pending screen is always cleared at the end, so a later call to this method does not
        // reopen it.
        this.LoadMainUINeedOpen = SCREEN_TYPE.INVALID;
        PageManager.GetInstance().TryShowNextScreen();
    }

    /// <summary>
    /// This method is public, so a caller can test a module without switching. Passing isPrompt as
    /// false checks silently.
    /// </summary>
    public bool ModuleUnlockCheck(GameConfig.QMModuleType willOpenModule, bool isPrompt)
    {
        if (willOpenModule == GameConfig.QMModuleType.QM_MODLUE_TYPE_MAGE)
        {
            return true;
        }
        // A module unlocks only when the account level and the VIP level both meet the config. For
        // example, with a required level of 20 and VIP 2, a player at level 25 and VIP 1 is
        // refused.
        GameConfig.QMModuleOpenConfig moduleUnlockConf = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(willOpenModule);
        if (moduleUnlockConf != null)
        {
            if (GameContext.GetInstance().GetPlayerInfo().GetLevel() >= moduleUnlockConf.iIModuleOpenLevel && GameContext.GetInstance().GetPlayerInfo().GetVipLevel() >= moduleUnlockConf.iIModuleOpenVip)
            {
                return true;
            }
            // The locked prompt uses the config's tip text and is shown only when the caller asks
            // for it.
            if (isPrompt)
            {
                NoticeManager.Instance.PopNotice(EncodedStringCache.GetModuleLockedTitle(), LocalizedText2.GetTextById(moduleUnlockConf.iILockTipTextID), ColorTag.Tone6, NoticeStyle.DefaultParam);
            }
            return false;
        }
        else
        {
            // A module with no config is always treated as locked and never prompts. The missing
            // entry is logged as an error instead.
            UnityMiddleWare.LogError(EncodedStringCache.GetModuleConfigMissingPrefix() + willOpenModule.ToString() + EncodedStringCache.GetModuleConfigMissingSuffix());
        }
        return false;
    }

    public void ShowPopLoading()
    {
        ScreenOverlay.Show();
    }

    public void EndPopLoading()
    {
        ScreenOverlay.Hide();
    }

    /// <summary>
    /// The login scene only gets a message box whose OK button leads back to login. Elsewhere, the
    /// relogin prompt is parented under the first camera beneath the battle story root, and nothing
    /// happens if no such camera exists.
    /// </summary>
    public void OpenNetBrokenScreen(NetStatus.BREAK_REASON break_reason)
    {
        if (Application.loadedLevelName == EncodedStringCache.GetString39())
        {
            MessageBox.ShowMessage(13274, new MessageBox.OKDelegate(this.LoginScreenToLogin));
        }
        else
        {
            // BattleStoryManager.Instance.RootObj must exist here. GetComponentInChildren searches
            // the root and its active descendants, and the first Camera found hosts the prompt.
            Camera componentInChildren = BattleStoryManager.Instance.RootObj.GetComponentInChildren<Camera>();
            if (componentInChildren != null)
            {
                // This branch runs for every break reason except a timeout. It closes the screens
                // on every layer except Default and Flat, and a timeout leaves all screens as they
                // are.
                if (break_reason != NetStatus.BREAK_REASON.TIMEOUT)
                {
                    List<ScreenLayout> list = new List<ScreenLayout>();
                    // The keys are copied first so the loop does not enumerate the dictionary
                    // while the close calls run against it. The layer slots keep their old screen
                    // types after closing.
                    list.AddRange(this.m_curScreenType.Keys);
                    for (int i = 0; i < list.Count; i++)
                    {
                        ScreenLayout uilevel = list[i];
                        if (uilevel != ScreenLayout.Default && uilevel != ScreenLayout.Flat)
                        {
                            // For a Tall slot naming SHOPSCREEN, this becomes
                            // SwitchTargetScreen(SHOPSCREEN, INVALID). The target's fallback
                            // module is MAGE, so no unlock check runs, no occupant is looked up
                            // because to is INVALID, and only SHOPSCREEN closes before
                            // CheckAllScreen. A slot holding INVALID makes from equal to, and the
                            // switch returns at once.
                            this.SwitchTargetScreen(this.m_curScreenType[uilevel], SCREEN_TYPE.INVALID);
                        }
                    }
                }
                // The relogin prompt is created only once and then reused. It sits at local z -210
                // under the camera.
                if (this.mReloginScreen == null)
                {
                    GameObject obj = Resources.Load(EncodedStringCache.GetReloginScreenPath()) as GameObject;
                    // The prompt is parented under the camera and never registered in
                    // m_dic_Screen. ScreenActive and CloseAllScreenButOne therefore never close
                    // it, and within this class only ReleaseReloginScreen hides it.
                    this.mReloginScreen = (UnityEngine.Object.Instantiate(obj) as GameObject);
                    this.mReloginScreen.name = EncodedStringCache.GetReloginScreenPath();
                    this.mReloginScreen.transform.parent = componentInChildren.transform;
                    this.mReloginScreen.transform.localPosition = new Vector3(0f, 0f, -210f);
                    this.mReloginScreen.transform.localScale = Vector3.one;
                }
                if (this.mReloginScreen != null)
                {
                    // ReloginScreen must be on the prefab's root object, because GetComponent does
                    // not search children.
                    ReloginScreen component = this.mReloginScreen.GetComponent<ReloginScreen>();
                    component.Show(break_reason);
                }
                // The broken-network flag is set after the prompt is shown, and
                // ReleaseReloginScreen refuses to hide the prompt until the relogin's reconnect clears it.
                GameContext.GetInstance().SetNetBroken(true);
            }
        }
    }

    public void ReleaseReloginScreen()
    {
        // The prompt is only deactivated, not destroyed, so the next break reuses it.
        if (this.mReloginScreen != null && !GameContext.GetInstance().IsNetBroken())
        {
            this.mReloginScreen.SetActive(false);
        }
    }

    /// <summary>
    /// This does nothing until OpenNetBrokenScreen has created the prompt at least once. After
    /// that, it forwards to the prompt even while the prompt is hidden.
    /// </summary>
    public void ReloginScreenToLoginScene()
    {
        if (this.mReloginScreen != null)
        {
            ReloginScreen component = this.mReloginScreen.GetComponent<ReloginScreen>();
            component.BackLoginScene();
        }
    }

    /// <summary>
    /// This is passed as the OK callback of the message box in OpenNetBrokenScreen. A missing
    /// target object is skipped. SendMessage without options requires a receiver, so Unity logs an
    /// error if no component on the found object has a method of that name.
    /// </summary>
    private void LoginScreenToLogin()
    {
        GameObject gameObject = GameObject.Find(EncodedStringCache.GetString41());
        if (gameObject != null)
        {
            gameObject.SendMessage(EncodedStringCache.GetLoginMessageName());
        }
    }

    /// <summary>
    /// PROMPTRECHARGESCREEN is a MAGE entry, so this switch is never refused by the unlock check.
    /// SetSourceType runs after the screen is activated. Because the entry is cached on close, the
    /// object found here can be an earlier instance that was reactivated.
    /// </summary>
    public void OpenDemondPrompt(SCREEN_TYPE type)
    {
        // A refused or failed open leaves no registered object, and the source type is then not
        // set.
        this.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PROMPTRECHARGESCREEN);
        GameObject pageGameObjectByType = this.GetPageGameObjectByType(SCREEN_TYPE.PROMPTRECHARGESCREEN);
        if (pageGameObjectByType != null)
        {
            pageGameObjectByType.GetComponent<PromptRechargeScreen>().SetSourceType(type);
        }
    }

    /// <summary>
    /// For a type with no config, the fallback's Narrow layout is used, so the Narrow root is
    /// returned rather than null.
    /// </summary>
    public Transform GetRootOfScreen(SCREEN_TYPE sType)
    {
        Transform result = null;
        if (sType != SCREEN_TYPE.INVALID)
        {
            ScreenInfo screenConf = this.GetScreenConf(sType);
            if (this.m_dic_root.ContainsKey(screenConf.Layout) && this.m_dic_root[screenConf.Layout] != null)
            {
                result = this.m_dic_root[screenConf.Layout].transform;
            }
            else
            {
                // A missing root is logged and null is returned, so callers must handle null.
                UnityMiddleWare.LogError(screenConf.Layout + EncodedStringCache.GetRootMissingSuffix());
            }
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetInvalidScreenTypeMessage());
        }
        return result;
    }

    /// <summary>
    /// Only registration is checked, not activity, so a hidden, cached MAINUI also receives the new
    /// value. A destroyed entry compares equal to null and is skipped.
    /// </summary>
    public void NoticeFightPowerChange(int newFightPower)
    {
        GameObject mainUIPage = this.GetPageGameObjectByType(SCREEN_TYPE.MAINUI);
        if (mainUIPage != null)
        {
            // The message's name is a hidden string; the main UI's own class takes the notice, as the team screen's does below.
            mainUIPage.GetComponent<MainUIScreen>().FightPowerChangedNotify(newFightPower);
        }
        // HEROTEAMSCREEN is destroyed and unregistered on close, so it is notified only while it
        // is loaded.
        GameObject heroTeamPage = this.GetPageGameObjectByType(SCREEN_TYPE.HEROTEAMSCREEN);
        if (heroTeamPage != null)
        {
            heroTeamPage.GetComponent<HeroTeamScreen>().RefreshFightPower(newFightPower);
        }
    }

    /// <summary>
    /// This reads MainUIScreen's static Instance rather than m_dic_Screen, unlike
    /// NoticeFightPowerChange.
    /// </summary>
    public void NoticePlayerLevelChange()
    {
        if (MainUIScreen.Instance != null)
        {
            MainUIScreen.Instance.RefreshPlayerLevel();
        }
    }

    /// <summary>
    /// Each of the three guide hooks below acts only when FeatureSwitches reports that the guide is
    /// shown, and otherwise does nothing.
    /// </summary>
    public void GameGuideWorking()
    {
        if (FeatureSwitches.GetInstance().IsShowGuide())
        {
            PageManager.GetInstance().ReleaseGuide();
        }
    }

    public void HideGameGuide()
    {
        if (FeatureSwitches.GetInstance().IsShowGuide())
        {
            FeatureSwitches.GetInstance().HideSelf();
        }
    }

    public void ShowGameGuide()
    {
        if (FeatureSwitches.GetInstance().IsShowGuide())
        {
            FeatureSwitches.GetInstance().ShowSelf();
        }
    }

    public void SetMainuiToolShown(bool isShow)
    {
        // This requires MAINUI to be registered. GetPageGameObjectByType returns null otherwise,
        // and GetComponent would then be called on null.
        MainUIScreen component = this.GetPageGameObjectByType(SCREEN_TYPE.MAINUI).GetComponent<MainUIScreen>();
        if (component != null)
        {
            MainUIToolBar mainUIToolBar = component.MainUIToolBar;
            if (mainUIToolBar != null)
            {
                mainUIToolBar.SetToolBarOpen(isShow);
            }
        }
    }

    public void OpenRechargeScreen()
    {
        // The screens to close depend on whether MAINUI or GOODLUCKDRAW is open. Either one is
        // kept, and the gift popup opens on top of it.
        if (this.GetIsPageOpen(SCREEN_TYPE.MAINUI))
        {
            RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.MAINUI);
        }
        else if (this.GetIsPageOpen(SCREEN_TYPE.GOODLUCKDRAW))
        {
            RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.GOODLUCKDRAW);
        }
        // GIFTPOPSCREEN is Wide, a layer that CloseAllScreenButOne has just cleared when MAINUI or
        // GOODLUCKDRAW was open. When neither is open, nothing is closed first. The Compact layer
        // is never cleared here, so a Compact popup can stay under the gift popup.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.GIFTPOPSCREEN);
    }

    /// <summary>
    /// Both public aliases equal INVALID, the value that marks an empty layer slot, no pending
    /// screen, and the close-only target of SwitchTargetScreen.
    /// </summary>
    public static readonly SCREEN_TYPE NullScreenType = SCREEN_TYPE.INVALID;

    public static readonly SCREEN_TYPE NULL_SCREEN_ID = SCREEN_TYPE.INVALID;

    private const int MAX_UNREG_TIME_GAP = 300;

    /// <summary>
    /// This is set by Init as well as by the Instance getter, and nothing in this class clears it.
    /// </summary>
    private static RootUIManager m_instance;

    /// <summary>
    /// The constructor's call to Init overwrites this with MAINUI at once.
    /// </summary>
    private SCREEN_TYPE m_curScreen = SCREEN_TYPE.INVALID;

    /// <summary>
    /// This maps each screen type to its live instance. Entries are added by LoadScreen through
    /// RegisterScreen and removed only by UnRegisterScreen. DestoryScreenByScreenType and the layer
    /// sweeps destroy objects but leave their keys.
    /// </summary>
    private Dictionary<SCREEN_TYPE, GameObject> m_dic_Screen = new Dictionary<SCREEN_TYPE, GameObject>();

    /// <summary>
    /// ScreenConfInject fills this list, and it is read only through GetScreenConf.
    /// </summary>
    private List<ScreenInfo> m_screen_confs = new List<ScreenInfo>();

    /// <summary>
    /// This maps each layer to its scene root and is filled by ScreenRootInject. A null value marks
    /// a root that was not found, and LoadScreen and GetRootOfScreen refuse that layer.
    /// </summary>
    private Dictionary<ScreenLayout, GameObject> m_dic_root = new Dictionary<ScreenLayout, GameObject>();

    /// <summary>
    /// This holds one slot per layer, naming the screen last opened there. Opening writes the slot.
    /// Apart from ScreenRootInject, only CloseAllScreenButOne resets slots to INVALID.
    /// </summary>
    private Dictionary<ScreenLayout, SCREEN_TYPE> m_curScreenType = new Dictionary<ScreenLayout, SCREEN_TYPE>();

    /// <summary>
    /// The relogin prompt is created on the first network break outside the login scene and kept
    /// for reuse. It is never part of m_dic_Screen.
    /// </summary>
    private GameObject mReloginScreen;

    private int mLastUnregTime;
}
