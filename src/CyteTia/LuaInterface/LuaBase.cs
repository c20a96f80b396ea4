// Stand-in for uLua's LuaBase: a Lua value held by a registry reference of its LuaState.
using System;

namespace CyteTia.LuaInterface
{
    public abstract class LuaBase : IDisposable
    {
        protected int _Reference;
        protected LuaState _Interpreter;

        protected LuaBase(int reference, LuaState interpreter)
        {
            _Reference = reference;
            _Interpreter = interpreter;
        }

        ~LuaBase()
        {
            // A finalizer can run on another thread, so it only queues the reference for the
            // FreeRefs calls LuaScriptMgr makes.
            if (_Reference != 0) _Interpreter.freeRefs.Enqueue(_Reference);
        }

        public void Dispose()
        {
            // Once the state is closed L is zero and nothing is unreferenced; zeroing the
            // reference makes a second Dispose do nothing.
            if (_Reference != 0 && _Interpreter.L != IntPtr.Zero)
            {
                LuaDLL.luaL_unref(_Interpreter.L, (int)LuaIndexes.LUA_REGISTRYINDEX, _Reference);
            }
            _Reference = 0;
            GC.SuppressFinalize(this);
        }

        public void push(IntPtr L)
        {
            LuaDLL.lua_getref(L, _Reference);
        }

        /// <summary>
        /// Two references are equal when they hold the same Lua value.
        /// </summary>
        public override bool Equals(object o)
        {
            LuaBase other = o as LuaBase;
            if (other == null) return false;
            IntPtr L = _Interpreter.L;
            push(L);
            other.push(L);
            // Raw equality skips __eq.
            bool equal = LuaDLL.lua_rawequal(L, -1, -2);
            LuaDLL.lua_pop(L, 2);
            return equal;
        }

        public override int GetHashCode()
        {
            IntPtr L = _Interpreter.L;
            push(L);
            int hash = LuaDLL.lua_topointer(L, -1).GetHashCode();
            LuaDLL.lua_pop(L, 1);
            return hash;
        }
    }
}
