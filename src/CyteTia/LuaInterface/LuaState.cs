// Stand-in for uLua's LuaState: one native Lua state, its globals read by dotted path, its chunks run.
using System;
using System.Collections.Concurrent;
using System.Text;

namespace CyteTia.LuaInterface
{
    public class LuaState : IDisposable
    {
        public IntPtr L;

        // Registry references dropped by collected LuaTable/LuaFunction objects, released on the game thread.
        internal ConcurrentQueue<int> freeRefs = new ConcurrentQueue<int>();

        // cs_err marks a C# error returned by a function; cs_wrap makes the Lua function that raises it.
        const string Init = "local E = {}\n" +
            "local function check(...) if (...) == E then error(select(2, ...), 2) end return ... end\n" +
            "return E, function(f) return function(...) return check(f(...)) end end";

        public LuaState()
        {
            L = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            byte[] chunk = Encoding.UTF8.GetBytes(Init);
            LuaDLL.luaL_loadbuffer(L, chunk, chunk.Length, "=LuaState");
            LuaDLL.lua_pcall(L, 0, 2, 0);
            LuaDLL.lua_setfield(L, (int)LuaIndexes.LUA_REGISTRYINDEX, "cs_wrap");
            LuaDLL.lua_setfield(L, (int)LuaIndexes.LUA_REGISTRYINDEX, "cs_err");
        }

        /// <summary>
        /// A dotted path ("a.b.c") is followed table by table; a missing step reads as null.
        /// </summary>
        public object this[string fullPath]
        {
            get
            {
                int top = LuaDLL.lua_gettop(L);
                PushPath(fullPath);
                object o = LuaScriptMgr.GetVarObject(L, -1);
                LuaDLL.lua_settop(L, top);
                return o;
            }
        }

        internal void PushPath(string fullPath)
        {
            string[] path = fullPath.Split('.');
            LuaDLL.lua_getglobal(L, path[0]);
            for (int i = 1; i < path.Length; i++)
            {
                if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
                {
                    LuaDLL.lua_pop(L, 1);
                    LuaDLL.lua_pushnil(L);
                    return;
                }
                LuaDLL.lua_getfield(L, -1, path[i]);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_pop(L, 1);
            }
        }

        /// <summary>
        /// Sets a new empty table at the path; the tables before its last step must exist.
        /// </summary>
        public void NewTable(string fullPath)
        {
            int top = LuaDLL.lua_gettop(L);
            int dot = fullPath.LastIndexOf('.');
            if (dot < 0)
            {
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_setglobal(L, fullPath);
            }
            else
            {
                PushPath(fullPath.Substring(0, dot));
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_setfield(L, -2, fullPath.Substring(dot + 1));
            }
            LuaDLL.lua_settop(L, top);
        }

        public LuaTable GetTable(string fullPath)
        {
            return this[fullPath] as LuaTable;
        }

        public LuaFunction GetFunction(string fullPath)
        {
            return this[fullPath] as LuaFunction;
        }

        /// <summary>
        /// Runs a chunk under a traceback; on an error it logs and returns null.
        /// </summary>
        public object[] DoBuffer(byte[] chunk, string chunkName)
        {
            int oldTop = LuaDLL.lua_gettop(L);
            LuaDLL.lua_getglobal(L, "debug");
            LuaDLL.lua_getfield(L, -1, "traceback");
            LuaDLL.lua_insert(L, -2);
            LuaDLL.lua_pop(L, 1);
            if (LuaDLL.luaL_loadbuffer(L, chunk, chunk.Length, chunkName) != 0
                || LuaDLL.lua_pcall(L, 0, LuaDLL.LUA_MULTRET, oldTop + 1) != 0)
            {
                UnityEngine.Debug.LogError(LuaDLL.lua_tostring(L, -1));
                LuaDLL.lua_settop(L, oldTop);
                return null;
            }
            object[] results = LuaScriptMgr.GetResults(L, oldTop + 1);
            LuaDLL.lua_settop(L, oldTop);
            return results;
        }

        public object[] DoString(string chunk)
        {
            return DoBuffer(Encoding.UTF8.GetBytes(chunk), chunk);
        }

        internal void FreeRefs()
        {
            int reference;
            while (freeRefs.TryDequeue(out reference))
            {
                LuaDLL.luaL_unref(L, (int)LuaIndexes.LUA_REGISTRYINDEX, reference);
            }
        }

        public void Dispose()
        {
            if (L != IntPtr.Zero)
            {
                LuaDLL.lua_close(L);
                L = IntPtr.Zero;
            }
        }
    }
}
