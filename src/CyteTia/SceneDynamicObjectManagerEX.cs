/*
 * Streams a grid-partitioned scene: a binary file lists placed prefab objects per grid cell and
 * per layer, and this manager loads, shows, hides and frees them around the hero. LoadStreamData
 * builds the cell grid and fills each cell's layer lists. Then, about every 0.2 seconds, Update
 * maps the hero position to a center cell and asks the native CyteTia library which cells and LOD
 * layers fall inside the configured radii. It switches the cell sub-roots on or off and queues
 * missing objects in m_WaitLoadList, which CheckWaitLoadList drains a few per frame. PreLoadScene
 * builds m_PreLoadList instead and feeds it in batches, after which OnPreLoadOK can move the hero
 * and close the loading panel. Radii live both in fields and in native state, SetCheckRadias keeps
 * the two in step, and bUpdateDirty forces the next view check to recompute.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using UnityEngine;

namespace CyteTia
{

    /// <summary>
    /// Owns the per-cell data (m_DynamicSceneData, stored row by row), the object queues and the
    /// loaded-object table keyed by object index. Init must run before any loading, and
    /// ReleaseSceneData or UnInit undo what loading built.
    /// </summary>
    public class SceneDynamicObjectManagerEX
    {
        #region DLL function
        /// <summary>
        /// Entry points in the native CyteTia library; the part visibility calculation runs there,
        /// and this class only pushes radii in and reads results back.
        /// </summary>
        [DllImport("CyteTia")]
        public static extern void ReleaseAllPartCheckInfo();

        /// <summary>
        /// Read after the native CheckEnablePart call, with index running from 0 up to the number
        /// of clipped window cells; the caller skips entries whose m_Index is -1.
        /// </summary>
        [DllImport("CyteTia")]
        public static extern PartCheckInfo GetPartCheckInfo(int index);

        [DllImport("CyteTia")]
        public static extern SceneEnableRadius GetSceneEnableRadius();

        /// <summary>
        /// SetCheckRadias pushes the same radii here, so the native check uses the values held in
        /// the fields.
        /// </summary>
        [DllImport("CyteTia")]
        public static extern void SetSceneEnableRadius(SceneEnableRadius radiuses);

        /// <summary>
        /// Takes the center cell and the grid size; its per-cell results are then fetched one at a
        /// time with GetPartCheckInfo.
        /// </summary>
        [DllImport("CyteTia")]
        public static extern void CheckEnablePart(int middlePartX, int middlePartZ, int xMaxCount, int zMaxCount);

        #endregion
        
        #region member variable

        /// <summary>
        /// Part check results for the current window, copied from native code; they decide which
        /// cells are shown, which layers are queued for loading, and which objects
        /// ReleaseUnusedSceneObject keeps.
        /// </summary>
        List<PartCheckInfo> m_lstEnablePartIndex = new List<PartCheckInfo>();

        bool m_isInited = false;
        /// <summary>
        /// Radii are counted in cells around the hero's cell; these defaults hold until
        /// SetCheckRadias replaces them, which Init does when the performance detector is
        /// available.
        /// </summary>
        int m_preloadRadius = 3;
        int m_MaxRadius = 2;
        int m_enableLOD0Radius = 2;
        int m_enableLOD1Radius = 2;
        int m_enableLOD2Radius = 1;
        /// <summary>
        /// Each disable radius is kept at the enable radius plus one, so a LOD layer switches off
        /// one cell further out than it switches on, and a hero on a cell border does not flip it
        /// every check.
        /// </summary>
        int m_DisableLOD0Radius = 2;
        int m_DisableLOD1Radius = 2;
        int m_DisableLOD2Radius = 2;
        int m_enableDynamicRadius = 2;
        /// <summary>
        /// Set by both PreLoadScene overloads; OnPreLoadOK then moves the hero to m_PreloadPos and
        /// clears it.
        /// </summary>
        bool m_bMoveToPreloadPos = false;
        bool m_bAsyncPreLoadScene = false;
        /// <summary>
        /// Set by PreLoadScene(Vector3, ...) to defer StartPreLoad; Update waits one extra frame
        /// using frameCount before starting it.
        /// </summary>
        public bool bNextFramePreLoad = false;
        /// <summary>
        /// While this is not NONE, Update skips the regular view check; ASYNC also makes Update
        /// feed another preload batch each frame.
        /// </summary>
        public PreLoadType PreLoading = PreLoadType.NONE;
        /// <summary>
        /// True while a CheckWaitLoadList batch is outstanding; Update returns early while it is
        /// set, so no new view checks run.
        /// </summary>
        public bool bLoading = false;
        /// <summary>
        /// Gate for Update and for PreLoadScene(Vector3, ...); ReleaseSceneData resets it to false.
        /// </summary>
        public bool m_dataLoaded = false;

        /// <summary>
        /// Center cell of the last built window; -1 cannot match a real cell, so the first check
        /// after a reset always rebuilds.
        /// </summary>
        int m_curPartX = -1;
        int m_curPartZ = -1;
        /// <summary>
        /// Header read from the stream; its grid origin, cell size and cell counts map world
        /// positions to cells and bound every cell index.
        /// </summary>
        ExportHeadData m_headData = new ExportHeadData();
        public int m_preLoadedCount = 0;
        public Transform m_DynamicRoot = null;
        Camera m_mainCamera = null;
        /// <summary>
        /// Counts up from -m_timerInterval; the view check runs once it passes zero, so with the
        /// default interval about every 0.2 seconds.
        /// </summary>
        float m_timer = 0;
        Vector3 m_PreloadPos = Vector3.zero;
        bool m_bPause = false;
        /// <summary>
        /// Next position in m_PreLoadList that PreLoadUpdate will start.
        /// </summary>
        int preLoadIndex = 0;
        /// <summary>
        /// -1 means the one-frame wait before a deferred preload has not begun yet.
        /// </summary>
        int frameCount = -1;
        float m_timerInterval = 0.2f;

        /// <summary>
        /// Object index to prefab path for objects already handed to the resource manager by
        /// PrefetchScenePart; it stops the same object being requested twice.
        /// </summary>
        Dictionary<int, string> m_dictPreLoadObj = new Dictionary<int, string>();

        IResourceManager m_resourceMgr = null;
        IActorManager m_actorMgr = null;
        /// <summary>
        /// Looked up from the game kernel on first use and cached afterwards.
        /// </summary>
        public IActorManager ActorMgr
        {
            get
            {
                if (m_actorMgr == null)
                {
                    m_actorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                }
                return m_actorMgr;
            }
        }

        public int GetHeadVersion()
        {
            return m_headData.m_version;
        }

        /// <summary>
        /// Cached Camera.main; fetched again whenever the cached reference compares as null, for
        /// example after the camera object was destroyed.
        /// </summary>
        public Camera MainCamera
        {
            get
            {
                if (m_mainCamera == null)
                {
                    m_mainCamera = Camera.main;
                }
                return m_mainCamera;
            }
        }

        /// <summary>
        /// Batch cap: PrefetchScenePart stops at this many requests, while the &lt;= test in
        /// CheckWaitLoadList lets one more start per call.
        /// </summary>
        int m_MaxLoadCount = 5;

        /// <summary>
        /// Objects of the current preload, in the order they are started.
        /// </summary>
        public List<SceneLoadData> m_PreLoadList = new List<SceneLoadData>();
        /// <summary>
        /// Objects queued for creation; CheckWaitLoadList takes them from the front.
        /// </summary>
        public List<SceneLoadData> m_WaitLoadList = new List<SceneLoadData>();
        /// <summary>
        /// Loaded objects keyed by object index; ReleasePartLayerData and ReleaseSceneData remove
        /// entries.
        /// </summary>
        public Dictionary<int, SceneLoadData> m_LoadedObj = new Dictionary<int, SceneLoadData>();
        public Dictionary<string, int> m_dicTextureReferences = new Dictionary<string, int>();
        public Dictionary<string, int> m_dicMeshReferences = new Dictionary<string, int>();
        /// <summary>
        /// One SubScenePart per grid cell, at index z * XMaxCount + x.
        /// </summary>
        public List<SubScenePart> m_DynamicSceneData = new List<SubScenePart>();
        public bool m_HasDynamicFile = true;
        /// <summary>
        /// -1 while no preload is set up; StartPreLoad sets it to the list size, and 0 then means
        /// an empty preload that finishes at once.
        /// </summary>
        public int m_preLoadMaxCount = -1;
        
        /// <summary>
        /// Forces CheckEnablePart to rebuild the window even when the center cell is unchanged.
        /// </summary>
        public bool bUpdateDirty = true;

        /// <summary>
        /// Number of creations started by the last CheckWaitLoadList call; compared with
        /// m_loadCount to decide when bLoading clears.
        /// </summary>
        public int m_maxLoadCountPerFrame;
        public int m_loadCount;
        /// <summary>
        /// Stamped on each new SceneLoadData as m_SceneIndex.
        /// </summary>
        public int m_NewSceneCounter;

        /// <summary>
        /// Reused by GetObjectPahtFromBinData so building each path does not allocate a new
        /// builder.
        /// </summary>
        StringBuilder m_StringBuilder = new StringBuilder();
        /// <summary>
        /// Shader name to a list of texture property names, filled by Init and cleared by UnInit.
        /// </summary>
        public Dictionary<string, List<string>> m_dicShaderTexs = new Dictionary<string, List<string>>();
        #endregion

        #region function

        #region 接口
        /// <summary>
        /// Runs once until UnInit. Dictionary.Add throws on an existing key, so the m_isInited
        /// guard also keeps the shader table from being filled twice.
        /// </summary>
        public void Init()
        {
            if (m_isInited)
            {
                return;
            }

            // Each block registers one shader with its texture property names; seven shaders are
            // registered in all.
            List<string> listT4MMobile = new List<string>();
            listT4MMobile.Add("_Splat0");
            listT4MMobile.Add("_Splat1");
            listT4MMobile.Add("_Splat2");
            listT4MMobile.Add("_Splat3");
            listT4MMobile.Add("_Control");
            listT4MMobile.Add("_MainTex");
            m_dicShaderTexs.Add("T4MShaders/ShaderModel2/MobileLM/T4M 4 Textures for Mobile", listT4MMobile);

            List<string> listT4MDiffuse = new List<string>();
            listT4MDiffuse.Add("_Splat0");
            listT4MDiffuse.Add("_Splat1");
            listT4MDiffuse.Add("_Splat2");
            listT4MDiffuse.Add("_Splat3");
            listT4MDiffuse.Add("_Control");
            listT4MDiffuse.Add("_MainTex");
            m_dicShaderTexs.Add("T4MShaders/ShaderModel2/Diffuse/T4M 4 Textures", listT4MDiffuse);

            List<string> listWaterReflect = new List<string>();
            listWaterReflect.Add("_FresnelMap");
            listWaterReflect.Add("_NormalMap");
            m_dicShaderTexs.Add("CyteTia/WaterReflectStaticEnv", listWaterReflect);

            List<string> listEffectTwoTexVertexColor = new List<string>();
            listEffectTwoTexVertexColor.Add("_MainTex");
            listEffectTwoTexVertexColor.Add("_SecondTex");
            m_dicShaderTexs.Add("CyteTia/EffectTwoTexVertexColor", listEffectTwoTexVertexColor);

            List<string> listEffectTwoTex = new List<string>();
            listEffectTwoTex.Add("_MainTex");
            listEffectTwoTex.Add("_SecondTex");
            m_dicShaderTexs.Add("CyteTia/EffectTwoTex", listEffectTwoTex);

            List<string> listEffectTwoTexBlend = new List<string>();
            listEffectTwoTexBlend.Add("_MainTex");
            listEffectTwoTexBlend.Add("_SecondTex");
            m_dicShaderTexs.Add("CyteTia/EffectTwoTexBlend", listEffectTwoTexBlend);

            List<string> listEffectTwoTexBlendVertexColor = new List<string>();
            listEffectTwoTexBlendVertexColor.Add("_MainTex");
            listEffectTwoTexBlendVertexColor.Add("_SecondTex");
            m_dicShaderTexs.Add("CyteTia/EffectTwoTexBlendVertexColor", listEffectTwoTexBlendVertexColor);

            // Radii come from the current graphic quality settings when the performance detector
            // exists; otherwise the field defaults stay and nothing is pushed to the native side
            // here.
            IPerformanceDetector performanceMgr = CyteTia.Framework.GameKernel.Get<IPerformanceDetector>(EServiceType.PerformanceDetector);
            if (performanceMgr != null)
            {
                GraphicQualitySettings curGraphicSettings = performanceMgr.GetCurrentGraphicQualitySettings();
                //to read item from GraphicSetting.xml
                SetCheckRadias(curGraphicSettings.m_nSceneMaxVisibleRadius,
                    curGraphicSettings.m_nScenePreLoadRadius,
                    curGraphicSettings.m_nSceneLOD0VisibleRadius,
                    curGraphicSettings.m_nSceneLOD1VisibleRadius,
                    curGraphicSettings.m_nSceneLOD2VisibleRadius,
                    curGraphicSettings.m_nSceneDynamicVisibleRadius);
            }

            // Kept for constructing every new SceneLoadData.
            m_resourceMgr = CyteTia.Framework.GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            m_isInited = true;
        }

        /// <summary>
        /// Frees all loaded data first, then drops the cell list and the shader table so a later
        /// Init can fill them again.
        /// </summary>
        public void UnInit()
        {
            ReleaseSceneData();
            if (m_DynamicSceneData != null)
            {
                m_DynamicSceneData.Clear();
            }
            if (m_dicShaderTexs != null)
            {
                m_dicShaderTexs.Clear();
            }
            m_isInited = false;
        }

        public bool IsInited()
        {
            return m_isInited;
        }


        /// <summary>
        /// Destroys every loaded, waiting and preloading object and resets all loading state, so
        /// LoadStreamData and the view check start from scratch afterwards.
        /// </summary>
        public void ReleaseSceneData()
        {
            if (m_dicTextureReferences != null)
            {
                m_dicTextureReferences.Clear();
            }
            if (m_dicMeshReferences != null)
            {
                m_dicMeshReferences.Clear();
            }

            // Cells are cleared but stay in the list; LoadStreamData clears and rebuilds the list
            // anyway.
            if (m_DynamicSceneData != null)
            {
                for (int i = 0; i < m_DynamicSceneData.Count; i++)
                {
                    SubScenePart part = m_DynamicSceneData[i];
                    if (part != null)
                    {
                        part.Clear();
                    }
                }
            }
            if (m_LoadedObj != null)
            {
                // Every entry is destroyed during the walk and the table emptied only afterwards,
                // since removing entries while enumerating a Dictionary throws.
                System.Collections.IDictionaryEnumerator e = m_LoadedObj.GetEnumerator();
                while (e.MoveNext())
                {
                    SceneLoadData lData = (SceneLoadData)e.Value;
                    if (lData != null)
                    {
                        lData.Destroy();
                    }
                }
                m_LoadedObj.Clear();
            }
            if (m_WaitLoadList != null && m_WaitLoadList.Count > 0)
            {
                for (int i = 0; i < m_WaitLoadList.Count; i++)
                {
                    if (m_WaitLoadList[i] != null)
                    {
                        m_WaitLoadList[i].Destroy();
                    }
                }
                m_WaitLoadList.Clear();
            }
            if (m_PreLoadList != null && m_PreLoadList.Count > 0)
            {
                for (int i = 0; i < m_PreLoadList.Count; i++)
                {
                    if (m_PreLoadList[i] != null)
                    {
                        m_PreLoadList[i].Destroy();
                    }
                }
                m_PreLoadList.Clear();
            }
            // m_preLoadMaxCount -1 marks that no preload is set up, and cell -1 makes the next
            // view check rebuild its window.
            m_dataLoaded = false;
            m_preLoadedCount = 0;
            m_preLoadMaxCount = -1;

            m_bMoveToPreloadPos = false;
            bNextFramePreLoad = false;
            m_curPartX = -1;
            m_curPartZ = -1;

            bLoading = false;
            m_lstEnablePartIndex.Clear();
            if (m_dictPreLoadObj != null)
            {
                m_dictPreLoadObj.Clear();
            }
        }

        /// <summary>
        /// Frees the Dynamic and LOD objects of every cell except those inside the current window,
        /// and does nothing at all when the header version is 0x2710.
        /// </summary>
        public void ReleaseUnusedSceneObject()
        {
            if (m_headData.m_version == 0x2710)
            {
                return;
            }
            if (m_DynamicSceneData != null)
            {
                // Objects of the enabled cells are flagged first so ReleasePartLayerData keeps
                // them, and the flag is cleared afterwards so it does not protect them in a later
                // release.
                SetDontDestroyFlag(true);
                for (int i = 0; i < m_DynamicSceneData.Count; i++)
                {
                    SubScenePart part = m_DynamicSceneData[i];
                    ReleasePartLayerData(part, eDynamicSceneLayerDef.Dynamic);
                    ReleasePartLayerData(part, eDynamicSceneLayerDef.LOD0);
                    ReleasePartLayerData(part, eDynamicSceneLayerDef.LOD1);
                    ReleasePartLayerData(part, eDynamicSceneLayerDef.LOD2);
                }
                SetDontDestroyFlag(false);
            }
        }

        public void SetSceneUpdatePause(bool bValue)
        {
            m_bPause = bValue;
        }

        /// <summary>
        /// Stores the radii in the fields and mirrors the same set into native state. Each disable
        /// radius is derived as enable radius plus one: LOD1 radius 2 means the layer is enabled
        /// within 2 cells and disabled from 3 cells.
        /// </summary>
        public void SetCheckRadias(int iMaxRadius, int iPreLoadRadius, int LOD0Radius, int iLOD1Radius, int iLOD2Radius, int iDynamicRadius)
        {
            m_MaxRadius = iMaxRadius;
            m_preloadRadius = iPreLoadRadius;
            m_enableLOD0Radius = LOD0Radius;
            m_enableLOD1Radius = iLOD1Radius;
            m_enableLOD2Radius = iLOD2Radius;
            m_enableDynamicRadius = iDynamicRadius;

            m_DisableLOD0Radius = m_enableLOD0Radius + 1;
            m_DisableLOD1Radius = m_enableLOD1Radius + 1;
            m_DisableLOD2Radius = m_enableLOD2Radius + 1;

            SceneEnableRadius radiuses = new SceneEnableRadius();
            radiuses.m_MaxRadius = iMaxRadius;
            radiuses.m_preloadRadius = iPreLoadRadius;
            radiuses.m_enableLOD0Radius = LOD0Radius;
            radiuses.m_enableLOD1Radius = iLOD1Radius;
            radiuses.m_enableLOD2Radius = iLOD2Radius;
            radiuses.m_enableDynamicRadius = iDynamicRadius;
            radiuses.m_DisableLOD0Radius = radiuses.m_enableLOD0Radius + 1;
            radiuses.m_DisableLOD1Radius = radiuses.m_enableLOD1Radius + 1;
            radiuses.m_DisableLOD2Radius = radiuses.m_enableLOD2Radius + 1;

            SetSceneEnableRadius(radiuses);
            // Makes the next CheckEnablePart rebuild the window with the new sizes even if the
            // hero has not changed cell.
            bUpdateDirty = true;
        }

        /// <summary>
        /// Per-frame driver. Its checks run in a fixed order: deferred preload start, then loaded
        /// data, then a preload in progress, then an outstanding batch; only after these come the
        /// timed view check and the drain of the wait list.
        /// </summary>
        public void Update()
        {
            if (bNextFramePreLoad)
            {
                // The first frame after the request only moves frameCount from -1 to 0. The next
                // frame resets it and starts the preload with separate number 1, which makes
                // PreLoadUpdate start the whole list in one call.
                if (frameCount < 0)
                {
                    frameCount++;
                    return;
                }
                else
                {
                    frameCount = -1;
                    StartPreLoad(1, m_bAsyncPreLoadScene);
                    bNextFramePreLoad = false;
                }
                return;
            }

            if (!m_dataLoaded)
            {
                return;
            }
            // A SYNC preload started every item in StartPreLoad and only waits here; an ASYNC one
            // gets another batch each frame.
            if (PreLoading != PreLoadType.NONE)
            {
                if (PreLoading == PreLoadType.ASYNC)
                {
                    PreLoadUpdate(ValueUtl.m_DynamicSceneLoadingSeperated);
                }
                return;
            }

            if (bLoading)
            {
                return;
            }
            // The timer is rearmed to -m_timerInterval after each check. While paused it keeps
            // growing, so the check runs on the first frame after unpausing.
            m_timer += Time.deltaTime;
            if (m_timer > 0 && !m_bPause)
            {
                m_timer = -m_timerInterval;
                SceneActor hero = ActorMgr.GetHero();
                bool result = false;
                if (hero != null)
                {
                    // CheckViewPart returns true only when the window was rebuilt (new center cell
                    // or dirty flag), so queuing and hiding run only then.
                    result = CheckViewPart(false, hero.position, true);
                }
                if (result)
                {
                    // Objects are queued for the newly enabled cells first, then the roots of
                    // cells and layers that fell out of range are switched off.
                    CheckLoadSceneResource();
                    SetDisablePart();
                }
            }

            // Runs on every frame that reaches this point, not only after a view check, starting
            // queued creations.
            CheckWaitLoadList();
        }

        /// <summary>
        /// Parses the binary scene file. Returns false without reading when m_dataLoaded is already
        /// set, when the cell list is missing, or when the stream is null or empty, and true after
        /// all records are read. A new DynamicSceneRoot replaces any earlier one even when the
        /// stream turns out to be empty.
        /// </summary>
        public bool LoadStreamData(System.IO.Stream inputStream)
        {
            bool bRet = false;

            if (m_dataLoaded)
            {
                return bRet;
            }
            if (!m_isInited)
            {
                Init();
            }

            if (m_DynamicSceneData == null)
            {
                return bRet;
            }

            if (m_DynamicRoot != null)
            {
                GameObject.Destroy(m_DynamicRoot.gameObject);
            }
            GameObject go = new GameObject("DynamicSceneRoot");
            // DontDestroyOnLoad keeps the root through Unity scene loads, so it is destroyed only
            // here when the next file is loaded.
            GameObject.DontDestroyOnLoad(go);
            m_DynamicRoot = go.transform;

            // 打开二进制文件工具
            if (inputStream != null)
            {
                // BinaryReader reads little-endian values and length-prefixed strings, so the file
                // must be written in that layout.
                System.IO.BinaryReader reader = new System.IO.BinaryReader(inputStream);
                if (reader != null && reader.BaseStream != null && reader.BaseStream.Length > 0)
                {
                    Vector3 tempVec3 = Vector3.zero;
                    //读头
                    m_headData.m_version = reader.ReadInt32();
                    // Header order after the version: grid origin X and Z, cell size X and Z, cell
                    // counts X and Z, then the record count, each an int32.
                    m_headData.m_StartX = reader.ReadInt32();
                    m_headData.m_StartZ = reader.ReadInt32();
                    m_headData.m_XUnit = reader.ReadInt32();
                    m_headData.m_ZUnit = reader.ReadInt32();
                    m_headData.m_XMaxCount = reader.ReadInt32();
                    m_headData.m_ZMaxCount = reader.ReadInt32();
                    m_headData.m_DataCount = reader.ReadInt32();

                    // Cells are created row by row with index k * XMaxCount + j; with XMaxCount 8,
                    // the cell at x 3, z 2 gets 19. The record's m_PartIndex is checked against
                    // the same count.
                    int maxPart = m_headData.m_XMaxCount * m_headData.m_ZMaxCount;
                    m_DynamicSceneData.Clear();
                    for (int k = 0; k < m_headData.m_ZMaxCount; k++)
                    {
                        for (int j = 0; j < m_headData.m_XMaxCount; j++)
                        {
                            SubScenePart part = new SubScenePart();
                            part.m_partIndex = k * m_headData.m_XMaxCount + j;
                            part.Init(this, j, k);
                            m_DynamicSceneData.Add(part);
                        }
                    }

                    // Each record holds a path string, then position, rotation, scale and center
                    // as three floats each, one more float, then the part, object and layer
                    // indices as int32.
                    for (int i = 0; i < m_headData.m_DataCount; i++)
                    {
                        DynamicSceneData dData = new DynamicSceneData();
                        dData.m_exportData = new ExportDynamicSceneData();
                        ExportDynamicSceneData data = dData.m_exportData;
                        String _path = reader.ReadString();
                        // The stored path is a relative name; it is turned into a prefab path
                        // under the current scene's folder.
                        data.m_path = GetObjectPahtFromBinData(_path);
                        tempVec3.x = reader.ReadSingle();
                        tempVec3.y = reader.ReadSingle();
                        tempVec3.z = reader.ReadSingle();
                        data.m_Position = tempVec3;
                        tempVec3.x = reader.ReadSingle();
                        tempVec3.y = reader.ReadSingle();
                        tempVec3.z = reader.ReadSingle();
                        data.m_Rotation = tempVec3;
                        tempVec3.x = reader.ReadSingle();
                        tempVec3.y = reader.ReadSingle();
                        tempVec3.z = reader.ReadSingle();
                        data.m_Scale = tempVec3;
                        tempVec3.x = reader.ReadSingle();
                        tempVec3.y = reader.ReadSingle();
                        tempVec3.z = reader.ReadSingle();
                        data.m_CenterPos = tempVec3;
                        data.m_radio = reader.ReadSingle();
                        data.m_PartIndex = reader.ReadInt32();
                        data.m_ObjectIndex = reader.ReadInt32();
                        data.m_LayerIndex = reader.ReadInt32();

                        //
                        // 10001 data
                        //
                        if (m_headData.m_version == 0x02711)
                        {
                            // Only this header version carries the extra block: a mesh path list,
                            // then, for each renderer, a material count and, for each material, a
                            // texture path list, each list led by its int32 count.
                            data.meshfilterCount = reader.ReadInt32();
                            for (int t = 0; t < data.meshfilterCount; ++t)
                                data.m_lstMeshPaths.Add(reader.ReadString());

                            data.m_MeshRendererCount = reader.ReadInt32();
                            for (int t = 0; t < data.m_MeshRendererCount; ++t)
                            {
                                ExportMeshRendererData rendererdata = new ExportMeshRendererData();
                                rendererdata.m_length = reader.ReadInt32();
                                data.m_lstExportRendererMaterials.Add(rendererdata);
                                for (int j = 0; j < rendererdata.m_length; ++j)
                                {
                                    ExportMaterialData materialData = new ExportMaterialData();
                                    materialData.m_length = reader.ReadInt32();
                                    materialData.m_texturepaths = new string[materialData.m_length];
                                    rendererdata.m_MaterialData.Add(materialData);
                                    for (int k = 0; k < materialData.m_length; ++k)
                                    {
                                        materialData.m_texturepaths[k] = reader.ReadString();
                                    }
                                }
                            }
                        }
                        //
                        // check data
                        //
                        if (data.m_PartIndex < maxPart)
                        {
                            // Only records with a part index below XMaxCount * ZMaxCount and a
                            // layer index below 6 are stored; the others are logged and dropped.
                            SubScenePart part = m_DynamicSceneData[data.m_PartIndex];
                            if (data.m_LayerIndex < 6)
                            {
                                part.m_lstDynamicSceneLayersData[data.m_LayerIndex].Add(dData);
                            }
                            else
                            {
                                Debug.Error("wrong layer Index:" + data.m_LayerIndex);
                            }
                        }
                        else
                        {
                            Debug.Error("wrong partIndex:" + data.m_PartIndex + "__MaxPart: " + maxPart);
                        }
                    }
                    // Closing the reader also closes the stream it reads from.
                    reader.Close();
                    bRet = true;
                }
                inputStream.Close();
            }
            return bRet;
        }

        /// <summary>
        /// Builds the preload list from the YUANJING and DIXING layers of every cell plus the
        /// current window around the hero's server position. It then starts feeding that list in
        /// batches, with PreLoading set to ASYNC.
        /// </summary>
        public void PreLoadScene()
        {
            m_PreLoadList.Clear();
            m_preLoadMaxCount = -1;
            if (m_DynamicSceneData != null)
            {
                for (int i = 0; i < m_DynamicSceneData.Count; i++)
                {
                    SubScenePart part = m_DynamicSceneData[i];
                    if ((part != null) && (part.m_lstDynamicSceneLayersData != null) && part.m_lstDynamicSceneLayersData.Count == (int)eDynamicSceneLayerDef.COUNT)
                    {
                        AddLayerToPreLoad(part, eDynamicSceneLayerDef.YUANJING);
                        AddLayerToPreLoad(part, eDynamicSceneLayerDef.DIXING);
                    }
                }
            }

            SceneActor hero = ActorMgr.GetHero();
            if (hero != null)
            {
                // The window is taken around the hero's server position, and the 3D point for that
                // position is where OnPreLoadOK places the hero once preloading ends.
                CheckViewPart(true, hero.serverPos, false);
                m_PreloadPos = Scene.Get3DPos(hero.serverPos, 1000);
                m_bMoveToPreloadPos = true;
            }
            PreLoading = PreLoadType.ASYNC;
            CheckLoadSceneResource(false);
            // The window's queued objects move into the preload list and the wait list is emptied,
            // so CheckWaitLoadList does not also start them.
            m_PreLoadList.AddRange(m_WaitLoadList.ToArray());
            m_WaitLoadList.Clear();
            StartPreLoad(ValueUtl.m_DynamicSceneLoadingSeperated, false);
        }

        /// <summary>
        /// Preloads the window around a given position using temporary radii; any radius argument
        /// of zero or less keeps the current value. Without loaded data it only moves the hero, if
        /// asked, and returns.
        /// </summary>
        public void PreLoadScene(Vector3 position, bool bMoveToPosAfterLoad, bool Async, int iMaxRadius = -1,
           int iPreLoadRadius = -1, int iLOD0Radius = -1, int iLOD1Radius = -1, int iLOD2Radius = -1, int iDynamicRadius = -1)
        {
            if (!m_dataLoaded)
            {
                if (bMoveToPosAfterLoad)
                {
                    SceneActor hero = ActorMgr.GetHero();
                    if (hero != null)
                    {
                        if (hero.NavAgent != null)
                        {
                            // The agent is disabled during the position write and enabled again
                            // afterwards; OnPreLoadOK moves the hero the same way.
                            hero.NavAgent.enabled = false;
                        }
                        hero.position = position;
                        if (hero.NavAgent != null)
                        {
                            hero.NavAgent.enabled = true;
                        }
                    }
                }
                return;
            }
            // The current radii are saved here and restored at the end, after the window has been
            // computed with the temporary ones.
            int iTempMaxRadius = m_MaxRadius;
            int iTempPreLoadRadius = m_preloadRadius;
            int iLOD0TempRadius = m_enableLOD0Radius;
            int iLOD1TempRadius = m_enableLOD1Radius;
            int iLOD2TempRadius = m_enableLOD2Radius;
            int iDynamicTempRadius = m_enableDynamicRadius;

            int iTemp00MaxRadius = iMaxRadius <= 0 ? m_MaxRadius : iMaxRadius;
            int iTemp00PreLoadRadius = iPreLoadRadius <= 0 ? m_preloadRadius : iPreLoadRadius;
            int iLOD00Radius = iLOD0Radius <= 0 ? m_enableLOD0Radius : iLOD0Radius;
            int iLOD11Radius = iLOD1Radius <= 0 ? m_enableLOD1Radius : iLOD1Radius;
            int iLOD22Radius = iLOD2Radius <= 0 ? m_enableLOD2Radius : iLOD2Radius;
            int iDynamic0Radius = iDynamicRadius <= 0 ? m_enableDynamicRadius : iDynamicRadius;
            SetCheckRadias(iTemp00MaxRadius, iTemp00PreLoadRadius, iLOD00Radius, iLOD11Radius, iLOD22Radius, iDynamic0Radius);

            m_PreLoadList.Clear();
            m_preLoadMaxCount = -1;
            PreLoading = Async ? PreLoadType.ASYNC : PreLoadType.SYNC;
            m_PreloadPos = position;
            m_bMoveToPreloadPos = bMoveToPosAfterLoad;
            m_bAsyncPreLoadScene = Async;

            // This is the only step that uses the temporary radii: it sets m_lstEnablePartIndex,
            // which CheckLoadSceneResource turns into the queued objects.
            CheckViewPart(true, position, false, false);
            CheckLoadSceneResource(false);
            m_PreLoadList.AddRange(m_WaitLoadList.ToArray());
            m_WaitLoadList.Clear();
            if (bMoveToPosAfterLoad)
            {
                // When the hero will be moved, the loading panel is requested, and
                // LoadingPanel.m_Destroy stays false until OnPreLoadOK closes it.
                IUISys ui = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                if (ui != null)
                {
                    ui.ReqLoadUI(UIID.UIID_LoadingPanel, null, null, UILayer.UILayer_Illegal, null, null);
                    LoadingPanel.m_Destroy = false;
                }
            }
            // The preload itself starts in Update after a one-frame wait. The radius restore below
            // also sets bUpdateDirty, so the first regular check after preloading rebuilds with
            // the normal radii.
            bNextFramePreLoad = true;
            SetCheckRadias(iTempMaxRadius, iTempPreLoadRadius, iLOD0TempRadius, iLOD1TempRadius, iLOD2TempRadius, iDynamicTempRadius);
        }

        /// <summary>
        /// Scene name "town", for example, gives StreamingAssets/dynamicEx/town.bytes.
        /// </summary>
        public string GetDynamicFilePathForBundle(string strSceneName)
        {
            string strPath = "StreamingAssets/dynamicEx/" + strSceneName + ".bytes";
            return strPath;
        }

        /// <summary>
        /// With bUseWWW the path takes the jar:file URL form with "!/assets", used to read inside
        /// an archive; otherwise it is a plain file path. Both end in /&lt;scene&gt;.dynamic.
        /// </summary>
        public string GetDynamicFilePath(string strSceneName, bool bUseWWW = false)
        {
            string path = null;

            if (bUseWWW)
                path = "jar:file://" + Application.dataPath + "!/assets/dynamicEx";
            else
                path = Application.dataPath + "/assets/dynamicEx";

            string path1 = path + "/" + strSceneName + ".dynamic";
            return path1;
        }
        #endregion

        #region private function

        /// <summary>
        /// Sets or clears m_bDontDestroy on every loaded object in every layer of the enabled
        /// cells; entries without load data are skipped.
        /// </summary>
        void SetDontDestroyFlag(bool flag)
        {
            for (int i = 0; i < m_lstEnablePartIndex.Count; i++)
            {
                int index = m_lstEnablePartIndex[i].m_Index;
                if (index < m_DynamicSceneData.Count)
                {
                    SubScenePart part = m_DynamicSceneData[index];
                    if (part.m_lstDynamicSceneLayersData != null)
                    {
                        for (int l = 0; l < part.m_lstDynamicSceneLayersData.Count; l++)
                        {
                            List<DynamicSceneData> list = part.m_lstDynamicSceneLayersData[l];
                            if (list != null)
                            {
                                for (int j = 0; j < list.Count; j++)
                                {
                                    DynamicSceneData data = list[j];
                                    if (data != null && data.m_loadData != null)
                                    {
                                        data.m_loadData.m_bDontDestroy = flag;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds the enabled-cell list when the center cell changes or bUpdateDirty is set. On
        /// every call it marks those cells in view and switches their sub-roots on as the native
        /// flags say. Returns true only when a rebuild happened.
        /// </summary>
        bool CheckEnablePart(int middlePartX, int middlePartZ, bool IgnoreCameraView, bool bReleaseUnusedScene, bool bNeedPrefetch = true)
        {
            bool bUpdate = false;
            if (m_DynamicSceneData == null)
            {
                return bUpdate;
            }
            int iSceneCount = m_DynamicSceneData.Count;

            if (m_curPartX != middlePartX || m_curPartZ != middlePartZ || bUpdateDirty)
            {
                bUpdateDirty = false;
                // set visible
                bUpdate = true;

                m_curPartX = middlePartX;
                m_curPartZ = middlePartZ;
                m_lstEnablePartIndex.Clear();

                // Counts the cells of the (2 * MaxRadius + 1) square clipped to the grid. With
                // radius 2 at center (0,5) in a 10 by 10 grid, x runs 0..2 and z 3..7, so 15
                // results are read back.
                int maxPartX = middlePartX + m_MaxRadius + 1;
                int maxPartZ = middlePartZ + m_MaxRadius + 1;

                int partCount = 0;
                for (int i = middlePartX - m_MaxRadius; i < maxPartX; i++)
                {
                    if (i > -1 && i < m_headData.m_XMaxCount)
                    {
                        for (int j = middlePartZ - m_MaxRadius; j < maxPartZ; j++)
                        {
                            if (j > -1 && j < m_headData.m_ZMaxCount)
                            {
                                ++partCount;
                            }
                        }
                    }
                }
                // Native call with the same center and grid size; its results are read back with
                // GetPartCheckInfo right below.
                CheckEnablePart(middlePartX, middlePartZ, m_headData.m_XMaxCount, m_headData.m_ZMaxCount);

                for (int i = 0; i < partCount; ++i)
                {
                    PartCheckInfo tempInfo = GetPartCheckInfo(i);
                    if (tempInfo.m_Index != -1)
                    {
                        m_lstEnablePartIndex.Add(tempInfo);
                    }
                }

                // All in-view marks are cleared so cells that left the window stay out; the loop
                // below sets them again for the cells in the current list.
                for (int i = 0; i < iSceneCount; i++)
                {
                    SubScenePart part = m_DynamicSceneData[i];
                    if (!part.m_InView)
                    {
                        continue;
                    }

                    part.m_InView = false;
                }
            }

            // Runs even without a rebuild and reapplies activation each time; SetTransAcitve makes
            // the repeats cheap.
            for (int m = 0; m < m_lstEnablePartIndex.Count; ++m)
            {
                PartCheckInfo hParkInfo = m_lstEnablePartIndex[m];
                int index = hParkInfo.m_Index;
                if (index < iSceneCount)
                {
                    SubScenePart part = m_DynamicSceneData[index];
                    if (part != null)
                    {
                        bool bEnable = true;
                        part.m_InView = bEnable;
                        RootTransform rt = null;
                        // Sub-root 2 follows the dynamic flag, and sub-roots 3, 4 and 5 follow the
                        // LOD0, LOD1 and LOD2 flags. Nothing here switches roots off;
                        // SetDisablePart does that.
                        if (hParkInfo.m_enableCheckDynamic)
                        {
                            rt = part.m_lstSubRoot[2];
                            SetTransAcitve(rt, bEnable);
                        }
                        if (part.m_InView)
                        {
                            if (hParkInfo.m_enableCheckLOD0)
                            {
                                rt = part.m_lstSubRoot[3];
                                SetTransAcitve(rt, bEnable);
                            }
                            if (hParkInfo.m_enableCheckLOD1)
                            {
                                rt = part.m_lstSubRoot[4];
                                SetTransAcitve(rt, bEnable);
                            }
                            if (hParkInfo.m_enableCheckLOD2)
                            {
                                rt = part.m_lstSubRoot[5];
                                SetTransAcitve(rt, bEnable);
                            }
                        }
                    }
                }
                else
                {
                    Debug.Error("ScenePartIndex is out of range!!");
                }
            }
            return bUpdate;
        }

        /// <summary>
        /// Touches the GameObject only when the cached m_Enable differs, so the cache must stay in
        /// step with the real active state for roots to switch correctly.
        /// </summary>
        void SetTransAcitve(RootTransform rt, bool value)
        {
            if (rt == null)
            {
                return;
            }
            if (rt.m_Enable != value)
            {
                rt.m_go.SetActive(value);
                rt.m_Enable = value;
            }
        }

        /// <summary>
        /// Rebuilds m_WaitLoadList from scratch for the enabled cells. DIXING is always checked;
        /// unless bPreload is true, Dynamic is checked too, and for in-view cells so are the LOD
        /// layers whose enable flags are set.
        /// </summary>
        void CheckLoadSceneResource(bool bPreload = false)
        {
            m_WaitLoadList.Clear();
            for (int m = 0, mMax = m_lstEnablePartIndex.Count; m < mMax; ++m)
            {
                PartCheckInfo hParkInfo = m_lstEnablePartIndex[m];
                int index = hParkInfo.m_Index;
                if (index < m_DynamicSceneData.Count)
                {
                    SubScenePart part = m_DynamicSceneData[index];

                    if (part != null && part.m_lstDynamicSceneLayersData != null && part.m_lstDynamicSceneLayersData.Count == (int)eDynamicSceneLayerDef.COUNT)
                    {
                        CheckLayerListData(part, eDynamicSceneLayerDef.DIXING, hParkInfo);
                        if (!bPreload)
                        {
                            CheckLayerListData(part, eDynamicSceneLayerDef.Dynamic, hParkInfo);
                            if (part.m_InView)
                            {
                                if (hParkInfo.m_enableCheckLOD0)
                                {
                                    CheckLayerListData(part, eDynamicSceneLayerDef.LOD0, hParkInfo);
                                }
                                if (hParkInfo.m_enableCheckLOD1)
                                {
                                    CheckLayerListData(part, eDynamicSceneLayerDef.LOD1, hParkInfo);
                                }
                                if (hParkInfo.m_enableCheckLOD2)
                                {
                                    CheckLayerListData(part, eDynamicSceneLayerDef.LOD2, hParkInfo);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides for each object of one layer in a cell whether it needs queuing. New objects get
        /// a fresh SceneLoadData, loaded ones whose mesh data was destroyed are queued again, and
        /// loaded ones owned by an out-of-view cell move under this cell's root. Does nothing when
        /// the hero is missing.
        /// </summary>
        void CheckLayerListData(SubScenePart part, eDynamicSceneLayerDef layer, PartCheckInfo packInfo)
        {
            if (part == null || part.m_lstDynamicSceneLayersData.Count != (int)eDynamicSceneLayerDef.COUNT)
            {
                return;
            }
            List<DynamicSceneData> LData = part.m_lstDynamicSceneLayersData[(int)layer];
            RootTransform rt = part.m_lstSubRoot[(int)layer];

            if (LData == null || rt == null || rt.m_trans == null)
            {
                return;
            }
            
            SceneActor hero = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (hero == null)
            {
                return;
            }
            int LDataCount = LData.Count;
            
            for (int i = 0; i < LDataCount; i++)
            {
                DynamicSceneData data = LData[i];
                if (data == null || data.m_exportData == null)
                {
                    continue;
                }

                // When the dynamic flag is off for this cell, only objects whose path contains
                // "chuansongmen" are still considered.
                if (layer == eDynamicSceneLayerDef.Dynamic && !packInfo.m_enableCheckDynamic)
                {
                    if (!data.m_exportData.m_path.Contains("chuansongmen"))
                    {
                        continue;
                    }
                }

                SceneLoadData lData = null;
                if (m_LoadedObj.ContainsKey(data.m_exportData.m_ObjectIndex))
                {
                    lData = m_LoadedObj[data.m_exportData.m_ObjectIndex];
                    if (lData != null)
                    {
                        if (lData.m_bMeshDataDestroyed)
                        {
                            // Duplicates are matched by object index. A match in the wait list, or
                            // in the preload list during a preload, only takes over the owning
                            // cell instead of adding a second entry.
                            bool repeatObj = false;
                            {
                                int cValue = m_WaitLoadList.Count;
                                for (int i0 = 0; i0 < cValue; ++i0)
                                {
                                    SceneLoadData data0 = m_WaitLoadList[i0];
                                    if (data0 != null && data0.m_ObjIndex == lData.m_ObjIndex)
                                    {
                                        data0.curPart = lData.curPart;
                                        repeatObj = true;
                                    }
                                }
                            }
                            if (PreLoading != PreLoadType.NONE)
                            {
                                int pCount = m_PreLoadList.Count;
                                for (int l = 0; l < pCount; ++l)
                                {
                                    SceneLoadData data0 = m_PreLoadList[l];
                                    if (data0 != null && data0.m_ObjIndex == lData.m_ObjIndex)
                                    {
                                        data0.curPart = lData.curPart;
                                        repeatObj = true;
                                    }
                                }
                            }

                            if (!repeatObj)
                            {
                                m_WaitLoadList.Add(lData);
                            }
                        }
                        else
                        {
                            // Reparenting happens only when the old owner left the view and this
                            // cell is in it; worldPositionStays false keeps the object's local
                            // transform under the new root.
                            if (lData.curPart != null && lData.curPart.m_partIndex != part.m_partIndex && !lData.curPart.m_InView && part.m_InView)
                            {
                                lData.curPart = part;
                                lData.m_SceneObj.transform.SetParent(rt.m_trans, false);
                            }
                        }
                    }
                }
                else
                {
                    // All placement, mesh and material data comes from the export record; the
                    // owner is this cell.
                    lData = new SceneLoadData(this, m_resourceMgr);
                    lData.m_stringPath = data.m_exportData.m_path;
                    lData.curPart = part;
                    lData.m_ObjIndex = data.m_exportData.m_ObjectIndex;
                    lData.m_layer = layer;
                    lData.m_position = data.m_exportData.m_Position;
                    lData.m_rotation = data.m_exportData.m_Rotation;
                    lData.m_lossyScale = data.m_exportData.m_Scale;
                    lData.m_lstExportRendererMaterials = data.m_exportData.m_lstExportRendererMaterials;
                    lData.m_lstMeshPaths = data.m_exportData.m_lstMeshPaths;
                    lData.m_SceneIndex = m_NewSceneCounter;
                    bool repeatObj = false;
                    {
                        for (int i0 = 0; i0 < m_WaitLoadList.Count; ++i0)
                        {
                            SceneLoadData data0 = m_WaitLoadList[i0];
                            if (data0 != null && data0.m_ObjIndex == lData.m_ObjIndex)
                            {
                                data0.curPart = lData.curPart;
                                repeatObj = true;
                            }
                        }
                    }
                    if (!repeatObj)
                    {
                        m_WaitLoadList.Add(lData);
                    }
                }

                // Links the cell record to its load data, which SetDontDestroyFlag and
                // ReleasePartLayerData use later.
                data.m_loadData = lData;
            }
        }

        /// <summary>
        /// Asks the resource manager for the prefabs of at most m_MaxLoadCount objects of one layer
        /// not prefetched before. Each is recorded in m_dictPreLoadObj even when the manager is
        /// missing, so it is not requested again until ReleaseSceneData clears the table.
        /// </summary>
        void PrefetchScenePart(SubScenePart part, eDynamicSceneLayerDef layer)
        {
            if (part == null || part.m_lstDynamicSceneLayersData.Count != (int)eDynamicSceneLayerDef.COUNT)
            {
                return;
            }
            List<DynamicSceneData> LData = part.m_lstDynamicSceneLayersData[(int)layer];
            if (LData == null)
            {
                return;
            }
            int Count = LData.Count;
            int SceneCount = 0;
            for (int i = 0; i < Count; i++)
            {
                DynamicSceneData data = LData[i];

                if (data == null || data.m_exportData == null)
                {
                    continue;
                }
                if (m_dictPreLoadObj != null && !m_dictPreLoadObj.ContainsKey(data.m_exportData.m_ObjectIndex))
                {
                    IResourceManager mgr = CyteTia.Framework.GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                    if (mgr != null)
                    {
                        mgr.LoadResource(data.m_exportData.m_path, typeof(GameObject), null, null, false, true);
                    }
                    m_dictPreLoadObj.Add(data.m_exportData.m_ObjectIndex, data.m_exportData.m_path);
                    ++SceneCount;
                    if (SceneCount >= m_MaxLoadCount)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Switches sub-roots off: the LOD roots of cells outside the view, the Dynamic root of
        /// every cell when the dynamic radius is negative, and, for in-view enabled cells, each LOD
        /// root the native check flagged. Depends on the in-view marks CheckEnablePart has just
        /// set.
        /// </summary>
        void SetDisablePart()
        {
            int iSceneCount = m_DynamicSceneData.Count;
            for (int i = 0; i < iSceneCount; i++)
            {
                SubScenePart part = m_DynamicSceneData[i];
                if (part != null && part.m_lstSubRoot != null && part.m_lstSubRoot.Count == (int)eDynamicSceneLayerDef.COUNT)
                {
                    if (!part.m_InView)
                    {
                        RootTransform rt = part.m_lstSubRoot[(int)eDynamicSceneLayerDef.LOD0];
                        SetTransAcitve(rt, false);
                        rt = part.m_lstSubRoot[(int)eDynamicSceneLayerDef.LOD1];
                        SetTransAcitve(rt, false);
                        rt = part.m_lstSubRoot[(int)eDynamicSceneLayerDef.LOD2];
                        SetTransAcitve(rt, false);
                    }
                    if (m_enableDynamicRadius < 0)
                    {
                        RootTransform rt = part.m_lstSubRoot[(int)eDynamicSceneLayerDef.Dynamic];
                        SetTransAcitve(rt, false);
                    }
                }
            }
            int iEnableCount = m_DynamicSceneData.Count;
            for (int i = 0; i < m_lstEnablePartIndex.Count; i++)
            {
                PartCheckInfo iData = m_lstEnablePartIndex[i];
                if (iData.m_Index < iEnableCount)
                {
                    SubScenePart part = m_DynamicSceneData[iData.m_Index];
                    if (part != null && part.m_InView)
                    {
                        RootTransform rt;
                        if (iData.m_disableCheckLOD0)
                        {
                            rt = part.m_lstSubRoot[(int)eDynamicSceneLayerDef.LOD0];
                            SetTransAcitve(rt, false);
                        }
                        if (iData.m_disableCheckLOD1)
                        {
                            rt = part.m_lstSubRoot[(int)eDynamicSceneLayerDef.LOD1];
                            SetTransAcitve(rt, false);
                        }
                        if (iData.m_disableCheckLOD2)
                        {
                            rt = part.m_lstSubRoot[(int)eDynamicSceneLayerDef.LOD2];
                            SetTransAcitve(rt, false);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Compares on the XZ plane only; the y values are dropped before Scene.CheckClose2D.
        /// </summary>
        bool CheckInRange(Vector3 pos1, Vector3 pos2, float range)
        {
            bool bRet = false;
            Vector2 temp1 = new Vector2(pos1.x, pos1.z);
            Vector2 temp2 = new Vector2(pos2.x, pos2.z);
            bRet = Scene.CheckClose2D(temp1, temp2, range);
            return bRet;
        }

        /// <summary>
        /// Starts creating queued objects from the front of m_WaitLoadList, oldest first. The loop
        /// test uses &lt;=, so up to m_MaxLoadCount + 1 objects (6 with the default) start per
        /// call.
        /// </summary>
        public bool CheckWaitLoadList()
        {
            bool bRet = false;

            m_maxLoadCountPerFrame = 0;
            m_loadCount = 0;
            // bLoading is raised before any work and lowered only when m_loadCount equals the
            // number started. With nothing started both are 0 and it clears at once; otherwise
            // Update stays paused until the counts match or ExceptionExcute runs.
            bLoading = true;
            if (m_WaitLoadList != null)
            {
                while (m_maxLoadCountPerFrame <= m_MaxLoadCount && m_WaitLoadList.Count > 0)
                {
                    SceneLoadData lData = m_WaitLoadList[0];
                    if (lData != null)
                    {
                        m_maxLoadCountPerFrame++;
                        // The completion callback is bound to the same object that is created, and
                        // the entry is removed only after Create was called.
                        lData.Create(new ResourceLoadedCallback(lData.OnLoadOK), false, false);
                        m_WaitLoadList.RemoveAt(0);
                        bRet = true;
                    }
                }
            }
            if (m_maxLoadCountPerFrame == m_loadCount)
            {
                bLoading = false;
            }
            return bRet;
        }

        /// <summary>
        /// Maps a world position to its cell by scanning columns and rows, where cell n covers
        /// (Start + n * Unit, Start + (n + 1) * Unit]. With StartX 0, XUnit 64 and x 100, the
        /// interval (0,64] fails and (64,128] matches, so middlePartX is 1. A coordinate outside
        /// the grid leaves the index at XMaxCount or ZMaxCount.
        /// </summary>
        bool CheckViewPart(bool bIgnoreCameraView, Vector3 position, bool bReleaseUnusedScene, bool bNeedPrefetch = true)
        {
            bool bRet = false;
            Vector3 pos = position;

            int middlePartX = 0;
            int middlePartZ = 0;
            for (int i = 1; i < m_headData.m_XMaxCount + 1; i++)
            {
                float startValue = m_headData.m_StartX + middlePartX * m_headData.m_XUnit;
                float endValue = m_headData.m_StartX + i * m_headData.m_XUnit;
                if (startValue < pos.x && pos.x <= endValue)
                {
                    break;
                }
                middlePartX = i;
            }

            for (int i = 1; i < m_headData.m_ZMaxCount + 1; i++)
            {
                float startValue = m_headData.m_StartZ + middlePartZ * m_headData.m_ZUnit;
                float endValue = m_headData.m_StartZ + i * m_headData.m_ZUnit;
                if (startValue < pos.z && pos.z <= endValue)
                {
                    break;
                }
                middlePartZ = i;
            }

            bRet = CheckEnablePart(middlePartX, middlePartZ, bIgnoreCameraView, bReleaseUnusedScene, bNeedPrefetch);

            return bRet;
        }

        /// <summary>
        /// Resets the batch cursor and counters and takes the list size as the total to reach. It
        /// marks the view dirty so the first regular check after the preload rebuilds, then starts
        /// the first batch.
        /// </summary>
        void StartPreLoad(int saperateNumber, bool bAsync = false)
        {
            preLoadIndex = 0;
            m_preLoadedCount = 0;
            m_preLoadMaxCount = m_PreLoadList.Count;
            bUpdateDirty = true;
            PreLoadUpdate(saperateNumber, bAsync);
        }

        /// <summary>
        /// The loop runs from -1, so each call starts separateCount + 1 items, with separateCount =
        /// count / separateNumber. For example, 10 items with separateNumber 4 start 3 per call,
        /// and separateNumber 1 starts all of them. separateNumber must be nonzero since it is a
        /// divisor.
        /// </summary>
        void PreLoadUpdate(int separateNumber, bool bAsync = false)
        {
            if (m_PreLoadList == null)
            {
                return;
            }
            int separateCount = m_PreLoadList.Count / separateNumber;
            int iCount = m_PreLoadList.Count;
            for (int i = -1; i < separateCount; i++)
            {
                if (iCount > 0)
                {
                    if (preLoadIndex < iCount)
                    {
                        SceneLoadData inData = m_PreLoadList[preLoadIndex];
                        if (inData != null)
                        {
                            // The second argument is the inverse of bAsync, and OnPreLoadOK on the
                            // same object is the completion callback.
                            inData.Create(new ResourceLoadedCallback(inData.OnPreLoadOK), !bAsync, true);
                        }
                        preLoadIndex++;
                    }
                    else
                    {
                        // Setting i to separateCount ends the batch once the cursor has passed the
                        // end of the list.
                        i = separateCount;
                    }
                }
            }

            // An empty list leaves m_preLoadMaxCount at 0, so the preload is finished here at
            // once.
            if (m_preLoadMaxCount == 0)
            {
                OnPreLoadOK();
            }
        }

        /// <summary>
        /// Invoked at the start of OnPreLoadOK, before PreLoading is cleared.
        /// </summary>
        public NoParaDelegate m_PreLoadFinishCallBack;
        /// <summary>
        /// Ends a preload: runs the finish callback and returns Update to normal checks. When a
        /// move was requested, it also places the hero at m_PreloadPos and closes the loading
        /// panel.
        /// </summary>
        public void OnPreLoadOK()
        {
            if (m_PreLoadFinishCallBack != null)
            {
                m_PreLoadFinishCallBack.Invoke();
            }
            PreLoading = PreLoadType.NONE;
            if (m_bMoveToPreloadPos)
            {
                SceneActor hero = ActorMgr.GetHero();
                if (hero != null)
                {
                    if (hero.NavAgent != null)
                    {
                        hero.NavAgent.enabled = false;
                    }
                    hero.position = m_PreloadPos;
                    if (hero.NavAgent != null)
                    {
                        hero.NavAgent.enabled = true;
                    }
                }
                m_bMoveToPreloadPos = false;
                CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys).DestroyUI(UIID.UIID_LoadingPanel, false);
                LoadingPanel.m_Destroy = true;
            }
        }

        /// <summary>
        /// Destroys mesh data and the object of each linked entry in one layer and drops it from
        /// m_LoadedObj. With ignoreEnable true, reaching an object flagged m_bDontDestroy returns
        /// from the method, so entries after it in this layer are left alone for this call.
        /// </summary>
        void ReleasePartLayerData(SubScenePart part, eDynamicSceneLayerDef layer, bool ignoreEnable = true, bool releaseMeshData = true)
        {
            if (part != null && part.m_lstDynamicSceneLayersData != null && part.m_lstDynamicSceneLayersData.Count == (int)eDynamicSceneLayerDef.COUNT)
            {
                List<DynamicSceneData> list = part.m_lstDynamicSceneLayersData[(int)layer];
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        DynamicSceneData data = list[i];
                        if (data != null && data.m_loadData != null)
                        {
                            if (ignoreEnable && data.m_loadData.m_bDontDestroy)
                            {
                                return;
                            }
                            data.m_loadData.DestroyMeshData();
                            data.m_loadData.Destroy();
                            if (m_LoadedObj != null && m_LoadedObj.ContainsKey(data.m_loadData.m_ObjIndex))
                            {
                                m_LoadedObj.Remove(data.m_loadData.m_ObjIndex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds each object of a layer to m_PreLoadList, reusing an entry that already has the same
        /// object index, and links the cell record to that entry.
        /// </summary>
        void AddLayerToPreLoad(SubScenePart part, eDynamicSceneLayerDef layer)
        {
            if (part == null || part.m_lstDynamicSceneLayersData == null || part.m_lstDynamicSceneLayersData.Count != (int)eDynamicSceneLayerDef.COUNT)
            {
                return;
            }

            List<DynamicSceneData> LData = part.m_lstDynamicSceneLayersData[(int)layer];
            for (int i = 0; i < LData.Count; i++)
            {
                DynamicSceneData data = LData[i];
                SceneLoadData lData = null;
                bool isExit = false;

                for (int j = 0; j < m_PreLoadList.Count; j++)
                {
                    if (data.m_exportData.m_ObjectIndex == m_PreLoadList[j].m_ObjIndex)
                    {
                        isExit = true;
                        lData = m_PreLoadList[j];
                        break;
                    }
                }
                if (!isExit)
                {

                    lData = new SceneLoadData(this, m_resourceMgr);
                    lData.m_stringPath = data.m_exportData.m_path;
                    lData.curPart = part;
                    lData.m_ObjIndex = data.m_exportData.m_ObjectIndex;
                    lData.m_layer = layer;
                    lData.m_position = data.m_exportData.m_Position;
                    lData.m_rotation = data.m_exportData.m_Rotation;
                    lData.m_lossyScale = data.m_exportData.m_Scale;
                    lData.m_lstExportRendererMaterials = data.m_exportData.m_lstExportRendererMaterials;
                    lData.m_lstMeshPaths = data.m_exportData.m_lstMeshPaths;
                    lData.m_SceneIndex = m_NewSceneCounter;
                    bool repeatObj = false;
                    for (int i0 = 0; i0 < m_PreLoadList.Count; ++i0)
                    {
                        SceneLoadData data0 = m_PreLoadList[i0];
                        if (data0 != null && data0.m_ObjIndex == lData.m_ObjIndex)
                        {
                            data0.curPart = lData.curPart;
                            repeatObj = true;
                        }
                    }
                    if (!repeatObj)
                    {
                        m_PreLoadList.Add(lData);
                    }
                }

                data.m_loadData = lData;
            }
        }

        /// <summary>
        /// Builds "SceneDynanicPrefabs/&lt;current scene file&gt;/&lt;path&gt;.prefab"; path
        /// "tree01" in scene file "map1" gives SceneDynanicPrefabs/map1/tree01.prefab. Returns an
        /// empty string when the scene manager is unavailable.
        /// </summary>
        string GetObjectPahtFromBinData(string path)
        {
            ISceneMgr sceneMgr = CyteTia.Framework.GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (sceneMgr != null)
            {
                // Empties the shared builder before each path.
                m_StringBuilder.Remove(0, m_StringBuilder.Length);
                m_StringBuilder.Append("SceneDynanicPrefabs/");
                m_StringBuilder.Append(sceneMgr.GetCurrentSceneFileName());
                m_StringBuilder.Append('/');
                m_StringBuilder.Append(path);
                m_StringBuilder.Append(".prefab");
                return m_StringBuilder.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Recovers after a failed load: clears bLoading so Update runs again and forces a window
        /// rebuild. If a preload is running, it ends the preload and sets the loaded counter to the
        /// total.
        /// </summary>
        public void ExceptionExcute()
        {
            bLoading = false;
            bUpdateDirty = true;
            if (PreLoading != PreLoadType.NONE)
            {
                OnPreLoadOK();
                m_preLoadedCount = m_preLoadMaxCount;
            }
        }
        #endregion

        #endregion
    }
}
