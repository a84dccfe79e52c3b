/*
 * Registers a Lua global table of two helpers: a null check on userdata and the real time since
 * startup.
 */
using UniLua;
using Battle2;

namespace IntroBehaviours
{
	public class LuaUtilityRegistrar : LuaRegistrationBase
	{
		protected const string ModuleName = "UtilityLuaWrapper";

		public static void RegisterFunctions(ILuaState lua)
		{
			lua.NewTable();
			// Stack index of the new table, used as the target for each named function before
			// SetGlobal binds it to the module name.
			int tableIndex = lua.GetTop();
			LuaRegistrationBase.SetNamedFunction(lua, "IsNull", IsNull, tableIndex);
			LuaRegistrationBase.SetNamedFunction(lua, "RealTimeSinceStartup", RealTimeSinceStartup, tableIndex);
			lua.SetGlobal(ModuleName);
		}

		private static int IsNull(ILuaState lua)
		{
			object userData = lua.ToUserData(1);
			lua.Pop(1);
			bool isNull = (null == userData);
			lua.PushBoolean(isNull);
			// Returning 1 tells Lua that one value was pushed as the result.
			return 1;
		}

		private static int RealTimeSinceStartup(ILuaState lua)
		{
			double time = TimeScaleManager.RealTimeSinceStartup();
			lua.PushNumber(time);
			return 1;
		}
	}
}
