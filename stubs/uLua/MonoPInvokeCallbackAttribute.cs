// Stand-in for uLua's MonoPInvokeCallbackAttribute: marks a method that native Lua calls back (only read by AOT compilers).
using System;

namespace CyteTia.LuaInterface
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
        }
    }
}
