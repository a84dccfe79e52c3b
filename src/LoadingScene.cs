/*
 * Drives the loading screen before a fight. It empties pools and scene state, picks a
 * ResourceCollector for the current mode, trims and reloads assets through ResourceManager, then
 * preloads models and effects into pools before switching scenes. Control runs through Start,
 * StartLoadingScreen, the load-finished callback, LoadOver and LoadOverEvent in that order, with a
 * frame or a quarter-second wait between stages. The preloading in LoadOver branches on the same
 * PvP and Button checks that StartLoadingScreen uses to choose a collector.
 */
using App.Smithy;
using Battle2;
using Traps;
using Display;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class LoadingScene : MonoBehaviour
{	
    private const string LIFE_BAR_NAME = "life_bar";
    void Awake()
    {
        // The background music is paused as soon as the object wakes, before any loading starts.
        BgmPlayer.Instance.Pause();
    }

    void Start()
    {
        // Pools, the Lua stack, attack positions and main scene behaviours are reset before
        // collecting, so nothing from the previous scene is reused.
        ResourcePool.Instance.Clear();
        LuaRuntime.GetInstance().RestoreInitialStack();
        AttackPositionManager.GetInstance().ClearEntries();
        FightRoleModelManager.ClearModelPool();
        FightEffectManager.ClearAllPools();
        MainSceneManager.GetInstance().DestroyMainSceneBehaviours();
        StartCoroutine(StartLoadingScreen());
    }

    void OnDisable()
    {
        // Unregisters the callback, so a load that finishes after this object is disabled does not
        // start LoadOver on it.
        ResourceManager.Instance().RemoveLoadFinishCallback(LoadFinishHandler);
    }

    /// <summary>
    /// 加载界面自己负责所有资源的加载，界面加载完成后进入主场景
    /// </summary>
    protected virtual IEnumerator StartLoadingScreen()
    {
        // 等一帧
        yield return 0;
        // 取得所有资源
        List<Traps.ResourceEntry> resource_list = null;
        // An unfinished tutorial fight outside PvP takes priority over the PvE check. It uses the
        // tutorial collector and then sets the game mode to Banner. If no branch applies,
        // resource_list stays null.
        if (!GameContext.GetInstance().IsPvpFight() && !QMConfigCenter.Instance.TutorialConfigManager.GetTutorialIsFightOver(GameContext.GetInstance().TutorialId()))
        {
            resource_list = IntroBehaviours.TutorialResourceCollector.GetInstance().CollectBattleResources();
            GameContext.GetInstance().CurrentGameMode(ElementType.Banner);
        }
        else if (GameContext.GetInstance().IsPveMode())
        {
            resource_list = ResourceCollector.GetInstance().CollectBattleResources();
        }
        else if (GameContext.GetInstance().IsPvpFight())
        {
            if (GameContext.GetInstance().GetFightType() == ElementType.Button)
            {
                // Button-type PvP fights use the ban-aware collector; other PvP fights use the
                // base defend collection.
                resource_list = IntroBehaviours.HeroResourceCollector.GetInstance().CollectDefendResources();
            }else
            {
                resource_list = ResourceCollector.GetInstance().CollectDefendResources();
            }
        }
        
        // The manager is trimmed to the collected list before Unity's UnloadUnusedAssets sweep
        // runs. Loading starts only after that sweep and one more frame.
        ResourceManager.Instance().KeepOnlyResources(resource_list);
        // 释放未使用的资源
        yield return Resources.UnloadUnusedAssets();
        // 加载资源目录
        LoadResourceFolder();
        // 等一帧再加载资源
        yield return 0;
        // 加载资源
        ResourceManager.Instance().LoadResources(resource_list, LoadFinishHandler);
    }

    /// <summary>
    /// Instantiates the two folder prefabs from Resources, deactivates the copies and registers
    /// each with ResourceManager as a Prefab under its load path; a failed instantiation is logged.
    /// The enemy path is then added to ResourcePool 30 times.
    /// </summary>
    private static void LoadResourceFolder()
    {
        // 加载英雄资源目录
        GameObject heroes_folder = Instantiate(Resources.Load(Strings.EncodedStringCache.fH())) as GameObject;
        if (heroes_folder != null)
        {
            heroes_folder.SetActive(false);
            ResourceManager.Instance().AddResource(Traps.ResourceType.Prefab, Strings.EncodedStringCache.fH(), heroes_folder);
        }
        else
        {
            UnityMiddleWare.LogError(Strings.EncodedStringCache.fh());
        }
        // 加载怪物资源目录
        GameObject enemies_folder = UnityMiddleWare.InstantiateGameObject(Resources.Load(Strings.EncodedStringCache.fI()));
        if (enemies_folder != null)
        {
            enemies_folder.SetActive(false);
            ResourceManager.Instance().AddResource(Traps.ResourceType.Prefab, Strings.EncodedStringCache.fI(), enemies_folder);
        }
        else
        {
            UnityMiddleWare.LogError(Strings.EncodedStringCache.fi());
        }
        for (int i = 0; i < 30; i++)
        {
            ResourcePool.AddResource(Strings.EncodedStringCache.fI());
        }
    }


    /// <summary>
    /// The list of loaded names is not used; the handler only starts LoadOver as a coroutine.
    /// </summary>
    void LoadFinishHandler(List<string> names)
    {
        StartCoroutine(LoadOver());
    }
    /// <summary>
    /// 加载完一切
    /// </summary>
    protected IEnumerator LoadOver()
    {
        yield return new WaitForSeconds(0.25f);
        InitHeroResource();
        yield return new WaitForSeconds(0.25f);
        // PvP preloads the defenders, using the ban-aware version for Button fights just as
        // StartLoadingScreen did. Every other fight except Banner preloads story monsters and
        // level monsters.
        if (GameContext.GetInstance().IsPvpFight())
        {
            if (GameContext.GetInstance().GetFightType() == ElementType.Button)
            {
                InitQualifyingDefendHeroResource();
            }else
            {
                InitDefendHeroResource();
            }
        }
        else
        {
            ElementType fight_type = GameContext.GetInstance().GetFightType();
            if (fight_type != ElementType.Banner)
            {
                InitPveStoryResource();
                // Besides returning the counts, this sets FightController's enemy ID counter.
                Dictionary<int, int> need_monster_sum = ComputeNeededMonster();
                InitEnemyResource(need_monster_sum);
                yield return new WaitForSeconds(0.25f);
            }
        }
        LoadOverEvent();
    }
    /// <summary>
    /// 切换到主场景
    ///</summary>
    protected virtual void LoadOverEvent()
    {
        // If the connection broke meanwhile (the relogin screen takes over), the scene is not switched.
        if (!GameContext.GetInstance().IsNetBroken())
        {
            UnityMiddleWare.Log(Strings.EncodedStringCache.wS());
            GameUtility.LoadSceneAndUnload(Strings.EncodedStringCache.FV());
        }
    }
    /// <summary>
    /// 初始化己方英雄资源
    /// </summary>
    private void InitHeroResource()
    {
        // For each filled slot of the own fight list, preloads the hero model, its unit effects
        // and one fH pool entry. An empty slot is only logged.
        Traps.PlayerData player_data = GameContext.GetInstance().GetSelfPlayerData();
        Array slots = Enum.GetValues(typeof(FormationSlot));
        for (int i = 0; i < slots.Length; i++)
        {
            FormationSlot slot = (FormationSlot)slots.GetValue(i);
            Hero hero = player_data.GetFightHero(GameContext.GetInstance().GetSelfFightListType(), slot);
            if (hero != null)
            {
                HeroConfig hero_conf = hero.Config();
                string model_name = hero_conf.ModelName;
                FightRoleModelManager.PreloadModel(model_name, false);
                FightEffectManager.PreloadUnitEffects(hero.SoldierAttribute());
                ResourcePool.AddResource(Strings.EncodedStringCache.fH());
            }
            else
            {
                UnityMiddleWare.Log(Strings.EncodedStringCache.ws() + slot);
            }
        }
    }

    /// <summary>
    /// 检测遍历守方资源
    /// </summary>
    private void InitDefendHeroResource()
    {
        // Same steps as InitHeroResource, applied to the enemy's DEFEND list; empty slots are
        // logged as errors.
        Traps.PlayerData enemy_data = GameContext.GetInstance().GetEnemyPlayerData();
        Array slots = Enum.GetValues(typeof(FormationSlot));
        for (int i = 0; i < slots.Length; i++)
        {
            FormationSlot slot = (FormationSlot)slots.GetValue(i);
            Hero hero = enemy_data.GetFightHero(FIGHT_LIST_TYPE.FIGHT_LIST_TYPE_DEFEND, slot);
            if (hero != null)
            {
                HeroConfig hero_conf = hero.Config();
                string model_name = hero_conf.ModelName;
                FightRoleModelManager.PreloadModel(model_name, false);
                FightEffectManager.PreloadUnitEffects(hero.SoldierAttribute());
                ResourcePool.AddResource(Strings.EncodedStringCache.fH());
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.ws() + slot);
            }
        }
    }

    /// <summary>
    /// Ban-aware variant for Button fights. Banned enemy slots are skipped entirely, and heroes
    /// come from the REWAED list, as in HeroResourceCollector.
    /// </summary>
    private void InitQualifyingDefendHeroResource()
    {
        Traps.PlayerData enemy_data = GameContext.GetInstance().GetEnemyPlayerData();
        List<FormationSlot> banned_slots = BanPickState.GetInstance().GetEnemyBanHeros();
        Array slots = Enum.GetValues(typeof(FormationSlot));
        for (int i = 0; i < slots.Length; i++)
        {
            FormationSlot slot = (FormationSlot)slots.GetValue(i);
            if (!banned_slots.Contains(slot))
            {
                Hero hero = enemy_data.GetFightHero(FIGHT_LIST_TYPE.FIGHT_LIST_TYPE_REWAED, slot);
                if (hero != null)
                {
                    HeroConfig hero_conf = hero.Config();
                    string model_name = hero_conf.ModelName;
                    FightRoleModelManager.PreloadModel(model_name, false);
                    FightEffectManager.PreloadUnitEffects(hero.SoldierAttribute());
                    ResourcePool.AddResource(Strings.EncodedStringCache.fH());
                }
                else
                {
                    UnityMiddleWare.LogError(Strings.EncodedStringCache.ws() + slot);
                }
            }
        }
    }

    /// <summary>
    /// 返回每种怪物在同一批次中出现的最大数量
    /// </summary>
    /// <returns>The neeed monster.</returns>
    private Dictionary<int, int> ComputeNeededMonster()
    {
        // Holds the largest SpawnCount seen. It stays -1 when the level has no spawn points, and
        // is passed to SetEnemyIdCounter.
        int box_monster_id = -1;
        // 记录怪物用的数据结构
        Dictionary<int, Dictionary<int, int>> data = new Dictionary<int, Dictionary<int, int>>();
        // 当前小关ID
        int small_level_id = GameContext.GetInstance().GetSmallLevelId();
        
        // Spawn points are counted by Interval, which InitEnemyResource uses as a monster ID, and
        // then by Delay. Each monster's need is its largest count under any single Delay. Example:
        // points (101, 1), (101, 1), (101, 2), (102, 2) give {101: {1: 2, 2: 1}, 102: {2: 1}}, so
        // the result is {101: 2, 102: 1}.
        List<SpawnPoint> all_monster = MonsterWaveManager.GetInstance().GetLevelMonsters(small_level_id);
        for (int i = 0; i < all_monster.Count; i++)
        {
            SpawnPoint mi = all_monster[i];
            if (mi != null)
            {
                if (mi.SpawnCount > box_monster_id)
                {
                    box_monster_id = mi.SpawnCount;
                }
                int attr_type = mi.Interval;
                int attr_value = mi.Delay;
                // 最一级按属性分类
                if (!data.ContainsKey(attr_type))
                {
                    data.Add(attr_type, new Dictionary<int, int>());
                    data[attr_type].Add(attr_value, 0);
                }
                else if (!data[attr_type].ContainsKey(attr_value))
                {
                    data[attr_type].Add(attr_value, 0);
                }
                // New keys start at 0, so this increment also counts the first occurrence.
                data[attr_type][attr_value]++;
            }
        }
        Dictionary<int, int> need_monster_sum = new Dictionary<int, int>();
        foreach (int attr_type in data.Keys)
        {
            need_monster_sum.Add(attr_type, 0);
            foreach (int attr_value in data[attr_type].Keys)
            {
                if (data[attr_type][attr_value] > need_monster_sum[attr_type])
                {
                    need_monster_sum[attr_type] = data[attr_type][attr_value];
                }
            }
        }
        FightController.SetEnemyIdCounter(box_monster_id);
        return need_monster_sum;
    }

    /// <summary>
    /// 遍历所有最大数量的怪物，并将模型存在池子里
    /// </summary>
    /// <param name="need_monster_sum"> 记录所有需要的怪物信息</param>
    private void InitEnemyResource(Dictionary<int, int> need_monster_sum)
    {
        // Preloads each monster's model, its effects and one fH pool entry as many times as its
        // count; IDs without a config are skipped. With {101: 2}, monster 101 is preloaded twice.
        foreach (int monster_id in need_monster_sum.Keys)
        {
            var monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, GameContext.GetInstance().GetSmallLevelId());
            if (monster_conf != null)
            {
                for (int i = 0; i < need_monster_sum[monster_id]; i++)
                {
                    FightRoleModelManager.PreloadModel(monster_conf.ModelName, false);
                    FightEffectManager.PreloadMonsterEffects(monster_id, false);
                    ResourcePool.AddResource(Strings.EncodedStringCache.fH());
                }
            }
        }
    }

    /// <summary>
    /// Preloads one model per monster-appear story trigger, using the same small-level-0 lookup as
    /// CollectBattleStoryResources; trigger effects are not preloaded here.
    /// </summary>
    private void InitPveStoryResource()
    {
        int small_level_id = GameContext.GetInstance().GetSmallLevelId();
        Dictionary<GameConfig.QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> dict = QMConfigCenter.Instance.BattleStoryTriggerConfigMgr.GetBattleStoryTriggerConf(small_level_id);
        if (dict != null)
        {
            foreach (var item in dict)
            {
                for (int i = 0; i < item.Value.Count; i++)
                {
                    var battle_config = item.Value[i];
                    if (battle_config is MonsterAppearTriggerConfig)
                    {
                        var config = battle_config as MonsterAppearTriggerConfig;
                        int monsterID = config.MonsterId;

                        MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterID, 0);

                        string model_name = monsterConfig.ModelName;

                        FightRoleModelManager.PreloadModel(model_name, false);
                    }
                }
            }
        }
    }
}
