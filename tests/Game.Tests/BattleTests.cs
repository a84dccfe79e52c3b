using System;
using System.Text;
using Battle2;
using GameConfig;
using GameProtocol;
using IntroBehaviours;
using Traps;
using UnityEngine;
using UniLua;
using Xunit;

namespace Game.Tests
{
    /// Battle: the Lua runtime the fight scripts run in, the attribute modifiers buffs and
    /// equipment stack on a soldier, and how the fight modes start and end.
    [Collection("Engine")]
    public class BattleTests : IDisposable
    {
        public void Dispose()
        {
            IntroModeTests.DeleteDirectories();
        }

        static ILuaState LoadChunk(ILuaState lua, string code)
        {
            Assert.Equal(ThreadStatus.LUA_OK, lua.L_LoadBytes(Encoding.UTF8.GetBytes(code), "test"));
            return lua;
        }

        [Fact]
        public void RegisteredUtilityFunctionsAreCallableFromALoadedChunk()
        {
            ILuaState lua = LuaAPI.NewState(string.Empty);
            lua.L_OpenLibs();
            LuaUtilityRegistrar.RegisterFunctions(lua);

            LoadChunk(lua, "local soldier = ... return UtilityLuaWrapper.IsNull(soldier), type(UtilityLuaWrapper.RealTimeSinceStartup())");
            lua.PushLightUserData(null);
            Assert.Equal(ThreadStatus.LUA_OK, lua.PCall(1, 2, 0));
            Assert.True(lua.ToBoolean(-2));
            Assert.Equal("number", lua.ToString(-1));
            lua.Pop(2);

            LoadChunk(lua, "local soldier = ... return UtilityLuaWrapper.IsNull(soldier)");
            lua.PushLightUserData(new object());
            lua.Call(1, 1);
            Assert.False(lua.ToBoolean(-1));
        }

        [Fact]
        public void AttributeBuff_AddsWhileActive_RatesScaleTheBase_AndExpiryTakesTheSameSourceOff()
        {
            IntModifier attack = new IntModifier(100);
            ModifierBase.Source buff = new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.BUFF, "7", 30f);
            IntModifier buffed = attack + buff;
            Assert.Equal(130, (int)buffed);

            // A rate multiplies the base before the flat bonuses are added: 100 * 1.5 + 30.
            IntModifier scaled = buffed * new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, "1", 1.5f);
            Assert.Equal(180, (int)scaled);

            // The same source with another operation is refused and the value stays.
            Assert.Equal(180, (int)(scaled * buff));
            // The same source may multiply other attributes; each keeps the operation it was applied with.
            FloatModifier speed = new FloatModifier(10f) + buff;
            Assert.Equal(60, (int)(new IntModifier(2) * buff));
            Assert.Equal(600f, (float)(new FloatModifier(20f) * buff));
            Assert.Equal(10f, (float)(speed - buff));

            // Expiry subtracts the very source that was added, which removes it.
            Assert.Equal(150, (int)(scaled - buff));

            // Each result holds its own sources: the modifier they were made from still counts none of them.
            Assert.Equal(100, (int)(attack * new ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, "2", 1f)));
        }

        /// A small level whose group type (1 damage, 2 time) has a 5 s limit, its mode's controller
        /// and HUD, and one soldier of ours whose readiness starts the fight.
        static BaseSoldierBehaviour StartFight<THud, TMode>(ElementType mode, int groupType, Action<string> moreTables = null) where THud : FightHUD
        {
            string dir = IntroModeTests.NewDirectory();
            // iITotalRewardNum 5: the table form always holds all 5 reward slots.
            ConfigTableFile.Write(dir, "QMSmallLevelConfig", new QMSmallLevelConfig { iICrossID = 9001, iICrossGroupID = 77, iITotalRewardNum = 5 });
            ConfigTableFile.Write(dir, "QMSmallLevelGroupConfig", new QMSmallLevelGroupConfig { iGroupID = 77, iType = groupType, iTypeParameter = 5 });
            moreTables?.Invoke(dir);
            ConfigTableFile.Load(dir);
            GameContext.Instance().SetCurSelectLevelID(9001);
            ChooseMode<TMode>(mode);
            AddHud<THud>();
            BaseSoldierBehaviour ours = IntroModeTests.Monster(1, PARTY_TYPE.SELF);
            ours.transform.parent = FightHUD.Instance.transform.root;
            FightController.GetInstance().RegisterSoldier(ours);
            FightController.GetInstance().CheckBattleState();
            Assert.True(FightController.GetInstance().IsPveStarting());
            return ours;
        }

        internal static void ChooseMode<TMode>(ElementType mode)
        {
            if (FightHUD.Instance != null || FightScene.Instance != null)
            {
                EndFight(); // what an earlier fight left
            }
            GameContext.Instance().BattleSpeed(SpeedType.Normal);
            GameContext.Instance().IsLastBattleWin(false);
            GameContext.Instance().CurrentGameMode(mode);
            FightController.GetInstance().ChooseController();
            Assert.IsType<TMode>(FightController.GetInstance());
        }

        static void AddHud<THud>() where THud : FightHUD
        {
            ((GameObject)Resources.Load("FightScene")).transform.FindChild("UI/HUD").gameObject.AddComponent<THud>();
        }

        static void EndFight()
        {
            FightController.GetInstance().Dispose2();
            foreach (Component part in new Component[] { FightHUD.Instance, FightScene.Instance })
            {
                if (part != null)
                {
                    UnityEngine.Object.Destroy(part.transform.root.gameObject);
                }
            }
            EngineHost.Frames(1);
        }

        static bool RunsOutOfTime()
        {
            EngineHost.Advance(4f);
            Assert.False(FightController.GetInstance().IsFightEnded());
            EngineHost.Advance(2.5f);
            return FightController.GetInstance().IsFightEnded();
        }

        [Fact]
        public void TheFightClockStandsStillThroughAPauseInWhichTheSpeedUpEnds()
        {
            TimeScaleManager.Reset();
            try
            {
                string uid = TimeScaleManager.StartSpeedUp(2f);
                EngineHost.Advance(1f);
                float before = TimeScaleManager.ElapsedTime();
                TimeScaleManager.Pause();
                EngineHost.Advance(1f);
                Assert.Equal(before, TimeScaleManager.ElapsedTime(), 0.01f);
                TimeScaleManager.EndSpeedUp(uid);
                EngineHost.Advance(1f);
                TimeScaleManager.Resume();
                Assert.Equal(before, TimeScaleManager.ElapsedTime(), 0.01f);
            }
            finally
            {
                TimeScaleManager.Reset();
            }
        }

        [Fact]
        public void TimedLevels_TheDamageLevelIsWonAndTheTimeLevelLostWhenTheTimeRunsOut()
        {
            // A win locks the input for the end screen; a loss opens the defeat window instead.
            StartFight<FightHudTCDMode, TimedDamageMode>(ElementType.Footer, 1);
            Assert.True(RunsOutOfTime());
            Assert.True(GameContext.Instance().IsLastBattleWin());
            Assert.True(FightController.GetInstance().IsInputLocked());
            EndFight();

            StartFight<FightHudTimeConditionMode, TimeLimitMode>(ElementType.Footer, 2);
            Assert.True(RunsOutOfTime());
            Assert.NotNull(FightHUD.Instance.transform.parent.FindChild("PveDefeatScreen/main/tuceng/Title").GetComponent<UITexture>().mainTexture);
            EndFight();
        }

        [Fact]
        public void WorldBoss_EndsAsAWinWhenTheTimeRunsOut_AndAlsoWhenOurSideFalls()
        {
            StartFight<FightHudWorldBossMode, WorldBossMode>(ElementType.Body, 0);
            Assert.True(RunsOutOfTime());
            Assert.True(GameContext.Instance().IsLastBattleWin());
            Assert.False(WorldBossMode.GetTopMargin().GetFightMode());
            EndFight();

            BaseSoldierBehaviour ours = StartFight<FightHudWorldBossMode, WorldBossMode>(ElementType.Body, 0);
            ours.GetSoldierAttribute().CurrentHp(0);
            FightController.GetInstance().HandleSoldierDeath(ours);
            Assert.True(FightController.GetInstance().IsFightEnded());
            Assert.True(GameContext.Instance().IsLastBattleWin());
            Assert.True(WorldBossMode.GetTopMargin().GetFightMode());
            EndFight();
        }

        [Fact]
        public void ConquestTower_ATowerLevelRunsInTheTowerModeAndIsLostWhenTheLayersTimeRunsOut()
        {
            // Big level 88 is a tower level (ETT_1V3); layer 1 (the one above the current layer 0) allows 5 s.
            ConquestTower.Instance.CurrentLayer = 0;
            ConquestTower.Instance.MopUpStartTime = 0;
            GameContext.Instance().BigLevelId(88);
            StartFight<FightHudConquestTowerMode, ConquestTowerMode>(ElementType.Footer, 0, dir =>
            {
                ConfigTableFile.Write(dir, "QMBigLevelConfig", new QMBigLevelConfig { iIPinstanceID = 88, iIType = (int)QMBigLevelType.BIG_CONQ_TOWER });
                ConfigTableFile.Write(dir, "QMConquestTowerSmallLevelConfig", new QMConquestTowerSmallLevelConfig { iLayerIndex = 1, iPassLevelCondition = (int)PassCondition.Time, iPassLevelParam = 5 });
            });
            Assert.True(RunsOutOfTime());
            Assert.False(GameContext.Instance().IsLastBattleWin());
            Assert.True(FightHUD.Instance.transform.parent.FindChild(Strings.EncodedStringCache.tN()).gameObject.activeSelf);
            EndFight();
        }

        [Fact]
        public void PvpAndHeroJourney_AreLostWhenTheirTwoMinutesRunOut_AndTheLossIsReported()
        {
            // The arena reports its loss at once; the hero journey a second later: the report reaches the server (a loopback
            // listener that answers none).
            foreach ((ElementType mode, ProtocolMsgID report) in new[] { (ElementType.Popup, ProtocolMsgID.MSGID_ZONE_PVPFINISHFIGHT_REQUEST), (ElementType.Submenu, ProtocolMsgID.MSGID_ZONE_FINANABASIS_REQUEST) })
            {
                using LoopbackZone wire = new LoopbackZone(Display.Level.High);
                ChooseMode<JourneyFight>(mode);
                AddHud<FightHudPVPMode>();
                FightController.GetInstance().SetPveStarting(true);
                EngineHost.FrameTime = 0.5f; // two minutes in fewer frames
                try
                {
                    EngineHost.Advance(119f);
                    Assert.False(FightController.GetInstance().IsFightEnded());
                    EngineHost.Advance(1.5f);
                    Assert.True(FightController.GetInstance().IsFightEnded());
                    Assert.False(FightController.GetInstance().IsPveStarting());
                    EngineHost.Advance(1.5f);
                    Assert.Contains(report, wire.SentIds());
                }
                finally
                {
                    EngineHost.FrameTime = 1f / 30f;
                    EndFight();
                }
            }
        }

        [Fact]
        public void Pvp_IsWonWhenTheLastEnemyFalls_AndTheWinIsReported()
        {
            // A soldier on each side, of the behaviour the arena's soldier factory gives a FARMER, with 100 HP (ours gets its
            // portrait, though its config is no hero config): the enemy's death ends the fight as a win, which reaches the
            // server at once (a loopback listener that answers none).
            string dir = IntroModeTests.NewDirectory();
            ConfigTableFile.Write(dir, "QMMonsterAttributeConfig", new QMMonsterAttributeConfig { iSoldier_id = 201, iLevel = 1, fHpTimes = 1f, iMonster_type = (int)QMMonsterType.QM_MONSTER_TYPE_MONSTER });
            ConfigTableFile.Write(dir, "QMMonsterAttributesIndexConfig", new QMMonsterAttributesIndexConfig { iMonsterLevel = 1, iHp = 100 });
            ConfigTableFile.Load(dir);
            using LoopbackZone wire = new LoopbackZone(Display.Level.High);
            ChooseMode<JourneyFight>(ElementType.Popup);
            AddHud<FightHudPVPMode>();
            try
            {
                BaseSoldierBehaviour[] sides = new BaseSoldierBehaviour[2];
                foreach (PARTY_TYPE party in new[] { PARTY_TYPE.SELF, PARTY_TYPE.ENEMY })
                {
                    BaseSoldierBehaviour soldier = ((GameObject)Resources.Load("pvp" + party)).AddComponent<Battle.AggressiveSoldierBehaviour>();
                    soldier.BindAttribute(new Display.FightSoldier((int)party, party, QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(201, 0)));
                    soldier.transform.parent = FightHUD.Instance.transform.root;
                    FightController.GetInstance().RegisterSoldier(soldier);
                    sides[(int)party - 1] = soldier;
                }
                FightController.GetInstance().SetPveStarting(true);
                sides[1].GetSoldierAttribute().CurrentHp(0);
                FightController.GetInstance().HandleSoldierDeath(sides[1]);
                Assert.True(FightController.GetInstance().IsFightEnded());
                GameProtocol.CS.ProtocolCSMsg report = Assert.Single(wire.Sent());
                Assert.Equal(ProtocolMsgID.MSGID_ZONE_PVPFINISHFIGHT_REQUEST, report.m_stMsgHead.m_uiMsgID);
                Assert.Equal(1, report.m_stMsgBody.m_stZone_PVPFinFight_Request.iPVPResult);
            }
            finally
            {
                EndFight();
            }
        }
    }
}
