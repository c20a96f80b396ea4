// Stand-in for uLua's LuaTable: a Lua table held from C#.
using System;
using System.Collections;
using System.Collections.Generic;

namespace CyteTia.LuaInterface
{
    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaState interpreter) : base(reference, interpreter)
        {
        }

        public object this[string field]
        {
            get
            {
                // Pushes the table and then its field. Popping 2 removes both, so the Lua stack
                // ends as it began. getfield may run __index.
                IntPtr L = _Interpreter.L;
                push(L);
                LuaDLL.lua_getfield(L, -1, field);
                object o = LuaScriptMgr.GetVarObject(L, -1);
                LuaDLL.lua_pop(L, 2);
                return o;
            }
            set
            {
                IntPtr L = _Interpreter.L;
                // lua_setfield pops the pushed value, so only the table is left for the final pop.
                // __newindex may run.
                push(L);
                LuaScriptMgr.PushVarObject(L, value);
                LuaDLL.lua_setfield(L, -2, field);
                LuaDLL.lua_pop(L, 1);
            }
        }

        public object this[int index]
        {
            get
            {
                IntPtr L = _Interpreter.L;
                push(L);
                // rawgeti skips metamethods, unlike the string indexer.
                LuaDLL.lua_rawgeti(L, -1, index);
                object o = LuaScriptMgr.GetVarObject(L, -1);
                LuaDLL.lua_pop(L, 2);
                return o;
            }
        }

        /// <summary>
        /// The length of the table's array part (Lua's # without metamethods).
        /// </summary>
        public int Count
        {
            get
            {
                IntPtr L = _Interpreter.L;
                push(L);
                int n = LuaDLL.lua_objlen(L, -1);
                LuaDLL.lua_pop(L, 1);
                return n;
            }
        }

        public double GetNumber(string field)
        {
            object o = this[field];
            return o is double ? (double)o : 0;
        }

        public ICollection Values
        {
            get
            {
                List<object> values = new List<object>();
                IntPtr L = _Interpreter.L;
                push(L);
                // lua_next pops the key and pushes the next key and value. Popping only the value
                // keeps the key for the next step.
                LuaDLL.lua_pushnil(L);
                while (LuaDLL.lua_next(L, -2) != 0)
                {
                    values.Add(LuaScriptMgr.GetVarObject(L, -1));
                    LuaDLL.lua_pop(L, 1);
                }
                LuaDLL.lua_pop(L, 1);
                return values;
            }
        }
    }
}
