/*
 * Dispatches C# system events to Lua callbacks. A single instance exists between Create and
 * Destory, Instance is null at all other times, and Destory clears every registration. Lua
 * subscribes a function with its self table for each event, and C# code calls FireEvent with
 * arguments that each registered handler receives.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.LuaInterface;

namespace CyteTia
{
    /// <summary>
    /// 系统的事件定义
    /// 即统一协议，Unity 调用 Lua， Lua 通知 Unity 界面
    /// </summary>
   
    public class SysEventMgr
    {
        private static SysEventMgr ms_Instance = null;
        public static SysEventMgr Instance
        {
            get { return ms_Instance; }
        }

        /// <summary>
        /// Handler lists are keyed by the event's int value; a list left empty by unregistering
        /// stays in the dictionary.
        /// </summary>
        private Dictionary<int, List<LuaEventHandler>> m_dicLuaHandler = new Dictionary<int, List<LuaEventHandler>>();

        [NoToLua()]
        public static void Create()
        {
            // Repeated calls keep the first instance.
            if (ms_Instance == null)
            {
                ms_Instance = new SysEventMgr();
                ms_Instance.Initialize();
            }
        }
        [NoToLua()]
        public static void Destory()
        {
            if (null != ms_Instance)
            {
                ms_Instance.UnInitialize();
                ms_Instance = null;
            }
        }

        [NoToLua()]
        public void Initialize()
        {
        }

        [NoToLua()]
        public void UnInitialize()
        {
            m_dicLuaHandler.Clear();
        }

        /// <summary>
        /// 给lua使用
        /// 通用事件系统 订阅时调用 主要用于显示界面
        /// </summary>
        public void RegisterEvent(eCSharSysEvent eEvent, LuaFunction handler, LuaTable self)
        {
            if (handler == null)
                return;

            // The duplicate check passes only the function to IsSameHandler, so the same function
            // with another self table is not added a second time. New handlers go at the end of
            // the list, which is the order FireEvent uses.
            List<LuaEventHandler> luaHandlerList = null;
            if (m_dicLuaHandler.TryGetValue((int)eEvent, out luaHandlerList) == true)
            {
                bool bHasRegistered = false;
                for (int i = 0; i < luaHandlerList.Count; i++)
                {
                    if (luaHandlerList[i].IsSameHandler(handler))
                    {
                        bHasRegistered = true;
                        break;
                    }
                }
                if (!bHasRegistered)
                {
                    LuaEventHandler pEventHandler = new LuaEventHandler();
                    pEventHandler.mSelf = self;
                    pEventHandler.mFunc = handler;
                    luaHandlerList.Add(pEventHandler);
                }
            }
            else
            {
                luaHandlerList = new List<LuaEventHandler>();
                LuaEventHandler pEventHandler = new LuaEventHandler();
                pEventHandler.mSelf = self;
                pEventHandler.mFunc = handler;
                luaHandlerList.Add(pEventHandler);
                m_dicLuaHandler[(int)eEvent] = luaHandlerList;
            }

        }

        /// <summary>
        /// 给lua使用
        /// 通用事件系统 退订时调用
        /// </summary>
        public void UnRegisterEvent(eCSharSysEvent eEvent, LuaFunction handler)
        {
            if (handler == null)
                return;

            List<LuaEventHandler> luaHandlerList = null;
            if (m_dicLuaHandler.TryGetValue((int)eEvent, out luaHandlerList) == true)
            {
                // Only the first matching handler is removed; an unknown event or function leaves
                // everything unchanged.
                for (int i = 0; i < luaHandlerList.Count; i++)
                {
                    if (luaHandlerList[i].IsSameHandler(handler))
                    {
                        luaHandlerList.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handlers run in registration order. A handler that unregisters itself during the fire
        /// does not cause the next one in the list to be skipped for this round.
        /// </summary>
        [NoToLuaAttribute]
        public void FireEvent(eCSharSysEvent eEvent, params object[] args)
        {
            // None is never dispatched, even if handlers are registered under it.
            if (eEvent == eCSharSysEvent.None)
                return;

            List<LuaEventHandler> luaHandlerList = null;
            if (m_dicLuaHandler.TryGetValue((int)eEvent, out luaHandlerList) == true)
            {
                // Because of this snapshot, handlers added during the fire run only from the next
                // fire on.
                LuaEventHandler[] handlers = luaHandlerList.ToArray();
                for (int i = 0; i < handlers.Length; i++)
                {
                    LuaEventHandler pEventHandler = handlers[i];
                    if (pEventHandler != null)
                    {
                        pEventHandler.FireEvent(args);
                    }
                }
            }
        }  
    }
}
