using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using Traps;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// A PVE fight: FightScene builds the player's heroes and the level's monster waves
    /// from config tables, the soldiers fight frame by frame, and the end goes to PveFinFightRequest.
    [Collection("Engine")]
    public class PveFightTests
    {
        const int HeroId = 101, MonsterId = 201, AttackSkill = 1001, SmallLevel = 1001, BigLevel = 1;

        static byte[] Text(string s) { byte[] b = new byte[128]; Encoding.ASCII.GetBytes(s).CopyTo(b, 0); return b; }

        internal static string tables;
        static string aiName, aiScript, wavesFile;

        internal static void LoadTables(int monsterHp = 300, int monsterAttack = 50, string monsterAi = "return {}", QMMonsterType monsterType = QMMonsterType.QM_MONSTER_TYPE_MONSTER)
        {
            string dir = tables = Path.Combine(Path.GetTempPath(), "pve-fight-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A melee hero and a monster, both hitting with one normal attack skill, on a two-wave level.
            ConfigTableFile.Write(dir, "QMHeroAttributeConfig", new QMHeroAttributeConfig { iHero_Class_ID = HeroId, iAi_type = (int)QMFightRoleBehaviorType.HERO_MELEE,
                iBase_hp = 1000, iBase_attack = 100, iOutput_type = (int)QMHeroAtkType.ATK_TYPE_PHISICAL, fBase_hit_rate = 100, iAttack_rate = 1,
                fFloat_factor_top = 1f, fFloat_factor_bottom = 1f, iAttack_range_x = 100, iAttack_range_y = 100, fAttack_gap = 1f, iMove_speed = 100, szModel = Text("hero101") });
            QMHeroUnlockConfig unlock = new QMHeroUnlockConfig { iHero_id = HeroId, iTotal_normal_attack = 1 };
            unlock.astNormal_attacks[0] = new QMNormalAttack { iID = AttackSkill, iRate = 100 };
            ConfigTableFile.Write(dir, "QMHeroUnlockConfig", unlock);
            QMSkillConfig attack = new QMSkillConfig { iSkill_id = AttackSkill, iSkill_type = (int)QMSkillType.NORMAL, iSkill_effect_type = (int)QMSkillEffectType.NO_EFFECT,
                iCast_target_type = (int)QMCastSkillTargetType.CAST_TARGET, iCast_distance_x = 300, iCast_distance_y = 300, szCast_action = Text("attack"), iTotal_direct_output = 1 };
            attack.astDirect_outputs[0].iOutput_type = (int)QMSkillOutputType.HURT;
            attack.astDirect_outputs[0].iOutput_value = 100;
            // Each hit lays a trap on the target that fires at once, hurting the caster's target by ten times the attack.
            attack.iTotal_trap = 1;
            attack.astSkill_traps[0].iTrap_id = 3001;
            ConfigTableFile.Write(dir, "SkillConfig", attack);
            QMSkillTrapConfig trap = new QMSkillTrapConfig { iTrap_id = 3001, iBirth_condition = (int)QMSkillHandleState.HIT_TARGET, iBirth_pos_type = (int)QMSkillTargetPosType.TARGET_OFFSET,
                iRange = 200, iTrigger_type = (int)QMTrapTriggerType.PARTNER, iTotal_works = 1 };
            trap.astWork_effects[0] = new QMTrapWorkEffect { iType = (int)QMSkillOutputType.HURT, iTarget = (int)QMTrapTargetType.TRAP_TARGET, iParam = 1000 };
            ConfigTableFile.Write(dir, "SkillTrapConfig", trap);
            QMMonsterAttributeConfig monster = new QMMonsterAttributeConfig { iSoldier_id = MonsterId, iLevel = 1, iAttack_rate = 1, fFloat_factor_top = 1f, fFloat_factor_bottom = 1f,
                iOutput_type = (int)QMHeroAtkType.ATK_TYPE_PHISICAL, iAttack_range_x = 100, iAttack_range_y = 100, fAttack_gap = 1f, fHpTimes = 1f, fAttackTimes = 1f, iMove_speed = 100,
                iTotal_normal_attack = 1, iMonster_type = (int)monsterType, iBase_ai = (int)QMFightRoleBehaviorType.AUTO_MELEE,
                szModel = Text("monster201"), szAi_script = Text(aiName = "monster_ai" + monsterAi.Length) };
            monster.astNormal_attacks[0] = new QMNormalAttack { iID = AttackSkill, iRate = 100 };
            ConfigTableFile.Write(dir, "QMMonsterAttributeConfig", monster);
            ConfigTableFile.Write(dir, "QMMonsterAttributesIndexConfig", new QMMonsterAttributesIndexConfig { iMonsterLevel = 1, iHp = monsterHp, iAttack = monsterAttack, iHitRate = 100 });
            ConfigTableFile.Write(dir, "QMSmallLevelConfig", new QMSmallLevelConfig { iICrossID = SmallLevel, iLevelConfigId = SmallLevel, iLevelDifficultyLevel = 1, iIPinstanceID = BigLevel });
            ConfigTableFile.Write(dir, "QMPosyExtraConfig", new QMPosyExtraConfig());
            QMTutorialConfig tutorial = new QMTutorialConfig { iTutorialId = 99, iStepId = 1, iType = (int)QMTutorialBehaviorGetType.HERO_SELECT };
            tutorial.astBehaviorParam[0].szParam[0] = (byte)'0';
            ConfigTableFile.Write(dir, "QMTutorialConfig", tutorial);
            ConfigTableFile.WriteShipped(dir);
            File.WriteAllText(Path.Combine(dir, aiName), monsterAi);
            aiScript = new Uri(Path.Combine(dir, aiName)).AbsoluteUri;

            wavesFile = Path.Combine(dir, "levels.xml");
            File.WriteAllText(wavesFile, "<levels><LevelElementName IdAttributeName='1001'>"
                + "<WaveElementName IdAttributeName='1' NextWaveAttributeName='2' FirstWaveAttributeName='true'>"
                + "<MonsterElementName IdAttributeName='201' IndexAttributeName='1' PositionAttributeName='(-300, 0, 0)'/></WaveElementName>"
                + "<WaveElementName IdAttributeName='2' NextWaveAttributeName='0' FirstWaveAttributeName='false'>"
                + "<MonsterElementName IdAttributeName='201' IndexAttributeName='2' PositionAttributeName='(-300, 0, 0)'/>"
                + "</WaveElementName></LevelElementName></levels>");

            // How a held fear (QMBuffType 1101) takes a new buff: another fear replaces it, burn (1108) is
            // kept out, convert-hurt (1115) stacks beside it.
            QMBuffRelationConfig fear = new QMBuffRelationConfig { iBuff_type = (int)QMBuffType.FEAR, iBuff_type_count = 15 };
            fear.astBuff_type_list[0].iRelation = (int)BUFF_RELATION.BR_REPLACE;
            fear.astBuff_type_list[7].iRelation = (int)BUFF_RELATION.BR_DETER;
            fear.astBuff_type_list[14].iRelation = (int)BUFF_RELATION.BR_SEPARATE;
            ConfigTableFile.Write(dir, "QMBuffRelationConfig", fear);

            ConfigTableFile.Load(dir);
        }

        // The scene's objects, taken away after the fight so that later tests find their own, and the server
        // that the fight's requests reach (a loopback listener that answers none), with those read off it before.
        static readonly List<GameObject> scene = new List<GameObject>();
        static LoopbackZone wire;
        static readonly List<ProtocolMsgID> sentBefore = new List<ProtocolMsgID>();
        static bool Reached(ProtocolMsgID request, int wait_ms = 300)
        {
            sentBefore.AddRange(wire.Sent(wait_ms).ConvertAll(m => m.m_stMsgHead.m_uiMsgID));
            return sentBefore.Contains(request);
        }

        internal static void Cleanup()
        {
            scene.ForEach(UnityEngine.Object.DestroyImmediate);
            scene.Clear();
            wire?.Dispose();
            Directory.Delete(tables, true);
        }
        static GameObject Scene(string name)
        {
            scene.Add((GameObject)Resources.Load(name));
            return scene[scene.Count - 1];
        }

        // What the engine and the loading scene provide before FightScene wakes: the models (kept
        // inactive, each with its bone animation and an attack clip firing at frame 6), the monster's
        // AI script, the pooled HUD parts, and the scene's own objects (the HUD two levels below its camera).
        static void LoadSceneAssets()
        {
            foreach (string model in new[] { "hero101", "monster201" })
            {
                GameObject prefab = (GameObject)Resources.Load(model);
                prefab.transform.Find(Consts.MESH_AND_SKELETON).gameObject.AddComponent<SmoothMoves.BoneAnimation>();
                SMAnimationData clips = ScriptableObject.CreateInstance<SMAnimationData>();
                clips.mAnimationClips = new[] { new SmoothMoves.AnimationClipSM_Lite { animationName = "attack", length = 0.5f } };
                clips.triggerFrames = new[] { new SmoothMoves.TriggerFrame { animationClipIndex = 0, frame = 6, tag = "Fire" } };
                ResourceManager.Instance().AddResource(ResourceType.SmAnimationDataAsset, model + Strings.EncodedStringCache.ya(), clips);
                prefab.SetActive(false);
                ResourceManager.Instance().AddResource(ResourceType.Prefab, model, prefab);
            }
            ResourceManager.Instance().AddResource(ResourceType.TextAsset, aiName, new WWW(aiScript).assetBundle.mainAsset);
            FightRoleModelManager.PreloadModel("monster201", false);
            foreach (string pooled in new[] { Consts.BATTLE_RES_ROOT + AssetsDataPath.Combat.BLOOD_BAR_INFO_PREFAB, CommonConfig.FLY_WORD, CommonConfig.BLOOD_BAR })
            {
                ResourceManager.Instance().AddResource(ResourceType.Prefab, pooled, Resources.Load(pooled));
                ResourcePool.AddResource(pooled);
            }
            Scene("HudCamera").transform.Find("anchor/" + Strings.EncodedStringCache.GetHudName());
            foreach (string name in new[] { "UI_GAME_CAMERA_STATIC", Consts.CAMERA, Strings.EncodedStringCache.aVM(), Strings.EncodedStringCache.aVm(),
                Strings.EncodedStringCache.GetUiRootName(), Strings.EncodedStringCache.GetMapLayerName(), Strings.EncodedStringCache.GetMapDetailLayerName(), Strings.EncodedStringCache.GetMapObjectName() })
            {
                Scene(name);
            }
            Scene("CastSkillEffect").AddComponent<CastSkillEffect>();
        }

        // The level's start as the program runs it: the request, then the server's answer starts the
        // game and loads the fight scene, whose root the engine then wakes.
        internal static void StartLevel(int heroes = 1)
        {
            // What an earlier fight (of any mode) or lesson left is cleared, so this level's monster is born.
            FightController.GetInstance().Dispose2();
            MonsterWaveManager.GetInstance().ClearMonsterState();
            GameContext.GetInstance().LevelRewardsById(0); // no tutorial lesson running (the setter of TutorialId)
            GameContext.GetInstance().BattleSpeed(SpeedType.Normal);
            foreach (Component part in new Component[] { FightHUD.Instance, FightScene.Instance })
            {
                if (part != null) UnityEngine.Object.Destroy(part.transform.root.gameObject);
            }
            // A story manager left by an earlier fight listens on an event hub that a later game-state reset
            // rebuilt empty; the fight makes its own.
            GameObject story = GameObject.Find("BattleStoryManager");
            if (story != null) UnityEngine.Object.DestroyImmediate(story);
            EngineHost.Frames(1);
            ScreensTests.SelfPlayer().Init();
            sentBefore.Clear();
            wire = new LoopbackZone(Level.High);
            // The Lua state of the program's init (GameContext.ResetGameState), for the monsters' AI.
            LuaRuntime.GetInstance().Initialize();
            // The level's waves, read by MonsterWaveManager's own loader (its bundle path is a hidden name).
            IEnumerator load = (IEnumerator)typeof(MonsterWaveManager).GetMethod("LoadConfCoroutine", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(MonsterWaveManager.GetInstance(), new object[] { new Uri(wavesFile).AbsoluteUri });
            CoroutineDriver.Instance.BeginCoroutine(load);
            EngineHost.Frames(2);
            Traps.PlayerData self = GameContext.GetInstance().GetSelfPlayerData();
            List<int> fighters = Enumerable.Range(0, heroes).ToList();
            fighters.ForEach(i => self.AddHero(new Hero(i, HeroId, new List<GameProtocol.HeroSkill>(), 1, 0, 1, self)));
            self.SetFightSoldiers(fighters);
            self.SetFightIndexList(FIGHT_LIST_TYPE.MAIN, fighters);
            GameContext.GetInstance().CurrentFightListType(FIGHT_LIST_TYPE.MAIN);
            GameContext.GetInstance().BigLevelId(BigLevel);
            GameContext.GetInstance().CurrentGameMode(ElementType.Footer);
            EngineHost.LoadedLevels.Clear();

            GameContext.GetInstance().EnterSmallLevel(SmallLevel);
            new PveStartProtocolHandler().OnRecvProtoMsg(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_RESPONSE,
                body => body.m_stZone_PveStartFight_Response = new Zone_PveStartFight_Response()));
            Assert.Equal(new[] { Strings.EncodedStringCache.FightSceneName() }, EngineHost.LoadedLevels);
            LoadSceneAssets();
            Scene("FightScene").AddComponent<FightScene>();
        }

        [Fact]
        public void PveFightFromTheLevelStartEndsInAWinReportedToTheServerAndTheEndScreen()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                LoadTables();
                StartLevel();
                FightController fight = FightController.GetInstance();
                BaseSoldierBehaviour hero = fight.GetAllSoldiersByParty(PARTY_TYPE.SELF)[0];
                Assert.IsAssignableFrom<IntroBehaviours.HeroBehaviour>(hero);
                Assert.Equal(SoldierState.ENTRANCE_MOVE, hero.CurrentState);

                // The hero walks in, the battle starts, the wave's monster is born from its config row
                // and the trap the hero's blow lays kills it.
                Assert.True(EngineHost.RunUntil(() => fight.IsPveStarting(), 100));
                Assert.True(EngineHost.RunUntil(() => fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Count == 1, 100));
                BaseSoldierBehaviour monster = fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY)[0];
                Assert.Equal(MonsterId, monster.GetSoldierAttribute().SoldierId());
                Assert.Equal(300, monster.GetMaxHP());
                // The first blow's trap fells it well before the next blow (1 s later); then the second wave comes.
                Assert.True(EngineHost.RunUntil(() => monster.GetCurrentHP() < 300, 300));
                Assert.True(EngineHost.RunUntil(() => monster.CurrentState == SoldierState.DIE, 10));
                Assert.True(EngineHost.RunUntil(() => fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Any(m => m.GetUserSoldierID() == 2), 100));
                Assert.True(EngineHost.RunUntil(() => fight.IsFightEnded(), 300));
                Assert.Equal(1000, hero.GetCurrentHP());
                Assert.True(GameContext.GetInstance().IsLastBattleWin());
                Assert.True(Reached(ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_REQUEST));

                // The hero returns to its formation place; with the server's answer the win screen opens.
                Assert.True(EngineHost.RunUntil(() => hero.CurrentState == SoldierState.QUEUE_MOVE_TO_TARGET, 300));
                new PveOverProtocolHandler().OnRecvProtoMsg(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_RESPONSE,
                    body => body.m_stZone_PveFinFight_Response = new Zone_PveFinFight_Response { stRewards = new PveReward() }));
                GameObject end = FightHUD.Instance.transform.parent.Find(Strings.EncodedStringCache.tm()).gameObject;
                Assert.NotNull(end.GetComponent<PveEndScreen>());
                Assert.False(end.activeSelf);
                Assert.True(EngineHost.RunUntil(() => end.activeSelf, 100));

                // Replay on a normal level that costs more stamina than the player holds only shows the
                // notice: the fight stays and no second start goes out.
                ConfigTableFile.Write(tables, "QMSmallLevelConfig", new QMSmallLevelConfig { iICrossID = SmallLevel, iLevelConfigId = SmallLevel, iLevelDifficultyLevel = 1,
                    iIPinstanceID = BigLevel, iIExpendPower = GameContext.GetInstance().GetSelfPlayerData().GetEnergy() + 1 });
                ConfigTableFile.Write(tables, "QMBigLevelConfig", new QMBigLevelConfig { iIPinstanceID = BigLevel, iIType = (int)QMBigLevelType.type_normal_bigLevel });
                ConfigTableFile.Load(tables);
                Reached(ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_REQUEST);
                int starts = sentBefore.Count(id => id == ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_REQUEST);
                UIEventListener again = UIEventListener.Get(end.transform.Find(Strings.EncodedStringCache.PK()).gameObject);
                again.onClick(again.gameObject);
                Reached(ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_REQUEST);
                Assert.Equal(starts, sentBefore.Count(id => id == ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_REQUEST));
                Assert.Same(hero, fight.GetAllSoldiersByParty(PARTY_TYPE.SELF).Single());
            }
            finally
            {
                Cleanup();
                Console.SetOut(console);
            }
        }

        [Fact]
        public void PveFightIsLostWhenAMonsterThatHitsBackFellsTheLastHero()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                // The monster's AI script strikes back at whoever hits it, through the registered soldier functions.
                LoadTables(100000, 20000, "local function strike(m, caster) SoldierBehaviorLuaWrapper.SetNewTarget(m, caster) "
                    + "SoldierBehaviorLuaWrapper.StartFightOutput(m) end return { AI_ON_HIT = strike, AI_ON_CRITICAL_HIT = strike }");
                StartLevel();
                FightController fight = FightController.GetInstance();
                BaseSoldierBehaviour hero = fight.GetAllSoldiersByParty(PARTY_TYPE.SELF)[0];
                Assert.True(EngineHost.RunUntil(() => fight.IsFightEnded(), 400));
                Assert.Equal(0, hero.GetCurrentHP());
                BaseSoldierBehaviour monster = fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY)[0];
                Assert.True(monster.GetCurrentHP() < monster.GetMaxHP());
                // The defeat screen is up; the fight's result goes out only when the player gives up or retries there.
                Transform defeat = FightHUD.Instance.transform.parent.Find(Strings.EncodedStringCache.tN());
                Assert.True(defeat.gameObject.activeSelf);
                Assert.NotNull(defeat.GetComponent<PVEDefeatScreen>());

                // Giving up there reports the level, as lost.
                Assert.False(Reached(ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_REQUEST));
                UIEventListener giveUp = UIEventListener.Get(defeat.Find("main/give_up").gameObject);
                Assert.True(EngineHost.RunUntil(() => giveUp.onClick != null, 100));
                giveUp.onClick(giveUp.gameObject);
                Assert.True(Reached(ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_REQUEST));
                Assert.False(GameContext.GetInstance().IsLastBattleWin());
            }
            finally
            {
                Cleanup();
                Console.SetOut(console);
            }
        }

        // The first wave's end plays a story batch before the second wave comes: a story monster appears and walks
        // twice (the second walk starts from the first one's end), a monster never shown is to disappear, and a
        // dialog has no lines. Each story ends, so the batch ends and the next wave comes.
        [Fact]
        public void AWaveEndStoryBatchPlaysThroughAndTheNextWaveComes()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                LoadTables();
                Func<QMStoryType, string, QMBattleStoryTriggerConfig> story = (type, param) => new QMBattleStoryTriggerConfig { iSmallLevelID = SmallLevel,
                    iTriggerCondition = (int)QMBattleStoryTriggerTypeMode.WAVE_END, iConditionID = 1, iStoryType = (int)type, szStoryParam = Text(param) };
                ConfigTableFile.Write(tables, "QMBattleStoryTriggerConfig", story(QMStoryType.STORY_MONSTER_APPEAR, "201,1,,-200,0"),
                    story(QMStoryType.STORY_MONSTER_MOVE, "1,-100,0"), story(QMStoryType.STORY_MONSTER_MOVE, "1,0,0"),
                    story(QMStoryType.STORY_MONSTER_DISAPPEAR, "9,"), story(QMStoryType.DIALOG, "7"));
                ConfigTableFile.Write(tables, "QMBattleStoryConfig", new QMBattleStoryConfig { iStoryID = 7 });
                ConfigTableFile.Load(tables);
                StartLevel();
                FightController fight = FightController.GetInstance();
                Assert.True(EngineHost.RunUntil(() => fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Count == 1, 200));
                Assert.True(EngineHost.RunUntil(() => BattleStoryManager.Instance.IsDoingStory, 300));
                Assert.True(EngineHost.RunUntil(() => fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Any(m => m.GetUserSoldierID() == 2), 300));
                Assert.False(BattleStoryManager.Instance.IsDoingStory);
                Assert.Equal(FightController.FIGHT_MODE.NORMAL_FIGHT, fight.GetFightMode());
                BuffTests.EndAsWin(fight);
            }
            finally
            {
                Cleanup();
                Console.SetOut(console);
            }
        }

        // A big boss on a story level that is not a boss level walks in to its entrance point, and there it fights.
        [Fact]
        public void ABigBossWalksToItsEntrancePointAndThenFights()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                // The boss's script, run at its birth and again at its entrance point, sends it at a hero when it is free to take a target.
                LoadTables(100000, 50, "return { AI_INIT = function(m) if SoldierBehaviorLuaWrapper.CanAutoSetNewTarget(m) then SoldierBehaviorLuaWrapper.MoveToTarget(m, "
                    + Strings.EncodedStringCache.atI() + "." + Strings.EncodedStringCache.atd() + "()) end end }", QMMonsterType.QM_MONSTER_TYPE_BOSS);
                // A story on the level (a dialog at the first wave's end) makes a big boss play its intro.
                ConfigTableFile.Write(tables, "QMBattleStoryTriggerConfig", new QMBattleStoryTriggerConfig { iSmallLevelID = SmallLevel,
                    iTriggerCondition = (int)QMBattleStoryTriggerTypeMode.WAVE_END, iConditionID = 1, iStoryType = (int)QMStoryType.DIALOG, szStoryParam = Text("7") });
                ConfigTableFile.Write(tables, "QMBattleStoryConfig", new QMBattleStoryConfig { iStoryID = 7 });
                ConfigTableFile.Load(tables);
                StartLevel();
                FightController fight = FightController.GetInstance();
                BaseSoldierBehaviour hero = fight.GetAllSoldiersByParty(PARTY_TYPE.SELF)[0];
                Assert.True(EngineHost.RunUntil(() => fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Count == 1, 200));
                BaseSoldierBehaviour boss = fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY)[0];
                Assert.Equal(SoldierState.ENTRANCE, boss.CurrentState);
                Assert.True(EngineHost.RunUntil(() => boss.CurrentState != SoldierState.ENTRANCE, 300));
                Assert.True(Vector2.Distance(boss.transform.localPosition, new Vector2(300, -80)) < 10);
                Assert.NotEqual(SoldierState.WIN, boss.CurrentState);
                Assert.True(EngineHost.RunUntil(() => hero.GetCurrentHP() < 1000, 300));
            }
            finally
            {
                Cleanup();
                Console.SetOut(console);
            }
        }

        // On a device whose locale writes decimals with a comma, the level's waves (written with a point) are still
        // read, and the first wave's monster is born.
        [Fact]
        public void ALevelsWavesAreReadInACommaDecimalLocale()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                LoadTables();
                File.WriteAllText(wavesFile, File.ReadAllText(wavesFile).Replace("(-300, 0, 0)", "(-300.5, 0, 0)"));
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
                StartLevel();
                FightController fight = FightController.GetInstance();
                Assert.True(EngineHost.RunUntil(() => fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Count == 1, 200));
                BuffTests.EndAsWin(fight);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
                Cleanup();
                Console.SetOut(console);
            }
        }

        // Our hero in the arena's attack list, and the opponent's lineup as the server's answers carry it:
        // the same hero in slot 0, standing at formation place 0.
        static void PvpLineups(List<HeroData> heroes, List<int> form)
        {
            // Our two-star hero has twice the HP (a star row of +100%), so our side wins.
            ConfigTableFile.Write(tables, "QMHeroStarsConfig", new QMHeroStarsConfig { iStar_level = 2, iHp_increment = 100 });
            ConfigTableFile.Load(tables);
            Traps.PlayerData self = ScreensTests.SelfPlayer();
            self.Reset();
            LuaRuntime.GetInstance().Initialize();
            self.RemoveHero(0); // one an earlier level left
            self.AddHero(new Hero(0, HeroId, new List<GameProtocol.HeroSkill>(), 1, 0, 2, self));
            self.SetFightSoldiers(new List<int> { 0 });
            self.SetFightIndexList(FIGHT_LIST_TYPE.PVP, new List<int> { 0 });
            GameContext.GetInstance().CurrentFightListType(FIGHT_LIST_TYPE.PVP);
            sentBefore.Clear();
            wire = new LoopbackZone(Level.High);
            EngineHost.LoadedLevels.Clear();
            heroes.Add(new HeroData { iSlot = 0, stHeroInfo = new OneHeroInfo { iHeroIndex = 5, uHeroID = HeroId, uStarGrade = 1, iFosterLevel = 1 } });
            form.Add(0);
        }

        [Fact]
        public void ArenaAndFightMasterAnswersStartAFightWhereBothSidesMoveAndHit_AndItsEndSendsThatModesFinish()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            Zone_FightSomeOne_Response arena = new Zone_FightSomeOne_Response { strName = "rival", iTalian = 1 };
            Zone_MasterFightSomeOne_Response master = new Zone_MasterFightSomeOne_Response { strName = "master", stInfo = new RoleFightInfo { iTalian = 1 } };
            var starts = new (Action answer, ProtocolMsgID finish, ProtocolMsgID other)[]
            {
                (() => { PvpLineups(arena.stHeroInfo, arena.HeroForm); new ChallengeOnePlayerProtocolHandler().OnRecvProtoMsg(LoopbackZone.Message(
                    ProtocolMsgID.MSGID_ZONE_FIGHTSOMEONE_RESPONSE, body => body.m_stZone_FightSomeOne_Response = arena)); },
                    ProtocolMsgID.MSGID_ZONE_PVPFINISHFIGHT_REQUEST, ProtocolMsgID.MSGID_ZONE_MASTERFINISHFIGHT_REQUEST),
                (() => { PvpLineups(master.stInfo.stHeroInfo, master.stInfo.HeroForm); new FightMasterChallengeProtocolHandler().OnRecvProtoMsg(LoopbackZone.Message(
                    ProtocolMsgID.MSGID_ZONE_MASTERSTARTFIGHT_RESPONSE, body => body.m_stZone_MasterFightSomeOne_Response = master)); },
                    ProtocolMsgID.MSGID_ZONE_MASTERFINISHFIGHT_REQUEST, ProtocolMsgID.MSGID_ZONE_PVPFINISHFIGHT_REQUEST),
            };
            try
            {
                foreach (var start in starts)
                {
                    try
                    {
                        LoadTables();
                        start.answer();
                        Assert.Equal(new[] { Strings.EncodedStringCache.FightSceneName() }, EngineHost.LoadedLevels);
                        LoadSceneAssets();
                        Scene("FightScene").AddComponent<FightScene>();

                        // Each side walks in from its own edge to its own half, both strike, and our blows fell the rival.
                        FightController fight = FightController.GetInstance();
                        BaseSoldierBehaviour ours = fight.GetAllSoldiersByParty(PARTY_TYPE.SELF).Single();
                        BaseSoldierBehaviour theirs = fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Single();
                        Assert.True(ours.transform.localPosition.x < -500 && theirs.transform.localPosition.x > 500);
                        Assert.True(EngineHost.RunUntil(() => fight.IsPveStarting(), 300));
                        Assert.True(ours.transform.localPosition.x > -500 && ours.transform.localPosition.x < 0);
                        Assert.True(theirs.transform.localPosition.x < 500 && theirs.transform.localPosition.x > 0);
                        Assert.True(EngineHost.RunUntil(() => ours.GetCurrentHP() < ours.GetMaxHP() && theirs.GetCurrentHP() < theirs.GetMaxHP(), 300));
                        Assert.True(EngineHost.RunUntil(() => fight.IsFightEnded(), 600));
                        Assert.Equal(0, theirs.GetCurrentHP());

                        // Our hero walks back to its place, and then the mode's own finish goes out.
                        Assert.True(EngineHost.RunUntil(() => Reached(start.finish, 5), 300));
                        Assert.False(Reached(start.other));
                    }
                    finally
                    {
                        Cleanup();
                    }
                }
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void HeldBuffDecidesByConfigWhetherANewBuffReplacesIt_IsKeptOut_OrStacks_AndBuffsExpireOnTime()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                LoadTables();
                FightController.GetInstance().SetFightEnded(false);
                MonsterConfig config = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(MonsterId, SmallLevel);
                FightSoldier holder = new FightSoldier(1, PARTY_TYPE.ENEMY, config);
                FightSoldier caster = new FightSoldier(2, PARTY_TYPE.SELF, config);
                IntroBehaviours.Buff.BuffSource source = new IntroBehaviours.Buff.BuffSource(IntroBehaviours.Buff.BUFF_SOURCE_TYPE.BUFF, null);
                Func<BUFF_TYPE, float, IntroBehaviours.Buff> apply = (type, seconds) => BuffApplier.ApplyBuffType(holder, caster, type, source, 50f,
                    IntroBehaviours.Buff.BUFF_DURATION_TYPE.DURATION, seconds, 1f);

                IntroBehaviours.Buff first = apply(BUFF_TYPE.FEAR, 1f);
                Assert.IsType<Buffs.SilenceRunBuff>(first);
                IntroBehaviours.Buff second = apply(BUFF_TYPE.FEAR, 1f);
                Assert.Equal(new[] { second }, holder.BuffList());
                Assert.True(first.IsRemoved());

                apply(BUFF_TYPE.BURN, 1f);
                Assert.False(holder.HasBuff(BUFF_TYPE.BURN));
                Assert.Equal(new[] { second }, holder.BuffList());

                IntroBehaviours.Buff shared = apply(BUFF_TYPE.CONVERT_HURT, 3f);
                Assert.Equal(new[] { second, shared }, holder.BuffList());

                // The one-second buff is gone after its time; the three-second one stays.
                EngineHost.Advance(1.5f);
                holder.UpdateBuffs();
                Assert.Equal(new[] { shared }, holder.BuffList());
                Assert.True(second.IsRemoved());
            }
            finally
            {
                Directory.Delete(tables, true);
                Console.SetOut(console);
            }
        }

        // A sweep whose reward holds one prop twice (5 and 3): its result row shows one slot of 8, also after the
        // result table's later reposition.
        [Fact]
        public void MopUpShowsARepeatedDropAsOneSlotOfItsSum()
        {
            ConfigTableFile.Load(dir =>
            {
                ConfigTableFile.Write(dir, "QMVipConfig", new QMVipConfig(), new QMVipConfig { iVip_level = 1, iMop_Up_Free_Times = 1 });
                ConfigTableFile.Write(dir, "QMSmallLevelConfig", new QMSmallLevelConfig { iICrossID = SmallLevel, iICrossGroupID = 11 });
                ConfigTableFile.Write(dir, "QMSmallLevelGroupConfig", new QMSmallLevelGroupConfig { iGroupID = 11, iDareCount = 5, iMaxMopUpCount = 5 });
                ConfigTableFile.Write(dir, "QMPropConfig", new QMPropConfig { iProp_id = 7001 });
            });
            HandlerRegistry.GetInstance().RegisterAllHandlers();
            RootUIManager ui = ScreensTests.LayerRoots();
            Assert.True(ui.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SCREEN_MOP_UP));
            try
            {
                GameObject page = ui.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_MOP_UP);
                page.AddComponent<PveLevelMopUpScreen>().Init(SmallLevel, false);
                PveReward reward = new PveReward { stDropList = new DropInfoList() };
                reward.stDropList.stSingleDropInfo.Add(new SingleDropInfo { iDropType = (int)enResourceType.EN_RESOURCE_PROPS, iDropID = 7001, iDropAmt = 5 });
                reward.stDropList.stSingleDropInfo.Add(new SingleDropInfo { iDropType = (int)enResourceType.EN_RESOURCE_PROPS, iDropID = 7001, iDropAmt = 3 });
                HeroBagScreensTests.Dispatch(ProtocolMsgID.MSGID_ZONE_SWEEPCROSS_RESPONSE,
                    b => b.m_stZone_Sweep_Response = new Zone_Sweep_Response { stFightCount = new PVEFightCount(), stRewards = { reward } });
                MopUpEndItem row = page.GetComponentsInChildren<MopUpEndItem>(true).Single();
                Assert.Equal("8", row.transform.Find("ItemList/Item1/Amount").GetComponent<QMUILabelExtend>().GetText());
                EngineHost.Frames(2);
                Assert.Equal("8", row.transform.Find("ItemList/Item1/Amount").GetComponent<QMUILabelExtend>().GetText());
            }
            finally
            {
                ui.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MOP_UP, SCREEN_TYPE.INVALID);
            }
        }
    }
}
