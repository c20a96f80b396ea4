/*
 * Boots and drives the game's services from one persistent GameObject. Create lets an
 * IGameInstaller bind services into a ServiceContainer and injects each bound service's
 * dependencies. It then builds ordered per-phase lists, with the installer's listed types first
 * and the remaining matching services after. Raising ServiceLevel starts a coroutine that
 * initializes listed services at or below the target level in order; lowering it uninitializes
 * higher-level services in reverse order. Frame callbacks and network reconnect events are
 * forwarded through the lists, skipping IInitializeable services that are not yet Initialized.
 */
#define YLM_LOG_ERROR_ON
// ------------------------------
// Description: 系统总控制模块
// ------------------------------

using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using net;
using bralevan;



namespace CyteTia.Framework
{

    public sealed class GameKernel: MonoBehaviour
    {
        // Fields
        private const string GameHelperGOName = "GameHelper";
        /// <summary>
        /// 引擎运行时启动游戏模式：进入场景模式/联机游戏模式
        /// </summary>
        public static EGameMode m_GameMode = EGameMode.OnlinePlay;

        /// <summary>
        /// Raised with the target level once InitAllService has walked the whole initialize list,
        /// including services whose wait timed out.
        /// </summary>
        public static FastEvent<OnAllSystemInitializedHandler> AllSystemInitializedEvent = new FastEvent<OnAllSystemInitializedHandler>();
        public static FastEvent<OnAppPauseHandler> m_EventOnApplicationPause = new FastEvent<OnAppPauseHandler>();
		public static FastEvent<OnApplicationFocusHandler> m_EventOnApplicationFocus = new FastEvent<OnApplicationFocusHandler>();
        /// <summary>
        /// Raised after each initialize-list entry with the target level, the entry index and the
        /// list count. For example, the third of ten entries reports (level, 2, 10).
        /// </summary>
        public static FastEvent<OnSysInitProgress> m_EventOnSysInitProgress = new FastEvent<OnSysInitProgress>();

        /// <summary>
        /// Set as soon as a change is requested, before the coroutine has initialized anything.
        /// Readers must also check m_bIsInitializingServices to know whether services have caught
        /// up.
        /// </summary>
        private static uint m_nServiceLevel = 0;
        /// <summary>
        /// True from the start of an upward level change until InitAllService finishes. While it is
        /// true, downward changes are refused.
        /// </summary>
        private static bool m_bIsInitializingServices = false;
        /// <summary>
        /// Flipped by each Escape press: the first press opens the quit confirmation and the next
        /// one closes it.
        /// </summary>
        private bool m_bQuitBoxShow = false;//退出弹出框是否显示

        // 内部Service列表，用于保证每种Service只保存一份引用
        private ServiceContainer _serviceContainer = new ServiceContainer();
        /// <summary>
        /// Filled by SortServiceInOrder during DoCreate. Until then they are empty, so the frame
        /// callbacks dispatch nothing.
        /// </summary>
        private IList<IInitializeable> _orderedInitializeableList = new List<IInitializeable>();
        private IList<IUpdateable> _orderedUpdateableList = new List<IUpdateable>();
        private IList<IFixedUpdateable> _orderedFixedUpdateableList = new List<IFixedUpdateable>();
        private IList<ILateUpdateable> _orderedLateUpdateableList = new List<ILateUpdateable>();
        private IList<IServerEventHandler> _orderedServerEventHandlerList = new List<IServerEventHandler>();

        private static GameKernel _instance = null;

        public static uint ServiceLevel
        {
            get {
                return m_nServiceLevel;
            }
            // Ignored while no kernel exists; the requested value is not stored in that case.
            set {
                if (_instance != null)
                {
                    _instance.ChangeServiceLevel(value);
                }
            }
        }

        public static bool IsInitializingServices 
        {
            get { return m_bIsInitializingServices; }
        }

        public static bool IsAllSysInitialized 
        {
            // The level alone is not enough, because it is raised before initialization completes.
            get { return (m_nServiceLevel >= (uint)ServiceLevelType.LEVEL_3 && !m_bIsInitializingServices); }
        }

        private void Update()
        {
            for (int i = 0; i < _orderedUpdateableList.Count; i++)
            {
                IUpdateable updateable = _orderedUpdateableList[i];
                if (updateable != null)
                {
                    IInitializeable imp = updateable as IInitializeable;
                    // Plain updateables always run. Ones that are also IInitializeable run only in
                    // the Initialized state, so a service that is still loading or already shut
                    // down is skipped.
                    if (imp == null || imp.GetServiceState() == eServiceState.Initialized)
                    {
                        updateable.Update();
                    }
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (!m_bQuitBoxShow)
                {                  
                    // When EnterGamePanel exists, the confirmation goes through it and confirming
                    // calls SysUtl.DoQuitGame. Otherwise SysUtl.NotifyQuitGame shows the message
                    // box.
                    if (EnterGamePanel.Instance != null)
                    {
                        EnterGamePanel.Instance.ShowJuHuaMsg(false);
                        EnterGamePanel.Instance.ShowNotifyMessage(ENMMessageBoxType.OK_CANCEL, "是否確認退出遊戲", 
                            true, (o)=>{ SysUtl.DoQuitGame(); });
                    }
                    else
                    {
                        SysUtl.NotifyQuitGame(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_QUITGAME);
                    }
                    m_bQuitBoxShow = true;
                }
                else
                {
                    // Closing mirrors the opening path: the panel hides its notice, or else the
                    // message box UI is destroyed through the UI service.
                    if (EnterGamePanel.Instance != null)
                    {
                        EnterGamePanel.Instance.HideNotifyMessage();
                    }
                    else
                    {
                        var uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                        uiSys.DestroyUI(UIID.UIID_MessageBox, false);
                    }
                    
                    m_bQuitBoxShow = false;
                }
            }

            if (Input.GetKeyDown(KeyCode.F12))
            {
                var debugInfo = GameKernel.Get(EServiceType.YLDebugInfo) as IYLDebugInfo;
                debugInfo.SwitchShowDebugStatus();
            }

            // These two run every frame regardless of service level or service states.
            UINameLabelManager.GetInstance().Update();
            LocalSettings.Instance.Update();
        }

        private void FixedUpdate()
        {
            for (int i = 0; i < _orderedFixedUpdateableList.Count; i++)
            {
                IFixedUpdateable fixedUpdate = _orderedFixedUpdateableList[i];
                if (fixedUpdate != null)
                {
                    IInitializeable imp = fixedUpdate as IInitializeable;
                    if (imp == null || imp.GetServiceState() == eServiceState.Initialized)
                    {
                        fixedUpdate.FixedUpdate();
                    }
                }
            }
        }

        private void LateUpdate()
        {
            for (int i = 0; i < _orderedLateUpdateableList.Count; i++)
            {
                ILateUpdateable lateUpdate = _orderedLateUpdateableList[i];
                if (lateUpdate != null)
                {
                    IInitializeable imp = lateUpdate as IInitializeable;
                    if (imp == null || imp.GetServiceState() == eServiceState.Initialized)
                    {
                        lateUpdate.LateUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Unity scene-load callback. It reports a finished transition (progress 1.0) to the game
        /// state service, which then advances or starts dynamic loading.
        /// </summary>
        private void OnLevelWasLoaded(int level)
        {
            var gameStateService = GameKernel.Get(EServiceType.GameState) as IGameState;
            if (gameStateService != null)
            {
                gameStateService.OnStateTransitionActionDone(1.0f);
            }
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            if( m_EventOnApplicationPause != null )
            {
                m_EventOnApplicationPause.Invoke(pauseStatus);
            }
        }

        private void OnApplicationFocus(bool focus)
        {
            if (m_EventOnApplicationFocus != null)
            {
                m_EventOnApplicationFocus.Invoke(focus);
            }
        }
        
        private void OnApplicationQuit()
        {
        }

        /// <summary>
        /// Rebuilds resList in place. First it takes each type in orderList, in order, resolves it
        /// with GetService(Type) and casts it to T. Then it appends every other bound service
        /// implementing T in container slot order, skipping any already added. For example, with
        /// order [B] and bound services A, B, C all implementing T, the result is B, A, C.
        /// </summary>
        private void SortServiceInOrder<T>(IList<Type> orderList, ref IList<T> resList) where T : class
        {
            resList.Clear();
            
            foreach (Type orderType in orderList)
            {
                var service = _serviceContainer.GetService(orderType) as T;
                if (service != null)
                {
                    resList.Add(service);
                }
                else
                {
                    // Thrown both when no bound service matches the listed type and when the
                    // matching service does not implement T.
                    throw new Exception(string.Format("TypeError in specified service order list: {0} is not of type {1}", orderType, typeof(T)));
                }
            }

            foreach (object obj in _serviceContainer.AllServices)
            {
                if (obj == null)
                    continue;

                var service = obj as T;
                if (service != null && !resList.Contains(service))
                {
                    resList.Add(service);
                }
            }
        }

        /// <summary>
        /// Order matters. Every service must be bound before injection starts, because injected
        /// members resolve by searching the whole container. The lists are sorted after injection,
        /// and network handlers are registered last.
        /// </summary>
        private void DoCreate(IGameInstaller installer)
        {
            CheckUnityVersion();

            installer.DoInstall(_serviceContainer);
            
            foreach (object obj in _serviceContainer.AllServices)
            {
                if (obj == null)
                    continue;
                
                // Null slots are skipped, since the container exposes one slot per service type
                // whether or not it is bound.
                FieldsInjecter.Inject(_serviceContainer, obj);
            }

            SortServiceInOrder<IInitializeable>(installer.InitializeablesOrder, ref _orderedInitializeableList);
            SortServiceInOrder<IUpdateable>(installer.UpdateablesOrder, ref _orderedUpdateableList);
            SortServiceInOrder<IFixedUpdateable>(installer.FixedUpdateablesOrder, ref _orderedFixedUpdateableList);
            SortServiceInOrder<ILateUpdateable>(installer.LateUpdateablesOrder, ref _orderedLateUpdateableList);
            SortServiceInOrder<IServerEventHandler>(installer.ServerEventHandlerOrder, ref _orderedServerEventHandlerList);

            // These handlers fan network disconnect and reconnect notifications out to
            // _orderedServerEventHandlerList.
            Singleton<NetworkSys>.Instance.m_OnPrepareReconnectEvent.RegisterHandler(OnDisConnectedSrv);
            Singleton<NetworkSys>.Instance.m_OnReConnectedSucessEvent.RegisterHandler(OnSrvReconnectedSucess);
            Singleton<NetworkSys>.Instance.m_OnReConnectedLoginSucessEvent.RegisterHandler(OnSrvReconnectLoginSucess);
        }

        private void DoShutdown()
        {
            // Lowering to level 0 runs the reverse-order uninitialization while the lists and
            // container still exist.
            ChangeServiceLevel(0);

            _orderedInitializeableList = null;
            _orderedUpdateableList = null;
            _orderedLateUpdateableList = null;
            _orderedServerEventHandlerList = null;

            _serviceContainer = null;

            // The GameHelper object carries this component, so destroying it also removes the
            // kernel's Unity callbacks.
            GameObject gameHelper = GameObject.Find(GameHelperGOName);
            if (gameHelper)
            {
                Destroy(gameHelper);
            }
        }

        private void ChangeServiceLevel(uint nLevel)
        {
            if (m_nServiceLevel == nLevel)
            {
                return;
            }

            // An upward change marks initialization as running and hands the work to the
            // InitAllService coroutine. Services become ready over later frames, not within this
            // call.
            if (nLevel > m_nServiceLevel)
            {
                m_bIsInitializingServices = true;
                StartMonoCoroutine(InitAllService(nLevel));
            }
            else if (nLevel < m_nServiceLevel)
            {
                // A downward change is refused while a previous change is still initializing, and
                // the level stays as it was.
                if (m_bIsInitializingServices)
                {
                    Debug.Error("上次修改系統服務等級啟動的初始化或釋放操作尚未結束，無法重複修改系統服務等級。");
                    return;
                }

                // 逆序关闭服务
                for (int index = _orderedInitializeableList.Count - 1; index >= 0; index--)
                {
                    // Walked in reverse initialization order, so later-initialized services are
                    // shut down first.
                    IInitializeable service = _orderedInitializeableList[index];
                    try
                    {
                        // Only Initialized services above the new level are shut down. For
                        // example, lowering from 3 to 1 uninitializes services at levels 2 and 3
                        // and keeps those at 0 and 1.
                        if (service.GetServiceState() == eServiceState.Initialized
                            &&service.uiServiceLevel > nLevel)
                        {
                            service.UnInitialize();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing service is logged and the loop continues, so one exception
                        // does not stop the remaining shutdowns.
                        Debug.Error(string.Format("Error when UnInitialize service {0}: {1}", service, ex.ToString()));
                    }
                }
            }

            // Stored immediately in both directions, even though upward initialization is still
            // pending.
            m_nServiceLevel = nLevel;
        }

        private IEnumerator InitAllService(uint nLevel) 
        {
            // The timeout baseline is taken once, so the 60 s limit covers the whole run. If the
            // first service takes 50 s, the next one gets only about 10 s before its wait is
            // abandoned.
            float fStartupTime = Time.realtimeSinceStartup;

            // 按顺序打开服务
            for (int i = 0; i < _orderedInitializeableList.Count; i++)
            {
                IInitializeable service = _orderedInitializeableList[i];
                // Only services still in None are started. Initialized or Shutdown services are
                // passed over, so a service that was shut down is not reinitialized here.
                if ((service.GetServiceState() == eServiceState.None) && service.uiServiceLevel <= nLevel)
                {
                    service.Initialize();

                    bool bAbortInit = false;
                    // A service may finish initializing over several frames, so its state is
                    // rechecked once per frame.
                    while (service.GetServiceState() != eServiceState.Initialized)
                    {
                        if (Time.realtimeSinceStartup - fStartupTime > 60.0f)
                        {
                            Debug.Error(service.GetType().ToString() + "系統在60秒內仍未初始化完成（可能是Bin數據加載失敗。），已取消等待該系統初始化，繼續初始化剩餘系統……");
                            bAbortInit = true;
                            break;
                        }
                        yield return null;
                    }

                    // Continuing here skips the per-entry frame wait and the progress event for
                    // the timed-out service.
                    if (bAbortInit)
                        continue;
                }

                // Waits one frame after each entry, so initialization work and progress reports
                // spread across frames.
                yield return null;

                // 进度消息通知
                if (m_EventOnSysInitProgress != null)
                {
                    m_EventOnSysInitProgress.Invoke(nLevel, i, _orderedInitializeableList.Count);
                }
            }

            // Cleared before the event fires, so handlers already see IsAllSysInitialized reflect
            // the new state.
            m_bIsInitializingServices = false;
            // 事件通知
            AllSystemInitializedEvent.Invoke(nLevel);
        }

        /// <summary>
        /// Removes the service from every phase list it appears in, then clears its container slot.
        /// It does not call UnInitialize. An unbound type is a no-op.
        /// </summary>
        public void UnInstallService(EServiceType type)
        {
            object service = _serviceContainer.GetService(type);
            if (service == null)
            {
                return;
            }

            IInitializeable initializeable = service as IInitializeable;
            if (initializeable != null)
            {
                _orderedInitializeableList.Remove(initializeable);
            }
            
            IUpdateable updateable = service as IUpdateable;
            if (updateable != null)
            {
                _orderedUpdateableList.Remove(updateable);
            }

            IFixedUpdateable fixedUpdateable = service as IFixedUpdateable;
            if (fixedUpdateable != null)
            {
                _orderedFixedUpdateableList.Remove(fixedUpdateable);
            }

            ILateUpdateable lateUpdateable = service as ILateUpdateable;
            if (lateUpdateable != null)
            {
                _orderedLateUpdateableList.Remove(lateUpdateable);
            }

            IServerEventHandler srvEventHandler = service as IServerEventHandler;
            if (srvEventHandler != null)
            {
                _orderedServerEventHandlerList.Remove(srvEventHandler);
            }

            _serviceContainer.UnBindService(type);
        }
        
        /// <summary>
        /// 创建游戏，成为引导者
        /// </summary>
        public static bool Create(IGameInstaller installer)
        {
            // PreInstall runs before any existing kernel is shut down. The new kernel lives on a
            // fresh GameObject kept across scene loads, and the method always returns true.
            installer.PreInstall();
            Shutdown();

            GameObject gameHelper = new GameObject(GameHelperGOName);
            _instance = gameHelper.AddComponent<GameKernel>();
            DontDestroyOnLoad(_instance.gameObject);

            _instance.DoCreate(installer);

            return true;
        }

        /// <summary>
        /// 关闭游戏，取消引导者地位
        /// </summary>
        public static void Shutdown()
        {
            // Uses Unity's object truth test, so a destroyed kernel component also counts as
            // absent.
            if (_instance)
            {
                _instance.DoShutdown();
                _instance = null;
            }
        }

        /// <summary>
        /// 提供直接对服务内部的非public接口访问能力
        /// </summary>
        /// <returns>返回被请求的服务或无效实例</returns>
        public static object Get(EServiceType type)
        {
            if (_instance == null)
            {
                return null;
            }
            return _instance._serviceContainer.GetService(type);
        }

        /// <summary>
        /// Returns null when no kernel exists, the slot is empty, or the service is not a T.
        /// </summary>
        public static T Get<T>(EServiceType type) where T: class
        {
            if (_instance == null)
            {
                return null;
            }

            object service = _instance._serviceContainer.GetService(type);
            if (service != null)
            {
                return service as T;
            }

            return null;
        }

        /// <summary>
        /// 卸载服务
        /// </summary>
        /// <param name="type"> 服务类型 </param>
        public static void UnInstall(EServiceType type)
        {
            if (_instance != null)
            {
                _instance.UnInstallService(type);
            }
        }

        /// <summary>
        /// 提供外部访问service的能力
        /// </summary>
        /// <returns>返回服务定位器接口，确保只能定位也只能定位到公共服务接口</returns>
        public static IServiceLocator GetServiceLocator()
        {
            if (_instance == null)
            {
                return null;
            }
            return _instance._serviceContainer;
        }

        // 开启MonoBehaviour协程方法
        public static void StartMonoCoroutine(IEnumerator routine)
        {
            // Silently ignored when there is no kernel or no routine.
            if (_instance != null && routine != null)
            {
                _instance.StartCoroutine(routine);
            }
        }
        // 关闭MonoBehaviour协程方法
        public static void StopMonoCoroutine(IEnumerator routine)
        {
            if (_instance != null && routine != null)
            {
                // Stopping by IEnumerator affects only the same enumerator instance that was
                // passed to StartMonoCoroutine.
                _instance.StopCoroutine(routine);
            }
        }

        /// <summary>
        /// Runs only in the editor and compares the runtime version string exactly against the
        /// accepted list. A mismatch logs the same error ten times so that it stands out in the
        /// console.
        /// </summary>
        void CheckUnityVersion()
        {
            //如果不是这个版本，则连续多输几行log来提醒。
            if (
                Application.isEditor &&
                string.Compare( Application.unityVersion , "4.6.9f1" ) != 0 &&
                string.Compare( Application.unityVersion , "4.6.9p1" ) != 0 
                && string.Compare(Application.unityVersion, "4.7.1f1") != 0
                && string.Compare(Application.unityVersion, "4.7.2f1") != 0
                )
            {
                for (int i = 0; i < 10; ++i)
                {
                    UnityEngine.Debug.LogError("Version of the runtime: " + Application.unityVersion + ".  請安裝正確的Unity版本: 4.6.9f1 或 4.6.9p1！" );
                }
            }
        }

        #region 服务器事件消息处理
        private void OnDisConnectedSrv(eYlmConnectorType type)
        {
            for (int i = 0; i < _orderedServerEventHandlerList.Count; ++i)
            {
                IServerEventHandler srvEventHandler = _orderedServerEventHandlerList[i];
                if (srvEventHandler != null)
                {
                    IInitializeable imp = srvEventHandler as IInitializeable;
                    // Uses the same gating as the frame callbacks: handlers that are
                    // IInitializeable are notified only once Initialized.
                    if (imp == null || imp.GetServiceState() == eServiceState.Initialized)
                    {
                        srvEventHandler.OnSrvDisConnected(type);
                    }
                }
            }
        }

        private void OnSrvReconnectedSucess(eYlmConnectorType type)
        {
            for (int i = 0; i < _orderedServerEventHandlerList.Count; ++i)
            {
                IServerEventHandler srvEventHandler = _orderedServerEventHandlerList[i];
                if (srvEventHandler != null)
                {
                    IInitializeable imp = srvEventHandler as IInitializeable;
                    if (imp == null || imp.GetServiceState() == eServiceState.Initialized)
                    {
                        // Notifies handlers in the installer's server-event order after a
                        // reconnect succeeds.
                        srvEventHandler.OnSrvReConnected(type);
                    }
                }
            }
        }

        private void OnSrvReconnectLoginSucess(eYlmConnectorType type)
        {
            for (int i = 0; i < _orderedServerEventHandlerList.Count; ++i)
            {
                IServerEventHandler srvEventHandler = _orderedServerEventHandlerList[i];
                if (srvEventHandler != null)
                {
                    IInitializeable imp = srvEventHandler as IInitializeable;
                    if (imp == null || imp.GetServiceState() == eServiceState.Initialized)
                    {
                        // Notifies handlers in the same order after the login that follows a
                        // reconnect succeeds.
                        srvEventHandler.OnSrvReconnectLogin(type);
                    }
                }
            }
        }
        #endregion 服务器事件消息处理

        /// <summary>
        /// 根据配置文件自动反安装模块
        /// </summary>
        public static void UnInstallServiceByConfig()
        {
            BinStringTable strTable;
            // Loaded synchronously. A null result means nothing is uninstalled.
            List<bralevan.SysbootConfData> sysBootConfigList = BinFileLoader.SyncLoadBinData<bralevan.SysbootConfData>("BinFile/system/c_sysbootconf.bin", out strTable);

            if (sysBootConfigList != null)
            {
                List<String> tempList = new List<String>();
                for (int i = 0; i < sysBootConfigList.Count; i++)
                {
                    // Each configured system name is decoded from UTF-8 bytes into a string for
                    // name matching.
                    tempList.Add(StringUtility.UTF8BytesToString(ref sysBootConfigList[i].sysname));
                }

                // Walks every enum value below EServiceType_End and uninstalls those whose enum
                // member name appears exactly, case-sensitively, in the configured list.
                // Configured names that match no member are ignored.
                for (uint i = 0; i < (uint)(EServiceType.EServiceType_End); i++)
                {//遍历枚举变量里写的系统名，在tempList里有配置的反安装
                    EServiceType EtempService = (EServiceType)i;
                    string strTempSys = EtempService.ToString();
                    if (tempList.Contains(strTempSys))
                    {
                        UnInstall(EtempService);
                        
                    }
                }
            }
        }
    }
}
