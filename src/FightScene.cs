/*
 * Sets up a fight scene when its object wakes. It registers a static instance, then runs one setup
 * pass that fills the drop item pool, loads the two background texture layers, chooses the fight
 * controller, resets attack positions and traps, attaches exactly one HUD mode, spawns soldiers
 * for the current fight type and starts background music. Every choice is read from the shared
 * GameContext singleton, so that context must already describe the fight when the scene wakes.
 * Each soldier spawn path follows the same steps: read a hero or monster per formation slot,
 * create its model, place it by its pivot through AddSoldierToSceneLocalPos, bind attributes,
 * register it with FightController and call EnterScene. After setup, other code reaches the scene
 * through Instance to place soldiers at world positions, take and return drop items, and read the
 * map background scale.
 */
using System.Reflection;
using System.Collections.Generic;
using System;
using UnityEngine;
using Battle2;
using Traps;
using PlayerData = Traps.PlayerData;
using IntroBehaviours;
using Activities;
using App.Smithy;
using Display;

/// <summary>
/// Scene component that owns the soldier and reward group transforms and the drop item pool for one
/// fight. The static Instance property returns the last instance that woke, and OnDestroy clears
/// it.
/// </summary>
[Obfuscation( Exclude = true )]
public class FightScene : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the inspector, because InitFightMap calls SetActive on it without a null
    /// check. It is enabled before any texture load is requested.
    /// </summary>
    public GameObject backLayer;

    public const string PVP_MAP_NAME = "map_pvp";
    public const string MAP_SUFFIX   = "_d";

    /// <summary>
    /// Cached in Awake before any child lookup. Every Find on this scene's own children goes
    /// through it.
    /// </summary>
    Transform m_trans;

    /// <summary>
    /// Parent of every soldier placed by AddSoldierToSceneLocalPos, and the space its local
    /// positions are measured in. Transform.Find returns null when no child has the name, so a
    /// missing group leaves this null.
    /// </summary>
    Transform m_soldier_group_trans          ;
    /// <summary>
    /// Only handed out through GetRewardGroupTrans. This class places nothing under it.
    /// </summary>
    Transform m_reward_group_trans           ;
    /// <summary>
    /// Declared as AutoClonedObject but built as a ClonedObjectPool in InitDropItemPool.
    /// GetDropItem and ReleaseDropItem both go through it, so they need that setup to have run
    /// first.
    /// </summary>
    AutoClonedObject m_auto_drop_item          ;

    /// <summary>
    /// Record of a placed soldier: the model, the group it was parented to, a scale and the local
    /// pivot position it was asked to stand on. Each spawn path stores one in m_soldier_model_dic.
    /// </summary>
    private struct soldier_model_struct
    {
        public GameObject model;
        public Transform  parent;
        public Vector3    localscale;
        public Vector3    localPosition;

        /// <summary>
        /// Copies the four arguments in order. Vector3 is a struct, so later changes to the vectors
        /// a caller passed in do not reach the stored entry.
        /// </summary>
        public soldier_model_struct(GameObject m, Transform p, Vector3 s, Vector3 pos)
        {
            model         = m;
            parent        = p;
            localscale    = s;
            localPosition = pos;
        }
    }

    /// <summary>
    /// Holds the model, parent, scale and position per soldier id. Entries are written during setup
    /// and never removed here.
    /// </summary>
    Dictionary<int, soldier_model_struct> m_soldier_model_dic = new Dictionary<int, soldier_model_struct>();

    // Use this for initialization
    void Awake()
    {
        // The instance is set before GameInit runs, so anything started during setup can already
        // reach FightScene.Instance.
        m_instance = this;

        // Must be set before the two Find calls below and before GameInit, because
        // InitDropItemPool also searches from it.
        m_trans = transform;

        // Both group names come from EncodedStringCache. Only direct children of this transform
        // are matched, because the names contain no path.
        m_soldier_group_trans = m_trans.Find( Strings.EncodedStringCache.GetSoldierGroupName() );
        m_reward_group_trans  = m_trans.Find( Strings.EncodedStringCache.GetRewardGroupName() );

        // Setup runs inside Awake. The relogin screen is released only after the map, soldiers and
        // HUD have been created.
        GameInit();

        // Runs only after GameInit returns, so an exception during setup leaves the relogin screen
        // in place.
        RootUIManager.Instance.ReleaseReloginScreen();
        // Audio players are prepared after GameInit, which means the background music is requested
        // inside setup before these 30 players exist.
        AudioPlayer.Instance.PrepareAudioPlayers( 30 );
    }

    /// <summary>
    /// Returns the transform cached in Awake. Reading it before Awake gives null.
    /// </summary>
    public Transform Trans
    {
        get { return m_trans; }
    }

    /// <summary>
    /// Chooses exactly one HUD mode. The order of the checks decides precedence: banner beats PvP,
    /// PvP beats world boss, and world boss beats conquest tower. The small-level mode is used only
    /// when none of them apply.
    /// </summary>
    void InitHUD()
    {
        // Found by name anywhere in the loaded scenes, not under this transform. AddOnlyComponent
        // is then called on the result, so a HUD object with that name must exist in the scene.
        GameObject hud = GameObject.Find( Strings.EncodedStringCache.GetHudName() );

        // Read once for the banner and world boss checks. PvP and the two special levels are
        // tested through their own context queries instead of this value.
        ElementType fight_type = GameContext.GetInstance().GetFightType();
        if( fight_type == ElementType.Banner )
        {
            UnityMiddleWare.AddOnlyComponent<FightHudTutorialMode>( hud );
        }
        else if( GameContext.GetInstance().IsPvpFight() )
        {
            UnityMiddleWare.AddOnlyComponent<FightHudPVPMode>( hud );
        }
        else if( fight_type == ElementType.Body || fight_type == ElementType.Sidebar )
        {
            // Body and Sidebar fight types share the world boss HUD, unless the PvP check above
            // has already matched.
            UnityMiddleWare.AddOnlyComponent<FightHudWorldBossMode>( hud );
        }
        else if( GameContext.GetInstance().IsSpecialLevelA() || GameContext.GetInstance().IsSpecialLevelB() )
        {
            UnityMiddleWare.AddOnlyComponent<FightHudConquestTowerMode>( hud );
        }
        else
        {
            // The mode is looked up by the current small level id. For example, a level configured
            // as kLevel_TCD gets FightHudTCDMode, and one configured as kLevel_HealDragon gets
            // FightHudHealDragonMode.
            SMALL_LEVEL_MODE mode = QMConfigCenter.Instance.SmallLevelConfigManager.GetMode( GameContext.GetInstance().GetSmallLevelId() );

            switch( mode )
            {
                case SMALL_LEVEL_MODE.kLevel_Common:
                    UnityMiddleWare.AddOnlyComponent<FightHUD>( hud );
                    break;
                case SMALL_LEVEL_MODE.kLevel_TCD:
                    UnityMiddleWare.AddOnlyComponent<FightHudTCDMode>( hud );
                    break;
                case SMALL_LEVEL_MODE.kLevel_TimeCondition:
                    UnityMiddleWare.AddOnlyComponent<FightHudTimeConditionMode>( hud );
                    break;
                case SMALL_LEVEL_MODE.kLevel_HealDragon:
                    UnityMiddleWare.AddOnlyComponent<FightHudHealDragonMode>( hud );
                    break;
                // Unknown small-level modes fall back to the common HUD.
                default:
                    UnityMiddleWare.AddOnlyComponent<FightHUD>( hud );
                    break;
            }
        }
    }

    /// <summary>
    /// Single setup pass called from Awake. Spawned soldiers call RegisterSoldier, AddSelfSoldier
    /// or EnemySpawnPositions on FightController, and all of that happens after ChooseController,
    /// the trap reset and the HUD attach have run.
    /// </summary>
    void GameInit()
    {
        // The drop pool and the map are set up before the controller is chosen and soldiers are
        // placed.
        InitDropItemPool();
        InitFightMap();

        // Chosen before any soldier exists. Every spawn path below registers its soldiers with
        // whatever controller this call sets up.
        FightController.GetInstance().ChooseController();

        // Reset once per setup, before any soldier enters the scene.
        AttackPositionManager.GetInstance().Reset();

        // Traps are initialised before the HUD and before soldiers are spawned.
        TrapManager.Instance.Init();

        // The HUD component is attached before any soldier calls EnterScene.
        InitHUD();
        
        // Tutorial lesson 1 shows only the bribe panel and music. No soldiers are created for it.
        if( GameContext.GetInstance().GetTutorialLessonId() == 1 )
        {
            // The panel prefab is loaded from Resources and instantiated, then parented to the UI
            // root found by name.
            GameObject history_tower_bribe = UnityMiddleWare.InstantiateGameObject( Resources.Load( Strings.EncodedStringCache.GetHistoryTowerBribePath() ) );
            history_tower_bribe.transform.parent        = GameObject.Find( Strings.EncodedStringCache.GetUiRootName() ).transform;
            // Assigning transform.parent keeps the world position and scale. Local scale and
            // position are therefore reset here so the panel sits at the UI root's origin at unit
            // scale.
            history_tower_bribe.transform.localScale    = Vector3.one;
            history_tower_bribe.transform.localPosition = Vector3.zero;
            history_tower_bribe.SetActive( true );

            // Lesson 1 still starts background music, even though no soldiers or controller
            // registrations exist.
            PlayBGM();
        }
        else
        {
            // Banner fights never create soldiers here. For them, the summary panel below depends
            // only on the lesson id being non-zero.
            if( GameContext.GetInstance().GetFightType() != ElementType.Banner )
            {
                InitFightSoldiers();
            }
            
            // Looked up for every fight except lesson 1, including lesson id 0. A null result only
            // makes the normal level test below fail, because it is checked for null before
            // SmallLevelId is read.
            TutorialConfig tutorial_lession_config = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialLessionStartConfig( GameContext.GetInstance().GetTutorialLessonId() );
            // Outside banner fights, the summary is shown only in a normal level whose id matches
            // the start level of the current lesson.
            if( GameContext.GetInstance().GetFightType() == ElementType.Banner ||
                ( GameContext.GetInstance().IsNormalLevelFight() && tutorial_lession_config != null && tutorial_lession_config.SmallLevelId == GameContext.GetInstance().GetSmallLevelId() )
              )
            {
                // Example: a normal level fight in lesson 3 whose small level id equals that
                // lesson's start level shows the summary. The same level with lesson id 0 passes
                // the outer test but shows nothing here.
                if( GameContext.GetInstance().GetTutorialLessonId() != 0 )
                {
                    // Placed the same way as the bribe panel: parented to the UI root, then local
                    // scale and position are reset because parenting keeps world values.
                    GameObject history_tower_summary = UnityMiddleWare.InstantiateGameObject( Resources.Load( Strings.EncodedStringCache.GetHistoryTowerSummaryPath() ) );
                    history_tower_summary.transform.parent        = GameObject.Find( Strings.EncodedStringCache.GetUiRootName() ).transform;
                    history_tower_summary.transform.localScale    = Vector3.one;
                    history_tower_summary.transform.localPosition = Vector3.zero;
                    history_tower_summary.SetActive( true );
                }
            }

            // Music starts in this branch only after soldiers and any summary panel have been
            // created.
            PlayBGM();
        }
    }

    /// <summary>
    /// Builds the drop item pool from the drop item group under this transform. It is called first
    /// in GameInit, so the pool exists before anything else in setup runs.
    /// </summary>
    void InitDropItemPool()
    {
        // The group's first child is the template the pool clones from. The children after it are
        // already-built copies that are handed to the pool as free objects, so the group must hold
        // at least one child.
        Transform coin_and_drop_item_auto_clone_group = m_trans.Find( Strings.EncodedStringCache.GetDropItemGroupName() );
        GameObject coin_and_drop_item_auto_clone_template = coin_and_drop_item_auto_clone_group.GetChild( 0 ).gameObject;
        m_auto_drop_item = new ClonedObjectPool( Strings.EncodedStringCache.GetDropItemPoolName(), coin_and_drop_item_auto_clone_template, coin_and_drop_item_auto_clone_group );

        // Example: a group holding the template plus four prebuilt copies gives indices 1 to 4 and
        // four free objects. The children are gathered in a full pass first, and only afterwards
        // handed to the pool.
        List<GameObject> init_list = new List<GameObject>();
        // Starts at 1 so that the template itself is never handed out as a drop item.
        for ( int i = ( 1 ); i < ( coin_and_drop_item_auto_clone_group.childCount ); i++ )
        {
            GameObject clone_obj = coin_and_drop_item_auto_clone_group.GetChild( i ).gameObject;
            init_list.Add( clone_obj );
        }
        for ( int i = 0; i < init_list.Count; i++ )
        {
            m_auto_drop_item.AddAvailableObject( init_list[ i ] );
        }
    }

    /// <summary>
    /// Maps the fight to one Palette value and passes it to BgmPlayer. The normal level test comes
    /// first, so it wins over the fight type checks below. For example, a normal boss level plays
    /// Zeta, a Popup fight that is not a normal level plays Eta, and a Button fight stays on Beta.
    /// </summary>
    void PlayBGM()
    {
        // Beta is the default for every fight type not matched below. Normal levels switch to Zeta
        // only when the small level is a boss level.
        Palette bgm_type = Palette.Beta;
        ElementType fight_type = GameContext.GetInstance().GetFightType();

        if( GameContext.GetInstance().IsNormalLevelFight() )
        {
            if( QMConfigCenter.Instance.SmallLevelConfigManager.IsBossLevel( GameContext.GetInstance().GetSmallLevelId() ) )
            {
                bgm_type = Palette.Zeta;
            }
            else
            {
                bgm_type = Palette.Beta;
            }
        }
        else if( fight_type == ElementType.Popup || fight_type == ElementType.Submenu || fight_type == ElementType.Subpanel )
        {
            bgm_type = Palette.Eta;
        }

        // BgmPlayer receives the numeric value of the Palette member, not the enum itself.
        BgmPlayer.Instance.Play( (int)bgm_type );
    }
    /// <summary>
    /// Picks the two background textures for the fight. Journey, treasure and big-level fights name
    /// their own map, and the detail layer always loads the same name plus the detail suffix, so
    /// both textures must exist under matching names.
    /// </summary>
    void InitFightMap()
    {
        backLayer.SetActive( true );
        ElementType fight_type = GameContext.GetInstance().GetFightType();
        // Popup, Panel, Button, Toolbar and Menu each load the default map and the default detail
        // map. They sit in separate branches, but all three branches do the same thing.
        if( fight_type == ElementType.Popup || fight_type == ElementType.Panel || fight_type == ElementType.Button )
        {
            GameObject.Find( Strings.EncodedStringCache.GetMapLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, Strings.EncodedStringCache.GetDefaultMapName() );
            GameObject.Find( Strings.EncodedStringCache.GetMapDetailLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, Strings.EncodedStringCache.GetDefaultMapDetailName() );
        }
        else if( fight_type == ElementType.Toolbar )
        {
            GameObject.Find( Strings.EncodedStringCache.GetMapLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, Strings.EncodedStringCache.GetDefaultMapName() );
            GameObject.Find( Strings.EncodedStringCache.GetMapDetailLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, Strings.EncodedStringCache.GetDefaultMapDetailName() );
        }
        else if( fight_type == ElementType.Menu )
        {
            GameObject.Find( Strings.EncodedStringCache.GetMapLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, Strings.EncodedStringCache.GetDefaultMapName() );
            GameObject.Find( Strings.EncodedStringCache.GetMapDetailLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, Strings.EncodedStringCache.GetDefaultMapDetailName() );
        }
        else if( fight_type == ElementType.Submenu )
        {
            // GetRealCurCross picks the crossing whose journey config supplies the map name.
            GameConfig.QMHeroJourneyConfig journey_config = QMConfigCenter.Instance.HeroJourneyConfigManager.GetHeroJourneyByID( HeroJourneyManager.GetInstance().GetRealCurCross() );
            string map_name = Strings.EncodedStringCache.GetDefaultMapName();
            // Falls back to the default map when no journey config is found for the current
            // crossing.
            if( journey_config != null )
            {
                // Config stores the map name as a byte array, so it is converted with
                // GetStringFromByteArr before use.
                map_name = CommonTools.GetStringFromByteArr( journey_config.szMapName );
            }

            GameObject.Find( Strings.EncodedStringCache.GetMapLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, map_name );
            GameObject.Find( Strings.EncodedStringCache.GetMapDetailLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, map_name + Strings.EncodedStringCache.GetMapDetailSuffix() );
        }
        else if( fight_type == ElementType.Subpanel )
        {
            // There is no fallback in this branch. MineTreasureManager.CurrentCrossGroup and its
            // TreasureConfig must both be set before a Subpanel fight starts.
            string map_name = CommonTools.GetStringFromByteArr( MineTreasureManager.CurrentCrossGroup.TreasureConfig.szFightScene );
            GameObject.Find( Strings.EncodedStringCache.GetMapLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, map_name );
            GameObject.Find( Strings.EncodedStringCache.GetMapDetailLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, map_name + Strings.EncodedStringCache.GetMapDetailSuffix() );
        }
        // 其余背景图配置在ini表中
        else
        {
            // Every fight type not listed above, normal levels included, takes its map from the
            // big-level config for the current big level id.
            GameConfig.QMBigLevelConfig big_level_config = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID( GameContext.GetInstance().GetBigLevelId() );
            // When there is no big-level config, neither layer is told to load anything.
            if( big_level_config != null )
            {
                GameObject.Find( Strings.EncodedStringCache.GetMapLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, CommonTools.GetStringFromByteArr( big_level_config.szStrLevelMap ) );
                GameObject.Find( Strings.EncodedStringCache.GetMapDetailLayerName() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureMain, CommonTools.GetStringFromByteArr( big_level_config.szStrLevelMap ) + Strings.EncodedStringCache.GetMapDetailSuffix() );
            }
        }
    }

    // 初始化战斗角色
    void InitFightSoldiers()
    {
        // Only normal levels and PvP fights place soldiers here. Any other fight type gets none
        // from this method.
        if( GameContext.GetInstance().IsNormalLevelFight() )                                            // 普通的推图小关
        {
            // Self heroes are placed first, so one of them becomes the selected soldier before any
            // mystery tower monster is added.
            InitSelfSoldiers();

            // The big level type is looked up again by big level id, only to decide whether extra
            // opponents are needed.
            GameConfig.QMBigLevelType big_level_type = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID( GameContext.GetInstance().GetBigLevelId() );

            // Mystery tower levels add monster opponents after the player's own heroes.
            if( big_level_type == GameConfig.QMBigLevelType.MysteryTower )
            {
                InitMysteryTowerEmerySoldiers();
            }

        }
        else if( GameContext.GetInstance().IsPvpFight() ) 									// 竞技
        {
            // Within PvP, the fight type picks the layout. Submenu and Subpanel use a slanted grid
            // with HP scaling, Button applies the ban lists, and every other type uses the plain
            // grid with attributes bound as stored.
            if( GameContext.GetInstance().GetFightType() == ElementType.Submenu ) 	// 英雄试炼
            {
                InitHeroJourneyPVPSoldiers();
            }
            else if( GameContext.GetInstance().GetFightType() == ElementType.Subpanel ) 	// 地精宝藏
            {
                InitGnomeTreasurePVPSoldiers();
            }
            else if( GameContext.GetInstance().GetFightType() == ElementType.Button )
            {
                InitQualifyingPVPSoldiers();
            }
            else  													// 其他竞技
            {
                InitPVPSoldiers();
            }
        }
    }

    // 初始化己方角色
    void InitSelfSoldiers()
    {
        // Self heroes come from the self player data, using whichever fight list
        // GetSelfFightListType returns.
        PlayerData  poker_scene_data = GameContext.GetInstance().GetSelfPlayerData();
        // Walks every FormationSlot value. Each self hero stands at the controller's
        // EnemySpawnPositions entry for its slot index, so that list must cover every enum value.
        foreach ( FormationSlot orientation in System.Linq.Enumerable.Distinct( (FormationSlot[])System.Enum.GetValues( typeof(FormationSlot) ) ) )
        {
            // GetHero returns null for an empty slot, and that slot is skipped, so a gap in the
            // formation leaves its spawn point empty.
            Hero poker_view = poker_scene_data.GetHero( GameContext.GetInstance().GetSelfFightListType(), orientation );
            if( poker_view != null )
            {
                HeroConfig hero_config = poker_view.Config();
                string model_name = hero_config.ModelName;

                // 1. 加载模型 BaseSoldierBehaviour
                FightRoleModelManager.PreloadModel( model_name, false );

                FIGHT_ROLE_TYPE         fight_role_type     = hero_config.FightRoleType;
                // CreateSoldier may return null. In that case nothing is stored or placed for the
                // slot, and no error is logged.
                GameObject              full_soldier_mdel   = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                if( full_soldier_mdel != null )
                {
                    int orientation_int = (int)orientation;
                    // The list entry is cast to Vector3 and then passed to
                    // AddSoldierToSceneLocalPos as a Vector2, so any z value it carries is
                    // dropped.
                    Vector3 dingwei_pos = (Vector3)FightController.GetInstance().EnemySpawnPositions[orientation_int];
                    // Keyed by SoldierID, so a second hero with the same id overwrites the entry
                    // for the first.
                    m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), dingwei_pos );
                    // 添加到场景
                    AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, dingwei_pos );

                    // 2. 绑定属性  脚本创建后绑定属性
                    HeroBehaviour fullHero = full_soldier_mdel.GetComponent<HeroBehaviour>();
                    // This path requires a HeroBehaviour. The PvP and tower paths look for
                    // SelectableSoldierBehaviour instead.
                    if( fullHero != null )
                    {
                        // Attributes are bound first, then the rally slot is set, then the hero is
                        // registered and enters the scene.
                        fullHero.BindAttribute( poker_view.SoldierAttribute() );
                        fullHero.SetRallyPosition( orientation );

                        // Normal level heroes go through AddSelfSoldier rather than
                        // RegisterSoldier, and SetParty is not called on them here.
                        FightController.GetInstance().AddSelfSoldier( fullHero );

                        fullHero.EnterScene();

                        // The first hero that has a HeroBehaviour becomes the selected soldier.
                        // Later heroes leave the selection unchanged.
                        if( null == FightController.GetInstance().GetSelectedSoldier() )
                        {
                            FightController.GetInstance().SetSelectedSoldier( fullHero );
                        }
                    }
                    else
                    {
                        // The model has already been parented and positioned, so it stays under
                        // the soldier group even though it was never registered.
                        UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                    }
                }
            }
        }
    }

    // 初始化对战角色
    void InitPVPSoldiers()
    {
        // Attackers are spawned before defenders, so the controller receives all self soldiers
        // before any opponent.
        InitPVPAttackSoldiers();
        InitPVPDefendSoldiers();
    }

    // 初始化攻打方角色
    void InitPVPAttackSoldiers()
    {
        PlayerData poker_scene_data = GameContext.GetInstance().GetSelfPlayerData();

        // Slots are visited by casting 0 to 8 rather than walking the enum, so the grid fills
        // column by column. Slots 0, 1 and 2 form column 0, and slots 3, 4 and 5 form column 1.
        for( int i = 0; i <= 8; i++ )
        {
            FormationSlot orientation = (FormationSlot)i;
            Hero poker_view = poker_scene_data.GetHero( GameContext.GetInstance().GetSelfFightListType(), orientation );
            if( poker_view != null )
            {
                HeroConfig hero_config = poker_view.Config();
                string model_name = hero_config.ModelName;

                // 1. 加载模型 BaseSoldierBehaviour
                FightRoleModelManager.PreloadModel( model_name, false );

                FIGHT_ROLE_TYPE fight_role_type = hero_config.FightRoleType;
                // The model is created with PARTY_SELF. The side used in the fight is set
                // afterwards by SetParty.
                GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                if( full_soldier_mdel != null )
                {
                    int orientation_int = (int)orientation;
                    // The slot index 0..8 forms a 3x3 grid. Slot / 3 picks the column and slot % 3
                    // picks the row. For example, slot 5 is column 1, row 2. Both layout arrays
                    // therefore need at least three entries.
                    int pvp_x_pivot_pos = JourneyFight.GetTopMargin().SelfBaseColumnX[ orientation_int / 3 ];
                    int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];

                    // The Vector2 is widened to a Vector3 with z set to 0, then narrowed back to a
                    // Vector2 in the placement call.
                    Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );

                    m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );
                    // 添加到场景
                    AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                    // 2. 绑定属性  脚本创建后绑定属性
                    SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                    if( fullHero != null )
                    {
                        fullHero.BindAttribute( poker_view.SoldierAttribute() );
                        // Party and slot are both set after binding and before RegisterSoldier and
                        // EnterScene.
                        fullHero.SetParty( PARTY_TYPE.PARTY_SELF );
                        fullHero.SetSlot( orientation );

                        FightController.GetInstance().RegisterSoldier( fullHero );
                        fullHero.EnterScene();
                    }
                    else
                    {
                        UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                    }
                }
            }
        }
    }

    // 初始化防守方角色
    void InitPVPDefendSoldiers()
    {
        // Defenders come from the enemy player data, read through the ENEMY fight list.
        PlayerData poker_scene_data = GameContext.GetInstance().GetEnemyPlayerData();
        for( int i = 0; i <= 8; i++ )
        {
            FormationSlot orientation = (FormationSlot)i;
            Hero poker_view = poker_scene_data.GetHero( FIGHT_LIST_TYPE.ENEMY, orientation );
            if( poker_view != null )
            {
                HeroConfig hero_config = poker_view.Config();
                string model_name = hero_config.ModelName;

                // 1. 加载模型 BaseSoldierBehaviour
                FightRoleModelManager.PreloadModel( model_name, false );

                FIGHT_ROLE_TYPE fight_role_type = hero_config.FightRoleType;
                // Defender models are also created with PARTY_SELF. Their side comes from
                // SetParty(PARTY_OPPONENT) further down.
                GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                if( full_soldier_mdel != null )
                {
                    int orientation_int = (int)orientation;
                    // Defenders use EnemyBaseColumnX with the same row offsets as attackers. Slot
                    // 5 on either side therefore shares a y value and differs only in x.
                    int pvp_x_pivot_pos = JourneyFight.GetTopMargin().EnemyBaseColumnX[ orientation_int / 3 ];
                    int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];

                    Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );

                    m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );
                    // 添加到场景
                    AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                    // 2. 绑定属性  脚本创建后绑定属性
                    SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                    if( fullHero != null )
                    {
                        fullHero.BindAttribute( poker_view.SoldierAttribute() );
                        // Marks this soldier as the opponent side before registration.
                        fullHero.SetParty( PARTY_TYPE.PARTY_OPPONENT );
                        fullHero.SetSlot( orientation );

                        FightController.GetInstance().RegisterSoldier( fullHero );
                        fullHero.EnterScene();
                    }
                    else
                    {
                        UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                    }
                }
            }
        }
    }


    // 初始化英雄历程对战角色
    void InitHeroJourneyPVPSoldiers()
    {
        // Attackers are spawned before defenders, as in plain PvP.
        InitHeroJourneyPVPAttackSoldiers();
        InitHeroJourneyPVPDefendSoldiers();
    }

    // 初始化英雄历程攻打方角色
    void InitHeroJourneyPVPAttackSoldiers()
    {
        // The self side reads from the same fight list as the other self spawn paths.
        PlayerData poker_scene_data = GameContext.GetInstance().GetSelfPlayerData();

        for( int i = 0; i <= 8; i++ )
        {
            FormationSlot orientation = (FormationSlot)i;
            Hero poker_view = poker_scene_data.GetHero( GameContext.GetInstance().GetSelfFightListType(), orientation );
            if( poker_view != null )
            {
                HeroConfig hero_config = poker_view.Config();
                string model_name = hero_config.ModelName;

                // 1. 加载模型 BaseSoldierBehaviour
                FightRoleModelManager.PreloadModel( model_name, false );

                FIGHT_ROLE_TYPE fight_role_type = hero_config.FightRoleType;
                GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                if( full_soldier_mdel != null )
                {
                    int orientation_int = (int)orientation;
                    // Journey and treasure attackers shift 20 units left for each row, which gives
                    // a slanted column. For slot 5 the x is SelfBaseColumnX[1] - 40. Defenders
                    // mirror this by shifting right.
                    int pvp_x_pivot_pos = JourneyFight.GetTopMargin().SelfBaseColumnX[ orientation_int / 3 ] - 20*(orientation_int%3);
                    // Rows keep the same y as the plain grid. Only x is shifted.
                    int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];

                    Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );

                    m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );
                    // 添加到场景
                    AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                    // 2. 绑定属性  脚本创建后绑定属性
                    SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                    if( fullHero != null )
                    {
                        // AttackBonusRate is used here as a plain factor, not a percent. A rate of
                        // 0.5 turns 1000 HP into 500, and the int cast truncates the result. The
                        // value is written back into the hero's own attribute before binding.
                        float hero_curhp_percent = poker_view.AttackBonusRate();
                        poker_view.SoldierAttribute().CurrentHp( (int)(poker_view.SoldierAttribute().CurrentHp() * hero_curhp_percent) );
                        fullHero.BindAttribute( poker_view.SoldierAttribute() );
                        
                        fullHero.SetParty( PARTY_TYPE.PARTY_SELF );
                        fullHero.SetSlot( orientation );

                        FightController.GetInstance().RegisterSoldier( fullHero );
                        fullHero.EnterScene();
                    }
                    else
                    {
                        UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                    }
                }
            }
        }
    }

    // 初始化英雄历程防守方角色
    void InitHeroJourneyPVPDefendSoldiers()
    {
        // Journey defenders come from the enemy player data's ENEMY list.
        PlayerData poker_scene_data = GameContext.GetInstance().GetEnemyPlayerData();
        for( int i = 0; i <= 8; i++ )
        {
            FormationSlot orientation = (FormationSlot)i;
            Hero poker_view = poker_scene_data.GetHero( FIGHT_LIST_TYPE.ENEMY, orientation );
            if( poker_view != null )
            {
                HeroConfig hero_config = poker_view.Config();
                string model_name = hero_config.ModelName;

                // 1. 加载模型 BaseSoldierBehaviour
                FightRoleModelManager.PreloadModel( model_name, false );

                FIGHT_ROLE_TYPE fight_role_type = hero_config.FightRoleType;
                GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                // Defenders whose rate is zero or less are never created or registered, so they
                // take no part in this fight at all.
                if( full_soldier_mdel != null && poker_view.AttackBonusRate() > 0 ) //这个判断非常非常重要
                {
                    int orientation_int = (int)orientation;
                    // Example: slot 7 is column 2, row 1, so x is EnemyBaseColumnX[2] + 20 and y
                    // is RowOffsetsY[1].
                    int pvp_x_pivot_pos = JourneyFight.GetTopMargin().EnemyBaseColumnX[ orientation_int / 3 ] + 20*(orientation_int%3);
                    int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];


                    Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );

                    m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );
                    // 添加到场景
                    AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                    // 2. 绑定属性  脚本创建后绑定属性
                    SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                    if( fullHero != null )
                    {
                        // The rate is already known to be above zero here. HP is scaled as a plain
                        // factor, so a rate of 1.5 raises 1000 HP to 1500.
                        float hero_curhp_percent = poker_view.AttackBonusRate();
                        poker_view.SoldierAttribute().CurrentHp( ( int )(poker_view.SoldierAttribute().CurrentHp() * hero_curhp_percent) );
                        fullHero.BindAttribute( poker_view.SoldierAttribute() );
                        
                        // The journey defender is placed on the opponent side after its scaled
                        // attributes are bound.
                        fullHero.SetParty( PARTY_TYPE.PARTY_OPPONENT );
                        fullHero.SetSlot( orientation );

                        FightController.GetInstance().RegisterSoldier( fullHero );
                        fullHero.EnterScene();
                    }
                    else
                    {
                        UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                    }
                }
            }
        }
    }

    // 初始化地精宝藏对战角色
    void InitGnomeTreasurePVPSoldiers()
    {
        // Attackers are spawned before defenders, as in the other PvP modes.
        InitGnomeTreasurePVPAttackSoldiers();
        InitGnomeTreasurePVPDefendSoldiers();
    }

    // 初始化地精宝藏攻打方角色
    void InitGnomeTreasurePVPAttackSoldiers()
    {
        // Treasure attackers come from the self player data and its current self fight list.
        PlayerData poker_scene_data = GameContext.GetInstance().GetSelfPlayerData();

        for( int i = 0; i <= 8; i++ )
        {
            FormationSlot orientation = (FormationSlot)i;
            Hero poker_view = poker_scene_data.GetHero( GameContext.GetInstance().GetSelfFightListType(), orientation );
            if( poker_view != null )
            {
                HeroConfig hero_config = poker_view.Config();
                string model_name = hero_config.ModelName;

                // 1. 加载模型 BaseSoldierBehaviour
                FightRoleModelManager.PreloadModel( model_name, false );

                FIGHT_ROLE_TYPE fight_role_type = hero_config.FightRoleType;
                GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                if( full_soldier_mdel != null )
                {
                    int orientation_int = (int)orientation;
                    // Uses the same slanted attacker layout as the journey fight, with x dropping
                    // by 20 for each row.
                    int pvp_x_pivot_pos = JourneyFight.GetTopMargin().SelfBaseColumnX[ orientation_int / 3 ] - 20*(orientation_int%3);
                    int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];


                    Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );

                    m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );
                    // 添加到场景
                    AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                    // 2. 绑定属性  脚本创建后绑定属性
                    SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                    if( fullHero != null )
                    {
                        // Unlike the journey fight, DefenseBonusRate is a percent. A rate of 60
                        // turns 1000 HP into 600, truncated by the int cast.
                        poker_view.SoldierAttribute().CurrentHp( (int)(poker_view.SoldierAttribute().CurrentHp() * poker_view.DefenseBonusRate() / 100f) );
                        fullHero.BindAttribute( poker_view.SoldierAttribute() );
                        
                        fullHero.SetParty( PARTY_TYPE.PARTY_SELF );
                        fullHero.SetSlot( orientation );

                        FightController.GetInstance().RegisterSoldier( fullHero );
                        fullHero.EnterScene();
                    }
                    else
                    {
                        UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                    }
                }
            }
        }
    }

    // 初始化地精宝藏防守方角色
    void InitGnomeTreasurePVPDefendSoldiers()
    {
        // Treasure defenders are read from the enemy player data's ENEMY list.
        PlayerData poker_scene_data = GameContext.GetInstance().GetEnemyPlayerData();
        for( int i = 0; i <= 8; i++ )
        {
            FormationSlot orientation = (FormationSlot)i;
            Hero poker_view = poker_scene_data.GetHero( FIGHT_LIST_TYPE.ENEMY, orientation );
            if( poker_view != null )
            {
                HeroConfig hero_config = poker_view.Config();
                string model_name = hero_config.ModelName;

                // 1. 加载模型 BaseSoldierBehaviour
                FightRoleModelManager.PreloadModel( model_name, false );

                FIGHT_ROLE_TYPE fight_role_type = hero_config.FightRoleType;
                GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                // A treasure defender with a rate of zero or less is skipped entirely, as in the
                // journey fight.
                if( full_soldier_mdel != null && poker_view.DefenseBonusRate() > 0 ) //这个判断非常非常重要
                {
                    int orientation_int = (int)orientation;
                    // Example: slot 4 is column 1, row 1, which gives x of EnemyBaseColumnX[1] +
                    // 20 and y of RowOffsetsY[1].
                    int pvp_x_pivot_pos = JourneyFight.GetTopMargin().EnemyBaseColumnX[ orientation_int / 3 ] + 20*(orientation_int%3);
                    int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];


                    Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );

                    m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );
                    // 添加到场景
                    AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                    // 2. 绑定属性  脚本创建后绑定属性
                    SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                    if( fullHero != null )
                    {
                        // The rate is already known to be above zero and is read as a percent. A
                        // rate of 150 raises 1000 HP to 1500, and the int cast truncates any
                        // fraction.
                        poker_view.SoldierAttribute().CurrentHp( (int)(poker_view.SoldierAttribute().CurrentHp() * poker_view.DefenseBonusRate() / 100f) );
                        fullHero.BindAttribute( poker_view.SoldierAttribute() );
                        
                        fullHero.SetParty( PARTY_TYPE.PARTY_OPPONENT );
                        fullHero.SetSlot( orientation );

                        FightController.GetInstance().RegisterSoldier( fullHero );
                        fullHero.EnterScene();
                    }
                    else
                    {
                        UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                    }
                }
            }
            else
            {
                // This defender loop is the only one that logs an empty slot. The message is two
                // EncodedStringCache parts placed around the slot's enum text.
                Debug.Log( Strings.EncodedStringCache.GetMissingHeroMessagePrefix() + (FormationSlot)i + Strings.EncodedStringCache.GetMissingHeroMessageSuffix() );
            }
        }
    }



    // 初始化背水一战对战角色
    void InitQualifyingPVPSoldiers()
    {
        // Attackers are spawned before defenders. Each side applies its own ban list.
        InitQualifyingPVPAttackSoldiers();
        InitQualifyingPVPDefendSoldiers();
    }

    // 初始化背水一战攻打方角色
    void InitQualifyingPVPAttackSoldiers()
    {
        PlayerData poker_scene_data = GameContext.GetInstance().GetSelfPlayerData();
        // Slots in the ban list are never spawned. Only slots 0..8 are checked, so other entries
        // in the list have no effect.
        List<FormationSlot> killed_list = BanPickState.GetInstance().GetSelfBanHeros();
        for( int i = 0; i <= 8; i++ )
        {
            //数据结构与地精宝藏相似，但难以复用，因为队伍的位置位置不确定，且不一定有八个
            FormationSlot orientation = (FormationSlot)i;
            // Example: with slots 2 and 6 banned, slots 0, 1, 3, 4, 5, 7 and 8 are still checked
            // for a hero.
            if( !killed_list.Contains( orientation ) )
            {
                // A slot that passes the ban check but has no hero in the self fight list is
                // skipped without a log.
                Hero poker_view = poker_scene_data.GetHero( GameContext.GetInstance().GetSelfFightListType(), orientation );
                if( poker_view != null )
                {
                    HeroConfig hero_config = poker_view.Config();
                    string model_name = hero_config.ModelName;

                    // 1. 加载模型 BaseSoldierBehaviour
                    FightRoleModelManager.PreloadModel( model_name, false );

                    FIGHT_ROLE_TYPE fight_role_type = hero_config.FightRoleType;
                    GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                    if( full_soldier_mdel != null )
                    {
                        int orientation_int = (int)orientation;
                        // There is no per-row shift here, unlike journey and treasure attackers,
                        // and HP is bound unchanged.
                        int pvp_x_pivot_pos = JourneyFight.GetTopMargin().SelfBaseColumnX[ orientation_int / 3 ];
                        int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];

                        Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );

                        m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );
                        // 添加到场景
                        AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                        // 2. 绑定属性  脚本创建后绑定属性
                        SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                        if( fullHero != null )
                        {
                            fullHero.BindAttribute( poker_view.SoldierAttribute() );
                            fullHero.SetParty( PARTY_TYPE.PARTY_SELF );
                            fullHero.SetSlot( orientation );

                            FightController.GetInstance().RegisterSoldier( fullHero );
                            fullHero.EnterScene();
                        }
                        else
                        {
                            UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                        }
                    }
                }
            }
        }
    }

    // 初始化背水一战防守方角色
    void InitQualifyingPVPDefendSoldiers()
    {
        PlayerData poker_scene_data = GameContext.GetInstance().GetEnemyPlayerData();
        // The enemy side reads its own ban list, separately from the self list.
        List<FormationSlot> killed_list = BanPickState.GetInstance().GetEnemyBanHeros();
        for( int i = 0; i <= 8; i++ )
        {
            FormationSlot orientation = (FormationSlot)i;
            if( !killed_list.Contains( orientation ) )
            {
                // Qualifying opponents are read from their own fight list, not from the ordinary
                // enemy list.
                Hero poker_view = poker_scene_data.GetHero( FIGHT_LIST_TYPE.ENEMY_QUALIFYING, orientation );
                if( poker_view != null )
                {
                    HeroConfig hero_config = poker_view.Config();
                    string model_name = hero_config.ModelName;

                    // 1. 加载模型 BaseSoldierBehaviour
                    FightRoleModelManager.PreloadModel( model_name, false );

                    FIGHT_ROLE_TYPE fight_role_type = hero_config.FightRoleType;
                    GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_SELF, model_name, hero_config.AI, fight_role_type );

                    if( full_soldier_mdel != null )
                    {
                        int orientation_int = (int)orientation;
                        // Same plain grid as ordinary PvP defenders, with no per-row shift.
                        int pvp_x_pivot_pos = JourneyFight.GetTopMargin().EnemyBaseColumnX[ orientation_int / 3 ];
                        int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];


                        Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );

                        m_soldier_model_dic[ hero_config.SoldierID ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );
                        // 添加到场景
                        AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                        // 2. 绑定属性  脚本创建后绑定属性
                        SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                        if( fullHero != null )
                        {
                            // Attributes are bound as stored, with no rate scaling.
                            fullHero.BindAttribute( poker_view.SoldierAttribute() );
                            
                            fullHero.SetParty( PARTY_TYPE.PARTY_OPPONENT );
                            fullHero.SetSlot( orientation );

                            FightController.GetInstance().RegisterSoldier( fullHero );
                            fullHero.EnterScene();
                        }
                        else
                        {
                            UnityMiddleWare.LogError( Strings.EncodedStringCache.GetHeroComponentMissingMessage() );
                        }
                    }
                }
            }
        }
    }

    //神秘塔
    void InitMysteryTowerEmerySoldiers()
    {
        // Returns the monsters for the current small level as SpawnPoint entries. An empty list
        // adds no opponents.
        List<SpawnPoint> emeryHeroInfoView = MonsterWaveManager.GetInstance().GetLevelMonsters( GameContext.GetInstance().GetSmallLevelId() );

        // One monster is placed per spawn entry, on the odd slots 1, 3, 5 and 7 in order. The
        // positions come from the same grid and the same +20 per row shift used for journey
        // defenders.
        for( int i = 0; i < emeryHeroInfoView.Count; i++ )
        {
            SpawnPoint emery_hero_info = emeryHeroInfoView[i];

            // Example: entry 0 goes to slot 1 and entry 2 goes to slot 5.
            FormationSlot orientation = (FormationSlot)( i * 2 + 1 );

            // The spawn entry's SpawnCount selects the attribute set and its Interval gives the
            // monster id. Both are then looked up for the current small level.
            FightSoldier emery_hero_data = MonsterWaveManager.GetInstance().GetMonsterAttribute( emery_hero_info.SpawnCount );

            int emery_hero_id = emery_hero_info.Interval;
            // Looked up by both monster id and small level id. Its ModelName, FightRoleType and
            // BaseAI drive model creation.
            MonsterConfig monster_config = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId( emery_hero_id, GameContext.GetInstance().GetSmallLevelId() );
            string model_name = monster_config.ModelName;

            FIGHT_ROLE_TYPE fight_role_type = monster_config.FightRoleType;
            // Unlike the hero paths, the model is not preloaded through FightRoleModelManager, and
            // it is created directly with PARTY_OPPONENT.
            GameObject full_soldier_mdel = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_OPPONENT, model_name, monster_config.BaseAI, fight_role_type );

            if( full_soldier_mdel != null )
            {
                int orientation_int = (int)orientation;
                // Example: slot 5 is column 1, row 2, so x is EnemyBaseColumnX[1] + 40.
                int pvp_x_pivot_pos = JourneyFight.GetTopMargin().EnemyBaseColumnX[ orientation_int / 3 ] + 20*(orientation_int%3);
                int pvp_y_layer_pivot_pos = JourneyFight.GetTopMargin().RowOffsetsY[ orientation_int % 3 ];


                Vector3 xy_plane_pvp_screen_pivot_pos = new Vector2( pvp_x_pivot_pos, pvp_y_layer_pivot_pos );
                // 添加到场景
                m_soldier_model_dic[ emery_hero_data.SoldierId() ] = new soldier_model_struct( full_soldier_mdel, m_soldier_group_trans, new Vector3( 0.55f, 0.55f, 0.55f ), xy_plane_pvp_screen_pivot_pos );

                AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.MAIN_SOLDIER, model_name, full_soldier_mdel, xy_plane_pvp_screen_pivot_pos );

                // 2. 绑定属性   脚本创建后绑定属性
                SelectableSoldierBehaviour fullHero = full_soldier_mdel.GetComponent<SelectableSoldierBehaviour>();
                if( fullHero != null )
                {
                    // The monster attribute set from MonsterWaveManager is bound as is, with no
                    // rate scaling.
                    fullHero.BindAttribute( emery_hero_data );
                    
                    fullHero.SetParty( PARTY_TYPE.PARTY_OPPONENT );//神秘塔玩法一直塘是属于防守的，故写死
                    fullHero.SetSlot( orientation );
                    FightController.GetInstance().RegisterSoldier( fullHero );
                    fullHero.EnterScene();
                }
                else
                {
                    UnityMiddleWare.LogError( Strings.EncodedStringCache.GetMonsterComponentMissingMessage() );
                }
            }
        }
    }
    // 添加角色到场景
    // 包含坐标转换
    public void AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE role_type, string model_name, GameObject soldier_model, Vector2 birth_pivot_pos )
    {
        // Places a created model under the soldier group so that its pivot node, not its root,
        // lands on birth_pivot_pos. Every spawn path here uses it, and so does
        // AddSoldierToSceneWorldPos.
        if( soldier_model != null )
        {
            Transform sm_trans = soldier_model.transform;
            // Assigning parent keeps world values, so rotation, scale and position are all reset
            // right after.
            sm_trans.parent = m_soldier_group_trans;
            sm_trans.localRotation = Quaternion.identity;
            // Main soldiers get scale 0.8 and all other roles 0.75. This overrides the 0.55 stored
            // in m_soldier_model_dic, so the stored value is not what the model shows.
            if( role_type == FIGHT_ROLE_TYPE.MAIN_SOLDIER )
            {
                sm_trans.localScale = Vector3.one * 0.8f;
            }
            else
            {
                sm_trans.localScale = Vector3.one * 0.75f;
            }
            // Position is reset before measuring, so the pivot offset is taken from the origin.
            // For example, with the pivot at (10, -40) and birth at (200, 100), the root ends at
            // (190, 140).
            sm_trans.localPosition = Vector3.zero;
            // Measured after the scale is set, so the offset matches the scale the model will
            // show. If model_name has no loaded resource, the offset is zero and the root itself
            // lands on birth_pivot_pos.
            Vector2 delta_Vec = (Vector2)GetOriginalPivotPos( model_name, sm_trans );
            Vector3 birth_pos = birth_pivot_pos - delta_Vec;
            // The position was just zeroed, so adding gives the same result as assigning
            // birth_pos.
            sm_trans.localPosition += birth_pos;
        }
        else
        {
            UnityMiddleWare.LogError( Strings.EncodedStringCache.GetNullSoldierMessage() );
        }
    }

    /// <summary>
    /// Finds where a model's pivot node sits in the target's parent space. It borrows the cached
    /// resource object: that object's parent, position, scale and rotation are copied from the
    /// target, the pivot's world position is converted into local space, and all four values are
    /// restored afterwards. It returns zero when the resource or target is missing, and logs and
    /// returns zero when the pivot node is missing.
    /// </summary>
    public Vector3 GetOriginalPivotPos( string model_name, Transform new_model_trans )
    {
        // 先加载模型角色 BaseSoldierBehaviour
        GameObject original_soldie = ResourceManager.Instance().GetResource( model_name ) as GameObject;
        if( original_soldie != null && new_model_trans != null )
        {
            // 自带的，可能有父节点，有偏移量，不能直接用上面的参数
            Transform original_trans = original_soldie.transform;
            // All four values are saved before anything changes, so the resource object is left as
            // it was found.
            Transform original_parent = original_trans.parent;
            Vector3 original_position = original_trans.localPosition;
            Vector3 original_scale = original_trans.localScale;
            Quaternion original_quaternion = original_trans.localRotation;

            // 保存后暂时修改目标模型的当前数据，挪过来求缩放后的值
            original_trans.parent = new_model_trans.parent;
            original_trans.localPosition = new_model_trans.localPosition;
            original_trans.localScale = new_model_trans.localScale;
            original_trans.localRotation = new_model_trans.localRotation;

            Vector2 pivotpos = Vector2.zero;
            // Searched only among the borrowed object's descendants, by a name from
            // EncodedStringCache.
            Transform trans_of_pivot = original_trans.Find( Strings.EncodedStringCache.GetPivotNodeName() );
            if( trans_of_pivot != null )
            {
                // The pivot is read through the borrowed parent, so the 0.8 or 0.75 scale set by
                // the caller is already applied to the offset.
                pivotpos = (Vector2)UnityMiddleWare.WorldToLocalPoint( original_trans.parent, trans_of_pivot.position );
            }
            else
            {
                UnityMiddleWare.LogError( Strings.EncodedStringCache.GetPivotMissingMessage() + model_name );
            }

            // 还原修改过的数据
            original_trans.parent = original_parent;
            original_trans.localPosition = original_position;
            original_trans.localScale = original_scale;
            original_trans.localRotation = original_quaternion;

            // 返回缩放后的结果
            return pivotpos;
        }

        // Returned as a Vector3, and the caller casts it to Vector2.
        return Vector3.zero;
    }


    /// <summary>
    /// Converts a world position into the soldier group's local space, then places the model as a
    /// local pivot position. It takes the soldier behaviour and uses that behaviour's gameObject.
    /// </summary>
    public void AddSoldierToSceneWorldPos( FIGHT_ROLE_TYPE role_type, string model_name, BaseSoldierBehaviour soldier, Vector2 world_birth_pos )
    {
        if( soldier != null )
        {
            // The result is cast to Vector2 before placement, so any z produced by the conversion
            // is dropped.
            Vector2 local_2d_birth_pos = (Vector2)UnityMiddleWare.WorldToLocalPoint( m_soldier_group_trans, world_birth_pos );
            AddSoldierToSceneLocalPos( role_type, model_name, soldier.gameObject, local_2d_birth_pos );
        }
        else
        {
            UnityMiddleWare.LogError( Strings.EncodedStringCache.GetNullSoldierMessage() );
        }
    }

    public Transform GetRewardGroupTrans()
    {
        return m_reward_group_trans;
    }

    /// <summary>
    /// Items taken from the pool should go back through ReleaseDropItem, so they can be handed out
    /// again.
    /// </summary>
    public GameObject GetDropItem()
    {
        // Needs InitDropItemPool to have run. The pool is built only during setup in Awake.
        return m_auto_drop_item.AcquireObject();
    }

    public void ReleaseDropItem( GameObject go )
    {
        // Hands the object back to the same pool so a later GetDropItem can reuse it.
        m_auto_drop_item.ReleaseObject( go );
    }

    public GameObject GetMapGameObject()
    {
        // Searched by name across the scene on every call. The result is not cached.
        return GameObject.Find( Strings.EncodedStringCache.GetMapObjectName() );
    }

    public float GetBackgroundScale()
    {
        // Looks up the map background child under the map object and reads AdjustScale from its
        // UIBackgroundAdjustor.
        UIBackgroundAdjustor map_bkg_ctrler = GetMapGameObject().transform.Find( Strings.EncodedStringCache.GetMapBackgroundName() ).GetComponent<UIBackgroundAdjustor>();
        // Falls back to scale 1 and logs a warning when the background has no adjustor. A missing
        // map object or background child is not caught by this check.
        if( map_bkg_ctrler != null )
        {
            return map_bkg_ctrler.AdjustScale;
        }
        UnityMiddleWare.LogWarning( Strings.EncodedStringCache.GetBackgroundAdjustorMissingMessage() );
        return 1f;
    }

    void OnDestroy()
    {
        // Clears the static instance so that a later scene does not see a destroyed FightScene.
        m_instance = null;
    }

    /// <summary>
    /// Written only in Awake and OnDestroy. Readers get null before any fight scene wakes and after
    /// it is destroyed.
    /// </summary>
    private static FightScene m_instance = null;
    public static FightScene Instance
    {
        get
        {
            return m_instance;
        }
    }
}
