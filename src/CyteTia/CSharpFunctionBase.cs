using System;
using CyteTia.LuaInterface;

namespace CyteTia
{
    /// <summary>
    /// Holds the delegate a wrapped function runs. Built from a native delegate, or from a script
    /// function that the subclass turns into a delegate of its own shape.
    /// </summary>
    public abstract class CSharpFunctionBase
    {
        private Delegate m_delegate;

        public CSharpFunctionBase(Delegate func)
        {
            m_delegate = func;
        }

        public CSharpFunctionBase(LuaFunction func, LuaTable self = null)
        {
            if (func != null)
            {
                ReplaceByLuaFunction(func, self);
            }
        }

        public abstract void ReplaceByLuaFunction(LuaFunction func, LuaTable self = null);

        public void SetDelegate(Delegate func)
        {
            m_delegate = func;
        }

        public Delegate GetDelegate()
        {
            return m_delegate;
        }

        public object Invoke(params object[] args)
        {
            if (m_delegate == null)
            {
                return null;
            }
            CSharpFunctionDelegate func = m_delegate as CSharpFunctionDelegate;
            if (func != null)
            {
                return func(args);
            }
            return m_delegate.DynamicInvoke(args);
        }
    }
}
