/*
 * Drives client scene switching. It reacts to GameState begin and end change events and loads the
 * target scene asynchronously through the resource manager. It then requests three per-scene
 * binary data sets (the safe-area mask grid, the ground sound-area grid and the dynamic scene
 * object data) as bundle resources, and falls back to a file read or a queued WWW read when a
 * bundle load fails. Safe-area bits from game-server notices live in m_DynamicSafeAreaMask and are
 * combined with a static mask for area queries. Update runs the single-slot WWW queue, ticks the
 * dynamic object manager, releases scene objects on low-memory devices and switches zone
 * background music by hero position, while map-change and rest-state events are raised around each
 * transition.
 */
using net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using pelnelix;
using CyteTia.Framework;
using UnityEngine;
namespace CyteTia
{
    // <summary>
    /// 场景模块
    /// </summary>
    public class SceneMgr : Singleton<SceneMgr>, IInitializeable, IUpdateable, IServerEventHandler, ISceneMgr
    {
        /// <summary>
        /// When set, Update stops ticking the dynamic scene object manager; nothing in this class
        /// writes it, so it is driven from outside through the public field.
        /// </summary>
        public bool m_bStopUpdatingDynamicScene;

        // Scene LOD interval
        protected const float m_fLODCheckInterval = 0.2f;

        // Scene LOD unloading distance
        protected const float m_fLODUnloadingMinDist = 20.0f;

        // current playing scene index
        protected int m_nCurrentSceneIndex = 0;

        /// <summary>
        /// Country ID of the current scene, set through SetSceneCountryID and read in
        /// OnEndMapChange to report the scene and add a debug record.
        /// </summary>
        protected int m_SceneCountryID = 0;

        // cross state
        protected EnmKuaFuType m_CrossedState = EnmKuaFuType.ENM_KuaFuType_None;

        /// <summary>
        /// Guards Initialize: once it reads Initialized a second call returns at once; UnInitialize
        /// moves it to Shutdown, after which Initialize can run again.
        /// </summary>
        protected eServiceState m_eServiceState = eServiceState.None;

        // Time since last scene LOD unloading
        protected float m_fTimeSinceLastLODUnloading = 0.0f;

        // Music ID of current scene 
        protected uint m_nCurrentPlayingSceneMusicID = 0;

        /// <summary>
        /// Static so code outside this manager can store the login music event ID;
        /// OnEndGameStateChange stops that event with the fade-out time and resets it to 0 when the
        /// adventure state is entered.
        /// </summary>
        public static uint m_nLoginMusicPlayingID = 0;

        // 动态安全区mask
        private int m_DynamicSafeAreaMask = 0;

        /// <summary>
        /// The one WWW request shared by every queued bin read; ProcessWWWLoad creates it, and the
        /// loading coroutines yield on it, read its bytes and dispose it through ReleaseWWW.
        /// </summary>
        private WWW m_WWW;

        /// <summary>
        /// True from ProcessWWWLoad until ReleaseWWW; while true, Update leaves m_lstWWWPaths
        /// alone, so only one WWW read runs at a time and m_WWW is not replaced under a running
        /// coroutine.
        /// </summary>
        private bool m_bWWWLoading;

        /// <summary>
        /// Safe-area mask grid filled by LoadSceneMaskInfo, indexed [row from z][column from x];
        /// null until a mask is parsed and again after ClearData, and GetPosLayer then returns 0.
        /// </summary>
        private int[][] m_MaskFile = null;

        /// <summary>
        /// Header of the last parsed mask; GetPosLayer uses its grid sizes and cell counts to turn
        /// a world position into a cell index.
        /// </summary>
        private MaskFileHeader aHeader;

        /// <summary>
        /// ORed with the dynamic mask in GetAreaMask, so these bits count as active whatever the
        /// server sends.
        /// </summary>
        private int m_staticAreaMask = 20;

        /// <summary>
        /// Ground sound-area grid from LoadSceneSoundAreaInfo, indexed [z - StartZ][x - StartX],
        /// with one byte per cell widened to int.
        /// </summary>
        private int[][] m_SoundAreaFile = null;

        /// <summary>
        /// Created in Initialize and kept across level loads; SetFarClipPlane, GetFarClipPlane and
        /// GetSceneCamera read its Camera component, so they need Initialize to have run first.
        /// </summary>
        private GameObject m_SceneCamera;

        /// <summary>
        /// Taken from the scene camera in OnBeginGameStateChange only when the input port has no
        /// camera, then given a rotation and distance in OnEndGameStateChange.
        /// </summary>
        private ThirdPersonFreeCamera m_FreeCameraScript;

        /// <summary>
        /// Seconds gathered since the last zone music check in UpdateCheckSpeBGMusic; reset to 0
        /// whenever a check runs.
        /// </summary>
        private float m_fLastUpdateTime;

        /// <summary>
        /// True while the hero is inside any zone of m_lstCurMapMusic; it makes zone music play
        /// once on entry instead of on every check.
        /// </summary>
        private bool m_bIsInSpeMusicR;

        /// <summary>
        /// FIFO queue of WWW bin reads filled by AddLoadBin; Update starts the head entry only when
        /// no WWW read is running.
        /// </summary>
        private List<LoadBinData> m_lstWWWPaths = new List<LoadBinData>();

        /// <summary>
        /// Start cell and cell counts of the sound-area grid, read before the rows.
        /// </summary>
        private GroundTypeHead m_soundAreaHeader = new GroundTypeHead();

        /// <summary>
        /// Far clip plane saved by StartPreViewSceneThroughLoadingPanel and restored by
        /// EndPreViewSceneThroughLoadingPanel; the 100 is used only if End runs without an earlier
        /// Start.
        /// </summary>
        private float m_LastFarCameraPlane = 100f;

        /// <summary>
        /// Seconds between zone music checks; with 0.5, a check runs on the first frame after more
        /// than half a second of deltaTime has built up.
        /// </summary>
        private float m_fUpdateFre = 0.5f;

        // 事件

        /// <summary>
        /// 请求切换地图事件
        /// </summary>
        public FastEvent<OnReqChangeMapDelegate> onReqChangeMapEvent = new FastEvent<OnReqChangeMapDelegate>();

        /// <summary>
        /// 服务器切换地图确认
        /// </summary>
        public FastEvent<OnResChangeMapDelegate> onResChangeMapEvent = new FastEvent<OnResChangeMapDelegate>();

        // preload scene finish event
        public FastEvent<NoParaDelegate> PreLoadFinishCallBack = new FastEvent<NoParaDelegate>();

        /// <summary>
        /// Raised in OnEndMapChange when the map changes into RestModSys.m_iRestMapID.
        /// </summary>
        public FastEvent<Action> EnterRestState = new FastEvent<Action>();

        /// <summary>
        /// Raised in OnBeginMapChange when the map changes away from RestModSys.m_iRestMapID.
        /// </summary>
        public FastEvent<Action> LeaveRestState = new FastEvent<Action>();


        // Scene LOD root game objects
        protected Dictionary<eSceneLOD, List<GameObject>> m_GameObjectsOfLODs = new Dictionary<eSceneLOD, List<GameObject>>();
        /// <summary>
        /// Cleared together with m_GameObjectsOfLODs at the start of each game state change.
        /// </summary>
        protected List<GameObject> m_ToDeleteLODGameObjs = new List<GameObject>();

        /// <summary>
        /// Owns static and dynamic teleporters. Static ones are created per scene after loading.
        /// Dynamic ones are cleared when leaving the adventure state or reconnecting to the game
        /// server.
        /// </summary>
        protected SceneTeleporterManager m_sceneTeleporterManager = new SceneTeleporterManager();

        /// <summary>
        /// Its dynamic obstacles are cleared when an adventure scene finishes entering and on game
        /// server reconnect.
        /// </summary>
        protected SceneDynamicObstacleManager m_sceneDynamicObstacleManager = new SceneDynamicObstacleManager();

        /// <summary>
        /// Streams scene objects around the hero. This class feeds it the dynamic scene data, ticks
        /// it in Update, and reads its m_dataLoaded, m_HasDynamicFile and preload counters.
        /// </summary>
        protected SceneDynamicObjectManagerEX m_sceneDynamicObjectManagerEX = new SceneDynamicObjectManagerEX();

        /// <summary>
        /// Highest LOD kept when _CheckSceneLoadingCallback sorts loaded objects; objects on higher
        /// LOD layers are destroyed.
        /// </summary>
        protected eSceneLOD m_SceneLOD = eSceneLOD.LOD2;

        /// <summary>
        /// event for quest loading scene
        /// </summary>
        public FastEvent<MapChangeCallback> SameMapTransitionCallBack = new FastEvent<MapChangeCallback>();
        /// <summary>
        /// Raised first in OnBeginMapChange, before the rest-state check and before player AI is
        /// disabled.
        /// </summary>
        public FastEvent<MapChangeCallback> BeginMapChangeCallBack = new FastEvent<MapChangeCallback>();
        /// <summary>
        /// Raised first in OnEndMapChange, before the rest-state check and the scene report.
        /// </summary>
        public FastEvent<MapChangeCallback> EndMapChangeCallBack = new FastEvent<MapChangeCallback>();

        /// <summary>
        /// Fade time passed to StopEvent for both the scene music and the login music.
        /// </summary>
        protected float m_fMusicFadeOutTime = 2.0f;

        /// <summary>
        /// Starts at -10 and counts up by deltaTime on low-memory devices. When it passes 0, unused
        /// scene objects are released and it drops back to -10, so releases are about ten seconds
        /// apart.
        /// </summary>
        protected float m_ReleaseSceneTimer = - 10.0f;

        /// <summary>
        /// Zone music entries of the current map, loaded on entering the adventure state; an empty
        /// list makes UpdateCheckSpeBGMusic return at once.
        /// </summary>
        protected List<SpeBGMusic> m_lstCurMapMusic = new List<SpeBGMusic>();

        /// <summary>
        /// Mask file header in the order LoadSceneMaskInfo reads it: one int, six floats, then two
        /// ints, 36 bytes in all.
        /// </summary>
        protected struct MaskFileHeader
        {
            public int m_nFileSize; // < sizeof(struct)

            public float m_vLeftBottomX; // 左下角点(unity坐标,非unity3d与
            public float m_vLeftBottomY; // 投影到XOZ平面坐标系吻合)

            public float m_vRightTopX;   // 右上角点
            public float m_vRightTopY;

            public float m_vGridSizeX;   // 横向x网格尺寸
            public float m_vGridSizeY;   // 横向y网格尺寸

            public int m_nCountX;       // 横向单元格个数
            public int m_nCountY;       // 纵向单元格个数
        };

        #region 寻路相关

        protected struct MapInfo
        {
            public string m_strSceneFileName;
            public string m_strMusicEventName;
            public List<string> m_lstMusicBnk;
        }

        #endregion
        #region 动态安全区
        // <summary>
        /// Get 3Core第三方摄像机
        /// </summary>
        public ThirdPersonFreeCamera GetThirdPersonFreeCamera()
        {
            return m_FreeCameraScript;
        }

        /// <summary>
        /// Exposes the shared WWW request; assigning it replaces the one the loading coroutines
        /// yield on.
        /// </summary>
        public WWW SceneWWW
        {
            get { return m_WWW; }
            set { m_WWW = value; }
        }

        public Camera GetSceneCamera()
        {
            // Looks up the Camera component on every call, so m_SceneCamera must already be
            // created by Initialize.
            return m_SceneCamera.GetComponent<Camera>();
        }

        public GameObject GetSceneCameraGO()
        {
            return m_SceneCamera;
        }

        // <summary>
        /// 获得安全区的mask值
        /// </summary>
        public int GetAreaMask()
        {
            // Dynamic bits from server notices ORed with the static bits; with no dynamic areas
            // the result is just the static value 20.
            return m_DynamicSafeAreaMask | m_staticAreaMask;
        }

        // <summary>
        /// 是否是更新安全区的碰撞Layer
        /// </summary>
        public bool IsDynamicSafeAreaLayer(int layer)
        {
            bool bRet = false;
            // -1 has every bit set and would match any non-zero dynamic mask, so it is rejected
            // before the bit test.
            if (layer == -1)
            {
                return bRet;
            }

            // True when the layer shares at least one bit with the server-driven mask; the static
            // bits play no part here.
            if ( (layer & m_DynamicSafeAreaMask) != 0)
            {
                bRet = true;
            }

            return bRet;
        }

        // <summary>
        /// 某个激活区域
        /// </summary>
        public bool IsActiveArea(int layer)
        {
            bool bRet = false;
            // Layer 0 counts as active with no mask test; any other value needs a bit in common
            // with GetAreaMask. Example: 4 & 20 = 4, so layer 4 is active even with no dynamic
            // areas.
            if (layer == 0)
            {
                bRet = true;
            }
            else if ((layer & GetAreaMask()) != 0)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Splits a ';'-separated bank list into names. Example: "a;b;c" gives [a, b, c], and
        /// "a;b;" gives [a, b] because the empty tail is not added. Null or empty input returns
        /// null rather than an empty list.
        /// </summary>
        private List<string> GetBnkList(string strSour)
        {
            if (string.IsNullOrEmpty(strSour))
            {
                return null;
            }

            List<string> lstReturn = new List<string>();
            int iPos = strSour.IndexOf(";");
            // Loops while a ';' exists past the first character; each pass cuts off one name and
            // its separator.
            while(iPos > 0)
            {
                string strSubBnk = strSour.Substring(0, iPos);

                lstReturn.Add(strSubBnk);

                strSour = strSour.Substring(iPos + 1);

                iPos = strSour.IndexOf(";");
            }

            // Whatever follows the last separator is the final name.
            if (strSour.Length > 0)
            {
                lstReturn.Add(strSour); 
            }

            return lstReturn;
        }

        /// <summary>
        /// Hooked onto the dynamic object manager's preload-finished callback in Initialize; it
        /// passes the signal on to PreLoadFinishCallBack listeners.
        /// </summary>
        private void OnPreLoadFinish()
        {
            if (PreLoadFinishCallBack != null)
            {
                PreLoadFinishCallBack.Invoke();
            }
        }
        #endregion 动态安全区

        #region IService
        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Can be called again without effect. Registers the three safe-area notices from the game
        /// server, subscribes to GameState change events, initialises the three scene sub-managers
        /// and creates the persistent scene camera.
        /// </summary>
        public void Initialize()
        {
            if (m_eServiceState == eServiceState.Initialized)
            {
                return;
            }

            INetworkSys netSys = Singleton<NetworkSys>.Instance;
            // These handlers keep m_DynamicSafeAreaMask in step with the server: the info notice
            // replaces it, and the add and delete notices change one bit each.
            netSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_SAFE_AREA_INFO, OnResponseNotifySafeAreaInfo, eYlmConnectorType.GameSvr);
            netSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ADD_SAFE_AREA, OnResponseNotifAddSafeArea, eYlmConnectorType.GameSvr);
            netSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_DEL_SAFE_AREA, OnResponseNotifDelSafeArea, eYlmConnectorType.GameSvr);

            Singleton<GameState>.Instance.BeginGameStateChangeEvent.RegisterHandler(OnBeginGameStateChange);
            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OnEndGameStateChange);

            m_sceneTeleporterManager.Init();

            m_sceneDynamicObstacleManager.Init();

            m_sceneDynamicObjectManagerEX.Init();

            // Removing before adding keeps a single subscription if Initialize runs again after
            // UnInitialize.
            m_sceneDynamicObjectManagerEX.m_PreLoadFinishCallBack -= OnPreLoadFinish;
            m_sceneDynamicObjectManagerEX.m_PreLoadFinishCallBack += OnPreLoadFinish;

            // 预加载shader
            GameObject shaderPrefetcherGo = Resources.Load("ShaderPrefetcher") as GameObject;
            if (shaderPrefetcherGo == null)
            {
                Debug.Error("Failed to load 'Resources/ShaderPrefetcher.prefab'.");
            }
            else 
            {
                // The prefetcher instance is destroyed right away, so nothing from it stays in the
                // scene.
                GameObject instObj = GameObject.Instantiate(shaderPrefetcherGo) as GameObject;
                if (instObj != null)
                {
                    GameObject.Destroy(instObj);
                }
            }

            // Loaded from Resources and marked DontDestroyOnLoad, so it survives the
            // Application.LoadLevel call made on returning to login. Every camera accessor relies
            // on it.
            m_SceneCamera = GameObject.Instantiate(Resources.Load("SceneFreeCamera")) as GameObject;
            GameObject.DontDestroyOnLoad(m_SceneCamera);

            Singleton<PerformanceDetector>.Instance.ApplyBloom();

            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Forwards only to the teleporter manager's PreInit.
        /// </summary>
        public void PreInit()
        {
            
            m_sceneTeleporterManager.PreInit();
            
        }

        /// <summary>
        /// Reverses Initialize: destroys the camera, drops the preload callback, shuts down the
        /// sub-managers and leaves the GameState events, ending in Shutdown.
        /// </summary>
        public void UnInitialize()
        {
            GameObject.Destroy(m_SceneCamera);

            m_sceneDynamicObjectManagerEX.m_PreLoadFinishCallBack -= OnPreLoadFinish;

            m_sceneDynamicObstacleManager.UnInit();

            m_sceneTeleporterManager.UnInit();

            m_sceneDynamicObjectManagerEX.UnInit();

            Singleton<GameState>.Instance.BeginGameStateChangeEvent.UnregisterHandler(OnBeginGameStateChange);
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(OnEndGameStateChange);

            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// Runs the teleporter manager's Init again on its own, without the other Initialize steps.
        /// </summary>
        public void InitSceneConnect()
        {
            m_sceneTeleporterManager.Init();
        }
        #endregion

        #region IUpdateable
        /// <summary>
        /// Update 场景管理器
        /// </summary>
        public void Update()
        {
            // Starts at most one queued WWW read per frame, and only when none is running.
            // ProcessWWWLoad sets m_bWWWLoading, and the coroutine's ReleaseWWW clears it, which
            // lets the next entry start.
            if (m_lstWWWPaths != null)
            {
                if (m_lstWWWPaths.Count > 0 && !m_bWWWLoading)
                {
                    LoadBinData data = m_lstWWWPaths[0];
                    ProcessWWWLoad(data);
                    // Removed right after it is started, so the same entry is not started twice.
                    m_lstWWWPaths.Remove(data);
                }
            }

            if (m_sceneDynamicObjectManagerEX != null && !m_bStopUpdatingDynamicScene)
            {
                m_sceneDynamicObjectManagerEX.Update();
            }

            // The low-memory release runs only when the reported total memory is positive and at
            // most 1024.
            int nTotalMemory = Singleton<PerformanceDetector>.Instance.GetAndroidTotalMemory();
            if(m_sceneDynamicObjectManagerEX != null && (nTotalMemory <= 1024) && (nTotalMemory > 0))
            {
                // Example: starting from -10 at 60 frames per second, the timer passes 0 after
                // about 600 frames. It then releases unused scene objects and goes back to -10.
                m_ReleaseSceneTimer += Time.deltaTime;
                if(m_ReleaseSceneTimer > 0.0f)
                {
                    m_ReleaseSceneTimer = -10.0f;
                    ReleaseUnusedSceneObjects();
                }
            }

            // Called every frame, but the method itself limits checks to one per m_fUpdateFre.
            UpdateCheckSpeBGMusic();
        }

        #endregion
        #region IGameStateListener
        /// <summary>
        /// Tears down the old scene and, for the adventure state, starts loading the new one; param
        /// is the target map ID. The branch below is chosen by GameState.GetNextGameState, not by
        /// newState.
        /// </summary>
        public void OnBeginGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
        {
            // 动态安全区 离开阿拉德，就认为安全区失效
            m_DynamicSafeAreaMask = 0;

            // Begin-map listeners run before music stops and NPCs are destroyed, so they still see
            // the old scene.
            OnBeginMapChange(oldState, newState, preSceneId, param);

            IAudioManager audioMgr = (IAudioManager)GameKernel.Get(EServiceType.AudioManager);
            // Scene music is faded out and its ID reset, so the next entry can store a fresh ID.
            if (m_nCurrentPlayingSceneMusicID != 0)
            {
                audioMgr.StopEvent(m_nCurrentPlayingSceneMusicID, m_fMusicFadeOutTime);
                m_nCurrentPlayingSceneMusicID = 0;
            }

            // The LOD lists hold objects of the old scene and are emptied before a new scene adds
            // to them.
            m_GameObjectsOfLODs.Clear();
            m_ToDeleteLODGameObjs.Clear();

            // Clear all local NPCs
            switch (oldState)
            {
                case ENMGameState.GS_ADVENTURE:
                    {
                        INPCManager npcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                        npcMgr.DestroyAllNPCs();

                        // 只有大地图上才会清除传送门的相关的数据
                        if (m_sceneTeleporterManager != null)
                        {
                            // Dynamic teleporters of the old map are cleared together with the
                            // local NPCs, only when the state being left is adventure.
                            m_sceneTeleporterManager._ClearSceneDynamicTeleporters();
                        }
                    }
                    break;
            }

            ENMGameState eNextGameState = Singleton<GameState>.Instance.GetNextGameState();
            switch (eNextGameState)
            {
                case ENMGameState.GS_LOGIN:
                    {
                        // Loads the level named Login. The scene camera is deactivated and
                        // detached from the input port; OnEndGameStateChange reactivates it, and
                        // this method reattaches it on the next adventure entry.
                        Application.LoadLevel("Login");
                        // 关掉切换场景的摄像头
                        m_SceneCamera.SetActive(false);
                        InputPort inputPort = (InputPort)GameKernel.Get(EServiceType.InputPort);
                        inputPort.CameraControllerPort.Camera = null;
                    }
                    break;

                case ENMGameState.GS_ADVENTURE:
                    {
                        // The transition flag stays set until OnEndGameStateChange clears it after
                        // the adventure state is entered.
                        SceneTransition.m_bIsInTransition = true;
                        string strSceneFileName = GetSceneFileNameByMapID(param);
                        // The scene ID must be stored before the load starts, because
                        // _CheckDynamicSceneLoadingCallbackEX compares the loaded name with
                        // GetCurrentSceneFileName and drops anything else.
                        this.SetCurrentSceneID(param);

                        if (null != m_sceneDynamicObjectManagerEX)
                        {
                            // Counter raised once per adventure scene load for the dynamic object
                            // manager.
                            m_sceneDynamicObjectManagerEX.m_NewSceneCounter++;
                        }

                        IResourceManager resMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
                        resMgr.ClearUnusedResources(false);

                        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                        if (uiSys != null)
                        {
                            uiSys.ReqLoadUI(UIID.UIID_LoadingWnd);
                        }

                        // The load reports back through _CheckDynamicSceneLoadingCallbackEX. A
                        // false result logs and breaks out, so the mask, sound data, data release
                        // and camera steps below do not run for this change.
                        bool bRet = resMgr.LoadSceneAsync(strSceneFileName, _CheckDynamicSceneLoadingCallbackEX);
                        if (bRet == false)
                        {
                            Debug.Error("Failed to load scene '{0}' because the scene file is not exist.", strSceneFileName);
                            break;
                        }

                        // Mask and sound-area data are requested from bundles right after the
                        // scene load starts; each one finishes in OnDynamicDataLoadFinished.
                        LoadMaskFileFromBundle(strSceneFileName);
                        LoadSoundAreaFromBundle(strSceneFileName);

                        if (null != m_sceneDynamicObjectManagerEX)
                        {
                            // Releases the dynamic object manager's current scene data while the
                            // new scene is still loading.
                            m_sceneDynamicObjectManagerEX.ReleaseSceneData();
                        }

                        InputPort inputPort = (InputPort)GameKernel.Get(EServiceType.InputPort);
                        // The free camera is attached only when the input port has none, as after
                        // the login branch cleared it.
                        if (inputPort != null && inputPort.CameraControllerPort.Camera == null)
                        {
                            m_FreeCameraScript = m_SceneCamera.GetComponent<ThirdPersonFreeCamera>();
                            inputPort.CameraControllerPort.Camera = m_FreeCameraScript;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Completes a transition. End-map listeners run first; then, when adventure is entered,
        /// music, hero placement, camera and audio banks are set up for m_nCurrentSceneIndex.
        /// </summary>
        public void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
        {
            OnEndMapChange(oldState, newState, preSceneId, param);

            switch (newState)
            {
                case ENMGameState.GS_ADVENTURE:
                    {
                        // The zone music list fetched next belongs to the new map, and
                        // UpdateCheckSpeBGMusic scans it from the next frame.
                        IAudioManager audioMgr = (IAudioManager)GameKernel.Get(EServiceType.AudioManager);

                        //load speMusic
                        m_lstCurMapMusic = audioMgr.GetSpeMusicList(m_nCurrentSceneIndex);
                        if (m_nLoginMusicPlayingID != 0)
                        {
                            audioMgr.StopEvent(m_nLoginMusicPlayingID, m_fMusicFadeOutTime);
                            m_nLoginMusicPlayingID = 0;
                        }

                        SceneActor heroActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero() as SceneActor;
                        if(heroActor != null)
                        {
                            Vector3 vecLayerPos = heroActor.position;
                            // Get3DPos writes a ground position into vecLayerPos; when it fails,
                            // the hero is moved to y = -50 at the same x and z.
                            bool bGet3Point = Scene.Get3DPos(heroActor.position, ref vecLayerPos);
                            heroActor.position = vecLayerPos;
                            if(!bGet3Point)
                            {
                                heroActor.position = new Vector3(heroActor.position.x, -50, heroActor.position.z);
                            }

                            // Turns back on the camera that the login branch switched off.
                            m_SceneCamera.SetActive(true);

                            DungeonManager dm = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
                            // Inside a dungeon (non-zero ID) the camera starts from the dungeon's
                            // rotation and distance. Otherwise it uses the teleporter camera info
                            // found for the hero's position, and if none matches the camera keeps
                            // its current setup.
                            if (dm != null && dm.GetDungeonID() != 0)
                            {
                                PWorldInfo data = dm.GetDungeonData();
                                if (data != null)
                                {
                                    m_FreeCameraScript.Init(data.InitCameraRotation, data.InitCameraDistance);
                                }
                            }
                            else
                            {
                                ISceneMgr sceneMgr = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
                                if (sceneMgr != null)
                                {
                                    SceneTeleporterManager stMgr = sceneMgr.GetSceneTeleporterManager();
                                    if (stMgr != null)
                                    {
                                        SceneTeleporterManager.TeleporterCameraInfo tInfo;
                                        if (stMgr.GetTeleporterCameraInfo(m_nCurrentSceneIndex, heroActor.position, out tInfo))
                                        {
                                            m_FreeCameraScript.Init(tInfo.m_fInitCameraRotation, tInfo.m_fInitCameraDistance);
                                        }
                                    }
                                }
                            }
                        }

                        // With preSceneId 0, no banks are unloaded.
                        if (preSceneId != 0)
                        {
                            // Unload bnk list for pre scene
                            List<string> lstPreSceneBnkName = GetSceneMusicBnkList(preSceneId);
                            if (lstPreSceneBnkName != null)
                            {
                                // Banks are unloaded before the current scene's banks are loaded,
                                // so a bank named in both lists ends up loaded.
                                for (int i = 0; i < lstPreSceneBnkName.Count; ++i)
                                {
                                    string strBnkName = lstPreSceneBnkName[i];
                                    audioMgr.UnloadBank(strBnkName);
                                }
                            }
                        } 

                        // Load bnk list for current scene
                        List<string> lstBnkName = GetSceneMusicBnkList(m_nCurrentSceneIndex);
                        if (lstBnkName != null)
                        {
                            for (int i = 0; i < lstBnkName.Count; ++i)
                            {
                                string strBnkName = lstBnkName[i];
                                audioMgr.LoadBank(strBnkName);
                            }
                        }
                        // Play music for current scene
                        string strEventName = GetCurrentSceneMusicEventName();
                        // The returned ID is kept so the next state change can stop this music
                        // with a fade.
                        m_nCurrentPlayingSceneMusicID = audioMgr.PlayEvent(strEventName, null);

                        // Clears the transition and transition-cooldown flags and removes dynamic
                        // obstacles once the hero is placed.
                        SceneTransition.m_bIsInTransition = false;
                        m_sceneDynamicObstacleManager.ClearDynamicObstacles();
                        SceneTransition.m_bReqTransSceneCD =false;
                    }
                    break;
            }
        }
        #endregion
        #region ISceneMgr
        public void SetSceneCountryID(int id)
        {
            m_SceneCountryID = id;
        }

        public int GetSceneCountryID()
        {
            return m_SceneCountryID;
        }

        public int GetCurrentSceneID()
        {
            return m_nCurrentSceneIndex;
        }

        /// <summary>
        /// Stores the ID first, then reads MapConf. A missing row is logged and leaves the PK flag
        /// unchanged, but the ID stays set.
        /// </summary>
        public void SetCurrentSceneID(int sceneID)
        {
            m_nCurrentSceneIndex = sceneID;
            IDataCenter dc = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            MapConf data = dc.GetTableData<MapConf>((uint)sceneID, 0) as MapConf;
            if (data == null)
            {
                Debug.Error("Couldn't find out the scene configuration with ID = {0} in file 's_map_conf.bin'.", sceneID);
                return;
            }

            // Forced PK is on for any positive iForceToPK.
            PKRelationMgr.m_bForcePK = data.iForceToPK > 0;
        }

        /// <summary>
        /// Looks up the MapConf row and resolves its szMapName through the MapConf string table; a
        /// missing row or an empty name logs and returns null.
        /// </summary>
        public string GetSceneNameByMapID(int iMapID)
        {
            IDataCenter dc = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            MapConf data = dc.GetTableData<MapConf>((uint)iMapID, 0) as MapConf;
            if (data == null)
            {
                Debug.Error("Couldn't find out the scene configuration with ID = {0} in file 's_map_conf.bin'.", iMapID);
                return null;
            }

            BinStringTable strTable = dc.GetBinStringTable<MapConf>();
            string strSceneFileName = strTable.GetStringByID(data.szMapName);
            if (string.IsNullOrEmpty(strSceneFileName))
            {
                Debug.Error("The name of scene ID = {0} is empty in bin.", iMapID);
                return null;
            }

            return strSceneFileName;
        }

        /// <summary>
        /// Same lookup, but resolves szMapFileName. This file name drives scene loading, the mask
        /// and sound-area paths and the default music event name.
        /// </summary>
        public string GetSceneFileNameByMapID(int iMapID)
        {
            IDataCenter dc = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            MapConf data = dc.GetTableData<MapConf>((uint)iMapID, 0) as MapConf;
            if (data == null)
            {
                Debug.Error("Couldn't find out the scene configuration with ID = {0} in file 's_map_conf.bin'.", iMapID);
                return null;
            }

            BinStringTable strTable = dc.GetBinStringTable<MapConf>();
            string strSceneFileName = strTable.GetStringByID(data.szMapFileName);
            if (string.IsNullOrEmpty(strSceneFileName))
            {
                Debug.Error("The file path of scene ID = {0} is empty in bin.", iMapID);
                return null;
            }

            return strSceneFileName;
        }

        public string GetCurrentSceneFileName()
        {
            return GetSceneFileNameByMapID(m_nCurrentSceneIndex);
        }

        /// <summary>
        /// Uses the configured event name and, when it is empty, builds one from the scene file
        /// name. Example: file name town01 gives Play_music_town01. Returns null only for a missing
        /// row or when both strings are empty.
        /// </summary>
        public string GetSceneMusicEventNameByID(int iMapID)
        {
            IDataCenter dc = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            MapConf data = dc.GetTableData<MapConf>((uint)iMapID, 0) as MapConf;
            if (data == null)
            {
                Debug.Error("Couldn't find out the scene configuration with ID = {0} in file 's_map_conf.bin'.", iMapID);
                return null;
            }

            BinStringTable strTable = dc.GetBinStringTable<MapConf>();
            string strMusicEventName = strTable.GetStringByID(data.szMusicEventName);
            if (string.IsNullOrEmpty(strMusicEventName))
            {
                string strSceneFileName = strTable.GetStringByID(data.szMapFileName);
                if (string.IsNullOrEmpty(strSceneFileName))
                {
                    Debug.Error("The file path of scene ID = {0} is empty in bin.", iMapID);
                    return null;
                }

                strMusicEventName = "Play_music_" + strSceneFileName;
            }

            return strMusicEventName;
        }

        public string GetCurrentSceneMusicEventName()
        {
            return GetSceneMusicEventNameByID(m_nCurrentSceneIndex);
        }

        /// <summary>
        /// Returns null for a missing row or an empty list string, and otherwise the names split by
        /// GetBnkList. Callers check for null before iterating.
        /// </summary>
        public List<string> GetSceneMusicBnkList(int iMapID)
        {
            IDataCenter dc = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            MapConf data = dc.GetTableData<MapConf>((uint)iMapID, 0) as MapConf;
            if (data == null)
            {
                Debug.Error("Couldn't find out the scene configuration with ID = {0} in file 's_map_conf.bin'.", iMapID);
                return null;
            }

            BinStringTable strTable = dc.GetBinStringTable<MapConf>();
            string szMusicBnkList = strTable.GetStringByID(data.szMusicBnkList);
            if (string.IsNullOrEmpty(szMusicBnkList))
            {
                return null;
            }

            return GetBnkList(szMusicBnkList);
        }

        /// <summary>
        /// Switches to dynamic lighting: turns on every object named DynamicLight, detaches active
        /// mesh renderers from lightmaps, empties the lightmap array and unloads unused assets.
        /// </summary>
        public void DisableLightmaps()
        {
            // FindObjectsOfTypeAll also returns inactive objects, so SetActive(true) reaches
            // lights that start disabled.
            Light[] lights = Resources.FindObjectsOfTypeAll<Light>();
            foreach (Light light in lights)
            {          
                if (light.gameObject.name == "DynamicLight")
                {
                    light.gameObject.SetActive(true);
                }
            }
            // FindObjectsOfType returns only active objects, so renderers on inactive objects keep
            // their lightmap index.
            MeshRenderer[] renders = UnityEngine.Object.FindObjectsOfType<MeshRenderer>();
            foreach (MeshRenderer mr in renders)
            {
                UnityEngine.Object TempObj = mr as UnityEngine.Object;
                if(TempObj != null)
                {
                    mr.lightmapIndex = 255;
                }
            }
            // Once the lightmap array is empty, Resources.UnloadUnusedAssets can free lightmap
            // textures that nothing else references.
            LightmapSettings.lightmaps = new LightmapData[0];
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Only stored; it takes effect the next time _CheckSceneLoadingCallback sorts a finished
        /// scene.
        /// </summary>
        public void SetLOD(eSceneLOD eLOD)
        {
            m_SceneLOD = eLOD;
        }

        public eSceneLOD GetLOD()
        {
            return m_SceneLOD;
        }

        public SceneTeleporterManager GetSceneTeleporterManager()
        {
            return m_sceneTeleporterManager;
        }
        #endregion
        #region
        /// <summary>
        /// Progress callback for a scene load. On completion it sorts LOD objects, clears unused
        /// resources and effects, spawns local NPCs and static teleporters, and queues the mask
        /// load. Every call without an error reports capped progress to GameState; an error returns
        /// without reporting.
        /// </summary>
        protected void _CheckSceneLoadingCallback(string sceneName, string error, float fProgress, bool bIsDone)
        {
            if (error != null)
            {
                return;
            }

            if(bIsDone)
            {
                // The offset of an object's layer from the layer named LOD0 is taken as its LOD
                // number.
                int iUpLayerIndex = LayerMask.NameToLayer(eSceneLOD.LOD0.ToString());
                GameObject[] gos = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
                foreach (GameObject go in gos)
                {
                    // Only active, untagged objects are sorted; tagged objects are never destroyed
                    // or recorded here.
                    if ((go != null) && (go.activeInHierarchy) && ( go.tag == "Untagged" ))
                    {
                        int iLayer = go.layer - iUpLayerIndex;
                        if (iLayer <= (int)eSceneLOD.LOD2)
                        {
                            // Offsets above m_SceneLOD (up to LOD2) are destroyed at once. Offsets
                            // above LOD0 and up to m_SceneLOD are grouped per LOD in
                            // m_GameObjectsOfLODs. LOD0 objects are left alone.
                            if (iLayer > (int)m_SceneLOD)
                            {
                                GameObject.DestroyImmediate(go);
                            }
                            else if (iLayer > (int)eSceneLOD.LOD0)
                            {
                                eSceneLOD eLOD = (eSceneLOD)iLayer;
                                List<GameObject> lstGameObjectsOfLOD = null;
                                // Creates the list for an LOD on first use.
                                if (!m_GameObjectsOfLODs.TryGetValue(eLOD, out lstGameObjectsOfLOD))
                                {
                                    lstGameObjectsOfLOD = new List<GameObject>();
                                    m_GameObjectsOfLODs.Add(eLOD, lstGameObjectsOfLOD);
                                }
                                lstGameObjectsOfLOD.Add(go);
                            }
                        }
                    }
                }

                IResourceManager resMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
                resMgr.ClearUnusedResources(true);

                EffectManager.Instance.Clear(false);
                INPCManager npcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                npcMgr.CreateLocalNPCs(m_nCurrentSceneIndex);

                m_sceneTeleporterManager.CreateSceneStaticTeleporters(m_nCurrentSceneIndex);
                LoadMask(sceneName);
            }

            // Here, we can't do GameState.OnStateTransitionActionDone(1.0f) directly because the local NPCs are still not loaded 
            // and the local NPCs will be loaded after LoadMapFinish in server.
            // Here, we treat the scene loading with 100% progress until the local NPC loading is also 100% progress.
            float cappedProgress = fProgress < (int)(0.99 * 100) / 100.0f ? fProgress : (int)(0.99 * 100) / 100.0f; // we cannot pretend that finished because local NPC is not loaded at the time
            // Example: a call with fProgress 0.5 reports 0.5, while a call with fProgress 1.0
            // reports the cap instead.
            IGameState gameState = (IGameState)GameKernel.Get(EServiceType.GameState);
            gameState.OnStateTransitionActionDone(cappedProgress);
        }

        /// <summary>
        /// Completion handler for loads started in OnBeginGameStateChange. Callbacks with an error
        /// or for another scene are dropped, and intermediate progress is ignored. On completion it
        /// clears resources and effects, spawns local NPCs and static teleporters, then loads the
        /// dynamic scene data.
        /// </summary>
        protected void _CheckDynamicSceneLoadingCallbackEX(string sceneName, string error, float fProgress, bool bIsDone)
        {
            if (error != null || sceneName != GetCurrentSceneFileName())
            {
                return;
            }

            if (bIsDone)
            {
                IResourceManager resMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
                resMgr.ClearUnusedResources(true);

                EffectManager.Instance.Clear(false);

                INPCManager npcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                npcMgr.CreateLocalNPCs(m_nCurrentSceneIndex);

                m_sceneTeleporterManager.CreateSceneStaticTeleporters(m_nCurrentSceneIndex);

                // Does nothing if the dynamic data is already marked loaded.
                LoadDynamicSceneData();
            }
        }

        /// <summary>
        /// Runs once the prepare-fly window has loaded. Removing before adding keeps a single
        /// OnStartPreView subscription; the window is then entered.
        /// </summary>
        protected void OnLoadingWndLoaded(object para, GameObject go)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            GameObject goWnd = uiSys.GetUI(UIID.UIID_PrepareFly_UI);
            UIPrepareFly rp = goWnd.GetComponent<UIPrepareFly>();
            rp.StartFlyAction -= OnStartPreView;
            rp.StartFlyAction += OnStartPreView;
            rp.OnEnter();
        }

        /// <summary>
        /// Preloads around the hero with the first four radii set to the preview radius and the
        /// rest left at -1, without moving or loading asynchronously. It then unsubscribes, so it
        /// runs once per window load.
        /// </summary>
        protected void OnStartPreView()
        {
            SceneActor heroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero() as SceneActor;
            if (heroActor != null)
            {
                PreloadScene(heroActor.position, false, false, ValueUtl.m_iPreviewSceneRadius, ValueUtl.m_iPreviewSceneRadius, ValueUtl.m_iPreviewSceneRadius, ValueUtl.m_iPreviewSceneRadius);
            }

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            GameObject goWnd = uiSys.GetUI(UIID.UIID_PrepareFly_UI);
            UIPrepareFly rp = goWnd.GetComponent<UIPrepareFly>();
            rp.StartFlyAction -= OnStartPreView;
        }

        /// <summary>
        /// Forwards the six radii unchanged; does nothing if the manager is missing.
        /// </summary>
        public void SetDynamicObjectVisibleRadius(int iMaxRadius, int iPreloadRadius, int iLOD0Radius, int iLOD1Radius, int iLOD2Radius, int iDynamicRadius)
        {
            if (null == m_sceneDynamicObjectManagerEX)
            {
                return;
            }

            m_sceneDynamicObjectManagerEX.SetCheckRadias(iMaxRadius, iPreloadRadius, iLOD0Radius, iLOD1Radius, iLOD2Radius, iDynamicRadius);
        }
        /// <summary>
        /// Without a loading panel, it opens the prepare-fly window, whose load triggers
        /// OnLoadingWndLoaded. In both cases it saves the far plane, widens it to the preview value
        /// and sets preview check radii; EndPreViewSceneThroughLoadingPanel restores the plane.
        /// </summary>
        public void StartPreViewSceneThroughLoadingPanel(bool bHasLoadingPanel)
        {
            if (!bHasLoadingPanel)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_PrepareFly_UI, null, null, UILayer.UILayer_Illegal, OnLoadingWndLoaded, null);
                }
            }

            m_LastFarCameraPlane = this.GetFarClipPlane();
            this.SetFarClipPlane(ValueUtl.m_fPreviewSceneFarPlane);
            Singleton<PerformanceDetector>.Instance.SetUserDefineCheckRadias(ValueUtl.m_iPreviewSceneRadius, ValueUtl.m_iPreviewSceneRadius, ValueUtl.m_iPreviewSceneRadius, ValueUtl.m_iPreviewSceneRadius, -1, -1);
        }

        /// <summary>
        /// Restores the far plane saved by the start call and asks PerformanceDetector to reset the
        /// graphics quality mode.
        /// </summary>
        public void EndPreViewSceneThroughLoadingPanel()
        {
            SetFarClipPlane(m_LastFarCameraPlane);

            Singleton<PerformanceDetector>.Instance.ResetGraphicsQualityMode();
        }

        public void SetFarClipPlane(float farClipPlane)
        {
            Camera camera = m_SceneCamera.GetComponent<Camera>();
            if(camera != null)
            {
                camera.farClipPlane = farClipPlane;
            }

        }

        /// <summary>
        /// Returns 0 when the camera object has no Camera component.
        /// </summary>
        public float GetFarClipPlane()
        {
            Camera camera = m_SceneCamera.GetComponent<Camera>();
            if (camera != null)
            {
                return camera.farClipPlane;
            }
            return 0;
        }

        public void ReleaseUnusedSceneObjects()
        {
            if(null == m_sceneDynamicObjectManagerEX)
            {
                return;
            }

            m_sceneDynamicObjectManagerEX.ReleaseUnusedSceneObject();
        }

        /// <summary>
        /// Returns -1 until dynamic data is loaded, 1 when there is nothing to preload, and
        /// otherwise loaded/max. Example: 30 of 120 gives 0.25.
        /// </summary>
        public float GetPreLoadPercentage()
        {
            float fRet = -1.0f;

            if ((null != m_sceneDynamicObjectManagerEX) && (m_sceneDynamicObjectManagerEX.m_dataLoaded))
            {
                if (0 == m_sceneDynamicObjectManagerEX.m_preLoadMaxCount)
                {
                    fRet = 1.0f;
                }

                if (m_sceneDynamicObjectManagerEX.m_preLoadMaxCount > 0)
                {
                    fRet = 1.0f * m_sceneDynamicObjectManagerEX.m_preLoadedCount / m_sceneDynamicObjectManagerEX.m_preLoadMaxCount;
                }
            }

            return fRet;
        }

        // <summary>
        /// 根据坐标获取安全区的mask值
        /// </summary>
        public int GetPosLayer(Vector3 pos)
        {
            // Maps a world x/z position to a mask cell and returns its value with bits 1 and 2
            // cleared; without a mask or off the grid it returns 0.
            int mask = 0;
            if (m_MaskFile != null)
            {
                // 计算索引
                int i = (int)(pos.x / aHeader.m_vGridSizeX);
                // Column from x and row from z, each divided by the grid size and truncated.
                // Example: grid size 2 and pos (5.3, y, 9.9) give column 2, row 4, read as
                // m_MaskFile[4][2].
                int j = (int)(pos.z / aHeader.m_vGridSizeY);
                if (i < aHeader.m_nCountX && j < aHeader.m_nCountY && i >= 0 && j >= 0)
                {
                    mask = m_MaskFile[j][i];
                    // Subtracting only when a bit is set clears bits 1 and 2 without touching the
                    // others; example: 7 becomes 4.
                    if ((mask & 1) > 0)
                    {
                        mask -= 1;
                    }

                    if ((mask & 2) > 0)
                    {
                        mask -= 2;
                    }
                }
            }

            return mask;
        }

        /// <summary>
        /// Replaces the whole dynamic mask from the notice; a non-zero result or a null message
        /// leaves it unchanged.
        /// </summary>
        void OnResponseNotifySafeAreaInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != 0)
            {
                return;
            }

            if (msg == null)
            {
                return;
            }

            CSNotifySafeAreaInfo vNotify = msg.stBody.stCSNotifySafeAreaInfo;

            m_DynamicSafeAreaMask = 0;

            for (int i = 0; i < vNotify.iSafeAreaCnt; i++)
            {
                // Each ID sets one bit at (ID + 21) mod 32. Example: ID 5 gives bit 26, and ID 11
                // wraps to bit 0.
                m_DynamicSafeAreaMask |= 1 << ((vNotify.astSafeAreaID[i] + 24 - 3) & 0x1F);
            }
        }

        void OnResponseNotifAddSafeArea(CSMsgResult result, CSPKG msg)
        {
            if (result != 0)
            {
                return;
            }

            if (msg == null)
            {
                return;
            }
  
            CSNotifyAddSafeArea vNotify = msg.stBody.stCSNotifyAddSafeArea;
            // Same bit mapping as the info notice; adding an ID that is already present changes
            // nothing.
            m_DynamicSafeAreaMask |= 1 << ((vNotify.iSafeAreaID + 24 - 3) & 0x1F);
        }

        void OnResponseNotifDelSafeArea(CSMsgResult result, CSPKG msg)
        {
            if (result != 0)
            {
                return;
            }

            if (msg == null)
            {
                return;
            }

            CSNotifyDelSafeArea vNotify = msg.stBody.stCSNotifyDelSafeArea;
            int delMask = 1 << ((vNotify.iSafeAreaID + 24 - 3) & 0x1F);
            // The bit is removed only if set, because subtracting a clear bit would borrow from
            // other bits.
            if ((m_DynamicSafeAreaMask & delMask) != 0)
            {
                m_DynamicSafeAreaMask -= delMask;
            }
        }
        
        /// <summary>
        /// Requests the mask as a bundle resource keyed by the scene name, tagged LayerMask for
        /// OnDynamicDataLoadFinished. bRet is never set, so the method returns false; completion
        /// shows up only in that handler.
        /// </summary>
        public bool LoadMaskFileFromBundle(string strSceneName)
        {
            bool bRet = false;

            if (null == m_sceneDynamicObjectManagerEX)
            {
                return bRet;
            }


            DynamicBundleData data = new DynamicBundleData();
            data.m_type = eSceneBinType.LayerMask;
            data.m_dataName = strSceneName;

            string strBundlePath = GetDynamicFilePathForBundle(strSceneName);

            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (null == resMgr)
            {
                return bRet;
            }

            resMgr.LoadResource(strBundlePath, typeof(UnityEngine.Object), OnDynamicDataLoadFinished, data, true);

            return bRet;
        }

        /// <summary>
        /// Fallback when the bundle mask load fails. It marks area data as loading for
        /// MoveAreaActorComponent, then either queues a WWW read for a URL-style path or reads a
        /// local file directly.
        /// </summary>
        public void LoadMaskFile(string strSceneName)
        {
            // Cleared in LoadSceneMaskInfo once a non-empty stream has been parsed.
            MoveAreaActorComponent.m_loadingAreaData = true;
            string strFilePath = this.GetMaskFilePath(strSceneName, true);
            if (strFilePath.Contains("://"))
            {
                AddLoadBin(eSceneBinType.LayerMask, strFilePath);
                return;
            }

            strFilePath = this.GetMaskFilePath(strSceneName);
            if (File.Exists(strFilePath))
            {
                // LoadSceneMaskInfo closes this stream.
                FileStream fileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                LoadSceneMaskInfo(fileStream);
            }
            else
            {
                UnityEngine.Debug.LogWarning(strSceneName + ".dynamic file does not exist!");
            }
        }

        /// <summary>
        /// bUseWWW selects the jar:file URL form inside the application archive, and otherwise a
        /// plain path under Application.dataPath. Example: scene town01 ends in
        /// map_client/town01_client_mask.file.
        /// </summary>
        private string GetMaskFilePath(string strSceneName, bool bUseWWW = false)
        {
            string strFolderPath = null;
            if (bUseWWW)
            {
                strFolderPath = "jar:file://" + Application.dataPath + "!/assets/map_client";
            }
            else
            {
                strFolderPath = Application.dataPath + "/assets/map_client";
            }

            string strFilePath = strFolderPath + "/" + strSceneName + "_client_mask.file";
            return strFilePath;
        }

        /// <summary>
        /// Resource key for the bundle load; example: town01 gives
        /// StreamingAssets/map_client/town01_client_mask.bytes.
        /// </summary>
        private string GetDynamicFilePathForBundle(string strSceneName)
        {
            string strFolderPath = null;

            strFolderPath = "StreamingAssets/map_client/";

            string strFilePath = strFolderPath + strSceneName + "_client_mask.bytes";
            return strFilePath;
        }

        /// <summary>
        /// Parses a mask stream and closes any non-null stream. An empty stream leaves m_MaskFile
        /// and the header as they were and keeps the loading flag set.
        /// </summary>
        void LoadSceneMaskInfo(Stream inputStream)
        {
            if (inputStream == null)
            {
                return;
            }

            //远程服务器下来的bytes会比较大
            BinaryReader maskReader = new BinaryReader(inputStream);
            if (maskReader != null && maskReader.BaseStream != null
                && maskReader.BaseStream.Length > 0)
            {
                // 注意读取是有先后顺序的
                aHeader.m_nFileSize = maskReader.ReadInt32();

                // BinaryReader reads little-endian, so the file must store its ints and floats
                // that way.
                aHeader.m_vLeftBottomX = maskReader.ReadSingle();
                aHeader.m_vLeftBottomY = maskReader.ReadSingle();

                aHeader.m_vRightTopX = maskReader.ReadSingle();
                aHeader.m_vRightTopY = maskReader.ReadSingle();

                aHeader.m_vGridSizeX = maskReader.ReadSingle();

                aHeader.m_vGridSizeY = maskReader.ReadSingle();

                aHeader.m_nCountX = maskReader.ReadInt32();

                aHeader.m_nCountY = maskReader.ReadInt32();

                // Rows follow the header as m_nCountY rows of m_nCountX ints; example: 3 rows of 4
                // cells need 12 ints, or 48 bytes, after the 36-byte header.
                m_MaskFile = new int[aHeader.m_nCountY][];

                for (int i = 0; i < aHeader.m_nCountY; i++)
                {
                    m_MaskFile[i] = new int[aHeader.m_nCountX];
                    for (int j = 0; j < aHeader.m_nCountX; j++)
                    {
                        m_MaskFile[i][j] = maskReader.ReadInt32();
                    }
                }

                // Closing the reader closes inputStream as well.
                maskReader.Close();
                MoveAreaActorComponent.m_loadingAreaData = false;
            }

            inputStream.Close();
        }

        /// <summary>
        /// Pushes the mask coroutine onto the resource loader's job queue. The coroutine reads the
        /// shared m_WWW, so ProcessWWWLoad must have created it first.
        /// </summary>
        public void LoadMask(string strSceneName)
        {
            IResourceManager resMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
            CoroutineJobQueue jobQueue = resMgr.GetResourceLoadingCoroutineJobQueue();
            jobQueue.PushJob(LoadSceneMaskFile, strSceneName);
        }

        /// <summary>
        /// Wraps LoadSceneMaskFileCoroutine so the job queue can run it with an object parameter,
        /// passing each yielded value through until it ends.
        /// </summary>
        IEnumerator LoadSceneMaskFile(object jobParam)
        {
            string strSceneName = jobParam as string;
            IEnumerator enumerator = LoadSceneMaskFileCoroutine(strSceneName);
            while (true)
            {
                if (!enumerator.MoveNext())
                {
                    yield break;
                }

                yield return enumerator.Current;
            }
        }
        #endregion

        #region 声音安全区
        /// <summary>
        /// Same bundle request as the mask, tagged SoundArea and keyed by the GroundLayer name. It
        /// returns false on every path and finishes in OnDynamicDataLoadFinished.
        /// </summary>
        public bool LoadSoundAreaFromBundle(string strSceneName)
        {
            bool bRet = false;

            DynamicBundleData data = new DynamicBundleData();
            data.m_type = eSceneBinType.SoundArea;
            data.m_dataName = strSceneName;

            string strBundlePath = GetSoundAreaFilePathForBundle(strSceneName);

            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (null == resMgr)
            {
                return bRet;
            }

            resMgr.LoadResource(strBundlePath, typeof(object), OnDynamicDataLoadFinished, data, true);

            return bRet;
        }

        /// <summary>
        /// Fallback after a failed bundle load: queues a WWW read for a URL path or reads a local
        /// file directly. Unlike LoadMaskFile, it touches no loading flag.
        /// </summary>
        public void LoadSoundAreaFile(string strSceneName)
        {
            string strFilePath = GetSoundAreaFilePath(strSceneName, true);

            if (strFilePath.Contains("://"))
            {
                AddLoadBin(eSceneBinType.SoundArea, strFilePath);
                return;
            }

            strFilePath = GetSoundAreaFilePath(strSceneName);
            if (File.Exists(strFilePath))
            {
                FileStream fileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                if (null != fileStream)
                {
                    LoadSceneSoundAreaInfo(fileStream);
                }               
            }
            else
            {
                UnityEngine.Debug.LogWarning(strSceneName +"_sound_area.file file does not exist!");
            }
        }

        /// <summary>
        /// Example: town01 ends in map_client/town01_GroundLayer.file; bUseWWW chooses the jar:file
        /// URL form.
        /// </summary>
        private string GetSoundAreaFilePath(string strSceneName, bool bUseWWW = false)
        {
            string strFolderPath = null;

            if (bUseWWW)
            {
                strFolderPath = "jar:file://" + Application.dataPath + "!/assets/map_client";
            }
            else
            {
                strFolderPath = Application.dataPath + "/assets/map_client";
            }

            string strFilePath = strFolderPath + "/" + strSceneName + "_GroundLayer.file";
            return strFilePath;
        }

        /// <summary>
        /// Example key: StreamingAssets/map_client/town01_GroundLayer.bytes.
        /// </summary>
        private string GetSoundAreaFilePathForBundle(string strSceneName)
        {
            string strFolderPath = "StreamingAssets/map_client/";
            string strFilePath = strFolderPath + strSceneName + "_GroundLayer.bytes";
            return strFilePath;
        }

        /// <summary>
        /// Reads a header of four ints (StartX, StartZ, XCount, ZCount), then ZCount rows of XCount
        /// single bytes, each widened to int. Example: 10 x 20 cells take 16 + 200 bytes.
        /// </summary>
        void LoadSceneSoundAreaInfo(Stream inputStream)
        {
            if (inputStream != null)
            {
                //远程服务器下来的bytes会比较大
                BinaryReader areaReader = new BinaryReader(inputStream);
                if (areaReader != null && areaReader.BaseStream != null
                    && areaReader.BaseStream.Length > 0)
                {
                    // 注意读取是有先后顺序的
                    m_soundAreaHeader.m_StartX = areaReader.ReadInt32();

                    m_soundAreaHeader.m_StartZ = areaReader.ReadInt32();

                    m_soundAreaHeader.m_XCount = areaReader.ReadInt32();

                    m_soundAreaHeader.m_ZCount = areaReader.ReadInt32();

                    m_SoundAreaFile = new int[m_soundAreaHeader.m_ZCount][];

                    for (int i = 0; i < m_soundAreaHeader.m_ZCount; i++)
                    {
                        m_SoundAreaFile[i] = new int[m_soundAreaHeader.m_XCount];
                        for (int j = 0; j < m_soundAreaHeader.m_XCount; j++)
                        {
                            m_SoundAreaFile[i][j] = areaReader.ReadByte();
                        }
                    }

                    areaReader.Close();
                }

                inputStream.Close();
            }
        }

        /// <summary>
        /// Queues LoadSceneSoundAreaFile on the resource job queue; it relies on the m_WWW created
        /// by ProcessWWWLoad.
        /// </summary>
        public void LoadSoundArea(string strSceneName)
        {

            IResourceManager resMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
            CoroutineJobQueue jobQueue = resMgr.GetResourceLoadingCoroutineJobQueue();
            jobQueue.PushJob(LoadSceneSoundAreaFile, strSceneName);
        }

        /// <summary>
        /// Passes the sound-area coroutine's yields through to the job queue.
        /// </summary>
        IEnumerator LoadSceneSoundAreaFile(object jobParam)
        {
            string strSceneName = jobParam as string;
            IEnumerator numerator = LoadSceneSoundAreaFileCoroutine(strSceneName);
            while (true)
            {
                if (!numerator.MoveNext())
                {
                    yield break;
                }

                yield return numerator.Current;
            }
        }

        /// <summary>
        /// Only for URL-style paths. It waits on the shared m_WWW, parses its bytes on success or
        /// logs the error, then releases the request so Update can start the next queued read.
        /// </summary>
        IEnumerator LoadSceneSoundAreaFileCoroutine(string strSceneName)
        {
            string strDynamicFilePath = GetSoundAreaFilePath(strSceneName, true);
            if (strDynamicFilePath.Contains("://"))
            {
                yield return m_WWW;

                // Waits a second time if the request is still not done after the first yield.
                if (!m_WWW.isDone)
                {
                    yield return m_WWW;
                }

                if (string.IsNullOrEmpty(m_WWW.error))
                {
                    MemoryStream memoryStream = new MemoryStream(m_WWW.bytes);
                    LoadSceneSoundAreaInfo(memoryStream);
                }
                else
                {
                    UnityEngine.Debug.LogWarning(m_WWW.error);
                }

                this.ReleaseWWW();
            }
        }

        /// <summary>
        /// Disposes the request and clears m_bWWWLoading. m_WWW itself is not set to null, and the
        /// next ProcessWWWLoad replaces it.
        /// </summary>
        void ReleaseWWW()
        {
            if(m_WWW != null)
            {
                m_WWW.Dispose();
            }

            m_bWWWLoading = false;
        }

        /// <summary>
        /// Starts the bundle load of the current scene's dynamic data unless it is already marked
        /// loaded; it returns whatever the bundle request returns.
        /// </summary>
        private bool LoadDynamicSceneData()
        {
            bool bRet = false;
            string strSceneFileName = string.Empty;

            if (null == m_sceneDynamicObjectManagerEX)
            {
                return bRet;
            }

            if (m_sceneDynamicObjectManagerEX.m_dataLoaded)
            {
                return bRet;
            }

            strSceneFileName = this.GetCurrentSceneFileName();

            bRet = LoadDynamicSceneBinDataFromBundle(strSceneFileName);

            return bRet;
        }

        /// <summary>
        /// Mask version of the WWW coroutine. It parses the bytes when the request has no error and
        /// releases the request either way; it waits once and logs nothing on error.
        /// </summary>
        IEnumerator LoadSceneMaskFileCoroutine(string strSceneName)
        {
            string strDynamicFilePath = this.GetMaskFilePath(strSceneName, true);
            if (strDynamicFilePath.Contains("://"))
            {
                yield return m_WWW;

                if (string.IsNullOrEmpty(m_WWW.error))
                {
                    MemoryStream memoryStream = new MemoryStream(m_WWW.bytes);
                    LoadSceneMaskInfo(memoryStream);
                }
                ReleaseWWW();
            }
        }
        #endregion

        #region 动态场景文件
        /// <summary>
        /// Pushes the dynamic-file coroutine onto the job queue; ProcessWWWLoad calls this right
        /// after creating m_WWW.
        /// </summary>
        private void LoadDynamicSceneData(string strSceneName)
        {
            IResourceManager resMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
            CoroutineJobQueue jobQueue = resMgr.GetResourceLoadingCoroutineJobQueue();
            jobQueue.PushJob(LoadDynamicSceneFile, strSceneName);
        }

        IEnumerator LoadDynamicSceneFile(object jobParam)
        {
            string strSceneName = jobParam as string;
            IEnumerator numerator = LoadDynamicSceneFileCoroutine(strSceneName);
            while (true)
            {
                if (!numerator.MoveNext())
                {
                    yield break;
                }

                yield return numerator.Current;
            }
        }

        /// <summary>
        /// On a good WWW result the bytes are parsed; if parsing succeeds, the file is marked
        /// present, preloading starts and m_dataLoaded is set. A WWW error marks the file absent.
        /// The request is released in both cases.
        /// </summary>
        IEnumerator LoadDynamicSceneFileCoroutine(string strSceneName)
        {
            if (null == m_sceneDynamicObjectManagerEX)
            {
                yield break;
            }

            string strDynamicFilePath = m_sceneDynamicObjectManagerEX.GetDynamicFilePath(strSceneName, true);

            if (strDynamicFilePath.Contains("://"))
            {
                yield return m_WWW;

                if (!m_WWW.isDone)
                {
                    yield return m_WWW;
                }

                if (string.IsNullOrEmpty(m_WWW.error))
                {
                    MemoryStream memoryStream = new MemoryStream(m_WWW.bytes);
                    if (null != m_sceneDynamicObjectManagerEX)
                    {
                        if (m_sceneDynamicObjectManagerEX.LoadStreamData(memoryStream))
                        {
                            m_sceneDynamicObjectManagerEX.m_HasDynamicFile = true;
                            m_sceneDynamicObjectManagerEX.PreLoadScene();
                            m_sceneDynamicObjectManagerEX.m_dataLoaded = true;
                        }
                    }
                }
                else
                {
                    m_sceneDynamicObjectManagerEX.m_HasDynamicFile = false;
                }

                this.ReleaseWWW();
            }
        }

        /// <summary>
        /// 动态文件采用AssetsBundle形式的加载
        /// </summary>
        /// <param name="strSceneName"></param>
        /// <returns></returns>
        private bool LoadDynamicSceneBinDataFromBundle(string strSceneName, bool bPreLoad = true)
        {
            bool bRet = false;

            if (null == m_sceneDynamicObjectManagerEX)
            {
                return bRet;
            }

            // bPreLoad travels with the request so the file fallback in OnDynamicDataLoadFinished
            // can pass it on; the bundle success path there preloads without checking it.
            DynamicBundleData data = new DynamicBundleData();
            data.m_type = eSceneBinType.DynamicSceneEX;
            data.m_dataName = strSceneName;
            data.m_bPreload = bPreLoad;

            string strBundlePath = m_sceneDynamicObjectManagerEX.GetDynamicFilePathForBundle(strSceneName);

            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (null == resMgr)
            {
                return bRet;
            }

            resMgr.LoadResource(strBundlePath, typeof(object), OnDynamicDataLoadFinished, data, true);

            return bRet;
        }

        private bool LoadDynamicSceneBinData(string strSceneName, bool bPreLoad = true)
        {
            bool bRet = false;

            if (null == m_sceneDynamicObjectManagerEX)
            {
                return bRet;
            }

            string strDynamicFilePath = m_sceneDynamicObjectManagerEX.GetDynamicFilePath(strSceneName, true);
            if (strDynamicFilePath.Contains("://"))
            {
                AddLoadBin(eSceneBinType.DynamicSceneEX, strDynamicFilePath);
                return bRet;
            }

            strDynamicFilePath = m_sceneDynamicObjectManagerEX.GetDynamicFilePath(strSceneName);
            if (File.Exists(strDynamicFilePath))
            {
                FileStream fileStream = new FileStream(strDynamicFilePath, FileMode.Open, FileAccess.Read);
                bRet = m_sceneDynamicObjectManagerEX.LoadStreamData(fileStream);
                m_sceneDynamicObjectManagerEX.m_HasDynamicFile = true;
                if (bPreLoad)
                {
                    m_sceneDynamicObjectManagerEX.PreLoadScene();
                    m_sceneDynamicObjectManagerEX.m_dataLoaded = true;
                }
            }
            else
            {
                m_sceneDynamicObjectManagerEX.m_HasDynamicFile = false;
            }

            return bRet;
        }
        #endregion

        /// <summary>
        /// Entries are appended, so reads run in the order they were requested.
        /// </summary>
        private void AddLoadBin(eSceneBinType type, string path)
        {
            if (m_lstWWWPaths != null)
            {
                LoadBinData data = new LoadBinData();
                data.m_path = path;
                data.m_type = type;
                m_lstWWWPaths.Add(data);
            }            
        }

        /// <summary>
        /// Creates the shared request for the entry's path, pushes the coroutine matching its type,
        /// then marks loading so Update waits. The coroutines get the current scene file name, not
        /// the path, and build their own path only to test for "://".
        /// </summary>
        private void ProcessWWWLoad(LoadBinData data)
        {
            if (data == null)
            {
                return;
            }

            m_WWW = new WWW(data.m_path);
            
            string strCurMapFileName = GetCurrentSceneFileName();
            switch (data.m_type)
            {
                case eSceneBinType.LayerMask:
                    LoadMask(strCurMapFileName);
                    break;
                case eSceneBinType.DynamicSceneEX:
                    if (null != m_sceneDynamicObjectManagerEX)
                    {
                        LoadDynamicSceneData(strCurMapFileName);
                    }
                    break;
                case eSceneBinType.SoundArea:
                    LoadSoundArea(strCurMapFileName);
                    break;
            }

            m_bWWWLoading = true;
        }

        /// <summary>
        /// Single completion handler for the three bundle requests. A null resource or an error
        /// sends each type to its file/WWW fallback; otherwise the TextAsset bytes are parsed in
        /// memory.
        /// </summary>
        void OnDynamicDataLoadFinished(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            DynamicBundleData dataCustom = (DynamicBundleData)customParam;
            if (null == customParam)
            {
                UnityEngine.Debug.Log("Error param!");
                return;
            }

            bool bNeedLoadWWW = false;
            if (resource == null || error != null)
            {
                bNeedLoadWWW = true;
            }

            switch(dataCustom.m_type)
            {
                case eSceneBinType.DynamicSceneEX:
                    {
                        if (bNeedLoadWWW == true)
                        {
                            LoadDynamicSceneBinData(dataCustom.m_dataName, dataCustom.m_bPreload);
                        }
                        else if (null != m_sceneDynamicObjectManagerEX)
                        {
                            // The bundle resource is read as the raw bytes of a TextAsset.
                            Byte[] bytes = (resource as TextAsset).bytes;
                            MemoryStream stream = new MemoryStream(bytes);
                            if (m_sceneDynamicObjectManagerEX.LoadStreamData(stream))
                            {
                                m_sceneDynamicObjectManagerEX.m_HasDynamicFile = true;
                                m_sceneDynamicObjectManagerEX.PreLoadScene();
                                m_sceneDynamicObjectManagerEX.m_dataLoaded = true;
                            }
                        }
                    }
                    break;
                case eSceneBinType.LayerMask:
                    {
                        if(bNeedLoadWWW == true)
                        {
                            LoadMaskFile(dataCustom.m_dataName);
                        }
                        else
                        {
                            Byte[] bytes = (resource as TextAsset).bytes;
                            MemoryStream stream = new MemoryStream(bytes);
                            LoadSceneMaskInfo(stream);
                        }
                    }
                    break;
                case eSceneBinType.SoundArea:
                    {
                        if (bNeedLoadWWW == true)
                        {
                            LoadSoundAreaFile(dataCustom.m_dataName);
                        }
                        else
                        {
                            Byte[] bytes = (resource as TextAsset).bytes;
                            MemoryStream stream = new MemoryStream(bytes);
                            if (null != stream)
                            {
                                LoadSceneSoundAreaInfo(stream);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Drops only the mask grid, so GetPosLayer returns 0 until a new mask is parsed; the sound
        /// grid and the mask header are kept.
        /// </summary>
        public void ClearData()
        {
            m_MaskFile = null;
        }

        /// <summary>
        /// Every m_fUpdateFre seconds it tests the hero's x/z against each zone circle and plays
        /// the zone's event when the hero first enters any zone.
        /// </summary>
        private void UpdateCheckSpeBGMusic()
        {
            if (m_lstCurMapMusic.Count <= 0)
            {
                return;
            }

            m_fLastUpdateTime += Time.deltaTime;
            if (m_fLastUpdateTime > m_fUpdateFre)
            {
                m_fLastUpdateTime = 0.0f;

                IAudioManager audioMng = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);
                if (audioMng == null)
                {
                    return;
                }

                IActorManager actorMng = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                if (actorMng == null)
                {
                    return;
                }

                SceneActor heroActor = actorMng.GetHero() as SceneActor;
                if (heroActor == null)
                {
                    return;
                }

                bool bLeaveAll = true;
                for (int i = 0; i < m_lstCurMapMusic.Count; ++i)
                {
                    pelnelix.SpeBGMusic oBgm = m_lstCurMapMusic[i];
                    // Zone positions and radii are stored in hundredths; example: iPosX 12000,
                    // iPosZ 8000 and iR 500 give a circle at (120, 80) with radius 5.
                    Vector2 posCenter = new Vector2(oBgm.iPosX / 100.0f, oBgm.iPosZ / 100.0f);
                    Vector2 subVec = new Vector2(heroActor.position.x, heroActor.position.z) - posCenter;
                    float fMag = subVec.sqrMagnitude;
                    float fR = oBgm.iR / 100.0f;
                    
                    // Compares squared distance with squared radius, so no square root is needed.
                    // Example: a hero at (123, 84) gives 9 + 16 = 25, which is not below 25, so
                    // the hero is outside.
                    if (fMag <fR*fR)
                    {

                        bLeaveAll = false;
                        if (!m_bIsInSpeMusicR)
                        {
                            m_bIsInSpeMusicR = true;

                            string musicEventName = audioMng.GetSpeMusicEventName(oBgm.szBGMusicEventName);
                            if (!string.IsNullOrEmpty(musicEventName))
                            {
                                audioMng.PlayEvent(musicEventName);
                            }
                        }

                        // Stops at the first zone that contains the hero; later zones are not
                        // checked.
                        break;
                    }
                }

                // The flag is reset only when the hero is outside every zone, so moving from one
                // zone straight into another plays nothing new.
                if (bLeaveAll && m_bIsInSpeMusicR)
                {
                    m_bIsInSpeMusicR = false;
                }
            } 
        }

        // <summary>
        /// 根据坐标获取声音区域的值
        /// </summary>
        public int GetSoundAreaValue(Vector3 pos)
        {
            // Returns 0 when no sound grid is loaded or the position is off the grid.
            int result = 0;
            if (m_SoundAreaFile != null)
            {
                // 计算索引
                int iX = (int)pos.x;
                int iZ = (int)pos.z;
                // The truncated position must lie in [Start, Start + Count) on both axes. Example:
                // StartX 100, XCount 50 and pos.x 120.7 give iX 120 and column 20, while pos.x 150
                // is outside.
                if (iX >= m_soundAreaHeader.m_StartX && iX < (m_soundAreaHeader.m_StartX + m_soundAreaHeader.m_XCount)
                    && iZ >= m_soundAreaHeader.m_StartZ && iZ < (m_soundAreaHeader.m_StartZ + m_soundAreaHeader.m_ZCount))
                {
                    result = m_SoundAreaFile[iZ - m_soundAreaHeader.m_StartZ][iX - m_soundAreaHeader.m_StartX];
                }
            }

            return result;
        }

        #region QuestLoadingScene
        /// <summary>
        /// Handles a move within the same map. Listeners are told, static teleporters for curScene
        /// are created again, and begin and end map change run back to back with no loading in
        /// between.
        /// </summary>
        public void OnSameMapTransition(ENMGameState preState, ENMGameState state, int preScene, int curScene)
        {
            if (SameMapTransitionCallBack != null)
            {
                SameMapTransitionCallBack.Invoke(preState, state, preScene, curScene);
            }

            m_sceneTeleporterManager.CreateSceneStaticTeleporters(curScene);

            OnBeginMapChange(preState, state, preScene, curScene);
            OnEndMapChange(preState, state, preScene, curScene);
        }

        /// <summary>
        /// Also called from OnBeginGameStateChange. Leaving the rest map fires LeaveRestState, and
        /// player AI is disabled on every map change.
        /// </summary>
        public void OnBeginMapChange(ENMGameState preState, ENMGameState state, int preScene, int curScene)
        {
            if (BeginMapChangeCallBack!= null)
            {
                BeginMapChangeCallBack.Invoke(preState, state, preScene, curScene);
            }

            // Fires only when the map really changes and the previous map is the rest map.
            if (preScene != curScene && preScene == RestModSys.m_iRestMapID && LeaveRestState != null)
            {
                LeaveRestState.Invoke();
            }

            IAISys aiSys = (IAISys)GameKernel.Get(EServiceType.AISys);
            if (aiSys != null)
            {
                aiSys.DisablePlayerAI();
            }
        }

        public void OnEndMapChange(ENMGameState preState, ENMGameState state, int preScene, int curScene)
        {
            if (EndMapChangeCallBack != null)
            {
                EndMapChangeCallBack.Invoke(preState, state, preScene, curScene);
            }

            if (preScene != curScene && curScene == RestModSys.m_iRestMapID && EnterRestState != null)
            {
                EnterRestState.Invoke();
            }

            // Reads the country ID through the registered scene manager service rather than
            // through this instance.
            ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (sceneMgr != null)
            {
                int iCountryID = sceneMgr.GetSceneCountryID();
                ReportService.GetInstance().ReportScene(curScene, iCountryID);
            }

            if (MonoSingleton<HDebugHelper>.Instance != null)
            {
                // Records -1 as the country when no scene manager service is registered.
                int iCountryID = sceneMgr == null ? -1 : sceneMgr.GetSceneCountryID();
                MonoSingleton<HDebugHelper>.Instance.AddSceneRecord("Scene:" + curScene.ToString() + ", Country:" + iCountryID.ToString());
            }
        }

        /// <summary>
        /// Forwards to the dynamic object manager; radii of -1 are passed through unchanged.
        /// </summary>
        public void PreloadScene(Vector3 pos, bool bMoveToPos, bool Async, int iMaxRadius = -1, int iPreLoadRadius = -1, int iLOD0Radius = -1, int iLOD1Radius = -1, int iLOD2Radius = -1, int iDynamicRadius = -1)
        {
            if(null != m_sceneDynamicObjectManagerEX)
            {
                m_sceneDynamicObjectManagerEX.PreLoadScene(pos, bMoveToPos, Async, iMaxRadius, iPreLoadRadius, iLOD0Radius, iLOD1Radius, iLOD2Radius, iDynamicRadius);
            }
        }

        public void SetDynamicSceneUpdatePause(bool bPause)
        {
            if(m_sceneDynamicObjectManagerEX != null)
                m_sceneDynamicObjectManagerEX.SetSceneUpdatePause(bPause);
        }

        /// <summary>
        /// Forwards to the manager's own handler, then retries the dynamic data load if it never
        /// completed.
        /// </summary>
        public void ExceptionExcute()
        {
            if (null != m_sceneDynamicObjectManagerEX)
            {
                m_sceneDynamicObjectManagerEX.ExceptionExcute();
            }
            if (m_sceneDynamicObjectManagerEX != null && !m_sceneDynamicObjectManagerEX.m_dataLoaded)
            {
                LoadDynamicSceneData();
            }
        }
        #endregion 阿拉德

        #region server disconnect related
        /// <summary>
        /// Losing the game server connection clears all dynamic safe areas, and the next notices
        /// rebuild them.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                m_DynamicSafeAreaMask = 0;
            }            
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
        }

        /// <summary>
        /// After a game server reconnect, dynamic teleporters and dynamic obstacles are cleared.
        /// </summary>
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr && m_sceneTeleporterManager != null)
            {
                m_sceneTeleporterManager._ClearSceneDynamicTeleporters();
            }

            if (type == eYlmConnectorType.GameSvr && m_sceneDynamicObstacleManager != null)
            {
                m_sceneDynamicObstacleManager.ClearDynamicObstacles();
            }
        }
        #endregion

        /// <summary>
        /// Returns false when the manager is missing.
        /// </summary>
        public bool HasDynamicSceneData()
        {
            bool bRet = false;

            if (null != m_sceneDynamicObjectManagerEX)
            {
                bRet = m_sceneDynamicObjectManagerEX.m_HasDynamicFile;
            }

            return bRet;
        }

        /// <summary>
        /// Sets the present flag back to true, undoing the false set after a failed file or WWW
        /// load.
        /// </summary>
        public void ResetDynamicSceneDataFlag()
        {
            if(null != m_sceneDynamicObjectManagerEX)
            {
                m_sceneDynamicObjectManagerEX.m_HasDynamicFile = true;
            }
        }

        /// <summary>
        /// Plays the current scene's music event and stores its ID, replacing the stored one.
        /// </summary>
        public void PlayCurSceneBGMusic()
        {
            IAudioManager audioMng = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);
            if (audioMng != null)
            {
                string musicEvent = GetCurrentSceneMusicEventName();
                m_nCurrentPlayingSceneMusicID = audioMng.PlayEvent(musicEvent, null);
            }
        }

    }
}
