using System.Text;
using IntroBehaviours;
using UniLua;
using Xunit;

namespace Game.Tests
{
    /// Battle: the Lua runtime the fight scripts run in (issue 9).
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
    }
}
