// Stand-in for uLua's LuaDLL: the Lua C API under the Lua 5.1 names uLua calls, handed on to KeraLua's native Lua 5.4.
using System;
using System.Collections.Generic;
using KeraLua;

namespace CyteTia.LuaInterface
{
    /// <summary>
    /// The 5.1 pseudo-indices; LuaDLL maps them onto 5.4, which has a registry index of its own and no globals index.
    /// </summary>
    public enum LuaIndexes
    {
        LUA_REGISTRYINDEX = -10000,
        LUA_GLOBALSINDEX = -10002,
    }

    /// <summary>
    /// Raised by luaL_error; the function pushed by lua_pushcfunction turns it into a Lua error.
    /// </summary>
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public static class LuaDLL
    {
        public const int LUA_MULTRET = -1;

        // Native Lua only holds function pointers: the delegates and the states are kept alive here.
        static List<KeraLua.LuaFunction> s_functions = new List<KeraLua.LuaFunction>();
        static Dictionary<IntPtr, Lua> s_states = new Dictionary<IntPtr, Lua>();

        static Lua S(IntPtr L)
        {
            return Lua.FromIntPtr(L);
        }

        static int Idx(int idx)
        {
            return idx == (int)LuaIndexes.LUA_REGISTRYINDEX ? (int)LuaRegistry.Index : idx;
        }

        public static IntPtr luaL_newstate()
        {
            Lua lua = new Lua(false);
            lua.Encoding = System.Text.Encoding.UTF8;
            s_states[lua.Handle] = lua;
            return lua.Handle;
        }

        public static void luaL_openlibs(IntPtr L) { S(L).OpenLibs(); }

        public static void lua_close(IntPtr L)
        {
            Lua lua;
            if (s_states.TryGetValue(L, out lua))
            {
                s_states.Remove(L);
                lua.Close();
            }
        }

        public static int lua_gettop(IntPtr L) { return S(L).GetTop(); }

        public static void lua_settop(IntPtr L, int top) { S(L).SetTop(top); }

        public static void lua_pop(IntPtr L, int n) { S(L).SetTop(-n - 1); }

        public static void lua_pushvalue(IntPtr L, int idx) { S(L).PushCopy(idx); }

        public static void lua_insert(IntPtr L, int idx) { S(L).Insert(idx); }

        public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)(int)S(L).Type(idx); }

        public static bool lua_isboolean(IntPtr L, int idx) { return S(L).IsBoolean(idx); }

        public static bool lua_isnumber(IntPtr L, int idx) { return S(L).IsNumber(idx); }

        public static bool lua_toboolean(IntPtr L, int idx) { return S(L).ToBoolean(idx); }

        public static double lua_tonumber(IntPtr L, int idx) { return S(L).ToNumber(idx); }

        public static string lua_tostring(IntPtr L, int idx) { return S(L).ToString(idx, false); }

        /// <summary>
        /// 5.1 has only floats; whole numbers go in as 5.4 integers so that they still print as "3", not "3.0".
        /// </summary>
        public static void lua_pushnumber(IntPtr L, double number)
        {
            if (number == Math.Floor(number) && Math.Abs(number) < 9.0e15)
                S(L).PushInteger((long)number);
            else
                S(L).PushNumber(number);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) S(L).PushNil();
            else S(L).PushString(str);
        }

        public static void lua_pushboolean(IntPtr L, bool value) { S(L).PushBoolean(value); }

        public static void lua_pushnil(IntPtr L) { S(L).PushNil(); }

        /// <summary>
        /// 5.4 code may not unwind through managed frames, so the function runs under a catch and a
        /// C# error (luaL_error included) comes back as the registry's "cs_err" marker and its message;
        /// the Lua function in the registry's "cs_wrap" (set up by LuaState) then raises it.
        /// </summary>
        public static void lua_pushcfunction(IntPtr L, LuaCSFunction func)
        {
            KeraLua.LuaFunction f = l =>
            {
                try
                {
                    return func(l);
                }
                catch (Exception e)
                {
                    Lua s = S(l);
                    s.GetField(LuaRegistry.Index, "cs_err");
                    s.PushString(e is LuaException ? e.Message : e.ToString());
                    return 2;
                }
            };
            s_functions.Add(f);
            Lua lua = S(L);
            lua.GetField(LuaRegistry.Index, "cs_wrap");
            lua.PushCFunction(f);
            lua.Call(1, 1);
        }

        public static void lua_newtable(IntPtr L) { S(L).NewTable(); }

        public static void lua_rawgeti(IntPtr L, int idx, int n) { S(L).RawGetInteger(Idx(idx), n); }

        public static void lua_rawseti(IntPtr L, int idx, int n) { S(L).RawSetInteger(Idx(idx), n); }

        public static void lua_getfield(IntPtr L, int idx, string name)
        {
            if (idx == (int)LuaIndexes.LUA_GLOBALSINDEX) S(L).GetGlobal(name);
            else S(L).GetField(Idx(idx), name);
        }

        public static void lua_setfield(IntPtr L, int idx, string name)
        {
            if (idx == (int)LuaIndexes.LUA_GLOBALSINDEX) S(L).SetGlobal(name);
            else S(L).SetField(Idx(idx), name);
        }

        public static void lua_getglobal(IntPtr L, string name) { S(L).GetGlobal(name); }

        public static void lua_setglobal(IntPtr L, string name) { S(L).SetGlobal(name); }

        public static IntPtr lua_newuserdata(IntPtr L, int size) { return S(L).NewUserData(size); }

        public static IntPtr lua_touserdata(IntPtr L, int idx) { return S(L).ToUserData(idx); }

        public static void lua_setmetatable(IntPtr L, int idx) { S(L).SetMetaTable(idx); }

        public static int lua_next(IntPtr L, int idx) { return S(L).Next(idx) ? 1 : 0; }

        /// <summary>
        /// 5.1's lua_objlen is 5.4's lua_rawlen.
        /// </summary>
        public static int lua_objlen(IntPtr L, int idx) { return (int)S(L).RawLen(idx); }

        public static IntPtr lua_topointer(IntPtr L, int idx) { return S(L).ToPointer(idx); }

        public static bool lua_rawequal(IntPtr L, int idx1, int idx2) { return S(L).RawEqual(idx1, idx2); }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc) { return (int)S(L).PCall(nArgs, nResults, errfunc); }

        public static int luaL_loadbuffer(IntPtr L, byte[] buff, int size, string name) { return (int)S(L).LoadBuffer(buff, name); }

        public static int luaL_ref(IntPtr L, int t) { return S(L).Ref(LuaRegistry.Index); }

        public static void luaL_unref(IntPtr L, int t, int reference) { S(L).Unref(LuaRegistry.Index, reference); }

        public static void lua_getref(IntPtr L, int reference) { S(L).RawGetInteger(LuaRegistry.Index, reference); }

        public static int lua_gc(IntPtr L, LuaGCOptions what, int data) { return S(L).GarbageCollector((LuaGC)(int)what, data); }

        /// <summary>
        /// Does not return: the message is thrown and raised in Lua by the calling function's wrapper.
        /// </summary>
        public static void luaL_error(IntPtr L, string message)
        {
            throw new LuaException(message);
        }
    }
}
