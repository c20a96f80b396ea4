/*
 * Drives a list of C# subsystems and the Lua system layer through one service lifecycle.
 * RegisterSys files each system into a list for every interface it implements. Initialize, the
 * per-frame updates and the server events walk those lists in registration order, then call the
 * matching Ylm global function in Lua. Lua is called only when the EnterLua success flag is set,
 * and the frame and server-event calls also need RunFlag. GetServiceState reports Initializing
 * until every C# system and the Lua side report Initialized.
 */
using System.Collections.Generic;
using CyteTia.LuaInterface;
using CyteTia.Framework;

namespace CyteTia
{
    public class SysInLuaMgr : IInitializeable, IUpdateable, IFixedUpdateable, ILateUpdateable, IServerEventHandler
    {
        public bool RunFlag
        {
            get { return m_bRunFlag; }
            set { m_bRunFlag = value; }
        }

        eServiceState m_eServiceState = eServiceState.None;
        bool m_bRunFlag = false;

        #region LuaLogic
        // 因为可能需要多次Check，频繁调用Lua接口有效率问题。
        // 最开始在Lua改造时是放在ULuaMgr里的，但可能在Lua代码还没加载的时候
        // 就进行了状态Check，而且对于Lua没有失败的case。
        static int m_bEnterLuaSucc = -1;
        /// <summary>
        /// Overrides the cached result; passing -1 makes the next IsEnterLuaSucc call read the Lua
        /// flag again.
        /// </summary>
        public static void SetEnterLuaSucc(int iStatus)
        {
            m_bEnterLuaSucc = iStatus;
        }
        public bool IsEnterLuaSucc() 
        {
            if (m_bEnterLuaSucc == -1)
            { 
                // When the Lua state does not exist yet, false is returned without caching, so a
                // later call checks again.
                if (null != LuaScriptMgr.Instance
                    && null != LuaScriptMgr.Instance.lua)
                {
                    // A missing flag caches 0 just as false does, and the result then stays fixed;
                    // a non-boolean value makes the cast throw.
                    if (null != LuaScriptMgr.Instance.lua["ylmEnterLua_LoadedSucc"]
                        && (bool)LuaScriptMgr.Instance.lua["ylmEnterLua_LoadedSucc"])
                    {
                        m_bEnterLuaSucc = 1;
                        return true;
                    }
                    else
                    {
                        m_bEnterLuaSucc = 0;
                        return false;
                    }
                }
                else
                    return false;
            }
            else if (m_bEnterLuaSucc == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        List<IInitializeable> m_inializeablesOrder = new List<IInitializeable>();
        List<IUpdateable> m_updateablesOrder = new List<IUpdateable>();
        List<IFixedUpdateable> m_fixedupdateablesOrder = new List<IFixedUpdateable>();
        List<ILateUpdateable> m_lateupdateablesOrder = new List<ILateUpdateable>();
        List<IServerEventHandler> m_serverEventHandlerOrder = new List<IServerEventHandler>();

        /// <summary>
        /// A system implementing several interfaces lands in several lists; registering the same
        /// object twice makes it run twice per pass, and null is ignored.
        /// </summary>
        void RegisterSys(object kSys)
        {
            if (null == kSys)
                return;

            IInitializeable kInitializeableSys = kSys as IInitializeable;
            if(null != kInitializeableSys)
             m_inializeablesOrder.Add(kInitializeableSys);

            IUpdateable kUpdateableSys = kSys as IUpdateable;
            if (null != kUpdateableSys)
                m_updateablesOrder.Add(kUpdateableSys);

            IFixedUpdateable kFixedupdateableSys = kSys as IFixedUpdateable;
            if (null != kFixedupdateableSys)
                m_fixedupdateablesOrder.Add(kFixedupdateableSys);

            ILateUpdateable kLateupdateableSys = kSys as ILateUpdateable;
            if (null != kLateupdateableSys)
                m_lateupdateablesOrder.Add(kLateupdateableSys);

            IServerEventHandler kServerEventHandler = kSys as IServerEventHandler;
            if (null != kServerEventHandler)
                m_serverEventHandlerOrder.Add(kServerEventHandler);
        }
        #endregion

        WarBattleSystem m_kWarBattleSystem = new WarBattleSystem();

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;

            // Registration happens on every Initialize call; only UnInitialize clears the lists.
            RegisterSys(m_kWarBattleSystem);

            int _count = m_inializeablesOrder.Count;
            // The count is read once, so the loop walks the list as it stood when the pass began.
            for (int i = 0; i < _count; i++)
                m_inializeablesOrder[i].Initialize();

            // The C# systems are initialized first; Lua starts and YlmSysInitialize runs only if
            // EnterLua succeeded, and RunFlag records that outcome.
            if (IsEnterLuaSucc())
            {
                // Start Lua
                LuaScriptMgr.Instance.Start();
                
                // Initialize
                LuaScriptMgr.Instance.InvokeFuncEx("YlmSysInitialize", false);
                
                m_bRunFlag = true;
            }
            else
            {
                m_bRunFlag = false;
            }
        }

        public void UnInitialize()
        {
            int _count = m_inializeablesOrder.Count;
            for (int i = 0; i < _count; i++)
                m_inializeablesOrder[i].UnInitialize();

            // The Lua shutdown call needs only the entry flag, not RunFlag, so it still runs after
            // RunFlag was cleared.
            if (IsEnterLuaSucc())
                LuaScriptMgr.Instance.InvokeFuncEx("YlmSysUnInitialize", false);

            m_inializeablesOrder.Clear();
            m_updateablesOrder.Clear();
            m_fixedupdateablesOrder.Clear();
            m_lateupdateablesOrder.Clear();
            m_serverEventHandlerOrder.Clear();

            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            // Initialized is latched once reached; e.g. while WarBattleSystem is still
            // Initializing the loop returns Initializing and Lua is not asked.
            if (m_eServiceState == eServiceState.Initializing)
            {
                int _count = m_inializeablesOrder.Count;
                for (int i = 0; i < _count; i++)
                    if (m_inializeablesOrder[i].GetServiceState() != eServiceState.Initialized)
                        return eServiceState.Initializing;

                if (IsEnterLuaSucc())
                {
                    eServiceState eLogicState = LuaScriptMgr.Instance.InvokeFunc<eServiceState>("YlmSysGetServiceState", false);
                    if (eLogicState != eServiceState.Initialized)
                        return eServiceState.Initializing;
                }

                m_eServiceState = eServiceState.Initialized;
            }

            return m_eServiceState;
        }

        public void Update()
        {
            int _count = m_updateablesOrder.Count;
            for (int i = 0; i < _count; i++)
                m_updateablesOrder[i].Update();

            // C# systems update first; the Lua update follows only when Lua entered and RunFlag is
            // on.
            if (IsEnterLuaSucc() && m_bRunFlag)
                LuaScriptMgr.Instance.InvokeFuncEx("YlmSysUpdate", true);
        }

        public void FixedUpdate()
        {
            int _count = m_fixedupdateablesOrder.Count;
            for (int i = 0; i < _count; i++)
                m_fixedupdateablesOrder[i].FixedUpdate();

            if (IsEnterLuaSucc() && m_bRunFlag)
                LuaScriptMgr.Instance.InvokeFuncEx("YlmSysFixedUpdate", true);
        }

        public void LateUpdate()
        {
            int _count = m_lateupdateablesOrder.Count;
            for (int i = 0; i < _count; i++)
                m_lateupdateablesOrder[i].LateUpdate();

            if (IsEnterLuaSucc() && m_bRunFlag)
                LuaScriptMgr.Instance.InvokeFuncEx("YlmSysLateUpdate", true);
        }

        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            int _count = m_serverEventHandlerOrder.Count;
            for (int i = 0; i < _count; i++)
                m_serverEventHandlerOrder[i].OnSrvDisConnected(type);

            if (IsEnterLuaSucc() && m_bRunFlag)
                LuaScriptMgr.Instance.InvokeFuncEx<int>("YlmSysOnSrvDisConnected", false, (int)type);
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
            int _count = m_serverEventHandlerOrder.Count;
            for (int i = 0; i < _count; i++)
                m_serverEventHandlerOrder[i].OnSrvReConnected(type);

            if (IsEnterLuaSucc() && m_bRunFlag)
                LuaScriptMgr.Instance.InvokeFuncEx<int>("YlmSysOnSrvReConnected", false, (int)type);
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            int _count = m_serverEventHandlerOrder.Count;
            for (int i = 0; i < _count; i++)
                m_serverEventHandlerOrder[i].OnSrvReconnectLogin(type);

            if (IsEnterLuaSucc() && m_bRunFlag)
                LuaScriptMgr.Instance.InvokeFuncEx<int>("YlmSysOnSrvReconnectLogin", false, (int)type);
        }
    }
}
