/*
 * Tracks the current, previous and next game state and announces each phase of a state change
 * through its events. It also drives the loading bar during instant transitions.
 * TransitGameStateTo records a transition and either switches state at once or leaves the switch
 * to OnStateTransitionActionDone, which the kernel calls after a scene load. Loading progress is a
 * weighted average of the scene manager's preload value and the registered LoadingData entries.
 * Once progress reaches about 100%, Update runs a short frame counter that ends the transition and
 * then clears unused resources.
 */
using System.Collections.Generic;
using CyteTia.Framework;
using UnityEngine;
using net;
using bralevan;


namespace CyteTia
{
    /// <summary>
    /// One weighted contribution to the loading bar, combined in Update with the scene manager's
    /// preload value.
    /// </summary>
    public class LoadingData
    {
        public LoadDataType m_loadDataType;     //load的类型
        public float m_percentage; //load的百分比
        public float m_weight;     //load的百分比的权重
    }

    public class GameState : Singleton<GameState>, IInitializeable, IUpdateable, IGameState
    {
        public FastEvent<NoParaDelegate> PrepearGameStateChangedEvent = new FastEvent<NoParaDelegate>();
        public FastEvent<GameStateChangeCallback> BeginGameStateChangeEvent = new FastEvent<GameStateChangeCallback>();
        public FastEvent<GameStateChangingCallback> GameStateChangingEvent = new FastEvent<GameStateChangingCallback>();
        public FastEvent<GameStateChangeCallback> StartDynamicLoadingEvent = new FastEvent<GameStateChangeCallback>();
        public FastEvent<GameStateChangeCallback> PreEndGameStateChangeEvent = new FastEvent<GameStateChangeCallback>();
        public FastEvent<GameStateChangeCallback> EndGameStateChangeEvent = new FastEvent<GameStateChangeCallback>();

        public List<LoadingData> m_LoadingData = new List<LoadingData>();

        /// <summary>
        /// Must be assigned elsewhere for Update to draw progress; while it is null, the bar logic
        /// is skipped.
        /// </summary>
        public LoadingTexture m_LoadingTexture;

        private ENMGameState m_eGameState = ENMGameState.GS_NONE;
        private ENMGameState m_eNextGameState;
        private ENMGameState m_ePreGameState = ENMGameState.GS_NONE;
        /// <summary>
        /// Passed unchanged as the last argument of every transition event.
        /// </summary>
        private int mNextGameStateParma = 0;

        /// <summary>
        /// True from an instant TransitGameStateTo (no loading scene) until EndLoadingMap ends it.
        /// It gates the progress logic in Update.
        /// </summary>
        private bool m_InstantTransition = false;
        /// <summary>
        /// Frame counter with these values: 0 is idle, 1 follows the pre-end event, 2 triggers
        /// EndLoadingMap, and 5 triggers resource cleanup and a reset to 0.
        /// </summary>
        private int m_NeedClear = 0;
        protected eServiceState m_eServiceState = eServiceState.None;
		
		/// <summary>
		/// Scene ID captured when a transition starts, then passed to every transition event.
		/// </summary>
		private int m_PreSceneId = 0;
        private ISceneMgr m_SceneMgr = null;

        public bool IsSceneTransition()
        {
            return m_InstantTransition;
        }

        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Initialization completes synchronously, so the kernel's coroutine never waits on this
        /// service.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public ENMGameState GetCurGameState()
        {
            return m_eGameState;
        }

        public ENMGameState GetNextGameState()
        {
            return m_eNextGameState;
        }
    
        /// <summary>
        /// Looked up lazily and cached once found. While the scene manager service is missing, each
        /// access retries and returns null.
        /// </summary>
        public ISceneMgr SceneMgr
        {
            get 
            {
                if (m_SceneMgr == null)
                {
                    m_SceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
           
                }
                return m_SceneMgr;
            }
        }

        /// <summary>
        /// A type that is already registered only has its weight updated and keeps its percentage.
        /// A new type gets an entry starting at 0. With a null list this does nothing.
        /// </summary>
        public void RegisterLoadingDataType(LoadDataType type, float weight)
        {
            LoadingData loadData;
            int count;
            if (m_LoadingData == null)
            {
                return;
            }
            count = m_LoadingData.Count;
            for (int i = 0; i < count; i++)
            {
                loadData = m_LoadingData[i];
                if (loadData != null && type == loadData.m_loadDataType)
                {
                    loadData.m_weight = weight;
                    return;
                }
            }

            LoadingData loadingData = new LoadingData();
            loadingData.m_loadDataType = type;
            loadingData.m_percentage = 0.0f;
            loadingData.m_weight = weight;
            m_LoadingData.Add(loadingData);

        }

        /// <summary>
        /// Removes only the first entry of that type; an unknown type is a no-op.
        /// </summary>
        public void UnRegisterLoadingDataType(LoadDataType type)
        {
            if (m_LoadingData == null)
            {
                return;
            }
            int count = m_LoadingData.Count;
            for (int i = 0; i < count; i++)
            {
                LoadingData loadData = m_LoadingData[i];
                if (loadData != null && type == loadData.m_loadDataType)
                {
                    m_LoadingData.Remove(loadData);
                    return;
                }
            }
        }

        public void SetLoadingDataPercentage(LoadDataType type, float percentage)
        {
            if (m_LoadingData == null)
            {
                return;
            }

            int count = m_LoadingData.Count;
            for (int i = 0; i < count; i++)
            {
                LoadingData loadData = m_LoadingData[i];
                if (loadData != null && type == loadData.m_loadDataType)
                {
                    loadData.m_percentage = percentage;
                    return;
                }
            }
        }

        /// <summary>
        /// Keeps the entries and their weights and resets only their progress.
        /// </summary>
        public void ClearLoadingDataPercentage()
        {
            if (m_LoadingData == null)
            {
                return;
            }

            int count = m_LoadingData.Count;
            for (int i = 0; i < count; i++)
            {
                LoadingData loadData = m_LoadingData[i];
                if (loadData != null)
                {
                    loadData.m_percentage = 0.0f;
                }
            }
        }

        public void OnStateTransitionActionDone(float progress)
        {
            // Progress below 1 only reports progress for the current state.
            if (progress < 1.0f)
            {
                GameStateChangingEvent.Invoke(m_eGameState, mNextGameStateParma, progress);    
            }
            else if (m_eGameState == ENMGameState.GS_LOADADVENTURE)
            {
                // From the intermediate GS_LOADADVENTURE state, the begin event fires and the
                // state advances to the recorded next state.
                BeginGameStateChangeEvent.Invoke(m_ePreGameState, m_eGameState, m_PreSceneId, mNextGameStateParma);
                m_eGameState = m_eNextGameState;
            }
            else if (m_eGameState == m_eNextGameState)
            {
                // Once the state has reached its target, an instant transition to login ends
                // immediately and any other instant transition starts dynamic loading. A
                // transition through a loading scene starts dynamic loading reported as coming
                // from GS_LOADADVENTURE.
                if (m_InstantTransition)
                {                   
                    if (m_eNextGameState == ENMGameState.GS_LOGIN)
                    {
                        EndGameStateChangeEvent.Invoke(m_ePreGameState, m_eGameState, m_PreSceneId, mNextGameStateParma);
                    }
                    else
                    {
                        StartDynamicLoadingEvent.Invoke(m_ePreGameState, m_eGameState, m_PreSceneId, mNextGameStateParma);
                    }
                }
                else
                {
                    StartDynamicLoadingEvent.Invoke(ENMGameState.GS_LOADADVENTURE, m_eGameState, m_PreSceneId, mNextGameStateParma);
                }
            }
        }

        /// <summary>
        /// For an instant transition, this also tells the server the map has finished loading and
        /// clears the flag. Otherwise only the end event fires, with GS_LOADADVENTURE as the old
        /// state.
        /// </summary>
        public void EndLoadingMap()
        {
            if (m_InstantTransition)//这个类型是只有登录界面任一场景，选择英雄并开始进入游戏的界面
            {
                OnFinishLoadingScene(m_ePreGameState, m_eGameState,m_PreSceneId, mNextGameStateParma);
                EndGameStateChangeEvent.Invoke(m_ePreGameState, m_eGameState, m_PreSceneId, mNextGameStateParma);
                m_InstantTransition = false;
            }
            else
            {
                EndGameStateChangeEvent.Invoke(ENMGameState.GS_LOADADVENTURE, m_eGameState, m_PreSceneId, mNextGameStateParma);
            }
        }
        
        public void TransitGameStateTo(ENMGameState estate, int initVar = 0, bool hasLoadingScene = true)
        {
			// The scene manager service must be bound when this is called, because its current
			// scene ID is read directly.
			m_PreSceneId = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetCurrentSceneID();
            m_ePreGameState = m_eGameState;
            m_eNextGameState = estate;
            mNextGameStateParma = initVar;
            PrepearGameStateChangedEvent.Invoke();
             
            // Without a loading scene, the state switches now, loading progress is reset and the
            // begin event fires. With a loading scene, m_eGameState stays unchanged here and is
            // advanced later by OnStateTransitionActionDone.
            if (!hasLoadingScene)
            {
                m_InstantTransition = true;//看起来是判断登录界面迁移到场景选人界面的哪个阶段
                m_eGameState = estate;

                if (SceneMgr != null)//当从登录界面到场景选人界面时，会判断这个数据是否还存在（是否已删除）
                {
                    SceneMgr.ResetDynamicSceneDataFlag();
                }

                ClearLoadingDataPercentage();
                BeginGameStateChangeEvent.Invoke(m_ePreGameState, m_eGameState, m_PreSceneId, mNextGameStateParma);
            }
        }

        public void OnFinishLoadingScene(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
        {
            //服务器地图加载完毕,
            CSPKG nmsgReq = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FIN_CHANGE_MAP, (uint)EnmCmdID.CS_RES_FIN_CHANGE_MAP);
            NetworkSys.Instance.SendCSMsg(ref nmsgReq, eYlmConnectorType.GameSvr, false);

            // Only the login-to-adventure move also requests hero country info, which needs the
            // country service to be bound.
            if (oldState == ENMGameState.GS_LOGIN && newState == ENMGameState.GS_ADVENTURE)
            {
                ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                countrySys.OnReqHeroCountryInfo();
            }
        }

        public void Update()
        {
            // Once set to 1, the counter advances every frame until the cleanup at 5 resets it.
            if (m_NeedClear > 0)
            {
                m_NeedClear++;
                if (m_NeedClear == 5)
                {
                    m_NeedClear = 0;
                    var resourceMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                    if (resourceMgr != null)
                    {
                        resourceMgr.ClearUnusedResources(true);
                    }
                }
            }

            // Bar logic runs only during an instant transition that has a loading texture and a
            // scene manager.
            if (m_InstantTransition && m_LoadingTexture != null && SceneMgr != null)
            {
                float percentage = SceneMgr.GetPreLoadPercentage();
                // A negative preload value with no dynamic scene data counts as complete.
                if (percentage < 0 && !SceneMgr.HasDynamicSceneData())
                {
                    percentage = 1;
                }
                int count = m_LoadingData.Count;
                // The preload value carries weight 1. For example, a preload of 0.5 plus one entry
                // at 1.0 with weight 1 gives (0.5 + 1.0) / 2 = 0.75.
                float totalWeight = 1.0f;
                for (int i = 0; i < count; i++)
                {
                    LoadingData  loadData = m_LoadingData[i];
                    if (loadData != null)
                    {
                        percentage += loadData.m_percentage * loadData.m_weight;
                        totalWeight += loadData.m_weight;
                    }
                }
                percentage = percentage / totalWeight;

                // Keeps the bar visibly started even when the computed progress is zero or
                // negative.
                percentage = Mathf.Max(0.05f, percentage);      //下限时5%
                m_LoadingTexture.m_ProcessImg.fillAmount = percentage;

                if (m_LoadingTexture.m_HighLight != null)
                {
                    // The highlight x runs from -462.5 at the 5% floor to 250 at full. At 0.75 it
                    // sits at 62.5.
                    m_LoadingTexture.m_HighLight.localPosition = new Vector3(percentage * 750f - 500f, 0, 0);
                }

                // At 99% or more, frame N fires the pre-end event and sets the counter to 1. Frame
                // N+1's increment makes it 2, so EndLoadingMap runs and clears
                // m_InstantTransition. The counter keeps rising, and at 5 unused resources are
                // cleared and it returns to 0.
                if ((1 - percentage) < 0.01f)
                {
                    if (m_NeedClear == 2)
                    {
                        EndLoadingMap();
                    }

                    if (m_NeedClear == 0)
                    {
                        if (PreEndGameStateChangeEvent != null)
                        {
                            PreEndGameStateChangeEvent.Invoke(m_ePreGameState, m_eGameState, m_PreSceneId, mNextGameStateParma);
                        }
                        m_NeedClear = 1;
                    }
                }
            }
        }
    }
}
