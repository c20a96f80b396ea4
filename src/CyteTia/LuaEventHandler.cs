/*
 * Pairs a Lua function with its owning table: FireEvent calls it with the table as self and skips
 * when unset, and IsSameHandler is false if either function is null.
 */
using System;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class LuaEventHandler
    {
        public LuaTable mSelf;
        public LuaFunction mFunc;
        public void FireEvent(params object[] args)
        {
            if (mFunc == null)
            {
                return;
            }
            mFunc.CallEx(mSelf, args);
        }

        public bool IsSameHandler(LuaFunction _func)
        {
            if (null == _func) return false;
            if (null == mFunc) return false;
            return mFunc.Equals(_func);
        }
    }
}
