// Stand-in for uLua's small global types: LuaMethod, LuaField (what a wrapper registers), NoToLuaAttribute, LuaStringBuffer.
using System;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public struct LuaMethod
    {
        public string name;
        public LuaCSFunction func;

        public LuaMethod(string str, LuaCSFunction f)
        {
            name = str;
            func = f;
        }
    }

    /// <summary>
    /// A property for Lua: its getter and setter (either may be null).
    /// </summary>
    public struct LuaField
    {
        public string name;
        public LuaCSFunction getter;
        public LuaCSFunction setter;

        public LuaField(string str, LuaCSFunction g, LuaCSFunction s)
        {
            name = str;
            getter = g;
            setter = s;
        }
    }

    /// <summary>
    /// Keeps a member out of the generated wrappers.
    /// </summary>
    public class NoToLuaAttribute : Attribute
    {
    }

    public class LuaStringBuffer
    {
        public byte[] buffer;
    }
}
