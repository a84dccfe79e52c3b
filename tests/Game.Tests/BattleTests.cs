using System;
using System.IO;
using System.Text;
using Battle2;
using GameConfig;
using IntroBehaviours;
using UniLua;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// Battle (issue 9): the Lua runtime the fight scripts run in, the attribute modifiers buffs and
    /// equipment stack on a soldier, the intro steps config links, and the controller a fight mode
    /// starts with.
    [Collection("Engine")]
    public class BattleTests
    {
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

            // Expiry subtracts the very source that was added, which removes it.
            Assert.Equal(150, (int)(scaled - buff));
        }

        static QMGameIntroConfig IntroStep(int stepId, QMTutorialBehaviorGetType type, float startDelay, params int[] next)
        {
            QMGameIntroConfig row = new QMGameIntroConfig();
            row.iStepId = stepId;
            row.iType = (int)type;
            row.fStartDelay = startDelay;
            row.iNextStepIdCount = next.Length;
            for (int i = 0; i < next.Length; i++)
                row.astNextStepIdList[i].iNextId = next[i];
            return row;
        }

        [Fact]
        public void IntroSteps_StartFromTheLowestStep_FollowTheirNextIds_AndEndAtTheOverStep()
        {
            string dir = Path.Combine(Path.GetTempPath(), "intro-tables-" + Guid.NewGuid().ToString("N"));
            // Step 12 is never linked, so it never runs; step 10 waits one second before it starts.
            ConfigTableFile.Write(dir, "QMGameIntroConfig",
                IntroStep(11, QMTutorialBehaviorGetType.INTRO_OVER, 0f),
                IntroStep(10, QMTutorialBehaviorGetType.FIGHT_OVER, 1f, 11),
                IntroStep(12, QMTutorialBehaviorGetType.FIGHT_OVER, 0f));
            bool loaded = false;
            QMConfigCenter.Instance.Init(() => loaded = true, (index, total) => { }, name => new Uri(Path.Combine(dir, name)).AbsoluteUri);
            Assert.True(EngineHost.RunUntil(() => loaded, 3000));
            Assert.Equal(10, QMConfigCenter.Instance.GameIntroConfigManager.GetFirstIntroConfig()[0].StepId);

            GameIntroManager intro = new GameObject("intro").AddComponent<GameIntroManager>();
            EngineHost.Advance(0.5f);
            Assert.False(intro.IsIntroOver);
            EngineHost.Advance(1f);
            Assert.True(intro.IsIntroOver);
            UnityEngine.Object.DestroyImmediate(intro.gameObject);
        }

        [Fact]
        public void ChooseController_StartsAPvpModeFightWithTheJourneyController()
        {
            GameContext.Instance().CurrentGameMode(ElementType.Popup);
            Assert.True(GameContext.Instance().IsPvpMode());

            FightController.GetInstance().ChooseController();
            Assert.IsType<JourneyFight>(FightController.GetInstance());
            Assert.False(FightController.GetInstance().IsFightEnded());
        }
    }
}
