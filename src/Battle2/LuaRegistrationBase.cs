/*
 * Adds one named C# function to the Lua table at stack index libtable; a negative relative index
 * would be shifted by the two pushes.
 */
using UniLua;

namespace Battle2
{
    /// <summary>
    /// SUK部分的C#接口函数集合
    /// </summary>
    public class LuaRegistrationBase
    {
        protected static void SetNamedFunction(ILuaState lua, string name,
            CSharpFunctionDelegate func, int libtable)
        {
            lua.PushString(name);
            lua.PushCSharpFunction(func);
            lua.SetTable(libtable);
        }
    }
}
