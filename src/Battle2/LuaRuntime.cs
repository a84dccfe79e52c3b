/*
 * Keeps one process-wide Lua state and manages its lifecycle. Initialize creates the state, opens
 * the standard libraries, starts asynchronous loading of the shared scripts and registers the C#
 * wrappers. When loading finishes, the shared scripts run, the init delegate fires and the stack
 * height is recorded as the baseline that RestoreInitialStack returns to. LoadScriptFile runs
 * other script assets. CreateFunctionRef and TryPushFunctionRef store Lua functions in the
 * registry and fetch them again by integer key.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UniLua;
using Traps;
using IntroBehaviours;

namespace Battle2
{
    public class LuaRuntime
    {
        /// <summary>
        /// The constructor is private and the instance is created eagerly, so GetInstance always
        /// returns the same object.
        /// </summary>
        private LuaRuntime() { }
        private static LuaRuntime m_instance = new LuaRuntime();

        public static LuaRuntime GetInstance()
        {
            return m_instance;
        }

        private ILuaState m_Lua = null;
        public ILuaState GetLuaState()
        {
            return m_Lua;
        }

        private void SetLuaState(ILuaState value)
        {
            m_Lua = value;
        }


        /// <summary>
        /// Stack height taken at the end of the shared-load callback; it stays 0 until that
        /// callback runs.
        /// </summary>
        private int m_lua_init_top = 0;

        /// <summary>
        /// Last file passed to LoadLuaBytes, used only to name the source in the CreateFunctionRef
        /// warning.
        /// </summary>
        private string m_current_file = null;

        private readonly string[] SHARED_FILES = new string[]
        {
            Strings.EncodedStringCache.wu()
        };



        public delegate void InitDelegate();
        private InitDelegate m_initDelegate;
        public InitDelegate GetInitDelegate()
        {
            return m_initDelegate;
        }

        public void SetInitDelegate(InitDelegate value)
        {
            m_initDelegate = value;
        }


        public void Initialize()
        {
            m_current_file = null;

            string FunctionInLuaFile = string.Empty;
            SetLuaState(LuaAPI.NewState(FunctionInLuaFile));
            GetLuaState().L_OpenLibs();

            InitSharedScript();
            RegisterCSharpFunction();
        }

        public void RestoreInitialStack()
        {
            m_current_file = null;
            GetLuaState().ClearStack(m_lua_init_top);
        }

        private void InitSharedScript()
        {
            List<ResourceEntry> fileList = new List<ResourceEntry>();
            for (int i = 0; i < SHARED_FILES.Length; ++i)
            {
                ResourceEntry info = new ResourceEntry(ResourceType.TextAsset2, SHARED_FILES[i]);
                fileList.Add(info);
            }

            // With no shared files no load is requested, so the callback, the init delegate and
            // the baseline capture never run.
            if (fileList.Count > 0)
            {
                ResourceManager.Instance().LoadResources(fileList, OnSharedScriptLoadFinish);
            }
        }

        private void OnSharedScriptLoadFinish(List<string> names)
        {
            // Only names listed in SHARED_FILES are executed, in the order the loader reports
            // them; a name reported twice runs twice.
            List<string> list = new List<string>(SHARED_FILES);
            for (int i = 0; i < names.Count; ++i)
            {
                string filename = names[i];
                if (list.Contains(filename))
                {
                    LoadScriptFile(filename);
                }
            }

            // The init delegate runs once the shared script has executed; after a download that is
            // also after the native functions are registered.
            if (GetInitDelegate() != null)
            {
                GetInitDelegate()();
            }

            // Taken after the init delegate, so anything it leaves on the stack becomes part of
            // the baseline.
            m_lua_init_top = GetLuaState().GetTop();
        }

        private void RegisterCSharpFunction()
        {
            LuaUtilityRegistrar.RegisterFunctions(GetLuaState());
            BaseSoldierBehaviour.SoldierBehaviorLuaWrapper.LuaRegister(GetLuaState());
            FightController.KernelFightLuaWrapper.LuaRegister(GetLuaState());
            AttackPositionManager.AttackPositionLuaWrapper.LuaRegister(GetLuaState());
        }

        /// <summary>
        /// Returns true only if the resource exists, is a TextAsset and has bytes; each failure
        /// logs and returns false, except an empty name, which returns false silently. Lua compile
        /// or runtime errors throw instead of returning false.
        /// </summary>
        public bool LoadScriptFile(string file)
        {
            if (!string.IsNullOrEmpty(file))
            {
                if (ResourceManager.Instance().HasResource(file))
                {
                    UnityEngine.TextAsset scrip = ResourceManager.Instance().GetResource(file) as UnityEngine.TextAsset;
                    if (null != scrip)
                    {
                        byte[] bytes = scrip.bytes;
                        if (null != bytes)
                        {
                            LoadLuaBytes(bytes, file);
                            return true;
                        }
                        else
                        {
                            UnityMiddleWare.LogError(Strings.EncodedStringCache.wV() + file);
                            return false;
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError(Strings.EncodedStringCache.wv() + file);
                        return false;
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(Strings.EncodedStringCache.wW() + file + Strings.EncodedStringCache.ww());
                    return false; 
                }
            }
            return false;
        }

        /// <summary>
        /// Removes exactly one value from the top of the stack, whatever it is.
        /// </summary>
        public void PopTop()
        {
            GetLuaState().Pop(1);
        }

        /// <summary>
        /// Compiles and then calls the chunk with no arguments and -1 results, so every value it
        /// returns stays on the stack. On failure the error message on top of the stack becomes the
        /// exception text.
        /// </summary>
        private void LoadLuaBytes(byte[] bytes, string file_name)
        {
            m_current_file = file_name;
            ThreadStatus status = GetLuaState().L_LoadBytes(bytes, file_name);
            if (status != ThreadStatus.LUA_OK)
            {
                throw new Exception(GetLuaState().ToString(-1));
            }

            status = GetLuaState().PCall(0, -1, 0);
            if (status != ThreadStatus.LUA_OK)
            {
                throw new Exception(GetLuaState().ToString(-1));
            }
        }

        /// <summary>
        /// Expects a table on top of the stack and pushes its field name. If the field is not a
        /// function, it logs a warning and still stores the value. L_Ref pops the value into the
        /// registry and leaves the table. For example, a script that returns {OnHit = function()
        /// end} yields a key for OnHit.
        /// </summary>
        public int CreateFunctionRef(string name)
        {
            GetLuaState().GetField(-1, name);
            if (!GetLuaState().IsFunction(-1))
            {
                UnityMiddleWare.LogWarning(Strings.EncodedStringCache.wX() + name 
                                    + Strings.EncodedStringCache.wx() + m_current_file);
            }
            int refFunction = GetLuaState().L_Ref(UniLua.LuaDef.LUA_REGISTRYINDEX);
            return refFunction;
        }

        /// <summary>
        /// On success the function is left on top of the stack for the caller to invoke. On failure
        /// the pushed value is popped, so the stack is unchanged.
        /// </summary>
        public bool TryPushFunctionRef(int refFunction)
        {
            GetLuaState().RawGetI(LuaDef.LUA_REGISTRYINDEX, refFunction);
            if (GetLuaState().IsFunction(-1))
            {
                return true;
            }
            GetLuaState().Pop(1);
            return false;
        }

    }
}
