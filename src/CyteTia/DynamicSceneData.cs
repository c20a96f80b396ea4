/*
 * Holds the streaming state for a scene split into grid parts. Each SubScenePart owns six
 * per-layer lists and a part root with six layer sub-roots. Each SceneLoadData loads one prefab,
 * places it and parents it under its part's sub-root. Along the way it keeps per-name mesh and
 * texture reference counts in the shared SceneDynamicObjectManagerEX. Create either reactivates an
 * instance whose mesh data was released or requests a load whose callback instantiates the prefab.
 * The callbacks drop results from an earlier scene and count completions toward the manager's
 * per-frame or preload quota. SetMeshRenderersAndFilters and ReferenceIndex add references, and
 * DestroyMeshData removes them.
 */
#define CALRINOR_LOG_ERROR_ON


using System;
using System.Text;
using System.Collections.Generic;

using CyteTia.Framework;

using UnityEngine;


namespace CyteTia
{
    ////////////////////////////////////////////////////////////Part////////////////////////////////////////////////////////////
    public class RootTransform
    {
        /// <summary>
        /// Per-layer sub-root entry. SubScenePart.Init creates its transform and object together
        /// and starts m_Enable as false.
        /// </summary>
        public Transform m_trans;
        public GameObject m_go;
        public bool m_Enable;
    }
    /// <summary>
    /// One grid part of the dynamic scene. Init must run before objects are parented into it,
    /// because the load callbacks only parent when m_lstSubRoot holds exactly six entries.
    /// </summary>
    public class SubScenePart
    {
        /// <summary>
        /// Six lists, one for each layer value from 0 to 5, created by Init.
        /// </summary>
        public List<List<DynamicSceneData>> m_lstDynamicSceneLayersData;

        public int m_partIndex;
        public bool m_InView;
        public Transform m_partRoot;
        /// <summary>
        /// Position in this list equals (int)eDynamicSceneLayerDef. The load callbacks read it
        /// using the object's layer cast to int.
        /// </summary>
        public List<RootTransform> m_lstSubRoot = new List<RootTransform>();


        /// <summary>
        /// Rebuilds the six layer lists on every call, but builds the part root and sub-roots only
        /// while m_partRoot is null, so calling again keeps the existing hierarchy. x and y are
        /// used only in the root's name. With a null manager nothing is created and the lists stay
        /// null.
        /// </summary>
        public void Init(SceneDynamicObjectManagerEX mgr, int x, int y)
        {
            if (mgr == null)
                return;
            m_lstDynamicSceneLayersData = new List<List<DynamicSceneData>>();

            for (int i = 0; i < 6; i++)
            {
                List<DynamicSceneData> lstDat = new List<DynamicSceneData>();

                m_lstDynamicSceneLayersData.Add(lstDat);
            }
            if (m_partRoot == null)
            {
                StringBuilder strbuidler = new StringBuilder();
                strbuidler.AppendFormat("PartRoot_{0}_{1} ", x, y);
                GameObject goRoot = new GameObject(strbuidler.ToString());
                if (goRoot != null)
                {
                    m_partRoot = goRoot.transform;
                    // After parenting under the manager's dynamic root, the part root is pinned to
                    // the world origin with identity rotation. The sub-roots created below start
                    // at that same origin.
                    m_partRoot.SetParent(mgr.m_DynamicRoot);
                    m_partRoot.position = Vector3.zero;
                    m_partRoot.rotation = Quaternion.identity;
                    m_partRoot.localScale = Vector3.one;
                    for (int i = 0; i < 6; i++)
                    {
                        // Each name comes from casting the loop index to the layer enum, so
                        // sub-root i belongs to layer value i.
                        GameObject go = new GameObject("subPartRoot_" + ((eDynamicSceneLayerDef)i).ToString());
                        if (go != null)
                        {
                            go.transform.SetParent(m_partRoot);
                            RootTransform rt = new RootTransform();
                            rt.m_go = go;
                            rt.m_trans = go.transform;
                            rt.m_Enable = false;
                            m_lstSubRoot.Add(rt);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Empties every layer list and then the outer list, but does not destroy the
        /// DynamicSceneData entries. It then queues the part root and every sub-root object for
        /// destruction at the end of the frame. Afterwards m_partRoot is null and m_lstSubRoot is
        /// empty, so a later Init builds a fresh hierarchy.
        /// </summary>
        public void Clear()
        {
            if (m_lstDynamicSceneLayersData != null && m_lstDynamicSceneLayersData.Count > 0)
            {
                for (int i = 0; i < m_lstDynamicSceneLayersData.Count; i++)
                {
                    if (m_lstDynamicSceneLayersData[i] != null)
                        m_lstDynamicSceneLayersData[i].Clear();
                }
            }
            if (m_lstDynamicSceneLayersData != null)
                m_lstDynamicSceneLayersData.Clear();

            if (m_partRoot != null)
                UnityEngine.Object.Destroy(m_partRoot.gameObject);
            m_partRoot = null;

            for (int i = 0; i < m_lstSubRoot.Count; i++)
            {
                RootTransform rt = m_lstSubRoot[i];
                if (rt != null && rt.m_go != null)
                {
                    UnityEngine.Object.Destroy(rt.m_go);
                }
            }

            m_lstSubRoot.Clear();
        }
    }

    /// <summary>
    /// Pairs one object's runtime load state with its exported record.
    /// </summary>
    public class DynamicSceneData
    {
        public SceneLoadData m_loadData;
        public ExportDynamicSceneData m_exportData;
    }
    /// <summary>
    /// Runtime state for one streamed scene object. It is created with the manager whose shared
    /// reference dictionaries it updates.
    /// </summary>
    public class SceneLoadData
    {
        public List<string> m_lstMeshPaths = new List<string>();
        public List<ExportMeshRendererData> m_lstExportRendererMaterials = new List<ExportMeshRendererData>();

        /// <summary>
        /// Set by OnLoadOK or OnPreLoadOK. Destroy queues this instance for destruction but leaves
        /// the reference in place.
        /// </summary>
        public GameObject m_SceneObj;
        /// <summary>
        /// Part whose layer sub-root receives the instance. Parenting is skipped while this is
        /// null, or when its m_partIndex is not below the manager's m_DynamicSceneData count.
        /// </summary>
        public SubScenePart curPart;
        /// <summary>
        /// Create sets PROCESSING. It becomes FINISH once an instance exists or has been
        /// reactivated.
        /// </summary>
        public eLoadFlag m_loadFlag;
        /// <summary>
        /// Set by Destroy and cleared by Create. A load callback that arrives while it is set
        /// discards the loaded asset without instantiating it.
        /// </summary>
        public bool bDestroyed;
        public string m_stringPath;
        /// <summary>
        /// Key into the manager's m_LoadedObj. The callbacks return early when the key is already
        /// present, so each index gets at most one instance.
        /// </summary>
        public int m_ObjIndex;
        /// <summary>
        /// Its integer value selects the sub-root, and it chooses the scale rule in the load
        /// callbacks.
        /// </summary>
        public eDynamicSceneLayerDef m_layer;
        public Vector3 m_position;
        public Vector3 m_rotation;
        public Vector3 m_lossyScale;
        public bool m_bDontDestroy;

        /// <summary>
        /// Compared with the manager's m_NewSceneCounter. A callback whose value no longer matches
        /// is dropped before it touches any counter.
        /// </summary>
        public int m_SceneIndex = 0;

        /// <summary>
        /// Gathered by SetMeshRenderersAndFilters, including components on inactive children.
        /// OnMeshLoadOK indexes these arrays with m_MeshIndex.
        /// </summary>
        public MeshRenderer[] m_meshRenderers;
        public MeshFilter[] m_meshfilters;

        /// <summary>
        /// True after DestroyMeshData has released this object's references. Create then reuses
        /// m_SceneObj instead of loading again, and OnMeshLoadOK ignores late results.
        /// </summary>
        public bool m_bMeshDataDestroyed = false;

        /// <summary>
        /// Used for unloading meshes. Create looks up its own resource service through GameKernel.
        /// </summary>
        private IResourceManager m_resourceMgr = null;
        private SceneDynamicObjectManagerEX m_SceneDynamicMgr = null;
        public SceneLoadData(SceneDynamicObjectManagerEX sceneDynamicMgr, IResourceManager resourceMgr)
        {
            m_SceneDynamicMgr = sceneDynamicMgr;
            m_resourceMgr = resourceMgr;
        }


        private string RemoveStringInstance(string name)
        {
            int startIndex = name.LastIndexOf(' ');
            if (startIndex > 0)
            {
                name = name.Substring(0, startIndex);
            }

            startIndex = name.LastIndexOf('(');
            if (startIndex > 0)
            {
                name = name.Substring(0, startIndex);
            }

            return name;
        }
        /// <summary>
        /// Lowers the shared count for the filter's mesh name and unloads the mesh once the count
        /// reaches zero or below; the dictionary entry stays. Example: two filters sharing one mesh
        /// leave its count at 2 after ReferenceIndex, the first release leaves 1, and the second
        /// leaves 0 and unloads it. A name that was never counted is only logged.
        /// </summary>
        private void ReleaseMesh(MeshFilter mesh)
        {
            if (mesh == null || m_resourceMgr == null || m_SceneDynamicMgr == null)
                return;
            if (mesh.sharedMesh != null)
            {
                string MeshName = mesh.sharedMesh.name;
                if (m_SceneDynamicMgr.m_dicMeshReferences.ContainsKey(MeshName))
                {
                    m_SceneDynamicMgr.m_dicMeshReferences[MeshName]--;
                    if (m_SceneDynamicMgr.m_dicMeshReferences[MeshName] <= 0)
                    {
                        m_resourceMgr.UnloadAsset(mesh.sharedMesh);
                    }

                }
                else
                {
                    Debug.Error("couldn't find mesh in LoadData, the mesh name is: " + MeshName);
                }
            }

        }
        /// <summary>
        /// Reverses the texture half of ReferenceIndex. For each material it lowers the counts of
        /// the textures named in the shader's property list from m_dicShaderTexs, or of _MainTex
        /// when the shader isn't listed. Unlike ReleaseMesh, it calls no unload.
        /// </summary>
        private void ReleaseRenderer(MeshRenderer meshRenderer)
        {
            if (meshRenderer == null || m_resourceMgr == null || m_SceneDynamicMgr == null)
                return;
            if (meshRenderer.sharedMaterials != null)
            {
                string tempName;

                foreach (var mat in meshRenderer.sharedMaterials)
                {
                    if (mat != null)
                    {
                        Texture tempTexture = null;

                        if (mat.shader != null)
                        {
                            List<string> texKeyList=null;
                            m_SceneDynamicMgr.m_dicShaderTexs.TryGetValue(mat.shader.name,out texKeyList);

                            if (texKeyList == null)
                            {
                                tempTexture = mat.GetTexture("_MainTex");
                                if (tempTexture != null)
                                {
                                    tempName = tempTexture.name;
                                    if (m_SceneDynamicMgr.m_dicTextureReferences.ContainsKey(tempName))
                                    {
                                        m_SceneDynamicMgr.m_dicTextureReferences[tempName]--;

                                    }
                                    else
                                    {
                                        Debug.Error("couldn't find texture in LoadData, the mesh name is: " + tempName);
                                    }

                                }
                                else
                                {
                                    // An unlisted shader whose material has no _MainTex is logged,
                                    // and nothing is decremented for it.
                                    Debug.Error("ShaderName is " + mat.shader.name);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < texKeyList.Count; i++)
                                {
                                    string texKey = texKeyList[i];

                                    tempTexture = mat.GetTexture(texKey);
                                    if (tempTexture != null)
                                    {
                                        tempName = tempTexture.name;
                                        if (m_SceneDynamicMgr.m_dicTextureReferences.ContainsKey(tempName))
                                        {
                                            m_SceneDynamicMgr.m_dicTextureReferences[tempName]--;

                                        }
                                        else
                                        {
                                            Debug.Error("couldn't find texture in LoadData, the mesh name is: " + tempName);
                                        }

                                    }
                                }
                            }
                        }
                    }


                }


            }

        }

        /// <summary>
        /// Guarded by bDestroyed, so repeated calls do nothing until Create clears the flag. After
        /// Unity's deferred destroy, the kept m_SceneObj compares equal to null. Mesh and texture
        /// counts are released separately by DestroyMeshData.
        /// </summary>
        public void Destroy()
        {
            if (bDestroyed)
                return;
            if (m_SceneObj != null)
            {
                UnityEngine.Object.Destroy(m_SceneObj);

            }
            bDestroyed = true;

        }
        /// <summary>
        /// Releases this object's mesh and texture references once. The flag is set only when an
        /// instance exists, so calling this before any load leaves the object able to release
        /// later. Without the constructor's resource manager it only logs.
        /// </summary>
        public void DestroyMeshData()
        {
            if (m_resourceMgr == null)
            {
                Debug.Error("SceneDynamicObjectManager -- ResourceMnager is NULL");
                return;
            }
            if (m_bMeshDataDestroyed)
                return;
            if (m_SceneObj != null)
            {
                if (m_meshfilters != null)
                {
                    for (int i = 0; i < m_meshfilters.Length; i++)
                    {
                        MeshFilter filter = m_meshfilters[i];
                        if (filter != null)
                        {
                            ReleaseMesh(filter);
                        }

                    }
                }

                if (m_meshRenderers != null)
                {
                    for (int i = 0; i < m_meshRenderers.Length; i++)
                    {
                        MeshRenderer mr = m_meshRenderers[i];
                        if (mr != null)
                        {
                            ReleaseRenderer(mr);
                        }

                    }
                }

                m_bMeshDataDestroyed = true;
            }

        }
        /// <summary>
        /// Returns before doing anything when the manager's head version is below 10001. Renderers
        /// and filters are gathered only while their arrays are null, and a search that finds none
        /// leaves the field null, so the next call searches again. ReferenceIndex runs on every
        /// call that reaches it, so each call adds another count per mesh and texture. The load
        /// callbacks reset both arrays for each new instance before calling this.
        /// </summary>
        public void SetMeshRenderersAndFilters()
        {
            if (m_SceneDynamicMgr != null && m_SceneDynamicMgr.GetHeadVersion() < 10001)
            {
                return;
            }
            if (m_SceneObj != null)
            {
                if (m_meshRenderers == null)
                {
                    MeshRenderer[] meshRenderers = null;

                    int MrenderCount = 0;


                    meshRenderers = m_SceneObj.GetComponentsInChildren<MeshRenderer>(true);
                    if (meshRenderers != null)
                    {
                        MrenderCount += meshRenderers.Length;
                    }


                    if (MrenderCount != 0)
                    {
                        m_meshRenderers = new MeshRenderer[MrenderCount];
                        int mrCount = 0;
                        if (meshRenderers != null)
                        {
                            for (int i = 0; i < meshRenderers.Length; i++)
                            {
                                m_meshRenderers[mrCount] = meshRenderers[i];
                                mrCount++;
                            }
                        }

                    }

                }

                if (m_meshfilters == null)
                {
                    MeshFilter[] meshfilters = null;

                    meshfilters = m_SceneObj.GetComponentsInChildren<MeshFilter>(true);

                    int meshFilterCount = 0;
                    int filterCount = 0;
                    if (meshfilters != null)
                    {
                        meshFilterCount += meshfilters.Length;
                    }

                    if (meshFilterCount != 0)
                    {
                        m_meshfilters = new MeshFilter[meshFilterCount];
                        if (meshfilters != null)
                        {
                            for (int i = 0; i < meshfilters.Length; i++)
                            {
                                m_meshfilters[filterCount] = meshfilters[i];
                                filterCount++;
                            }
                        }

                    }
                }

                // Without a manager the arrays are cached, but no references are counted.
                if (m_SceneDynamicMgr == null)
                {
                    return;
                }
                ReferenceIndex();
            }
        }

        /// <summary>
        /// Adds one count per filter with a mesh, keyed by mesh name, and one per texture found on
        /// each material, keyed by texture name. A name used by several filters or materials is
        /// counted once per use. Texture properties come from the shader's list in m_dicShaderTexs,
        /// or _MainTex when the shader isn't listed. Requires a non-null m_SceneDynamicMgr, which
        /// callers check first.
        /// </summary>
        public void ReferenceIndex(bool bRefreshShader = false)
        {
            Dictionary<string, int> dicMeshRefer = m_SceneDynamicMgr.m_dicMeshReferences;
            Dictionary<string, int> dicTexRefer = m_SceneDynamicMgr.m_dicTextureReferences;
            if (m_meshfilters != null)
            {
                if (dicMeshRefer != null)
                {
                    string meshName = string.Empty;
                    for (int i = 0; i < m_meshfilters.Length; i++)
                    {
                        MeshFilter filter = m_meshfilters[i];
                        if (filter != null)
                        {
                            if (filter.sharedMesh != null)
                            {
                                meshName = filter.sharedMesh.name;
                                // Example: filters A and B both use mesh Rock and no entry exists
                                // yet. A adds Rock with 1, and B raises it to 2.
                                if (dicMeshRefer.ContainsKey(meshName))
                                {
                                    dicMeshRefer[meshName]++;
                                }
                                else
                                {
                                    dicMeshRefer.Add(meshName, 1);
                                }
                            }
                        }
                    }
                }
            }
            if (m_meshRenderers != null)
            {
                string texName = string.Empty;
                for (int i = 0; i < m_meshRenderers.Length; i++)
                {
                    MeshRenderer mr = m_meshRenderers[i];
                    if (mr != null)
                    {
                        if (mr.sharedMaterials != null)
                        {
                            for (int m = 0; m < mr.sharedMaterials.Length; m++)
                            {
                                Material mat = mr.sharedMaterials[m];
                                if (mat != null)
                                {
                                    if (mat.shader != null)
                                    {
                                        string shaderName = mat.shader.name;
                                        if (m_SceneDynamicMgr.m_dicShaderTexs.ContainsKey(shaderName))
                                        {
                                            List<string> texKeyList = m_SceneDynamicMgr.m_dicShaderTexs[shaderName];
                                            for (int q = 0; q < texKeyList.Count; q++)
                                            {
                                                string texKey = texKeyList[q];
                                                Texture tex = mat.GetTexture(texKey);
                                                if (tex != null)
                                                {
                                                    texName = tex.name;

                                                    if (dicTexRefer.ContainsKey(texName))
                                                    {
                                                        dicTexRefer[texName]++;
                                                    }
                                                    else
                                                    {
                                                        dicTexRefer.Add(texName, 1);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Texture tex = mat.GetTexture("_MainTex");
                                            if (tex != null)
                                            {
                                                texName = tex.name;

                                                if (dicTexRefer.ContainsKey(texName))
                                                {
                                                    dicTexRefer[texName]++;
                                                }
                                                else
                                                {
                                                    dicTexRefer.Add(texName, 1);
                                                }
                                            }
                                            else
                                            {
                                                // An unlisted shader without _MainTex is only
                                                // logged, with the current time and the renderer's
                                                // object name.
                                                Debug.Error("Texture is null , the gameobject name is :___" + Time.time + "______" + mr.gameObject.name);
                                            }
                                        }

                                        // Create passes true when it reactivates a retained
                                        // instance. Each material's shader is then replaced by
                                        // whatever Shader.Find returns for the same name, and left
                                        // alone when the lookup fails.
                                        if (bRefreshShader)
                                        {
                                            Shader shader = Shader.Find(mat.shader.name);
                                            if (shader != null)
                                            {
                                                mat.shader = shader;
                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Starts or resumes one object. If DestroyMeshData released it while the instance still
        /// exists, Create reactivates the instance, recounts references with a shader refresh and
        /// counts the completion at once. Otherwise it requests the prefab at m_stringPath with the
        /// given callback and sync flag. It returns with no change when the manager is null.
        /// </summary>
        public void Create(ResourceLoadedCallback OnLoadCallBack, bool bSyncLoad, bool bPreload = false)
        {
            if (m_SceneDynamicMgr == null)
                return;
            bDestroyed = false;
            // If the service is missing, nothing is requested and m_loadFlag keeps its previous
            // value.
            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);

            if (resMgr != null)
            {
                string currentStrPath = m_stringPath;

                // Set before the request is made, so a synchronous callback can still set FINISH.
                m_loadFlag = eLoadFlag.PROCESSING;
                if (m_bMeshDataDestroyed && m_SceneObj != null)
                {
                    m_SceneObj.SetActive(true);
                    ReferenceIndex(true);
                    m_loadFlag = eLoadFlag.FINISH;
                    // Counts the completion the same way the load callbacks do. A preload raises
                    // m_preLoadedCount and calls the manager's OnPreLoadOK at the maximum; a
                    // normal load raises m_loadCount and clears bLoading at the per-frame limit.
                    if (bPreload)
                    {
                        if (m_SceneDynamicMgr.PreLoading != PreLoadType.NONE)
                        {
                            m_SceneDynamicMgr.m_preLoadedCount++;
                            if (m_SceneDynamicMgr.m_preLoadedCount >= m_SceneDynamicMgr.m_preLoadMaxCount)
                            {
                                m_SceneDynamicMgr.OnPreLoadOK();
                            }
                        }
                    }
                    else
                    {
                        m_SceneDynamicMgr.m_loadCount++;
                        if (m_SceneDynamicMgr.m_loadCount >= m_SceneDynamicMgr.m_maxLoadCountPerFrame)
                        {
                            m_SceneDynamicMgr.bLoading = false;
                        }
                    }
                    // Cleared last so that DestroyMeshData can release this instance again later.
                    m_bMeshDataDestroyed = false;
                }
                else
                {
                    resMgr.LoadResource(currentStrPath, typeof(GameObject), OnLoadCallBack, null, bSyncLoad, true);
                }
               
            }
        }
        /// <summary>
        /// Completion callback for a normal load, and the order of its steps matters. Results from
        /// an older scene are dropped first, without counting. The per-frame quota is then counted
        /// even if the result turns out to be a duplicate, a failure or a destroyed object. Only
        /// after that is the prefab instantiated, placed, registered in m_LoadedObj, counted and
        /// parented under its layer sub-root.
        /// </summary>
        public void OnLoadOK(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {

            if (m_SceneDynamicMgr == null)
                return;
            if (m_SceneDynamicMgr.m_NewSceneCounter != m_SceneIndex)
                return;

            {
                m_SceneDynamicMgr.m_loadCount++;
                if (m_SceneDynamicMgr.m_loadCount >= m_SceneDynamicMgr.m_maxLoadCountPerFrame)
                {
                    m_SceneDynamicMgr.bLoading = false;
                }

            }

            // Another callback already produced an instance for this index. Checking here also
            // keeps the Dictionary.Add below from throwing on a duplicate key.
            if (m_SceneDynamicMgr.m_LoadedObj != null && m_SceneDynamicMgr.m_LoadedObj.ContainsKey(m_ObjIndex))
                return;


            if (resource == null)
            {
                Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
                return;
            }
            // Destroy was called while the request was in flight, so the loaded asset is not
            // instantiated.
            if (bDestroyed)
                return;

            {
                m_SceneObj = UnityEngine.Object.Instantiate(resource) as GameObject;
                // Cleared so that SetMeshRenderersAndFilters gathers from the new instance instead
                // of reusing arrays from an earlier one.
                m_meshRenderers = null;
                m_meshfilters = null;
                m_bMeshDataDestroyed = false;
            }
            if (m_SceneObj == null)
                return;

            m_loadFlag = eLoadFlag.FINISH;

            m_SceneObj.transform.position = m_position;
            m_SceneObj.transform.eulerAngles = m_rotation;
            // Dynamic-layer objects take the stored scale as it is. Every other layer sets y and z
            // to the magnitude of x and keeps their signs, with zero counted as positive because
            // Mathf.Sign(0) is 1. Example: (-2, 3, -0.5) gives scale 2 and localScale (-2, 2, -2).
            if (m_layer == eDynamicSceneLayerDef.Dynamic)
                m_SceneObj.transform.localScale = m_lossyScale;
            else
            {
                float scale = Mathf.Abs(m_lossyScale.x);
                m_SceneObj.transform.localScale = new Vector3(m_lossyScale.x, scale * Mathf.Sign(m_lossyScale.y), scale * Mathf.Sign(m_lossyScale.z));
            }
            if (m_SceneDynamicMgr.m_LoadedObj != null)
            {
                m_SceneDynamicMgr.m_LoadedObj.Add(m_ObjIndex, this);
            }
            // Paths containing this substring skip reference counting and parenting. They stay at
            // the scene root with the transform set above.
            if (resourcePath.Contains("chuansongmen"))
            {
            }
            else
            {
                SetMeshRenderersAndFilters();
                // The part index must be below the manager's m_DynamicSceneData count and the
                // sub-root list must hold all six entries, so (int)m_layer indexes it for layers 0
                // to 5.
                if (curPart != null && curPart.m_partIndex < m_SceneDynamicMgr.m_DynamicSceneData.Count)
                {
                    SubScenePart part = curPart;
                    if (part != null && part.m_lstSubRoot != null && part.m_lstSubRoot.Count == 6)
                    {
                        RootTransform rt = part.m_lstSubRoot[(int)m_layer];
                        if (rt != null && rt.m_trans != null)
                        {
                            // With worldPositionStays false, the position and rotation set above
                            // become local values. They match the intended world placement while
                            // the sub-root sits at the origin where Init created it.
                            m_SceneObj.transform.SetParent(rt.m_trans, false);
                        }
                    }
                }

            }

        }
        /// <summary>
        /// Fills one mesh or texture slot of this instance after it has loaded separately.
        /// customParam must be a MeshDataPara and is cast without a check. Results that arrive
        /// after DestroyMeshData are ignored, and a null resource only logs, using m_SceneObj's
        /// name.
        /// </summary>
        public void OnMeshLoadOK(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (m_SceneDynamicMgr == null)
                return;
            if (m_bMeshDataDestroyed)
                return;
            if (resource == null)
            {
                Debug.Error("加载" + resourcePath + "资源失败!! error=" + error + "___" + m_SceneObj.name);
                return;
            }

            MeshDataPara para = (MeshDataPara)customParam;

            switch (para.m_type)
            {
                case eLoadDataType.MESH:
                    Mesh mesh = resource as Mesh;
                    if (m_meshfilters != null && para.m_MeshIndex < m_meshfilters.Length)
                    {

                        MeshFilter meshFilter = m_meshfilters[para.m_MeshIndex];
                        if (meshFilter != null)
                        {
                            meshFilter.sharedMesh = mesh;

                            // Only an existing entry is raised. A mesh whose name isn't counted
                            // yet is assigned without adding an entry.
                            if (m_SceneDynamicMgr.m_dicMeshReferences.ContainsKey(mesh.name))
                            {
                                m_SceneDynamicMgr.m_dicMeshReferences[mesh.name]++;
                            }
                        }
                    }
                    break;
                case eLoadDataType.TEXTURE:
                    Texture tex = resource as Texture;

                    if (m_meshRenderers != null && para.m_MeshIndex < m_meshRenderers.Length)
                    {
                        MeshRenderer mr = m_meshRenderers[para.m_MeshIndex];

                        if (mr != null)
                        {
                            if (mr.sharedMaterials != null && para.m_MaterialIndex < mr.sharedMaterials.Length)
                            {
                                Material mat = mr.sharedMaterials[para.m_MaterialIndex];
                                if (mat != null)
                                {
                                    if (mat.shader != null && m_SceneDynamicMgr.m_dicShaderTexs != null)
                                    {
                                        string texKey = string.Empty;
                                        List<string> texKeyList = null;
                                        m_SceneDynamicMgr.m_dicShaderTexs.TryGetValue(mat.shader.name, out texKeyList);
                                        // Picks the shader property by index. An unlisted shader
                                        // accepts only index 0, which maps to _MainTex; for a
                                        // listed shader the index must be below the list length.
                                        // Example: with list [A, B], index 1 sets B, and index 2
                                        // logs and returns without setting anything.
                                        if (texKeyList == null)
                                        {
                                            if (para.m_TextureIndex == 0)
                                            {
                                                texKey = "_MainTex";
                                            }
                                            else
                                            {
                                                Debug.Error("Shader texture Index is wrong, the wrong shader Name is " + mat.shader.name + "___"+m_SceneObj.name);
                                                return;
                                            }

                                        }
                                        else
                                        {
                                            if (para.m_TextureIndex < texKeyList.Count)
                                            {
                                                texKey = texKeyList[para.m_TextureIndex];
                                            }
                                            else
                                            {
                                                Debug.Error("Shader texture Index is wrong, the wrong shader Name is " + mat.shader.name);
                                                return;
                                            }
                                        }
                                        mat.SetTexture(texKey, tex);

                                    }

                                    // Keyed by resourcePath and raised only when an entry with
                                    // exactly that key exists. This step also runs when the
                                    // material has no shader or m_dicShaderTexs is null.
                                    if (m_SceneDynamicMgr.m_dicTextureReferences.ContainsKey(resourcePath))
                                    {
                                        m_SceneDynamicMgr.m_dicTextureReferences[resourcePath]++;
                                    }
                                }
                            }
                        }
                    }
                    break;
                default:

                    break;
            }

        }
        /// <summary>
        /// Completion callback for preloading. It follows OnLoadOK's flow but counts toward
        /// m_preLoadedCount and calls the manager's OnPreLoadOK once m_preLoadMaxCount is reached.
        /// It is ignored entirely while PreLoading is NONE. Like OnLoadOK, it counts before the
        /// duplicate, failure and destroyed checks.
        /// </summary>
        public void OnPreLoadOK(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (m_SceneDynamicMgr == null)
                return;
            if (m_SceneDynamicMgr.m_NewSceneCounter != m_SceneIndex)
                return;
            if (m_SceneDynamicMgr.PreLoading == PreLoadType.NONE)
                return;
            {
                m_SceneDynamicMgr.m_preLoadedCount++;
                if (m_SceneDynamicMgr.m_preLoadedCount >= m_SceneDynamicMgr.m_preLoadMaxCount)
                {
                    m_SceneDynamicMgr.OnPreLoadOK();
                }

            }


            if (m_SceneDynamicMgr.m_LoadedObj != null && m_SceneDynamicMgr.m_LoadedObj.ContainsKey(m_ObjIndex))
                return;


            if (resource == null)
            {
                Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
                return;
            }
            if (bDestroyed)
                return;

            {
                m_SceneObj = UnityEngine.Object.Instantiate(resource) as GameObject;
                m_meshRenderers = null;
                m_meshfilters = null;
                m_bMeshDataDestroyed = false;
            }


            m_loadFlag = eLoadFlag.FINISH;

            m_SceneObj.transform.position = m_position;
            m_SceneObj.transform.eulerAngles = m_rotation;
            // Same scale rule as OnLoadOK: only the Dynamic layer keeps all three stored
            // components.
            if (m_layer == eDynamicSceneLayerDef.Dynamic)
                m_SceneObj.transform.localScale = m_lossyScale;
            else
            {
                float scale = Mathf.Abs(m_lossyScale.x);
                m_SceneObj.transform.localScale = new Vector3(m_lossyScale.x, scale * Mathf.Sign(m_lossyScale.y), scale * Mathf.Sign(m_lossyScale.z));
            }

            if (m_SceneDynamicMgr.m_LoadedObj != null)
            {
                m_SceneDynamicMgr.m_LoadedObj.Add(m_ObjIndex, this);
            }

            if (resourcePath.Contains("chuansongmen"))
            {
            }
            else
            {
                SetMeshRenderersAndFilters();
                // Same parenting conditions as OnLoadOK: a valid part index and exactly six
                // sub-roots.
                if (curPart != null && curPart.m_partIndex < m_SceneDynamicMgr.m_DynamicSceneData.Count)
                {
                    SubScenePart part = curPart;
                    if (part != null && part.m_lstSubRoot != null && part.m_lstSubRoot.Count == 6)
                    {
                        RootTransform rt = part.m_lstSubRoot[(int)m_layer];
                        if (rt != null && rt.m_trans != null)
                        {
                            m_SceneObj.transform.SetParent(rt.m_trans, false);
                        }
                    }
                }

            }

        }

    }

    ////////////////////////////////////////////////////////////export////////////////////////////////////////////////////////////
    public class ExportDynamicSceneData
    {
        /// <summary>
        /// Exported per-object record: a prefab path, a transform, part, object and layer indices,
        /// and component counts.
        /// </summary>
        public List<string> m_lstMeshPaths = new List<string>();
        public List<ExportMeshRendererData> m_lstExportRendererMaterials = new List<ExportMeshRendererData>();

        public string m_path;
        public Vector3 m_Position = Vector3.zero;
        public Vector3 m_Rotation = Vector3.zero;
        public Vector3 m_Scale = Vector3.zero;
        public Vector3 m_CenterPos = Vector3.zero;
        public float m_radio = 0;
        public int m_PartIndex = 0;
        public int m_ObjectIndex = 0;
        public int m_LayerIndex = 0;
        public int meshfilterCount = 0;
        public int m_MeshRendererCount = 0;

    }

    /// <summary>
    /// Texture paths of one material, with m_length stored alongside the array.
    /// </summary>
    public class ExportMaterialData
    {
        public int m_length;
        public string[] m_texturepaths;
    }
    /// <summary>
    /// Material records of one renderer.
    /// </summary>
    public class ExportMeshRendererData
    {
        public int m_length;
        public List<ExportMaterialData> m_MaterialData = new List<ExportMaterialData>();
    }
    /// <summary>
    /// Export header: a version number, which defaults to 0, integer grid fields along X and Z, and
    /// a data count.
    /// </summary>
    public class ExportHeadData
    {
        public int m_version = 0;
        public int m_StartX;
        public int m_StartZ;
        public int m_XUnit;
        public int m_ZUnit;
        public int m_XMaxCount;
        public int m_ZMaxCount;
        public int m_DataCount;
    }

}
