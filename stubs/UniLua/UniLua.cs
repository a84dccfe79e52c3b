// Stands in for UniLua (the C#-written Lua VM the game embeds): the UniLua API that the game's
// LuaRuntime, LuaRegistrationBase, LuaUtilityRegistrar and the Lua wrappers call, as a Lua
// C-API-style value stack over the MoonSharp interpreter (NuGet), so registered C# functions and
// loaded Lua chunks really run.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using MoonSharp.Interpreter;

namespace UniLua
{
    public delegate int CSharpFunctionDelegate(ILuaState lua);

    public enum ThreadStatus
    {
        LUA_OK = 0,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
    }

    public static class LuaDef
    {
        public const int LUA_REGISTRYINDEX = -1001000;
        public const int LUA_REFNIL = -1;
    }

    public interface ILuaState
    {
        void L_OpenLibs();
        ThreadStatus L_LoadBytes(byte[] bytes, string name);
        ThreadStatus PCall(int numArgs, int numResults, int errFunc);
        void Call(int numArgs, int numResults);
        int GetTop();
        void Pop(int n);
        void ClearStack(int top);
        void NewTable();
        void SetTable(int index);
        void SetGlobal(string name);
        void GetField(int index, string key);
        void RawGetI(int index, int n);
        int L_Ref(int t);
        bool IsFunction(int index);
        void PushString(string s);
        void PushBoolean(bool b);
        void PushInteger(int n);
        void PushNumber(double n);
        void PushLightUserData(object o);
        void PushCSharpFunction(CSharpFunctionDelegate f);
        object ToUserData(int index);
        int ToInteger(int index);
        double ToNumber(int index);
        bool ToBoolean(int index);
        string ToString(int index);
    }

    public static class LuaAPI
    {
        public static ILuaState NewState(string name)
        {
            return new LuaState();
        }
    }

    /// <summary>A light userdata: a C# object handed to Lua as an opaque value (null too).</summary>
    public sealed class LightUserData
    {
        public object Value;
    }

    internal sealed class LuaState : ILuaState
    {
        private static readonly LightUserData s_null = new LightUserData();
        private static readonly ConditionalWeakTable<object, LightUserData> s_boxes = new ConditionalWeakTable<object, LightUserData>();

        private readonly Script m_script = new Script(CoreModules.None);
        // One frame per running C# function (arguments at 1..n), the bottom one for the host.
        private readonly Stack<List<DynValue>> m_frames = new Stack<List<DynValue>>();
        private readonly Dictionary<int, DynValue> m_registry = new Dictionary<int, DynValue>();
        private int m_next_ref = 1;

        static LuaState()
        {
            UserData.RegisterType<LightUserData>();
        }

        public LuaState()
        {
            m_frames.Push(new List<DynValue>());
        }

        private List<DynValue> Frame { get { return m_frames.Peek(); } }

        private int Abs(int index)
        {
            return index > 0 ? index - 1 : Frame.Count + index;
        }

        private DynValue At(int index)
        {
            int i = Abs(index);
            return i >= 0 && i < Frame.Count ? Frame[i] : DynValue.Nil;
        }

        private void Push(DynValue v) { Frame.Add(v ?? DynValue.Nil); }

        private DynValue PopValue()
        {
            DynValue v = Frame[Frame.Count - 1];
            Frame.RemoveAt(Frame.Count - 1);
            return v;
        }

        public void L_OpenLibs() { m_script.Globals.RegisterCoreModules(CoreModules.Preset_Default); }

        public ThreadStatus L_LoadBytes(byte[] bytes, string name)
        {
            try
            {
                Push(m_script.LoadString(Encoding.UTF8.GetString(bytes), null, name));
                return ThreadStatus.LUA_OK;
            }
            catch (InterpreterException e)
            {
                PushString(e.DecoratedMessage ?? e.Message);
                return ThreadStatus.LUA_ERRSYNTAX;
            }
        }

        public void Call(int numArgs, int numResults)
        {
            DynValue[] args = new DynValue[numArgs];
            for (int i = numArgs - 1; i >= 0; --i) args[i] = PopValue();
            DynValue function = PopValue();
            DynValue result = m_script.Call(function, args);
            DynValue[] results = result.Type == DataType.Tuple ? result.Tuple
                : result.Type == DataType.Void ? new DynValue[0] : new[] { result };
            int count = numResults < 0 ? results.Length : numResults;
            for (int i = 0; i < count; ++i) Push(i < results.Length ? results[i] : DynValue.Nil);
        }

        /// <summary>
        /// The errFunc index is ignored, so no message handler runs, unlike lua_pcall, which calls
        /// the handler at that index on an error. On failure, the function and its arguments are
        /// dropped and the error message is pushed, as in Lua.
        /// </summary>
        public ThreadStatus PCall(int numArgs, int numResults, int errFunc)
        {
            int bottom = Frame.Count - numArgs - 1;
            try
            {
                Call(numArgs, numResults);
                return ThreadStatus.LUA_OK;
            }
            catch (InterpreterException e)
            {
                ClearStack(bottom);
                PushString(e.DecoratedMessage ?? e.Message);
                return ThreadStatus.LUA_ERRRUN;
            }
        }

        private DynValue Invoke(CSharpFunctionDelegate f, CallbackArguments args)
        {
            m_frames.Push(new List<DynValue>(args.GetArray()));
            try
            {
                int n = f(this);
                List<DynValue> frame = Frame;
                // A C# function that returns no values gives Lua one nil here, unlike Lua, where
                // it gives none, so select('#', f()) is 1 rather than 0. With n results, the top n
                // values of its frame are returned in stack order.
                if (n <= 0) return DynValue.Nil;
                if (n == 1) return frame[frame.Count - 1];
                return DynValue.NewTuple(frame.GetRange(frame.Count - n, n).ToArray());
            }
            finally
            {
                m_frames.Pop();
            }
        }

        public int GetTop() { return Frame.Count; }

        public void Pop(int n) { Frame.RemoveRange(Frame.Count - n, n); }

        /// <summary>Sets the stack height to top: drops what is above it.</summary>
        public void ClearStack(int top)
        {
            while (Frame.Count > top) PopValue();
        }

        public void NewTable() { Push(DynValue.NewTable(m_script)); }

        /// <summary>
        /// MoonSharp's Table.Set writes raw, so __newindex is not called, unlike lua_settable. The
        /// table is looked up before the two pops, so a negative index counts with the key and
        /// value still on the stack, as in Lua.
        /// </summary>
        public void SetTable(int index)
        {
            Table table = At(index).Table;
            DynValue value = PopValue();
            DynValue key = PopValue();
            table.Set(key, value);
        }

        public void SetGlobal(string name) { m_script.Globals.Set(name, PopValue()); }

        /// <summary>
        /// Table.Get is a raw read as well, so __index is not consulted, unlike lua_getfield.
        /// </summary>
        public void GetField(int index, string key) { Push(At(index).Table.Get(key)); }

        public void RawGetI(int index, int n)
        {
            DynValue v;
            Push(index == LuaDef.LUA_REGISTRYINDEX ? (m_registry.TryGetValue(n, out v) ? v : DynValue.Nil) : At(index).Table.RawGet(n));
        }

        /// <summary>
        /// The table argument t is ignored. Values go into this state's own registry dictionary,
        /// numbered upward from 1, and RawGetI on LUA_REGISTRYINDEX reads them back. A nil value
        /// gets LUA_REFNIL, as in luaL_ref.
        /// </summary>
        public int L_Ref(int t)
        {
            DynValue v = PopValue();
            if (v.IsNil()) return LuaDef.LUA_REFNIL;
            m_registry[m_next_ref] = v;
            return m_next_ref++;
        }

        public bool IsFunction(int index)
        {
            DataType type = At(index).Type;
            return type == DataType.Function || type == DataType.ClrFunction;
        }

        public void PushString(string s) { Push(s == null ? DynValue.Nil : DynValue.NewString(s)); }

        public void PushBoolean(bool b) { Push(DynValue.NewBoolean(b)); }

        public void PushInteger(int n) { Push(DynValue.NewNumber(n)); }

        public void PushNumber(double n) { Push(DynValue.NewNumber(n)); }

        /// <summary>The same object always gives the same userdata, so Lua's == works on it.</summary>
        public void PushLightUserData(object o)
        {
            LightUserData box = o == null ? s_null : s_boxes.GetValue(o, k => new LightUserData { Value = k });
            Push(UserData.Create(box));
        }

        public void PushCSharpFunction(CSharpFunctionDelegate f)
        {
            Push(DynValue.NewCallback((ctx, args) => Invoke(f, args)));
        }

        public object ToUserData(int index)
        {
            DynValue v = At(index);
            if (v.Type != DataType.UserData) return null;
            LightUserData box = v.UserData.Object as LightUserData;
            return box != null ? box.Value : v.UserData.Object;
        }

        public int ToInteger(int index)
        {
            double? n = At(index).CastToNumber();
            return n.HasValue ? (int)n.Value : 0;
        }

        public double ToNumber(int index)
        {
            double? n = At(index).CastToNumber();
            return n.HasValue ? n.Value : 0;
        }

        public bool ToBoolean(int index) { return At(index).CastToBool(); }

        public string ToString(int index) { return At(index).CastToString(); }
    }
}
