using System.Text;
using Battle2;
using IntroBehaviours;
using UniLua;
using Xunit;

namespace Game.Tests
{
    /// Battle (issue 9): the Lua runtime the fight scripts run in, the attribute modifiers buffs and
    /// equipment stack on a soldier, and the controller a fight mode starts
    /// with.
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
