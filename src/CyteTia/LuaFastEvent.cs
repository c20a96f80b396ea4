/*
 * Keeps a list of Lua function handlers, each with an optional self table, and fires them all with
 * the same arguments when a subclass calls InvokeLuaHandler.
 */
using System.Collections.Generic;

using CyteTia;
using CyteTia.LuaInterface;
namespace CyteTia
{
    public class LuaFastEvent
    {
        protected List<LuaEventHandler> m_LuaHandlers;
        public LuaFastEvent()
        {
        }

        public void RegisterLuaHandler(LuaFunction func, LuaTable self = null)
        {
            if (func != null)
            {
                if (m_LuaHandlers == null)
                {
                    m_LuaHandlers = new List<LuaEventHandler>();
                }

                // Duplicates are judged by the function alone, so registering it again with
                // another self keeps the first self.
                bool isSame = false;
                for (int idx = 0; idx < m_LuaHandlers.Count; ++idx)
                {
                    if (m_LuaHandlers[idx].IsSameHandler(func))
                    {
                        isSame = true;
                        break;
                    }
                }

                if (!isSame)
                {
                    LuaEventHandler newHandler = new LuaEventHandler();
                    newHandler.mSelf = self;
                    newHandler.mFunc = func;
                    m_LuaHandlers.Add(newHandler);
                }
            }
        }

        public void UnRegisterLuaHandler(LuaFunction func)
        {
            if (func != null && m_LuaHandlers != null)
            {
                for (int idx = 0; idx < m_LuaHandlers.Count; ++idx)
                {
                    if (m_LuaHandlers[idx].IsSameHandler(func))
                    {
                        // Registration never adds a function twice, so removing the first match
                        // removes it entirely.
                        m_LuaHandlers.RemoveAt(idx);
                        break;
                    }
                }
            }
        }

        protected void InvokeLuaHandler(params object[] args)
        {
            // Nothing fires while LuaScriptMgr has no instance.
            if (m_LuaHandlers != null && LuaScriptMgr.Instance != null)
            {
                // Running from the end fires handlers newest first. If a handler is removed at the
                // current index during its call, no handler that has not yet been called is
                // skipped.
                for (int i = m_LuaHandlers.Count - 1; i >= 0; i--)
                {
                    m_LuaHandlers[i].FireEvent(args);
                }
            }
        }
    }
}
