// Stand-in for uLua's LuaFunction: a Lua function held from C#, called under a traceback.
using System;

namespace CyteTia.LuaInterface
{
    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaState interpreter) : base(reference, interpreter)
        {
        }

        /// <summary>
        /// Pushes debug.traceback and the function; returns the stack top before them, for PCall and EndPCall.
        /// </summary>
        public int BeginPCall()
        {
            IntPtr L = _Interpreter.L;
            int oldTop = LuaDLL.lua_gettop(L);
            LuaDLL.lua_getglobal(L, "debug");
            LuaDLL.lua_getfield(L, -1, "traceback");
            // The traceback goes under the debug table, which is then popped, leaving the
            // traceback alone at oldTop + 1, the handler slot PCall passes.
            LuaDLL.lua_insert(L, -2);
            LuaDLL.lua_pop(L, 1);
            // The function lands at oldTop + 2; arguments pushed after it follow.
            push(L);
            return oldTop;
        }

        /// <summary>
        /// Calls with the args pushed since BeginPCall; on an error logs it, clears the stack back and returns false.
        /// </summary>
        public bool PCall(int oldTop, int args)
        {
            IntPtr L = _Interpreter.L;
            // LUA_MULTRET keeps every result above the traceback; on an error the logged message
            // carries the traceback.
            if (LuaDLL.lua_pcall(L, args, LuaDLL.LUA_MULTRET, oldTop + 1) != 0)
            {
                UnityEngine.Debug.LogError(LuaDLL.lua_tostring(L, -1));
                // Drops the handler and the message, so EndPCall is not needed after false.
                LuaDLL.lua_settop(L, oldTop);
                return false;
            }
            return true;
        }

        public void EndPCall(int oldTop)
        {
            LuaDLL.lua_settop(_Interpreter.L, oldTop);
        }

        /// <summary>
        /// Calls with the args and returns the first result (null for none or on an error).
        /// </summary>
        public object call(params object[] args)
        {
            IntPtr L = _Interpreter.L;
            int oldTop = BeginPCall();
            // PushVarObject sends numbers as Lua numbers, held Lua values as themselves and other
            // objects as userdata.
            for (int i = 0; i < args.Length; i++)
            {
                LuaScriptMgr.PushVarObject(L, args[i]);
            }
            // An error gives null, the same as a function that returns nothing.
            if (!PCall(oldTop, args.Length)) return null;
            // The traceback still sits at oldTop + 1, so the first result is at oldTop + 2;
            // EndPCall drops the rest.
            object o = LuaDLL.lua_gettop(L) > oldTop + 1 ? LuaScriptMgr.GetVarObject(L, oldTop + 2) : null;
            EndPCall(oldTop);
            return o;
        }

        /// <summary>
        /// A method call: self goes first, unless it is null.
        /// </summary>
        public object call(LuaTable self, object[] args)
        {
            if (self == null) return call(args);
            // Self comes first, as a ':' call in Lua passes it.
            object[] all = new object[args.Length + 1];
            all[0] = self;
            args.CopyTo(all, 1);
            return call(all);
        }

        public void CallEx(LuaTable self, object[] args)
        {
            call(self, args);
        }

        /// <summary>
        /// ChangeType turns a missing result into null or a value type's default, and a number into
        /// R, e.g. 2.7 into 2 for int.
        /// </summary>
        public R InvokeFunc<R>() { return LuaScriptMgr.ChangeType<R>(call(new object[0])); }

        public R InvokeFunc<R, T1>(T1 a1) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1 })); }

        public R InvokeFunc<R, T1, T2>(T1 a1, T2 a2) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2 })); }

        public R InvokeFunc<R, T1, T2, T3>(T1 a1, T2 a2, T3 a3) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2, a3 })); }

        public R InvokeFunc<R, T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2, a3, a4 })); }

        public R InvokeFunc<R, T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2, a3, a4, a5 })); }

        public R InvokeFunc<R, T1, T2, T3, T4, T5, T6>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2, a3, a4, a5, a6 })); }

        public R InvokeFunc<R, T1, T2, T3, T4, T5, T6, T7>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2, a3, a4, a5, a6, a7 })); }

        public R InvokeFunc<R, T1, T2, T3, T4, T5, T6, T7, T8>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2, a3, a4, a5, a6, a7, a8 })); }

        public R InvokeFunc<R, T1, T2, T3, T4, T5, T6, T7, T8, T9>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8, T9 a9) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2, a3, a4, a5, a6, a7, a8, a9 })); }

        public R InvokeFunc<R, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8, T9 a9, T10 a10) { return LuaScriptMgr.ChangeType<R>(call(new object[] { a1, a2, a3, a4, a5, a6, a7, a8, a9, a10 })); }

        public void InvokeFuncEx() { call(new object[0]); }

        public void InvokeFuncEx<T1>(T1 a1) { call(new object[] { a1 }); }

        public void InvokeFuncEx<T1, T2>(T1 a1, T2 a2) { call(new object[] { a1, a2 }); }

        public void InvokeFuncEx<T1, T2, T3>(T1 a1, T2 a2, T3 a3) { call(new object[] { a1, a2, a3 }); }

        public void InvokeFuncEx<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4) { call(new object[] { a1, a2, a3, a4 }); }

        public void InvokeFuncEx<T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) { call(new object[] { a1, a2, a3, a4, a5 }); }

        public void InvokeFuncEx<T1, T2, T3, T4, T5, T6>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6) { call(new object[] { a1, a2, a3, a4, a5, a6 }); }

        public void InvokeFuncEx<T1, T2, T3, T4, T5, T6, T7>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7) { call(new object[] { a1, a2, a3, a4, a5, a6, a7 }); }

        public void InvokeFuncEx<T1, T2, T3, T4, T5, T6, T7, T8>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8) { call(new object[] { a1, a2, a3, a4, a5, a6, a7, a8 }); }

        public void InvokeFuncEx<T1, T2, T3, T4, T5, T6, T7, T8, T9>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8, T9 a9) { call(new object[] { a1, a2, a3, a4, a5, a6, a7, a8, a9 }); }

        public void InvokeFuncEx<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8, T9 a9, T10 a10) { call(new object[] { a1, a2, a3, a4, a5, a6, a7, a8, a9, a10 }); }
    }
}
