/*
 * Wraps a callable as either a C# delegate or a Lua function, typed with nine parameters and
 * result R or taking an object array. ReplaceByLuaFunction builds a delegate that forwards calls
 * to the Lua function and installs it through SetDelegate.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class CSharpFunction<R, T1, T2, T3, T4, T5, T6, T7, T8, T9> : CSharpFunctionBase 
    {
        public CSharpFunction(CSharpDelegate<R, T1, T2, T3, T4, T5, T6, T7, T8, T9> func)
            :base(func)
        {

        }
        public CSharpFunction(LuaFunction func, LuaTable self = null)
            : base(func, self)
        {
            
        }
        public override void ReplaceByLuaFunction(LuaFunction func, LuaTable self = null)
        {
            // The lambda captures func and self, so each later call reaches that Lua function. A
            // non-null self is passed ahead of p1 as the first argument.
            CSharpDelegate<R, T1, T2, T3, T4, T5, T6, T7, T8, T9> task = (T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, T8 p8, T9 p9) => { return self == null ? func.InvokeFunc<R, T1, T2, T3, T4, T5, T6, T7, T8, T9>(p1, p2, p3, p4, p5, p6, p7, p8, p9) : func.InvokeFunc<R, LuaTable, T1, T2, T3, T4, T5, T6, T7, T8, T9>(self, p1, p2, p3, p4, p5, p6, p7, p8, p9); };
            SetDelegate(task);
        }
    }

    public class CSharpFunction:CSharpFunctionBase
    {
        public CSharpFunction(CSharpFunctionDelegate func)
            :base(func)
        {

        }

        public CSharpFunction(LuaFunction func,LuaTable self = null)
            : base(func,self)
        {
        }

        public override void ReplaceByLuaFunction(LuaFunction func,LuaTable self = null)
        {
            // As in the typed version, a non-null self is passed before args, and a null self
            // sends args alone.
            CSharpFunctionDelegate task = (object[] args) => {return self == null ? func.call(args) : func.call(self,args); };
            SetDelegate(task);
        }
    }

}
