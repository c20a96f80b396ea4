/*
 * Creates and releases the Lua runtime. Initialize creates the script, event and function
 * managers, runs the core EnterLua scripts, starts the runtime and then initializes the inner
 * SysInLuaMgr. Every frame and server callback is forwarded to SysInLuaMgr. It also keeps a table
 * of Lua callbacks keyed by integer id that C# code can fire through TriggerScriptEvent.
 */
using System.Collections.Generic;
using CyteTia.Framework;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class ULuaMgr : IInitializeable, IUpdateable, IFixedUpdateable, ILateUpdateable, IServerEventHandler
    {
        /// <summary>
        /// Clearing RunFlag stops per-frame and server-event calls into Lua while the C# systems
        /// keep running.
        /// </summary>
        public void stop()
        {
            m_kSysInLuaMgr.RunFlag = false;
        }

        public void run()
        {
            m_kSysInLuaMgr.RunFlag = true;
        }

        eServiceState m_eServiceState = eServiceState.None;
        public uint uiServiceLevel { get; set; }
        SysInLuaMgr m_kSysInLuaMgr = new SysInLuaMgr();

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;
            LuaScriptMgr.Create();
            SysEventMgr.Create();
            CSharpFunctionMgr.Create();
            // SysInLuaMgr is initialized only after the core scripts have run, since it reads the
            // ylmEnterLua_LoadedSucc global from the Lua state once and caches the answer.
            LuaScriptMgr.Instance.DoFile("core/EnterLua");
            LuaScriptMgr.Instance.DoFile("core/EnterLua4Pandra");
            LuaScriptMgr.Instance.Start();
            m_kSysInLuaMgr.Initialize();
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // The inner manager shuts down first, while the Lua state it calls into still exists.
            m_kSysInLuaMgr.UnInitialize();
            LuaScriptMgr.Release();
            SysEventMgr.Destory();
            CSharpFunctionMgr.Destory();
            m_dicLuaMethod.Clear();
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void Update()
        {
            // The script manager is ticked before the system layer each frame.
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.Update();
            }
            m_kSysInLuaMgr.Update();
        }

        public void FixedUpdate()
        {
            m_kSysInLuaMgr.FixedUpdate();
        }

        public void LateUpdate()
        {
            m_kSysInLuaMgr.LateUpdate();
        }

        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            m_kSysInLuaMgr.OnSrvDisConnected(type);
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
            m_kSysInLuaMgr.OnSrvReConnected(type);
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            m_kSysInLuaMgr.OnSrvReconnectLogin(type);
        }

        public void PrintLua(string strLib)
        {
            if (string.IsNullOrEmpty(strLib))
            {
                return;
            }
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.InvokeFuncEx<string>("PrintLua", false, strLib);
            }
        }

        #region ScriptEvent
        private class LuaMethodInfo
        {
            public LuaFunction mFunc = null;
            public LuaTable mTable;
        }

        /// <summary>
        /// Holds at most one handler per id.
        /// </summary>
        private Dictionary<int, LuaMethodInfo> m_dicLuaMethod = new Dictionary<int, LuaMethodInfo>();
        /// <summary>
        /// 脚本层注册脚本事件
        /// </summary>
        /// <param name="id"></param>
        /// <param name="func"></param>
        public void RegisterScriptEvent(int id ,LuaFunction func ,LuaTable table=null)
        {            
            if (func == null)
            {
                return;
            }
            // The first registration for an id wins: registering 5 with f and then 5 with g leaves
            // f in place until id 5 is unregistered.
            if(!m_dicLuaMethod.ContainsKey(id))
            {
                LuaMethodInfo info = new LuaMethodInfo();
                info.mFunc = func;
                info.mTable = table;
                m_dicLuaMethod[id] = info;
            }
        }

        /// <summary>
        /// 脚本层取消注册脚本事件
        /// </summary>
        /// <param name="id"></param>
        public void UnRegisterScriptEvent(int id )
        {
            if(m_dicLuaMethod.ContainsKey(id))
                m_dicLuaMethod.Remove(id);
        }

        public object TriggerScriptEvent(int id, params object[] args)
        {
            LuaMethodInfo info = null;

            if (m_dicLuaMethod.TryGetValue(id, out info))
            {
                if (null != info.mFunc)
                {
                    // The stored table is passed as the first argument, ahead of args; an unknown
                    // id or a null function gives null.
                    return info.mFunc.call(info.mTable, args);
                }
            }
            return null;
        }
        #endregion
    }
}
