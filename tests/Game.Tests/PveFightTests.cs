using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using Traps;
using tsf4g_tdr_csharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// A PVE fight (issue 9): FightScene builds the player's heroes and the level's monster waves
    /// from config tables, the soldiers fight frame by frame, and the end goes to PveFinFightRequest.
    [Collection("Engine")]
    public class PveFightTests
    {
        const int HeroId = 101, MonsterId = 201, AttackSkill = 1001, SmallLevel = 1001, BigLevel = 1;

        static byte[] Text(string s, int size = 128)
        {
            byte[] b = new byte[size];
            Encoding.ASCII.GetBytes(s).CopyTo(b, 0);
            return b;
        }

        // A row as the loader reads it: each field in declaration order, strings as their fixed-size
        // blocks, arrays of records element by element.
        static void WriteRow(TdrWriteBuf buf, object row)
        {
            foreach (FieldInfo f in row.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(row);
                if (v is int i) buf.writeInt32(i);
                else if (v is uint u) buf.writeUInt32(u);
                else if (v is float x) buf.writeFloat(x);
                else if (v is byte[] b) buf.writeCString(b, b.Length);
                else if (v is Array a) foreach (object e in a) WriteRow(buf, e);
                else throw new InvalidDataException(f.Name);
            }
        }

        static void WriteTable(string dir, string name, params object[] rows)
        {
            byte[] body = new byte[1 << 16];
            TdrWriteBuf buf = new TdrWriteBuf(ref body, body.Length);
            buf.disableEndian();
            foreach (object row in rows) WriteRow(buf, row);
            int used = buf.getUsedSize();
            byte[] file = new byte[136 + used];
            TdrWriteBuf head = new TdrWriteBuf(ref file, file.Length);
            head.disableEndian();
            head.writeInt32(0x54445200);
            head.writeInt32(1);
            head.writeInt32(used / rows.Length);
            head.writeInt32(rows.Length);
            Array.Copy(body, 0, file, 136, used);
            File.WriteAllBytes(Path.Combine(dir, name), file);
        }

        static string aiScript, wavesFile;

        static void LoadTables()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pve-fight-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            QMHeroAttributeConfig hero = new QMHeroAttributeConfig();
            hero.iHero_Class_ID = HeroId;
            hero.iAi_type = (int)QMFightRoleBehaviorType.HERO_MELEE;
            hero.iBase_hp = 1000;
            hero.iOutput_type = (int)QMHeroAtkType.ATK_TYPE_PHISICAL;
            hero.fBase_hit_rate = 100;
            hero.iAttack_rate = 1;
            hero.fFloat_factor_top = hero.fFloat_factor_bottom = 1f;
            hero.iBase_attack = 100;
            hero.iAttack_range_x = 100;
            hero.iAttack_range_y = 100;
            hero.iSearch_range = 2000;
            hero.fAttack_gap = 1f;
            hero.iMove_speed = 100;
            hero.szModel = Text("hero101");
            hero.iRace = (int)QMHeroProfType.HERO_PROF_TANK;
            WriteTable(dir, "QMHeroAttributeConfig", hero);
            WriteTable(dir, "QMPosyExtraConfig", new QMPosyExtraConfig());
            ConfigTableFile.WriteShipped(dir);
            QMHeroUnlockConfig unlock = new QMHeroUnlockConfig();
            unlock.iHero_id = HeroId;
            unlock.iTotal_normal_attack = 1;
            unlock.astNormal_attacks[0].iID = AttackSkill;
            unlock.astNormal_attacks[0].iRate = 100;
            QMSkillConfig attack = new QMSkillConfig();
            attack.iSkill_id = AttackSkill;
            attack.iSkill_type = (int)QMSkillType.NORMAL;
            attack.iSkill_effect_type = (int)QMSkillEffectType.NO_EFFECT;
            attack.iCast_target_type = (int)QMCastSkillTargetType.CAST_TARGET;
            attack.iCast_distance_x = 300;
            attack.iCast_distance_y = 300;
            Encoding.ASCII.GetBytes("attack").CopyTo(attack.szCast_action, 0);
            attack.iTotal_direct_output = 1;
            attack.astDirect_outputs[0].iOutput_type = (int)QMSkillOutputType.HURT;
            attack.astDirect_outputs[0].iOutput_value = 100;
            WriteTable(dir, "SkillConfig", attack);
            WriteTable(dir, "QMHeroUnlockConfig", unlock);
            QMTutorialConfig tutorial = new QMTutorialConfig();
            tutorial.iTutorialId = 99;
            tutorial.iStepId = 1;
            tutorial.iType = (int)QMTutorialBehaviorGetType.HERO_SELECT;
            tutorial.astBehaviorParam[0].szParam[0] = (byte)'0';
            WriteTable(dir, "QMTutorialConfig", tutorial);
            QMSmallLevelConfig level = new QMSmallLevelConfig();
            level.iICrossID = SmallLevel;
            level.iLevelConfigId = SmallLevel;
            level.iLevelDifficultyLevel = 1;
            level.iIPinstanceID = BigLevel;
            WriteTable(dir, "QMSmallLevelConfig", level);
            QMBigLevelConfig big = new QMBigLevelConfig();
            big.iIPinstanceID = BigLevel;
            WriteTable(dir, "QMBigLevelConfig", big);
            QMMonsterAttributeConfig monster = new QMMonsterAttributeConfig();
            monster.iSoldier_id = MonsterId;
            monster.iLevel = 1;
            monster.iAttack_rate = 1;
            monster.fFloat_factor_top = monster.fFloat_factor_bottom = 1f;
            monster.iOutput_type = (int)QMHeroAtkType.ATK_TYPE_PHISICAL;
            monster.iSearch_range = 2000;
            monster.iAttack_range_x = 100;
            monster.iAttack_range_y = 100;
            monster.fAttack_gap = 1f;
            monster.fHpTimes = 1f;
            monster.fAttackTimes = 1f;
            monster.iMove_speed = 100;
            monster.iTotal_normal_attack = 1;
            monster.astNormal_attacks[0].iID = AttackSkill;
            monster.astNormal_attacks[0].iRate = 100;
            monster.iMonster_type = (int)QMMonsterType.QM_MONSTER_TYPE_MONSTER;
            monster.iBase_ai = (int)QMFightRoleBehaviorType.AUTO_MELEE;
            monster.szModel = Text("monster201");
            monster.szAi_script = Text("monster_ai");
            WriteTable(dir, "QMMonsterAttributeConfig", monster);
            QMMonsterAttributesIndexConfig stats = new QMMonsterAttributesIndexConfig();
            stats.iMonsterLevel = 1;
            stats.iHp = 300;
            stats.iAttack = 50;
            stats.iHitRate = 100;
            WriteTable(dir, "QMMonsterAttributesIndexConfig", stats);
            File.WriteAllText(Path.Combine(dir, "monster_ai"), "return {}");
            aiScript = new Uri(Path.Combine(dir, "monster_ai")).AbsoluteUri;

            wavesFile = Path.Combine(dir, "levels.xml");
            File.WriteAllText(wavesFile, "<levels><LevelElementName IdAttributeName='1001'>"
                + "<WaveElementName IdAttributeName='1' NextWaveAttributeName='0' FirstWaveAttributeName='true'>"
                + "<MonsterElementName IdAttributeName='201' IndexAttributeName='1' PositionAttributeName='(-300, 0, 0)'/>"
                + "</WaveElementName></LevelElementName></levels>");

            bool over = false;
            QMConfigCenter.Instance.Init(() => over = true, (i, n) => { }, name => new Uri(Path.Combine(dir, name)).AbsoluteUri);
            Assert.True(EngineHost.RunUntil(() => over, 3000));
        }

        static ProtocolCSMsg Answer(ProtocolMsgID id, Action<CSMsgBody> fill)
        {
            ProtocolCSMsg msg = new ProtocolCSMsg();
            msg.m_stMsgHead = new CSMsgHead();
            msg.m_stMsgHead.m_uiMsgID = id;
            msg.m_stMsgBody = new CSMsgBody();
            fill(msg.m_stMsgBody);
            return msg;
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
            ResourceManager.Instance().AddResource(ResourceType.TextAsset, "monster_ai", new WWW(aiScript).assetBundle.mainAsset);
            FightRoleModelManager.PreloadModel("monster201", false);
            foreach (string pooled in new[] { Consts.BATTLE_RES_ROOT + AssetsDataPath.Combat.BLOOD_BAR_INFO_PREFAB, CommonConfig.FLY_WORD, CommonConfig.BLOOD_BAR })
            {
                ResourceManager.Instance().AddResource(ResourceType.Prefab, pooled, Resources.Load(pooled));
                ResourcePool.AddResource(pooled);
            }
            ((GameObject)Resources.Load("HudCamera")).transform.Find("anchor/" + Strings.EncodedStringCache.GetHudName());
            foreach (string name in new[] { "UI_GAME_CAMERA_STATIC", Consts.CAMERA, Strings.EncodedStringCache.aVM(), Strings.EncodedStringCache.aVm(),
                Strings.EncodedStringCache.GetUiRootName(), Strings.EncodedStringCache.GetMapLayerName(), Strings.EncodedStringCache.GetMapDetailLayerName(), Strings.EncodedStringCache.GetMapObjectName() })
            {
                Resources.Load(name);
            }
            ((GameObject)Resources.Load("CastSkillEffect")).AddComponent<CastSkillEffect>();
        }

        [Fact]
        public void PveFightFromTheLevelStartEndsInAWinReportedToTheServerAndTheEndScreen()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                LoadTables();
                if (GameContext.GetInstance().GetSelfPlayerData() == null)
                {
                    typeof(GameContext).GetField("m_self_player", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(GameContext.GetInstance(), new Traps.PlayerData());
                }
                // The Lua state of the program's init (GameContext.ResetGameState), for the monsters' AI.
                LuaRuntime.GetInstance().Initialize();
                // The level's waves, read by MonsterWaveManager's own loader (its bundle path is a hidden name).
                IEnumerator load = (IEnumerator)typeof(MonsterWaveManager).GetMethod("LoadConfCoroutine", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(MonsterWaveManager.GetInstance(), new object[] { new Uri(wavesFile).AbsoluteUri });
                CoroutineDriver.Instance.BeginCoroutine(load);
                EngineHost.Frames(2);
                Traps.PlayerData self = GameContext.GetInstance().GetSelfPlayerData();
                self.AddHero(new Hero(0, HeroId, new List<GameProtocol.HeroSkill>(), 1, 0, 1, self));
                self.SetFightSoldiers(new List<int> { 0 });
                self.SetFightIndexList(FIGHT_LIST_TYPE.MAIN, new List<int> { 0 });
                GameContext.GetInstance().CurrentFightListType(FIGHT_LIST_TYPE.MAIN);
                GameContext.GetInstance().BigLevelId(BigLevel);
                GameContext.GetInstance().CurrentGameMode(ElementType.Footer);
                EngineHost.LoadedLevels.Clear();

                // The level's start: the request, then the server's answer starts the game and loads the fight scene.
                GameContext.GetInstance().EnterSmallLevel(SmallLevel);
                new PveStartProtocolHandler().OnRecvProtoMsg(Answer(ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_RESPONSE,
                    body => body.m_stZone_PveStartFight_Response = new Zone_PveStartFight_Response()));
                Assert.Equal(new[] { Strings.EncodedStringCache.FightSceneName() }, EngineHost.LoadedLevels);

                LoadSceneAssets();
                ((GameObject)Resources.Load("FightScene")).AddComponent<FightScene>();
                FightController fight = FightController.GetInstance();
                BaseSoldierBehaviour hero = fight.GetAllSoldiersByParty(PARTY_TYPE.SELF)[0];
                Assert.IsAssignableFrom<IntroBehaviours.HeroBehaviour>(hero);
                Assert.Equal(SoldierState.ENTRANCE_MOVE, hero.CurrentState);

                // The hero walks in, the battle starts, the wave's monster is born from its config row
                // and the hero's normal attack kills it.
                Assert.True(EngineHost.RunUntil(() => fight.IsPveStarting(), 100));
                Assert.True(EngineHost.RunUntil(() => fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Count == 1, 100));
                BaseSoldierBehaviour monster = fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY)[0];
                Assert.Equal(MonsterId, monster.GetSoldierAttribute().SoldierId());
                Assert.True(EngineHost.RunUntil(() => fight.IsFightEnded(), 300));
                Assert.Equal(SoldierState.DIE, monster.CurrentState);
                Assert.Equal(1000, hero.GetCurrentHP());
                Assert.True(GameContext.GetInstance().IsLastBattleWin());
                IDictionary sent = (IDictionary)typeof(TcpConnectionManager).GetField("m_msg_time_records", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(TcpConnectionManager.GetInstance());
                Assert.True(sent.Contains(ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_REQUEST));

                // The hero returns to its formation place; with the server's answer the win screen opens.
                Assert.True(EngineHost.RunUntil(() => hero.CurrentState == SoldierState.QUEUE_MOVE_TO_TARGET, 300));
                new PveOverProtocolHandler().OnRecvProtoMsg(Answer(ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_RESPONSE,
                    body => body.m_stZone_PveFinFight_Response = new Zone_PveFinFight_Response { stRewards = new PveReward() }));
                GameObject end = FightHUD.Instance.transform.parent.Find(Strings.EncodedStringCache.tm()).gameObject;
                Assert.NotNull(end.GetComponent<PveEndScreen>());
                Assert.False(end.activeSelf);
                Assert.True(EngineHost.RunUntil(() => end.activeSelf, 100));
            }
            finally
            {
                Console.SetOut(console);
            }
        }
    }
}
