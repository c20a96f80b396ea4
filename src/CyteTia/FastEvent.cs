using System;
using System.Collections.Generic;

namespace CyteTia
{
    /// <summary>
    /// Event of delegate type T: C# handlers registered once each, then the Lua handlers of the
    /// base class, all called by Invoke with the same arguments.
    /// </summary>
    public class FastEvent<T> : LuaFastEvent where T : class
    {
        private List<T> m_Handlers = new List<T>();
        private eCSharSysEvent m_eSysEvent = eCSharSysEvent.None;

        public FastEvent()
        {
        }

        /// <summary>
        /// Invoke also fires eSysEvent to the script handlers of SysEventMgr.
        /// </summary>
        public FastEvent(eCSharSysEvent eSysEvent)
        {
            m_eSysEvent = eSysEvent;
        }

        public void RegisterHandler(T handler)
        {
            if (handler != null && !m_Handlers.Contains(handler))
            {
                m_Handlers.Add(handler);
            }
        }

        public void UnregisterHandler(T handler)
        {
            if (handler != null)
            {
                m_Handlers.Remove(handler);
            }
        }

        /// <summary>
        /// Calls the handlers in the order they registered, over a copy of the list, so a handler
        /// may register or unregister handlers while being called.
        /// </summary>
        public void Invoke(params object[] args)
        {
            if (args == null)
            {
                args = new object[] { null };
            }
            if (m_Handlers.Count > 0)
            {
                foreach (T handler in m_Handlers.ToArray())
                {
                    (handler as Delegate).DynamicInvoke(args);
                }
            }
            InvokeLuaHandler(args);
            if (m_eSysEvent != eCSharSysEvent.None && SysEventMgr.Instance != null)
            {
                SysEventMgr.Instance.FireEvent(m_eSysEvent, args);
            }
        }
    }
}
