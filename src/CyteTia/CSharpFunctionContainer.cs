/*
 * Stores callables under integer ids in two maps, one for CSharpFunctionBase objects and one for
 * plain delegates, and calls them by id; the first entry for an id is kept, and the object map is
 * checked before the delegate map.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    public class CSharpFunctionContainer
    {
        protected Dictionary<int, CSharpFunctionBase> m_dicFunc = new Dictionary<int, CSharpFunctionBase>();
        protected Dictionary<int, Delegate> m_dicDelegate = new Dictionary<int, Delegate>();
        public CSharpFunctionContainer()
        {

        }
        /// <summary>
        /// A null callable or an id already present is ignored, so the first registration wins;
        /// UnRegister must run before an id is reused.
        /// </summary>
        public void Register(int iFunID, CSharpFunctionBase _call)
        {
            if (_call == null)
            {
                return;
            }
            if (!m_dicFunc.ContainsKey(iFunID))
            {
                m_dicFunc[iFunID] = _call;
            }
        }
        public void Register(int iFunID, Delegate _delegate)
        {
            if (_delegate == null)
            {
                return;
            }
            if (!m_dicDelegate.ContainsKey(iFunID))
            {
                m_dicDelegate[iFunID] = _delegate;
            }
        }
        /// <summary>
        /// Drops the id from both maps at once.
        /// </summary>
        public void UnRegister(int iFunID)
        {
            if (m_dicFunc.ContainsKey(iFunID))
            {
                m_dicFunc.Remove(iFunID);
            }
            if (m_dicDelegate.ContainsKey(iFunID))
            {
                m_dicDelegate.Remove(iFunID);
            }
        }
        public void Clear()
        {
            m_dicFunc.Clear();
            m_dicDelegate.Clear();
        }
        /// <summary>
        /// A missing id gives null, just like a callable that returns null. DynamicInvoke needs
        /// args to match the delegate's parameters in count and type.
        /// </summary>
        public object InvokeFunc(int iFunID, params object[] args)
        {
            CSharpFunctionBase func = null;
            if (m_dicFunc.TryGetValue(iFunID, out func) && func != null)
            {
                return func.Invoke(args);
            }
            Delegate myDelegate = null;
            if (m_dicDelegate.TryGetValue(iFunID, out myDelegate) && myDelegate != null)
            {
                return myDelegate.DynamicInvoke(args);
            }

            return null;
        }
        /// <summary>
        /// Only CSharpFunctionBase entries can be redirected; a plain delegate under the same id
        /// keeps running.
        /// </summary>
        public void ReplaceCSharpFunctionByLua(int iFunID, LuaInterface.LuaFunction func, LuaInterface.LuaTable self = null)
        {
            if (func == null)
            {
                return;
            }
            CSharpFunctionBase csFunc = null;
            if (m_dicFunc.TryGetValue(iFunID, out csFunc) && csFunc != null)
            {
                csFunc.ReplaceByLuaFunction(func, self);
            }
        }
    }
}
