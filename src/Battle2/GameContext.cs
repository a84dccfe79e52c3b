/*
 * Holds one process-wide session record for login details, server and account strings, the current
 * game mode, level ids, scores, the active fight-list type, and two player objects: the local
 * player and a PvP defender. ResetGameState must run first, because it creates the self player
 * that ResetFightHeroAttribute, GetRoleId and CheckSoldierGenuine dereference, and it
 * reinitialises the other subsystems on every call. Each Start method sets the game mode and the
 * fight flags, then builds or picks a defender or prepares the PvE level. It refreshes hero
 * attributes through PreparePveGame or PreparePvpGame and finally requests the fight scene.
 * LeaveBattle then recomputes dirty fight power, drops the defender after PvP and puts the mode
 * and fight list back to Tooltip and MAIN. Most public members are alternate names or overloads
 * that read or write one of these fields directly.
 */
using Activities;
using AndroidBridge;
using App.Smithy;
using Display;
using Game.Requests;
using IntroBehaviours;
using ProgressRequests;
using Strings;
using System;
using System.Collections.Generic;
using Traps;
using UnityEngine;

namespace Battle2
{
  /// <summary>
  /// Process-wide session state for login, battle setup and results. It is reached only through
  /// Instance().
  /// </summary>
  public partial class GameContext
  {
    /// <summary>
    /// IsPvpMode and IsPveMode read this to classify the fight. Each Start method writes it, and
    /// LeaveBattle sets it to Tooltip, which matches neither class.
    /// </summary>
    private ElementType m_current_game_mode;
    private bool m_is_last_battle_win;
    private bool m_is_login_success;
    /// <summary>
    /// Null until the first ResetGameState. After that, resets call Reset on the same object
    /// instead of replacing it.
    /// </summary>
    private Traps.PlayerData m_self_player;
    /// <summary>
    /// The PvP builders replace this with a new object each time. Record and ban-pick copy it from
    /// the detail cache, and LeaveBattle nulls it only when the mode is a PvP one.
    /// </summary>
    private Traps.PlayerData m_pvp_defend_player;
    /// <summary>
    /// Picks which of the self player's fight lists ResetFightHeroAttribute refreshes. The team
    /// screens, gnome treasure and raid set it, and LeaveBattle puts it back to MAIN.
    /// </summary>
    private FIGHT_LIST_TYPE mCurrentFightListType;
    /// <summary>
    /// PreparePveGame passes this id to the tutorial config, and it skips all its preparation until
    /// that tutorial fight is over.
    /// </summary>
    private int m_tutorial_id;
    private bool m_is_auto_fight;
    /// <summary>
    /// ResetGameState sets both speeds to Normal. Nothing else here changes them except their
    /// setter overloads.
    /// </summary>
    private SpeedType m_battle_speed;
    private SpeedType m_replay_speed;
    private bool m_is_skip_enabled;
    /// <summary>
    /// Every write here sets this flag and m_is_fight_finished together with the same value, so the
    /// two always match after a Start method or MarkFightReady.
    /// </summary>
    private bool m_is_fight_started;
    private bool m_is_fight_finished;
    private bool m_is_fight_paused;
    private uint m_last_fight_id;
    private string m_user_name;
    private string m_user_token;
    private string m_server_address;
    private string m_server_name;
    private string m_server_ip;
    private string m_channel_name;
    private string m_platform_name;
    private string m_device_id;
    /// <summary>
    /// IsSameMonthAsServer compares only the year and month of this value against the server time.
    /// </summary>
    private DateTime m_last_login_time;
    private uint m_last_fight_time;
    private uint m_server_time_offset;
    private string m_player_session_key;
    private int m_arena_rank;
    private string m_player_nickname;
    private string m_guild_name;
    private int m_star_count;
    private string m_replay_data;
    private int m_last_star_count;
    private int m_max_star_count;
    private bool m_is_tutorial_complete;
    private string m_activity_tag;
    private GameProtocol.enAccountType m_account_type;
    /// <summary>
    /// Set through the private setter on entering, sweeping or fighting a world boss.
    /// EnterSmallLevel sends it, ApplyStarRating uses it to find the star bands and
    /// MonsterWaveManager enters it.
    /// </summary>
    private int m_small_level_id;
    /// <summary>
    /// Also holds the 0 to 3 star result written by ApplyStarRating.
    /// </summary>
    private int m_chapter_index;
    /// <summary>
    /// Keys every big-level config and type lookup: the special-level checks, the team-screen fight
    /// list and the StartGame analytics. Several setter names below write it with no check.
    /// </summary>
    private int m_big_level_id;
    private uint m_world_id;
    private bool m_has_new_small_level;
    private bool m_has_new_big_level;
    /// <summary>
    /// ScoreGap subtracts m_current_score from this value.
    /// </summary>
    private int m_target_score;
    private int m_current_score;
    private int m_last_reward_id;
    /// <summary>
    /// PreparePveGame, the snatch entry and the challenge entry all clear this flag and
    /// m_is_advancing. Nothing here sets either one to true.
    /// </summary>
    private bool m_is_retrying;
    private bool m_is_advancing;
    /// <summary>
    /// LevelRewards hands out this live dictionary, so entries a caller adds land directly here.
    /// EnterSmallLevel empties it after each start request.
    /// </summary>
    private Dictionary<int, List<ResourceDropInfo>> m_level_rewards = new Dictionary<int, List<ResourceDropInfo>>();

    /// <summary>
    /// Fields keep their defaults until something writes them: strings null, flags false, numbers
    /// zero, and no self player until ResetGameState runs.
    /// </summary>
    private GameContext()
    {
    }

    /// <summary>
    /// Created once when the type initialises; the private constructor prevents any second
    /// instance.
    /// </summary>
    private static readonly GameContext m_instance = new GameContext();

    /// <summary>
    /// Both login queries return the same flag, so IsLoginDataReady adds no check of its own.
    /// ResetGameState clears the flag.
    /// </summary>
    public bool IsLoginSuccess() => this.m_is_login_success;

    public bool IsLoginDataReady() => this.m_is_login_success;

    public uint GetWorldId() => this.m_world_id;

    public void SetWorldId(uint value) => this.m_world_id = value;

    public void SetHasNewSmallLevel(bool value) => this.m_has_new_small_level = value;

    public void SetHasNewBigLevel(bool value) => this.m_has_new_big_level = value;

    public bool IsNewBigLevelOpened() => this.m_has_new_big_level;

    /// <summary>
    /// Setter overload sharing the getter's name. The bool argument alone picks it.
    /// </summary>
    public void IsLoginSuccess(bool value) => this.m_is_login_success = value;

    /// <summary>
    /// Both names return the one tutorial id that PreparePveGame checks against the tutorial
    /// config.
    /// </summary>
    public int TutorialId() => this.m_tutorial_id;

    public int GetTutorialLessonId() => this.m_tutorial_id;

    /// <summary>
    /// Writes the tutorial id that PreparePveGame passes to the tutorial config.
    /// </summary>
    public void LevelRewardsById(int value) => this.m_tutorial_id = value;

    /// <summary>
    /// ResetGameState clears auto-fight. IsAutoFight and InAutoBattle both read this same flag.
    /// </summary>
    public void IsAutoFight(bool value) => this.m_is_auto_fight = value;

    public bool IsAutoFight() => this.m_is_auto_fight;

    public bool InAutoBattle() => this.m_is_auto_fight;

    /// <summary>
    /// Battle and replay speed are stored apart, so changing one never affects the other.
    /// </summary>
    public SpeedType BattleSpeed() => this.m_battle_speed;

    public void BattleSpeed(SpeedType value) => this.m_battle_speed = value;

    public SpeedType ReplaySpeed() => this.m_replay_speed;

    public void ReplaySpeed(SpeedType value) => this.m_replay_speed = value;

    /// <summary>
    /// Plain flag with no reset here. It keeps its value across ResetGameState.
    /// </summary>
    public bool IsSkipEnabled() => this.m_is_skip_enabled;

    public void IsSkipEnabled(bool value) => this.m_is_skip_enabled = value;

    /// <summary>
    /// The fight flags change only through the Start methods and MarkFightReady.
    /// </summary>
    private void IsFightStarted(bool value) => this.m_is_fight_started = value;

    public bool IsFightStarted() => this.m_is_fight_started;

    private void IsFightFinished(bool value) => this.m_is_fight_finished = value;

    public bool IsFightFinished() => this.m_is_fight_finished;

    /// <summary>
    /// Returns the dictionary itself, not a copy. Changes made by the caller show up in
    /// LevelRewardsById2 and are lost at the next EnterSmallLevel.
    /// </summary>
    public Dictionary<int, List<ResourceDropInfo>> LevelRewards() => this.m_level_rewards;

    /// <summary>
    /// Checking ContainsKey before indexing keeps a missing id from throwing KeyNotFoundException.
    /// </summary>
    public List<ResourceDropInfo> LevelRewardsById2(int id)
    {
      // Returns null, not an empty list, for an id with no rewards.
      return this.m_level_rewards.ContainsKey(id) ? this.m_level_rewards[id] : null;
    }

    /// <summary>
    /// ResetGameState clears this flag. HandleGameFocus asks FightController for its pause state
    /// rather than reading this flag.
    /// </summary>
    public void IsFightPaused(bool value) => this.m_is_fight_paused = value;

    public bool IsFightPaused() => this.m_is_fight_paused;

    /// <summary>
    /// Only stored and returned. No Start method or LeaveBattle touches the last fight id.
    /// </summary>
    public void LastFightId(uint value) => this.m_last_fight_id = value;

    public uint LastFightId() => this.m_last_fight_id;

    public void UserName(string value) => this.m_user_name = value;

    public string UserName() => this.m_user_name;

    /// <summary>
    /// User, token, address and server strings are plain slots with no checks. ResetGameState
    /// leaves them all unchanged.
    /// </summary>
    public void UserToken(string value) => this.m_user_token = value;

    public string UserToken() => this.m_user_token;

    public void ServerAddress(string value) => this.m_server_address = value;

    public string ServerAddress() => this.m_server_address;

    public string ServerName() => this.m_server_name;

    public void ServerName(string value) => this.m_server_name = value;

    public string ServerIp() => this.m_server_ip;

    public void ServerIp(string value) => this.m_server_ip = value;

    public string ChannelName() => this.m_channel_name;

    public void ChannelName(string value) => this.m_channel_name = value;

    public string PlatformName() => this.m_platform_name;

    public void PlatformName(string value) => this.m_platform_name = value;

    public string DeviceId() => this.m_device_id;

    public void DeviceId(string value) => this.m_device_id = value;

    /// <summary>
    /// Read back only through this getter, which IsSameMonthAsServer uses.
    /// </summary>
    public DateTime LastLoginTime() => this.m_last_login_time;

    public void LastLoginTime(DateTime value) => this.m_last_login_time = value;

    public uint LastFightTime() => this.m_last_fight_time;

    public void LastFightTime(uint value) => this.m_last_fight_time = value;

    /// <summary>
    /// Held as an unsigned value, so this slot cannot hold a negative offset.
    /// </summary>
    public uint ServerTimeOffset() => this.m_server_time_offset;

    public void ServerTimeOffset(uint value) => this.m_server_time_offset = value;

    public void PlayerSessionKey(string value) => this.m_player_session_key = value;

    public string PlayerSessionKey() => this.m_player_session_key;

    /// <summary>
    /// Arena rank, nickname and guild name are stored as given and kept across ResetGameState.
    /// </summary>
    public void ArenaRank(int value) => this.m_arena_rank = value;

    public int ArenaRank() => this.m_arena_rank;

    public void PlayerNickname(string value) => this.m_player_nickname = value;

    public string PlayerNickname() => this.m_player_nickname;

    public void GuildName(string value) => this.m_guild_name = value;

    public string GuildName() => this.m_guild_name;

    /// <summary>
    /// These star counts are separate from the 0 to 3 rating ApplyStarRating writes into
    /// m_chapter_index.
    /// </summary>
    public void StarCount(int value) => this.m_star_count = value;

    public int StarCount() => this.m_star_count;

    public void ReplayData(string value) => this.m_replay_data = value;

    public string ReplayData() => this.m_replay_data;

    public void LastStarCount(int value) => this.m_last_star_count = value;

    public int LastStarCount() => this.m_last_star_count;

    public void MaxStarCount(int value) => this.m_max_star_count = value;

    public int MaxStarCount() => this.m_max_star_count;

    /// <summary>
    /// Stored only. PreparePveGame asks the tutorial config about the fight instead of reading this
    /// flag.
    /// </summary>
    public void IsTutorialComplete(bool value) => this.m_is_tutorial_complete = value;

    public bool IsTutorialComplete() => this.m_is_tutorial_complete;

    public void ActivityTag(string value) => this.m_activity_tag = value;

    public string ActivityTag() => this.m_activity_tag;

    public void AccountType(GameProtocol.enAccountType value) => this.m_account_type = value;

    public GameProtocol.enAccountType AccountType() => this.m_account_type;

    /// <summary>
    /// The instance already exists when the type initialises, so no accessor creates, locks or
    /// checks for null.
    /// </summary>
    public static GameContext Instance() => GameContext.m_instance;

    // Callers reach the same instance under each of these names.
    public static GameContext GetInstance() => GameContext.m_instance;

    public static GameContext Get_Instance() => GameContext.m_instance;

    public static GameContext DataPools() => GameContext.m_instance;

    /// <summary>
    /// No Start method and not LeaveBattle write this flag. Only the setter overload below changes
    /// it.
    /// </summary>
    public bool IsLastBattleWin() => this.m_is_last_battle_win;

    public void IsLastBattleWin(bool value) => this.m_is_last_battle_win = value;

    public bool IsSameMonthAsServer()
    {
      // Stays false unless both the year and the month match.
      bool sameMonth = false;
      // Read through Instance(), which is this same object.
      DateTime lastLoginTime = GameContext.Instance().LastLoginTime();
      // The comparison uses GameUtility's server time, not the device clock.
      DateTime serverTime = GameUtility.GetServerTime();
      // Both year and month must match: a login in December of one year and server time in
      // December of the next give false.
      if (lastLoginTime.Year == serverTime.Year && lastLoginTime.Month == serverTime.Month)
        sameMonth = true;
      return sameMonth;
    }

    /// <summary>
    /// Inclusive bound: 10000 passes, 10001 fails. Zero and negative values always pass.
    /// </summary>
    public bool IsWithinLimit(int value) => value <= 10000;

    /// <summary>
    /// Can run more than once. Later calls reset the existing self player in place and keep the PvP
    /// defender and the session strings.
    /// </summary>
    public void ResetGameState()
    {
      // The genuine-config check and flag clearing come before any subsystem is rebuilt. Every
      // subsystem below is reinitialised on each call, not only the first.
      GenuineGuard.CheckQMConfigGenuine();
      this.IsFightPaused(false);
      this.IsAutoFight(false);
      this.IsLoginSuccess(false);
      // The script runtime, login bridge and crypto setup come up before the event hub, unlock
      // configs, UI root and rank boards, in this order.
      LuaRuntime.GetInstance().Initialize();
      LoginBridge.Initialize();
      GenuineGuard.InitCrypto();
      MainEventHub.Instance().Initialize();
      ModuleUnlockManager.GetInstance().RebuildUnlockConfigs();
      RootUIManager.Instance.Init();
      RankBoards.InitRanks();
      // Both speeds go back to Normal on every reset, whatever the player chose before.
      this.ReplaySpeed(SpeedType.Normal);
      this.BattleSpeed(SpeedType.Normal);
      // The self player is reset in place when it exists, so references taken earlier from
      // SelfPlayer() stay on the live object. The PvP defender is not touched here.
      if (this.m_self_player == null)
        this.m_self_player = new Traps.PlayerData();
      else
        this.m_self_player.Reset();
      // The subsystem resets from here on all run after the self player exists.
      SignInData.ResetState();
      TailorData.ResetAll();
      ChatHistory.ClearAllMessages();
      FightMasterState.Reset();
      PushSettingsStore.Reset();
      BlackMarketState.Reset();
      RedPointManager.RegisterTimers();
      SnatchState.ResetState();
      ArenaState.ResetAll();
      ActivityManager.GetInstance().Clear();
      MonsterWaveManager.GetInstance().ResetAll();
      AudioCenter.Instance.Init();
      NameFilter.Initialize();
      TimeScale.ResetScale();
      ArchaeologyManager.Reset();
      BuddyManager.Instance.ResetState();
      BuddyMessageManager.Instance.Clear();
      GuildManager.ResetInstance();
      MineTreasureManager.ResetAll();
      // Both player info caches are emptied, so StartPvpRecord finds no detail entry until the
      // cache is filled again.
      PlayerSimpleInfoCache.Instance().ClearAll();
      PlayerDetailInfoCache.Instance().ClearAll();
    }

    /// <summary>
    /// Four getters and two setters further down share this one field under different names.
    /// </summary>
    public ElementType CurrentGameMode() => this.m_current_game_mode;

    public ElementType GetFightType() => this.m_current_game_mode;

    public ElementType ComfirmGameMode() => this.m_current_game_mode;

    public ElementType CurModuleType() => this.m_current_game_mode;

    public void CurrentGameMode(ElementType value) => this.m_current_game_mode = value;

    public void SetBattleType(ElementType value) => this.m_current_game_mode = value;

    public bool IsPvpMode()
    {
      // These seven modes are exactly the ones set by the PvP entry points: defense, snatch,
      // challenge, record, journey, gnome treasure and raid.
      return this.CurrentGameMode() == ElementType.Popup || this.CurrentGameMode() == ElementType.Toolbar || this.CurrentGameMode() == ElementType.Menu || this.CurrentGameMode() == ElementType.Submenu || this.CurrentGameMode() == ElementType.Panel || this.CurrentGameMode() == ElementType.Subpanel || this.CurrentGameMode() == ElementType.Button;
    }

    /// <summary>
    /// Another name for IsPvpMode with no extra condition.
    /// </summary>
    public bool IsPvpFight() => this.IsPvpMode();

    public bool IsPveMode()
    {
      // Footer is the mode the campaign analytics and special-level checks key on.
      return this.CurrentGameMode() == ElementType.Footer || this.CurrentGameMode() == ElementType.Body || this.CurrentGameMode() == ElementType.Sidebar;
    }

    /// <summary>
    /// Footer alone. Body and Sidebar count as PvE but not as a normal level fight.
    /// </summary>
    public bool IsNormalLevelFight() => this.CurrentGameMode() == ElementType.Footer;

    public bool IsSpecialLevelA()
    {
      // Both tests must hold: Footer mode and a big level of type ETT_1V3. Any other mode gives
      // false even on a 1V3 level.
      if (this.CurrentGameMode() == ElementType.Footer && QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(GameContext.Instance().BigLevelId()) == GameConfig.QMBigLevelType.ETT_1V3)
        return true;
      return false;
    }

    public bool IsSpecialLevelC()
    {
      // Unlike IsSpecialLevelA and IsSpecialLevelB, this ignores the current game mode and checks
      // the big-level type alone.
      return QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(GameContext.Instance().BigLevelId()) == GameConfig.QMBigLevelType.ETT_SPECIAL;
    }

    public bool IsSpecialLevelB()
    {
      // Same shape as IsSpecialLevelA, but for the ETT_888 big-level type.
      if (this.CurrentGameMode() == ElementType.Footer && QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(GameContext.Instance().BigLevelId()) == GameConfig.QMBigLevelType.ETT_888)
        return true;
      return false;
    }

    /// <summary>
    /// Like IsSpecialLevelC, the two tower checks ignore the game mode and test only the current
    /// big level's type.
    /// </summary>
    public bool IsConquestTowerLevel() => QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(this.BigLevelId()) == GameConfig.QMBigLevelType.bigLevelConquestTower;

    public bool IsSpecialTowerLevel() => QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(this.BigLevelId()) == GameConfig.QMBigLevelType.MysteryTower;

    /// <summary>
    /// Null before the first ResetGameState. Every alias below returns this same reference, which
    /// later resets keep.
    /// </summary>
    public Traps.PlayerData SelfPlayer() => this.m_self_player;

    // The self player's data, under the names its callers use.
    public Traps.PlayerData GetPlayerData() => this.m_self_player;

    public Traps.PlayerData GetPlayer() => this.m_self_player;

    public Traps.PlayerData GetSelfPlayer() => this.m_self_player;

    public Traps.PlayerData GetMainActor() => this.m_self_player;

    public Traps.PlayerData Player() => this.m_self_player;

    public Traps.PlayerData GetLocalPlayerInfo() => this.m_self_player;

    public Traps.PlayerData GetPlayerInfo() => this.m_self_player;

    public Traps.PlayerData GetCurPlayer() => this.m_self_player;

    public Traps.PlayerData GetUser() => this.m_self_player;

    public Traps.PlayerData MainPlayerInfo() => this.m_self_player;

    public Traps.PlayerData GetActivePlayer() => this.m_self_player;

    public Traps.PlayerData GetCurrentUser() => this.m_self_player;

    public Traps.PlayerData GetRoleData() => this.m_self_player;

    public Traps.PlayerData GetUserData() => this.m_self_player;

    public Traps.PlayerData GetSelfPlayerData() => this.m_self_player;

    public Traps.PlayerData GetMyselfPlayer() => this.m_self_player;

    public Traps.PlayerData GetOwnerPlayer() => this.m_self_player;

    public Traps.PlayerData GetMainRole() => this.m_self_player;

    public Traps.PlayerData GetMainAccount() => this.m_self_player;

    public Traps.PlayerData MainPlayer() => this.m_self_player;

    public Traps.PlayerData GetMainPlayer() => this.m_self_player;

    public Traps.PlayerData GetMainPlayerData() => this.m_self_player;

    public Traps.PlayerData GetMyPlayer() => this.m_self_player;

    public Traps.PlayerData Self() => this.m_self_player;

    public Traps.PlayerData CurrentUser() => this.m_self_player;

    /// <summary>
    /// Property forms like this one and those further down return the same self player as the
    /// method aliases.
    /// </summary>
    public Traps.PlayerData mainPlayer => this.m_self_player;

    public Traps.PlayerData PlayerData() => this.m_self_player;

    public Traps.PlayerData MgrPlayer() => this.m_self_player;

    public Traps.PlayerData GetSoldierManager() => this.m_self_player;

    public Traps.PlayerData GetCurrentRole() => this.m_self_player;

    public Traps.PlayerData GetCurrentThane() => this.m_self_player;

    public Traps.PlayerData GetPvpManager() => this.m_self_player;

    public Traps.PlayerData GetHero() => this.m_self_player;

    public Traps.PlayerData GetHeroManager() => this.m_self_player;

    public Traps.PlayerData GetGameData() => this.m_self_player;

    public Traps.PlayerData GetBackpackData() => this.m_self_player;

    public Traps.PlayerData GetAccount() => this.m_self_player;

    public Traps.PlayerData GetBag() => this.m_self_player;

    public Traps.PlayerData GetAllSoldierInfoColl() => this.m_self_player;

    public Traps.PlayerData GetPlayerModule() => this.m_self_player;

    public Traps.PlayerData GetUserPackageData() => this.m_self_player;

    public Traps.PlayerData GetRoleManager() => this.m_self_player;

    public Traps.PlayerData GetCurrency() => this.m_self_player;

    public Traps.PlayerData GetGameSystemData() => this.m_self_player;

    public Traps.PlayerData LocalPlayerInfo => this.m_self_player;

    public Traps.PlayerData PlayerInfo => this.m_self_player;

    public Traps.PlayerData RoleInfo => this.m_self_player;

    public Traps.PlayerData ActiveRole => this.m_self_player;

    /// <summary>
    /// Static property form of Instance(), returning the same single object.
    /// </summary>
    public static GameContext Me => GameContext.m_instance;

    public Traps.PlayerData self_info => this.m_self_player;

    public Traps.PlayerData _CurrentPlayerData => this.m_self_player;

    public Traps.PlayerData avatarData => this.m_self_player;

    public Traps.PlayerData GetPackManager() => this.m_self_player;

    public Traps.PlayerData GetPackage() => this.m_self_player;

    public Traps.PlayerData GetPlayerHelper() => this.m_self_player;

    public Traps.PlayerData DataManager_UserData() => this.m_self_player;

    public Traps.PlayerData GetDataCenter() => this.m_self_player;

    public Traps.PlayerData GetManorData() => this.m_self_player;

    public Traps.PlayerData GetBaseInfo() => this.m_self_player;

    public Traps.PlayerData GetBattleData() => this.m_self_player;

    /// <summary>
    /// Despite the general name, this property returns the small-level id, not the big one.
    /// </summary>
    public int LevelId => this.m_small_level_id;

    public Traps.PlayerData GetSelfRole() => this.m_self_player;

    public Traps.PlayerData GetCurAccountInfo() => this.m_self_player;

    public Traps.PlayerData Battle_DataTransfer() => this.m_self_player;

    /// <summary>
    /// The enemy and fight-player names return the PvP defender. That is null before any PvP entry
    /// and after LeaveBattle in a PvP mode.
    /// </summary>
    public Traps.PlayerData GetEnemyPlayer() => this.m_pvp_defend_player;

    public Traps.PlayerData GetFightPlayer() => this.m_pvp_defend_player;

    public int GetLevelId() => this.m_small_level_id;

    /// <summary>
    /// The play state is the current game mode under another name.
    /// </summary>
    public ElementType GetPlayState() => this.m_current_game_mode;

    /// <summary>
    /// Public route to the private small-level setter. SetChallegeHurtLv calls it as well.
    /// </summary>
    public void SetCurSelectLevelID(int smallLevelId) => this.SmallLevelId(smallLevelId);

    /// <summary>
    /// Needs ResetGameState to have run; with m_self_player still null this throws
    /// NullReferenceException.
    /// </summary>
    public uint GetRoleId() => this.m_self_player.GetPlayerId();

    public uint RoleID() => this.m_self_player.GetPlayerId();

    public Traps.PlayerData GetEnemyPlayerData() => this.m_pvp_defend_player;

    public Traps.PlayerData PvpDefendPlayer() => this.m_pvp_defend_player;

    /// <summary>
    /// Both getters read the id that EnterSmallLevel, EnterLevelWithSeed, EnterLevelWithFlag or
    /// SetCurSelectLevelID stored last.
    /// </summary>
    public int SmallLevelId() => this.m_small_level_id;

    public int GetSmallLevelId() => this.m_small_level_id;

    /// <summary>
    /// Set only when a small level is entered, swept or fought as a world boss.
    /// </summary>
    private void SmallLevelId(int value) => this.m_small_level_id = value;

    public int ChapterIndex() => this.m_chapter_index;

    public void ChapterIndex(int value) => this.m_chapter_index = value;

    public int BigLevelId() => this.m_big_level_id;

    public int GetBigLevelId() => this.m_big_level_id;

    /// <summary>
    /// This and the setter names below all write the big-level id directly, with no check against
    /// config.
    /// </summary>
    public void BigLevelId(int value) => this.m_big_level_id = value;

    public int GetCurrentBigLevelId() => this.m_big_level_id;

    public void SetCurrentBigLevelID(int value) => this.m_big_level_id = value;

    public void SetSelectQMBigLevelID(int value) => this.m_big_level_id = value;

    public void SetCurrentInstanceId(int value) => this.m_big_level_id = value;

    public void ChangeCurrentMainLevelByPid(int value) => this.m_big_level_id = value;

    /// <summary>
    /// Only stores the big-level id. No request is sent from here.
    /// </summary>
    public void SendHKActGoldMineFightBegin(int value) => this.m_big_level_id = value;

    /// <summary>
    /// Three getters and two setters share this field. The team screens, gnome treasure, raid and
    /// LeaveBattle write it.
    /// </summary>
    public FIGHT_LIST_TYPE CurrentFightListType() => this.mCurrentFightListType;

    public FIGHT_LIST_TYPE GetSelfFightListType() => this.mCurrentFightListType;

    public void CurrentFightListType(FIGHT_LIST_TYPE value) => this.mCurrentFightListType = value;

    public FIGHT_LIST_TYPE GetActiveFormation() => this.mCurrentFightListType;

    public void SetTemporaryInfo(FIGHT_LIST_TYPE value) => this.mCurrentFightListType = value;

    public void EnterSmallLevel(int smallLevelId)
    {
      // Logs a cached prefix with the small-level id appended.
      UnityMiddleWare.Log(EncodedStringCache.EnterSmallLevelLog() + smallLevelId);
      // Stored before the request so the rest of the session reads the same id that was sent.
      this.SmallLevelId(smallLevelId);
      // Both ids are cast to uint. A negative id such as -1 would be sent as 4294967295.
      PveStartFightRequest.SendPveStartFight((uint) this.BigLevelId(), (uint) this.SmallLevelId());
      // Rewards are cleared after the start request, so LevelRewardsById2 returns null for every
      // id until new entries are added.
      this.m_level_rewards.Clear();
    }

    /// <summary>
    /// These three names all store the id, send the PvE start request and clear rewards through
    /// EnterSmallLevel.
    /// </summary>
    public void SendFightRequest(int smallLevelId) => this.EnterSmallLevel(smallLevelId);

    public void FightSmallLevelStart(int smallLevelId) => this.EnterSmallLevel(smallLevelId);

    public void SendHKActGoldMineEnterLevel(int smallLevelId) => this.EnterSmallLevel(smallLevelId);

    public void StartBigLevelTeamSelect(
      int bigLevelId,
      SetFightListScreen.ChangeCurrentTeamOver onConfirm,
      SetFightListScreen.ChangeCurrentTeamOver onCancel)
    {
      // With no config for the id the list stays MAIN. Otherwise the config's iUseFightListType is
      // cast straight to the enum.
      GameConfig.QMBigLevelConfig bigLevelConfigById = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(bigLevelId);
      FIGHT_LIST_TYPE fightlistType = FIGHT_LIST_TYPE.MAIN;
      if (bigLevelConfigById != null)
        fightlistType = (FIGHT_LIST_TYPE) bigLevelConfigById.iUseFightListType;
      // Hands the chosen list and both callbacks to the PvE team screen, which also stores the
      // list type.
      this.OpenPveTeamScreen(fightlistType, onConfirm, onCancel);
    }

    /// <summary>
    /// These four names forward unchanged to StartBigLevelTeamSelect.
    /// </summary>
    public void GetOnFightTeam(int bigLevelId, SetFightListScreen.ChangeCurrentTeamOver onConfirm, SetFightListScreen.ChangeCurrentTeamOver onCancel) => this.StartBigLevelTeamSelect(bigLevelId, onConfirm, onCancel);

    public void ChangeTeamForInstance(int bigLevelId, SetFightListScreen.ChangeCurrentTeamOver onConfirm, SetFightListScreen.ChangeCurrentTeamOver onCancel) => this.StartBigLevelTeamSelect(bigLevelId, onConfirm, onCancel);

    public void CheckInPutLevelTeamMode(int bigLevelId, SetFightListScreen.ChangeCurrentTeamOver onConfirm, SetFightListScreen.ChangeCurrentTeamOver onCancel) => this.StartBigLevelTeamSelect(bigLevelId, onConfirm, onCancel);

    public void SetTeamLevelBaseInfoSetting(int bigLevelId, SetFightListScreen.ChangeCurrentTeamOver onConfirm, SetFightListScreen.ChangeCurrentTeamOver onCancel) => this.StartBigLevelTeamSelect(bigLevelId, onConfirm, onCancel);

    public void OpenPveTeamScreen(
      FIGHT_LIST_TYPE fightListType,
      SetFightListScreen.ChangeCurrentTeamOver onConfirm,
      SetFightListScreen.ChangeCurrentTeamOver onCancel)
    {
      // The type is stored before the screen opens. It stays changed even when the page object is
      // missing and Init is never called.
      this.CurrentFightListType(fightListType);
      // Switches from NONE to the PvE team screen first, then fetches that page's object to
      // initialise it.
      RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SET_PVE_TEAM);
      GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SET_PVE_TEAM);
      // The Unity Object cast makes a destroyed page object count as missing.
      if (!((UnityEngine.Object) pageGameObjectByType != (UnityEngine.Object) null))
        return;
      // Init receives the stored type, which equals fightListType at this point. The page must
      // carry a SetPveFightTeamScreen component.
      pageGameObjectByType.GetComponent<SetPveFightTeamScreen>().Init(this.CurrentFightListType(), onConfirm, onCancel);
    }

    /// <summary>
    /// Another name for opening the PvE team screen with a list type already chosen.
    /// </summary>
    public void SetBeforBattleList(FIGHT_LIST_TYPE fightListType, SetFightListScreen.ChangeCurrentTeamOver onConfirm, SetFightListScreen.ChangeCurrentTeamOver onCancel) => this.OpenPveTeamScreen(fightListType, onConfirm, onCancel);

    public void OpenPvpTeamScreen(
      FIGHT_LIST_TYPE fightListType,
      SetFightListScreen.ChangeCurrentTeamOver onConfirm,
      SetFightListScreen.ChangeCurrentTeamOver onCancel)
    {
      // Same steps as OpenPveTeamScreen, but with the PvP team screen and its component.
      this.CurrentFightListType(fightListType);
      RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SET_PVP_TEAM);
      GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SET_PVP_TEAM);
      if (!((UnityEngine.Object) pageGameObjectByType != (UnityEngine.Object) null))
        return;
      pageGameObjectByType.GetComponent<SetPvpFightTeamScreen>().Init(this.CurrentFightListType(), onConfirm, onCancel);
    }

    /// <summary>
    /// Both names forward unchanged to OpenPvpTeamScreen.
    /// </summary>
    public void ChangeFightListType(FIGHT_LIST_TYPE fightListType, SetFightListScreen.ChangeCurrentTeamOver onConfirm, SetFightListScreen.ChangeCurrentTeamOver onCancel) => this.OpenPvpTeamScreen(fightListType, onConfirm, onCancel);

    public void OpenFightListFromFightMaster(FIGHT_LIST_TYPE fightListType, SetFightListScreen.ChangeCurrentTeamOver onConfirm, SetFightListScreen.ChangeCurrentTeamOver onCancel) => this.OpenPvpTeamScreen(fightListType, onConfirm, onCancel);

    public void EnterLevelWithSeed(int smallLevelId, int bossId)
    {
      // Stores the small-level id and then sends the world boss request for bossId. The big-level
      // id is left as it was.
      this.SmallLevelId(smallLevelId);
      FightWorldBossRequest.Send(bossId);
      // Marks the gold source as world boss with an empty name.
      AnalyticsManager.Instance().SetGoldSource(ChatEventKey.WorldBoss, string.Empty);
    }

    public void EnterLevelWithFlag(int smallLevelId, bool flag)
    {
      // Stores the id and then sends the sweep with the same id and flag. No scene is loaded and
      // rewards are not cleared.
      this.SmallLevelId(smallLevelId);
      SweepRequest.SendSweep(smallLevelId, flag);
    }

    public void ApplyStarRating(int score)
    {
      // Cleared first, so a missing small-level config leaves 0 stars rather than the previous
      // level's result.
      this.ChapterIndex(0);
      // Uses the small-level id already stored, so that id must be set before the score is rated.
      GameConfig.QMSmallLevelConfig smallLevelConfigById = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(this.SmallLevelId());
      if (smallLevelConfigById == null)
        return;
      // Bands are tested from three stars down, so a score inside overlapping ranges gets the
      // higher rating. With three stars at 80–100 and two at 50–90, a score of 85 gives 3. A score
      // outside every band gives 0.
      if (score >= smallLevelConfigById.iIThreeStarMin && score <= smallLevelConfigById.iIThreeStarMax)
        this.ChapterIndex(3);
      else if (score >= smallLevelConfigById.iITwoStarMin && score <= smallLevelConfigById.iITwoStarMax)
        this.ChapterIndex(2);
      else if (score >= smallLevelConfigById.iIOneStarMin && score <= smallLevelConfigById.iIOneStarMax)
        this.ChapterIndex(1);
      else
        this.ChapterIndex(0);
    }

    public void TargetScore(int value) => this.m_target_score = value;

    public int TargetScore() => this.m_target_score;

    public void CurrentScore(int value) => this.m_current_score = value;

    public int CurrentScore() => this.m_current_score;

    /// <summary>
    /// Target minus current, so a target of 1000 with 750 scored gives 250. It turns negative once
    /// the target is passed.
    /// </summary>
    public int ScoreGap() => this.TargetScore() - this.CurrentScore();

    /// <summary>
    /// Stored and returned only. Nothing here derives it.
    /// </summary>
    public int LastRewardId() => this.m_last_reward_id;

    public void LastRewardId(int value) => this.m_last_reward_id = value;

    public void StartGame(ElementType mode)
    {
      // The mode is set before PreparePveGame because IsSpecialLevelA and IsSpecialLevelB only
      // match when the mode is Footer.
      this.CurrentGameMode(mode);
      // Both flags are set true here, while the journey, gnome treasure, record and raid entries
      // set them false.
      this.IsFightStarted(true);
      this.IsFightFinished(true);
      // The story manager gets the big and small ids already stored, so they must be set before
      // StartGame runs.
      BattleStoryManager.Instance.StartPVELevel(GameContext.Instance().BigLevelId(), GameContext.Instance().SmallLevelId());
      // Preparation runs before the scene load request, so the tutorial gate, attribute refresh
      // and monster wave entry have all happened by then.
      this.PreparePveGame();
      GameUtility.LoadScene(EncodedStringCache.FightSceneName());
      // Analytics sources are only set for Footer mode with a known big-level config. ETT_1V3 sets
      // the gold source only, with an empty name, and other types set nothing.
      if (mode != ElementType.Footer)
        return;
      GameConfig.QMBigLevelConfig bigLevelConfigById = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(this.BigLevelId());
      if (bigLevelConfigById == null)
        return;
      // The name text is looked up before the type is known, even for types that end up with an
      // empty name or no analytics at all.
      string stringByTextId = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(bigLevelConfigById.iINameID);
      GameConfig.QMBigLevelType bigLevelTypeById = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(this.BigLevelId());
      // Each of these four types sets both the gold and the item source under its own key, using
      // the level's name text.
      if (bigLevelTypeById == GameConfig.QMBigLevelType.ETT_VERITCAL)
      {
        AnalyticsManager.Instance().SetGoldSource(ChatEventKey.VerticalLevel, stringByTextId);
        AnalyticsManager.Instance().SetItemSource(ClaimStateKind.VerticalLevel, stringByTextId);
      }
      else if (bigLevelTypeById == GameConfig.QMBigLevelType.ETT_ASYMMETRY)
      {
        AnalyticsManager.Instance().SetGoldSource(ChatEventKey.AsymmetryLevel, stringByTextId);
        AnalyticsManager.Instance().SetItemSource(ClaimStateKind.AsymmetryLevel, stringByTextId);
      }
      else if (bigLevelTypeById == GameConfig.QMBigLevelType.ETT_HORIZONTAL)
      {
        AnalyticsManager.Instance().SetGoldSource(ChatEventKey.HorizontalLevel, stringByTextId);
        AnalyticsManager.Instance().SetItemSource(ClaimStateKind.HorizontalLevel, stringByTextId);
      }
      else if (bigLevelTypeById == GameConfig.QMBigLevelType.ETT_888)
      {
        AnalyticsManager.Instance().SetGoldSource(ChatEventKey.Level888, stringByTextId);
        AnalyticsManager.Instance().SetItemSource(ClaimStateKind.Level888, stringByTextId);
      }
      else
      {
        if (bigLevelTypeById != GameConfig.QMBigLevelType.ETT_1V3)
          return;
        AnalyticsManager.Instance().SetGoldSource(ChatEventKey.Level1V3, string.Empty);
      }
    }

    /// <summary>
    /// Sets both fight flags to true and changes nothing else: no mode, no players and no scene.
    /// </summary>
    public void MarkFightReady()
    {
      this.IsFightStarted(true);
      this.IsFightFinished(true);
    }

    private void PreparePveGame()
    {
      // Until the tutorial fight for TutorialId() is over, nothing below runs: retry and advance
      // flags, hero attributes and the monster wave entry all stay as they were.
      if (!QMConfigCenter.Instance.TutorialConfigManager.GetTutorialIsFightOver(this.TutorialId()))
        return;
      // Retry and advance are cleared only after the tutorial gate passes.
      this.IsAdvancing(false);
      this.IsRetrying(false);
      // Refreshes whichever list CurrentFightListType holds, which a team screen may have set just
      // before.
      this.ResetFightHeroAttribute();
      // For 1V3 and 888 levels in Footer mode, the conquest tower is closed and COMBAT_SKILL is
      // set as the screen for the main UI to open.
      if (this.IsSpecialLevelA() || this.IsSpecialLevelB())
      {
        ConquestTower.Instance.IsOpen = false;
        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.COMBAT_SKILL;
      }
      // The monster waves are entered last, for the stored small-level id.
      MonsterWaveManager.GetInstance().EnterLevel(this.SmallLevelId());
    }

    public void StartPvpDefense(string playerName, int talentIndex, List<GameProtocol.HeroData> heros, List<int> friendShips, List<int> fightIndex)
    {
      // Popup is the defense mode. Both fight flags become true, and ARENA_RANK is set as the
      // screen for the main UI to open.
      this.CurrentGameMode(ElementType.Popup);
      this.IsFightStarted(true);
      this.IsFightFinished(true);
      RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.ARENA_RANK;
      // The defender is built before PreparePvpGame, because that method reads the defender's
      // ARENA_DEFENCE list.
      this.CreatePVPDefendPlayer(playerName, talentIndex, heros, friendShips, fightIndex);
      this.PreparePvpGame();
      GameUtility.LoadScene(EncodedStringCache.FightSceneName());
    }

    private void PreparePvpGame()
    {
      // Resets the self player's list of type CurrentFightListType(), which callers like
      // StartPvpDefense and StartPvpChallenge do not set. It keeps whatever type was last chosen.
      this.ResetFightHeroAttribute();
      // Needs m_pvp_defend_player to be set, which every caller does just before.
      List<Hero> fighterList = this.m_pvp_defend_player.GetFightHeroes(FIGHT_LIST_TYPE.ARENA_DEFENCE);
      // Notifies each defender hero so that its attributes update before the fight scene is
      // requested.
      for (int index = 0; index < fighterList.Count; ++index)
        fighterList[index].NotifyAttributeChanged();
    }

    private void ResetFightHeroAttribute()
    {
      // Enum.GetValues lists every declared value, so a value added to FIGHT_EQUIP_INDEX joins
      // this loop without any other change.
      Array values = Enum.GetValues(typeof (FIGHT_EQUIP_INDEX));
      for (int index = 0; index < values.Length; ++index)
      {
        // Every FIGHT_EQUIP_INDEX value is checked. Slots with no equipment are skipped. This
        // needs m_self_player, which ResetGameState creates.
        FightEquipment fightEquipment = this.m_self_player.GetFightEquipment((FIGHT_EQUIP_INDEX) values.GetValue(index));
        if (fightEquipment != null)
          fightEquipment.SyncEquipmentFromSaved();
      }
      // After equipment is synced, every hero of the current fight list is notified, so attributes
      // reflect the synced gear.
      List<Hero> fighterList = this.m_self_player.GetFightHeroes(this.CurrentFightListType());
      for (int index = 0; index < fighterList.Count; ++index)
        fighterList[index].NotifyAttributeChanged();
    }

    private void CreatePVPDefendPlayer(string playerName, int talentIndex, List<GameProtocol.HeroData> heros, List<int> friendShips, List<int> fightIndex)
    {
      // Always builds a new defender, so references to the previous one no longer reflect PvP
      // state.
      this.m_pvp_defend_player = new Traps.PlayerData();
      this.m_pvp_defend_player.SetName(playerName);
      this.m_pvp_defend_player.SetTalentIndex(talentIndex);
      // Ten hero slots, each -1 until a hero with that iSlot is placed.
      List<int> heroUids = new List<int>()
      {
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1
      };
      // Keyed by hero slot. Each value holds six equipment item slots, with -1 where none is set.
      Dictionary<int, List<int>> dictionary = new Dictionary<int, List<int>>();
      for (int index1 = 0; index1 < heros.Count; ++index1)
      {
        // Each entry carries the hero record, its slot, its items and its posies.
        GameProtocol.OneHeroInfo stHeroInfo = heros[index1].stHeroInfo;
        int iSlot = heros[index1].iSlot;
        // Heroes with iSlot -1 or hero id 0 are skipped together with all their items.
        if (iSlot != -1 && stHeroInfo.uHeroID > 0U)
        {
          foreach (GameProtocol.ItemInfo current in heros[index1].stItems)
          {
            if (current.eType == GameProtocol.enItemType.EQUIP)
            {
              // The item's own iSlot is its storage key in the defender, and the equipment list
              // keeps that key.
              int itemSlot = (int) current.iSlot;
              this.m_pvp_defend_player.AddItem(itemSlot, current);
              // AddItem has already stored the item. If GetItemBySlot does not return an
              // EquipmentBase, no equipment slot is recorded for it.
              EquipmentBase equipment = this.m_pvp_defend_player.GetItemBySlot(itemSlot) as EquipmentBase;
              if (equipment != null)
              {
                // ItemCount() is used as the equipment position within the hero's six-entry list,
                // so it must be 0 to 5. A later item at the same position replaces the earlier
                // one.
                int position = equipment.ItemCount();
                if (dictionary.ContainsKey(iSlot))
                {
                  dictionary[iSlot][position] = itemSlot;
                }
                else
                {
                  // The first equipment piece for a hero creates its six-entry list. Position 2
                  // with item slot 17 gives [-1, -1, 17, -1, -1, -1].
                  List<int> equipSlots = new List<int>();
                  for (int index2 = 0; index2 < 6; ++index2)
                    equipSlots.Add(-1);
                  equipSlots[position] = itemSlot;
                  dictionary[iSlot] = equipSlots;
                }
              }
            }
          }
          // The hero is tied to the defender as its owner and added after all of its items are
          // stored.
          Hero hero = new Hero(stHeroInfo.iHeroIndex, (int) stHeroInfo.uHeroID, stHeroInfo.stSkills, stHeroInfo.iFosterLevel, stHeroInfo.iStep, (int) stHeroInfo.uStarGrade, this.m_pvp_defend_player);
          // iBlood is divided by 100 before use, so 2500 becomes 25.0. The gnome treasure builder
          // passes iMineBlood undivided.
          hero.SetAttackBonusRate((float) stHeroInfo.iBlood / 100f);
          this.m_pvp_defend_player.AddHero(hero);
          // iSlot indexes the ten-entry list directly, so only 0 to 9 fit. Any other value throws
          // before the defender is finished.
          heroUids[iSlot] = hero.Uid();
        }
      }
      // Equipment slot lists are applied only after every hero has been added, one call per hero
      // slot that got equipment.
      foreach (KeyValuePair<int, List<int>> keyValuePair in dictionary)
        this.m_pvp_defend_player.SetHeroEquipSlots(keyValuePair.Key, keyValuePair.Value);
      // Sets the ten-entry slot list, including -1 for every slot with no hero.
      this.m_pvp_defend_player.SetHeroSlots(heroUids);
      List<int> fightList = new List<int>();
      for (int index = 0; index < fightIndex.Count; ++index)
      {
        // Repeated fight indexes become -1 so every position keeps its place: [3, 5, 3, -1]
        // becomes [3, 5, -1, -1] and logs the second 3. Entries that are already -1 are always
        // kept.
        if (fightIndex[index] == -1 || fightIndex[index] != -1 && !fightList.Contains(fightIndex[index]))
        {
          fightList.Add(fightIndex[index]);
        }
        else
        {
          UnityMiddleWare.LogError(EncodedStringCache.DuplicateFightIndexLog() + fightIndex[index]);
          fightList.Add(-1);
        }
      }
      // The cleaned list is stored as the defender's ARENA_DEFENCE list, which PreparePvpGame and
      // the final loop read.
      this.m_pvp_defend_player.SetFightList(FIGHT_LIST_TYPE.ARENA_DEFENCE, fightList);
      // Friendship heroes use their id as both constructor arguments. They are added after the
      // fight list so they never appear in it.
      for (int index = 0; index < friendShips.Count; ++index)
        this.m_pvp_defend_player.AddHero(new Hero(friendShips[index], friendShips[index], this.m_pvp_defend_player));
      // In this builder posies are added after the friendship heroes and before SetFriendships.
      this.InitPlayerPosies(this.m_pvp_defend_player, heros);
      this.m_pvp_defend_player.SetFriendships(friendShips);
      // The fighters come from the ARENA_DEFENCE list set above, so -1 positions yield no hero.
      List<Hero> fighterList = this.m_pvp_defend_player.GetFightHeroes(FIGHT_LIST_TYPE.ARENA_DEFENCE);
      // Runs last because it needs the finished hero slot list and the friendship ids.
      for (int index = 0; index < fighterList.Count; ++index)
        fighterList[index].ApplySoldierSlots(heroUids, friendShips);
    }

    private void InitPlayerPosies(Traps.PlayerData targetPlayer, List<GameProtocol.HeroData> heros)
    {
      // A null player or list returns at once and adds nothing.
      if (targetPlayer == null || heros == null)
        return;
      for (int index = 0; index < heros.Count; ++index)
      {
        // Only heroes with iSlot zero or above get posies.
        if (heros[index].iSlot >= 0)
        {
          List<GameProtocol.ItemInfo> stPosys = heros[index].stPosys;
          if (stPosys != null && stPosys.Count != 0)
          {
            for (int posyIndex = 0; posyIndex < stPosys.Count; ++posyIndex)
            {
              // Posies with iItemID 0 or below are not stored as items.
              if (stPosys[posyIndex].iItemID > 0)
                targetPlayer.AddItem((int) stPosys[posyIndex].iSlot, stPosys[posyIndex]);
            }
            // One entry per posy keeps positions intact. A posy with no item becomes
            // uint.MaxValue, which the unchecked cast turns into -1. Slots 4, empty, 9 give [4,
            // -1, 9].
            List<int> posySlots = new List<int>();
            for (int index1 = 0; index1 < stPosys.Count; ++index1)
              posySlots.Add((int) (stPosys[index1].iItemID > 0 ? stPosys[index1].iSlot : uint.MaxValue));
            // The slot list is passed for the hero's slot even when some of its posies are empty.
            targetPlayer.ReloadFightPosies(heros[index].iSlot, posySlots);
          }
        }
      }
    }

    private void CreatePVPJourneyDefendPlayer(
      string playerName,
      int talentIndex,
      List<GameProtocol.HeroData> heros,
      List<int> friendShips,
      List<int> fightIndex)
    {
      // Same build as CreatePVPDefendPlayer, with the attack bonus taken from iBlood divided by
      // 100.
      this.m_pvp_defend_player = new Traps.PlayerData();
      this.m_pvp_defend_player.SetName(playerName);
      this.m_pvp_defend_player.SetTalentIndex(talentIndex);
      List<int> heroUids = new List<int>()
      {
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1
      };
      Dictionary<int, List<int>> dictionary = new Dictionary<int, List<int>>();
      for (int index1 = 0; index1 < heros.Count; ++index1)
      {
        GameProtocol.OneHeroInfo stHeroInfo = heros[index1].stHeroInfo;
        int iSlot = heros[index1].iSlot;
        if (iSlot != -1 && stHeroInfo.uHeroID > 0U)
        {
          foreach (GameProtocol.ItemInfo current in heros[index1].stItems)
          {
            if (current.eType == GameProtocol.enItemType.EQUIP)
            {
              int itemSlot = (int) current.iSlot;
              this.m_pvp_defend_player.AddItem(itemSlot, current);
              EquipmentBase equipment = this.m_pvp_defend_player.GetItemBySlot(itemSlot) as EquipmentBase;
              if (equipment != null)
              {
                int position = equipment.ItemCount();
                if (dictionary.ContainsKey(iSlot))
                {
                  dictionary[iSlot][position] = itemSlot;
                }
                else
                {
                  List<int> equipSlots = new List<int>();
                  for (int index2 = 0; index2 < 6; ++index2)
                    equipSlots.Add(-1);
                  equipSlots[position] = itemSlot;
                  dictionary[iSlot] = equipSlots;
                }
              }
            }
          }
          Hero hero = new Hero(stHeroInfo.iHeroIndex, (int) stHeroInfo.uHeroID, stHeroInfo.stSkills, stHeroInfo.iFosterLevel, stHeroInfo.iStep, (int) stHeroInfo.uStarGrade, this.m_pvp_defend_player);
          hero.SetAttackBonusRate((float) stHeroInfo.iBlood / 100f);
          this.m_pvp_defend_player.AddHero(hero);
          heroUids[iSlot] = hero.Uid();
        }
      }
      foreach (KeyValuePair<int, List<int>> keyValuePair in dictionary)
        this.m_pvp_defend_player.SetHeroEquipSlots(keyValuePair.Key, keyValuePair.Value);
      // Here posies are set before SetHeroSlots and before the friendship heroes are added, which
      // is a different order from the defense builder.
      this.InitPlayerPosies(this.m_pvp_defend_player, heros);
      this.m_pvp_defend_player.SetHeroSlots(heroUids);
      List<int> fightList = new List<int>();
      for (int index = 0; index < fightIndex.Count; ++index)
      {
        if (fightIndex[index] == -1 || fightIndex[index] != -1 && !fightList.Contains(fightIndex[index]))
        {
          fightList.Add(fightIndex[index]);
        }
        else
        {
          // Duplicate indexes are logged with a different cached prefix from the defense builder.
          UnityMiddleWare.LogError(EncodedStringCache.DuplicateFightIndexLog2() + fightIndex[index]);
          fightList.Add(-1);
        }
      }
      this.m_pvp_defend_player.SetFightList(FIGHT_LIST_TYPE.ARENA_DEFENCE, fightList);
      for (int index = 0; index < friendShips.Count; ++index)
        this.m_pvp_defend_player.AddHero(new Hero(friendShips[index], friendShips[index], this.m_pvp_defend_player));
      // Friendship ids are stored right after their heroes are added. No posy step comes between
      // them here.
      this.m_pvp_defend_player.SetFriendships(friendShips);
      List<Hero> fighterList = this.m_pvp_defend_player.GetFightHeroes(FIGHT_LIST_TYPE.ARENA_DEFENCE);
      for (int index = 0; index < fighterList.Count; ++index)
        fighterList[index].ApplySoldierSlots(heroUids, friendShips);
    }

    private void CreatePVPGnomeTreasureDefendPlayer(
      string playerName,
      int talentIndex,
      List<GameProtocol.HeroData> heros,
      List<int> friendShips,
      List<int> fightIndex)
    {
      // Follows the journey builder step for step, differing only in the bonus set on each hero.
      this.m_pvp_defend_player = new Traps.PlayerData();
      this.m_pvp_defend_player.SetName(playerName);
      this.m_pvp_defend_player.SetTalentIndex(talentIndex);
      List<int> heroUids = new List<int>()
      {
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1,
        -1
      };
      Dictionary<int, List<int>> dictionary = new Dictionary<int, List<int>>();
      for (int index1 = 0; index1 < heros.Count; ++index1)
      {
        GameProtocol.OneHeroInfo stHeroInfo = heros[index1].stHeroInfo;
        int iSlot = heros[index1].iSlot;
        if (iSlot != -1 && stHeroInfo.uHeroID > 0U)
        {
          foreach (GameProtocol.ItemInfo current in heros[index1].stItems)
          {
            if (current.eType == GameProtocol.enItemType.EQUIP)
            {
              int itemSlot = (int) current.iSlot;
              this.m_pvp_defend_player.AddItem(itemSlot, current);
              EquipmentBase equipment = this.m_pvp_defend_player.GetItemBySlot(itemSlot) as EquipmentBase;
              if (equipment != null)
              {
                int position = equipment.ItemCount();
                if (dictionary.ContainsKey(iSlot))
                {
                  dictionary[iSlot][position] = itemSlot;
                }
                else
                {
                  List<int> equipSlots = new List<int>();
                  for (int index2 = 0; index2 < 6; ++index2)
                    equipSlots.Add(-1);
                  equipSlots[position] = itemSlot;
                  dictionary[iSlot] = equipSlots;
                }
              }
            }
          }
          Hero hero = new Hero(stHeroInfo.iHeroIndex, (int) stHeroInfo.uHeroID, stHeroInfo.stSkills, stHeroInfo.iFosterLevel, stHeroInfo.iStep, (int) stHeroInfo.uStarGrade, this.m_pvp_defend_player);
          // Gnome treasure sets a defense bonus from the raw iMineBlood value instead of an attack
          // bonus from iBlood.
          hero.SetDefenseBonusRate((float) stHeroInfo.iMineBlood);
          this.m_pvp_defend_player.AddHero(hero);
          heroUids[iSlot] = hero.Uid();
        }
      }
      foreach (KeyValuePair<int, List<int>> keyValuePair in dictionary)
        this.m_pvp_defend_player.SetHeroEquipSlots(keyValuePair.Key, keyValuePair.Value);
      // Posies come before the slot list, in the same order as the journey builder.
      this.InitPlayerPosies(this.m_pvp_defend_player, heros);
      this.m_pvp_defend_player.SetHeroSlots(heroUids);
      List<int> fightList = new List<int>();
      for (int index = 0; index < fightIndex.Count; ++index)
      {
        if (fightIndex[index] == -1 || fightIndex[index] != -1 && !fightList.Contains(fightIndex[index]))
        {
          fightList.Add(fightIndex[index]);
        }
        else
        {
          UnityMiddleWare.LogError(EncodedStringCache.DuplicateFightIndexLog2() + fightIndex[index]);
          fightList.Add(-1);
        }
      }
      this.m_pvp_defend_player.SetFightList(FIGHT_LIST_TYPE.ARENA_DEFENCE, fightList);
      for (int index = 0; index < friendShips.Count; ++index)
        this.m_pvp_defend_player.AddHero(new Hero(friendShips[index], friendShips[index], this.m_pvp_defend_player));
      this.m_pvp_defend_player.SetFriendships(friendShips);
      List<Hero> fighterList = this.m_pvp_defend_player.GetFightHeroes(FIGHT_LIST_TYPE.ARENA_DEFENCE);
      for (int index = 0; index < fighterList.Count; ++index)
        fighterList[index].ApplySoldierSlots(heroUids, friendShips);
    }

    public void StartSnatchFight(string playerName, int talentIndex, List<GameProtocol.HeroData> heros, List<int> friendShips, List<int> fightIndex)
    {
      // Toolbar is the snatch mode. Retry and advance are cleared here because PreparePvpGame does
      // not clear them.
      this.CurrentGameMode(ElementType.Toolbar);
      this.IsFightStarted(true);
      this.IsFightFinished(true);
      this.IsAdvancing(false);
      this.IsRetrying(false);
      // ARENA is set as the screen for the main UI to open.
      RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.ARENA;
      // The defender's name comes from SnatchState.SearchKeyword().
      this.CreatePVPDefendPlayer(SnatchState.SearchKeyword(), talentIndex, heros, friendShips, fightIndex);
      this.PreparePvpGame();
      GameUtility.LoadScene(EncodedStringCache.FightSceneName());
    }

    public void StartPvpChallenge(string playerName, int talentIndex, List<GameProtocol.HeroData> heros, List<int> friendShips, List<int> fightIndex)
    {
      // Menu is the challenge mode. Unlike defense and snatch, no main-UI screen is set here.
      this.CurrentGameMode(ElementType.Menu);
      this.IsFightStarted(true);
      this.IsFightFinished(true);
      this.IsAdvancing(false);
      this.IsRetrying(false);
      this.CreatePVPDefendPlayer(playerName, talentIndex, heros, friendShips, fightIndex);
      this.PreparePvpGame();
      GameUtility.LoadScene(EncodedStringCache.FightSceneName());
    }

    public void StartPvpJourney(string playerName, int talentIndex, List<GameProtocol.HeroData> heros, List<int> friendShips, List<int> fightIndex)
    {
      // Submenu is the journey mode, with both fight flags false. PVPTOWER is set as the screen
      // for the main UI to open.
      this.CurrentGameMode(ElementType.Submenu);
      this.IsFightStarted(false);
      this.IsFightFinished(false);
      RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.PVPTOWER;
      this.CreatePVPJourneyDefendPlayer(playerName, talentIndex, heros, friendShips, fightIndex);
      this.PreparePvpGame();
      // Diamond, gold and item sources are all tagged as PvP fight with an empty name before the
      // scene is requested.
      AnalyticsManager.Instance().SetDiamondSource(ClaimKind.PvpFight, string.Empty);
      AnalyticsManager.Instance().SetGoldSource(ChatEventKey.PvpFight, string.Empty);
      AnalyticsManager.Instance().SetItemSource(ClaimStateKind.PvpFight, string.Empty);
      GameUtility.LoadScene(EncodedStringCache.FightSceneName());
    }

    public void StartGnomeTreasure(string playerName, int talentIndex, List<GameProtocol.HeroData> heros, List<int> friendShips, List<int> fightIndex)
    {
      // Walks backwards so RemoveAt does not skip the entry that slides into the removed index.
      // The caller's list is changed in place.
      for (int index = heros.Count - 1; index >= 0; --index)
      {
        if (heros[index].stHeroInfo.iMineBlood <= 0)
          heros.RemoveAt(index);
      }
      // If no hero has mine blood left, only the notice is shown. Game mode, flags and the
      // defender stay as they were.
      if (heros.Count <= 0)
      {
        NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202006), ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
      }
      else
      {
        // Subpanel is the gnome treasure mode, with both fight flags false.
        this.CurrentGameMode(ElementType.Subpanel);
        // Gnome treasure always uses the ARENA_START list for the self player.
        this.CurrentFightListType(FIGHT_LIST_TYPE.ARENA_START);
        this.IsFightStarted(false);
        this.IsFightFinished(false);
        // Sets the mine treasure status message and the GNOME_TREASURE_PVP screen before the
        // defender is built.
        MineTreasureManager.StatusMessage = EncodedStringCache.GnomeTreasureStatus();
        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.GNOME_TREASURE_PVP;
        this.CreatePVPGnomeTreasureDefendPlayer(playerName, talentIndex, heros, friendShips, fightIndex);
        this.PreparePvpGame();
        AnalyticsManager.Instance().SetDiamondSource(ClaimKind.PvpFight, string.Empty);
        AnalyticsManager.Instance().SetGoldSource(ChatEventKey.PvpFight, string.Empty);
        AnalyticsManager.Instance().SetItemSource(ClaimStateKind.PvpFight, string.Empty);
        GameUtility.LoadScene(EncodedStringCache.FightSceneName());
      }
    }

    public void StartPvpRecord(int playerId)
    {
      // Panel is the record mode. The mode, flags and screen are set even when the cache lookup
      // below fails and no scene loads.
      this.CurrentGameMode(ElementType.Panel);
      this.IsFightStarted(false);
      this.IsFightFinished(false);
      RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.PVP_CHAMPION;
      // Looks up the detail cache by player id alone. ResetGameState empties this cache.
      PlayerDetailInfo detailInfo = PlayerDetailInfoCache.Instance().Get(playerId);
      if (detailInfo != null)
      {
        // The defender comes from the detail cache. Slots 0 to 8 of ARENA_DEFENCE are refreshed,
        // then PreparePvpGame refreshes that fight list again.
        this.m_pvp_defend_player = detailInfo.Summary();
        // The index runs from 0 to 8 inclusive, covering nine formation slots cast to
        // FormationSlot. Empty slots return null and are skipped.
        for (int index = 0; index <= 8; ++index)
        {
          Hero defendHero = this.m_pvp_defend_player.GetFightHero(FIGHT_LIST_TYPE.ARENA_DEFENCE, (FormationSlot) index);
          if (defendHero != null)
            defendHero.NotifyAttributeChanged();
        }
        this.PreparePvpGame();
        GameUtility.LoadScene(EncodedStringCache.FightSceneName());
      }
      else
        UnityMiddleWare.LogError(EncodedStringCache.MissingDefendPlayerLog());
    }

    public void SetupBanPickDefendPlayer(int playerId, int worldId)
    {
      // Ban steps are set for this player and world before the defender is replaced.
      BanPickState.GetInstance().SetBanSteps(playerId, worldId);
      // Looks up the cache by both player and world id, unlike StartPvpRecord, which uses the
      // player id alone.
      this.m_pvp_defend_player = PlayerDetailInfoCache.Instance().Find(playerId, worldId).Summary();
    }

    public void StartPvpRaid()
    {
      this.CurrentGameMode(ElementType.Button);
      // The raid uses the ARENA_ATTACK_TITLE list for the self player, so PreparePvpGame refreshes
      // that list.
      this.CurrentFightListType(FIGHT_LIST_TYPE.ARENA_ATTACK_TITLE);
      this.IsFightStarted(false);
      this.IsFightFinished(false);
      RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.PVP_CHAMPION_CANDIDATE;
      // No defender is built here; this uses whatever m_pvp_defend_player holds, such as the one
      // set by SetupBanPickDefendPlayer. These slots are read from ARENA_DEFENCE_TITLE, while
      // PreparePvpGame refreshes ARENA_DEFENCE.
      if (this.m_pvp_defend_player != null)
      {
        for (int index = 0; index <= 8; ++index)
        {
          Hero defendHero = this.PvpDefendPlayer().GetFightHero(FIGHT_LIST_TYPE.ARENA_DEFENCE_TITLE, (FormationSlot) index);
          if (defendHero != null)
            defendHero.NotifyAttributeChanged();
        }
        // Runs only when a defender exists. Otherwise the mode, list and flags stay changed and an
        // error is logged instead.
        this.PreparePvpGame();
        GameUtility.LoadScene(EncodedStringCache.FightSceneName());
      }
      else
        UnityMiddleWare.LogError(EncodedStringCache.MissingDefendPlayerLog());
    }

    private void CheckSoldierGenuine()
    {
      // Read through Instance(), which is this same object. The self player must already exist.
      Traps.PlayerData selfPlayer = GameContext.Instance().SelfPlayer();
      // Only heroes flagged dirty get their fight power recomputed, and the flag is cleared
      // afterwards. Null entries are skipped.
      List<Hero> fighterList = selfPlayer.GetAllHeroes();
      for (int index = 0; index < fighterList.Count; ++index)
      {
        if (fighterList[index] != null && fighterList[index].IsFightPowerDirty())
        {
          fighterList[index].UpdateFightPower();
          fighterList[index].SetFightPowerDirty(false);
        }
      }
    }

    public void LeaveBattle()
    {
      // Dirty fight power is recomputed before the mode changes, while the defender is still set.
      this.CheckSoldierGenuine();
      // The defender is dropped only for the PvP modes. The mode then becomes Tooltip, which
      // neither IsPvpMode nor IsPveMode matches.
      if (this.IsPvpMode())
        this.m_pvp_defend_player = null;
      this.CurrentGameMode(ElementType.Tooltip);
      // MAIN is also the default that StartBigLevelTeamSelect uses when no config exists.
      this.CurrentFightListType(FIGHT_LIST_TYPE.MAIN);
      // -2 is Unity's SleepTimeout.SystemSetting, which hands screen dimming back to the device
      // after a fight.
      Screen.sleepTimeout = -2;
    }

    /// <summary>
    /// PreparePveGame, snatch and challenge clear both of these flags, and only their setters can
    /// set them true.
    /// </summary>
    public bool IsRetrying() => this.m_is_retrying;

    public void IsRetrying(bool value) => this.m_is_retrying = value;

    public bool IsAdvancing() => this.m_is_advancing;

    public void IsAdvancing(bool value) => this.m_is_advancing = value;

    /// <summary>
    /// Another name that stores the small-level id through SetCurSelectLevelID.
    /// </summary>
    public void SetChallegeHurtLv(int smallLevelId) => this.SetCurSelectLevelID(smallLevelId);

    // Skill-cast slow words and black screen: no setting of this client hides them.
    public bool IsCurrentActivityWordsVisible() => true;

    /// <summary>
    /// Returns true on every call, with no setting consulted.
    /// </summary>
    public bool IsCurrentActivityVideoBlackVisible() => true;

    /// <summary>
    /// Worked cases: fight running and focus regained sends true to the time-scale manager. Focus
    /// lost while the HUD exists goes to OnGameFocus(false). With no HUD, any focus change goes to
    /// the time-scale manager.
    /// </summary>
    public void HandleGameFocus(bool focus)
    {
      // && binds tighter than ||. The time-scale manager gets the focus flag when the fight is not
      // paused and focus returns, or when no HUD exists; in every other case the HUD handles it.
      // The Unity Object cast makes a destroyed HUD count as null.
      if (!FightController.GetInstance().IsPaused() && focus || (UnityEngine.Object) FightHUD.Instance == (UnityEngine.Object) null)
        TimeScaleManager.SetPaused(focus);
      else
        FightHUD.Instance.OnGameFocus(focus);
    }
  }
}
