using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Pool of instances made from prefab resources. Destroyed instances are kept hidden for reuse
    /// up to the pool size; recycled instances and unused resources are freed after their life
    /// times, checked every check interval in LateUpdate.
    /// </summary>
    public class InstancePool<T> where T : InstanceObject, new()
    {
        /// <summary>
        /// m_nInstanceCount counts live GameObjects, recycled ones included, so a resource with
        /// hidden instances is never unloaded.
        /// </summary>
        private class ResourceInfo
        {
            public GameObject m_Prefab;
            public bool m_bLoading;
            public bool m_bManuallyUnload;
            public int m_nInstanceCount;
            public float m_fLastUseTime;
            public ResourceRefCallback m_PrefetchRefCallback;
            public object m_PrefetchRefParam;
        }

        /// <summary>
        /// An instance waiting for its resource, with the callback and param to hand it once the
        /// load finishes.
        /// </summary>
        private class PendingInstance
        {
            public T m_Instance;
            public InitializeInstanceCallback m_InitCallback;
            public object m_Param;
        }

        private string m_strName = "InstancePool";
        /// <summary>
        /// Stays 0 until Initialize is called, and with a size of 0 or less every destroyed
        /// instance is destroyed rather than recycled.
        /// </summary>
        private int m_nPoolSize;
        private float m_fRecycledLifeTime = 30f;
        private float m_fCheckInterval = 1f;
        private float m_fResourceLifeTime = 30f;
        /// <summary>
        /// Starts at 0, so the first LateUpdate after the check interval has passed runs a check.
        /// </summary>
        private float m_fLastCheckTime;
        private int m_nInstanceCount;
        private GameObject m_RecycledRoot;
        private UnloadableComponentType[] m_UnloadableComponentTypes;
        private bool m_bUnloadableAssetsEnabled;

        private Dictionary<string, ResourceInfo> m_Resources = new Dictionary<string, ResourceInfo>();
        /// <summary>
        /// Keyed by the full path, so requests for the same resource share one load.
        /// </summary>
        private Dictionary<string, List<PendingInstance>> m_Pending = new Dictionary<string, List<PendingInstance>>();
        /// <summary>
        /// m_Recycled and m_RecycledTimes are parallel lists: index i of one matches index i of the
        /// other, so every add or remove must touch both.
        /// </summary>
        private List<T> m_Recycled = new List<T>();
        private List<float> m_RecycledTimes = new List<float>();

        /// <summary>
        /// A checkInterval of 0 checks every LateUpdate. Life times are in seconds of
        /// Time.realtimeSinceStartup.
        /// </summary>
        public void Initialize(string name, int poolSize, float recycledLifeTime = 30f, float checkInterval = 1f, float resourceLifeTime = 30f)
        {
            m_strName = name;
            m_nPoolSize = poolSize;
            m_fRecycledLifeTime = recycledLifeTime;
            m_fCheckInterval = checkInterval;
            m_fResourceLifeTime = resourceLifeTime;
        }

        /// <summary>
        /// Component types whose assets the unloadable-assets bookkeeping may free; the
        /// ResourceRefCallback of each resource reports its instances to it.
        /// </summary>
        public void InitUnloadableAssetsManager(UnloadableComponentType[] componentTypes, bool bEnable)
        {
            m_UnloadableComponentTypes = componentTypes;
            m_bUnloadableAssetsEnabled = bEnable;
        }

        public int GetInstanceCount()
        {
            return m_nInstanceCount;
        }

        public int GetRecycledInstanceCount()
        {
            return m_Recycled.Count;
        }

        public int GetResourceCount()
        {
            return m_Resources.Count;
        }

        /// <summary>
        /// Keys are stored after _FullPath, so pass the path with its extension; "ui/icon" will not
        /// match "ui/icon.prefab".
        /// </summary>
        public bool IsResourceLoaded(string resourcePath)
        {
            ResourceInfo info;
            return m_Resources.TryGetValue(resourcePath, out info) && info.m_Prefab != null;
        }

        /// <summary>
        /// Has no effect on a path with no entry, and the flag is lost once the entry is unloaded.
        /// </summary>
        public void SetResourceManuallyUnload(string resourcePath, bool bManuallyUnload)
        {
            ResourceInfo info;
            if (m_Resources.TryGetValue(resourcePath, out info))
            {
                info.m_bManuallyUnload = bManuallyUnload;
            }
        }

        /// <summary>
        /// Adds ".prefab" only when the last path segment has no dot: "ui/icon" becomes
        /// "ui/icon.prefab", "ui/icon.asset" is unchanged, and "a.b/icon" becomes
        /// "a.b/icon.prefab". A null path comes back null and then throws in the dictionary lookup.
        /// </summary>
        private static string _FullPath(string resourcePath)
        {
            if (resourcePath != null && resourcePath.Substring(resourcePath.LastIndexOf('/') + 1).IndexOf('.') < 0)
            {
                return resourcePath + ".prefab";
            }
            return resourcePath;
        }

        /// <summary>
        /// Every lookup creates the entry if needed and restarts its idle time, so even a failed
        /// load leaves an entry until _UnloadResources drops it.
        /// </summary>
        private ResourceInfo _GetResourceInfo(string resourcePath)
        {
            ResourceInfo info;
            if (!m_Resources.TryGetValue(resourcePath, out info))
            {
                info = new ResourceInfo();
                m_Resources.Add(resourcePath, info);
            }
            info.m_fLastUseTime = Time.realtimeSinceStartup;
            return info;
        }

        private void _LoadResource(string resourcePath, ResourceInfo info, bool bSyncLoad)
        {
            // A second request while one is in flight starts no new load; the single callback
            // serves every pending instance.
            if (info.m_Prefab != null || info.m_bLoading)
            {
                return;
            }
            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resMgr == null)
            {
                // Without a resource manager, pending instances fail at once, and m_bLoading stays
                // false so a later call can retry.
                _CreateInstanceCallback(null, "No resource manager", resourcePath, null);
                return;
            }
            // Set before the call, so a callback that runs inside LoadResource still clears it.
            info.m_bLoading = true;
            resMgr.LoadResource(resourcePath, typeof(GameObject), _CreateInstanceCallback, null, bSyncLoad);
        }

        /// <summary>
        /// Loads the resource without making an instance; true when this call started the load.
        /// The prefab it loads is a reference of its assets: resourceRefCallback is told when it
        /// arrives and when it is unloaded.
        /// </summary>
        public bool PrefetchResource(string resourcePath, bool bManuallyUnload, bool bSyncLoad, ResourceRefCallback resourceRefCallback, object resourceRefParam)
        {
            resourcePath = _FullPath(resourcePath);
            ResourceInfo info = _GetResourceInfo(resourcePath);
            // OR'ed in: once any caller asks for manual unload, it stays that way until
            // SetResourceManuallyUnload(false).
            info.m_bManuallyUnload |= bManuallyUnload;
            if (info.m_Prefab != null || info.m_bLoading)
            {
                // When the resource is already loading or loaded, the given ref callback is not
                // stored; the earlier one is kept.
                return false;
            }
            info.m_PrefetchRefCallback = resourceRefCallback;
            info.m_PrefetchRefParam = resourceRefParam;
            _LoadResource(resourcePath, info, bSyncLoad);
            return true;
        }

        /// <summary>
        /// Reuses a recycled instance of the same resource and reference param (reuseCallback), or
        /// makes a new one once the resource is loaded (initCallback). The instance is returned at
        /// once, still loading when the load is asynchronous.
        /// </summary>
        public T CreateInstance(string resourcePath, InitializeInstanceCallback initCallback, ReuseInstanceCallback reuseCallback, object param, bool bSyncLoad = true, ResourceRefCallback resourceRefCallback = null, object resourceRefParam = null)
        {
            resourcePath = _FullPath(resourcePath);
            ResourceInfo info = _GetResourceInfo(resourcePath);
            // Linear scan, oldest recycled first; the reference param must also match, by
            // object.Equals, because the instance's ref callback was reported with it.
            for (int i = 0; i < m_Recycled.Count; i++)
            {
                T recycled = m_Recycled[i];
                if (recycled.m_ResourcePrefabPath == resourcePath && object.Equals(recycled.m_ResourceRefParam, resourceRefParam))
                {
                    m_Recycled.RemoveAt(i);
                    m_RecycledTimes.RemoveAt(i);
                    // A reused instance keeps its original ref callback; resourceRefCallback
                    // applies only to new instances.
                    recycled.m_eState = InstanceObject.State.Instantiated;
                    recycled.m_GameObject.transform.parent = null;
                    recycled.m_GameObject.SetActive(true);
                    if (reuseCallback != null)
                    {
                        // The error argument is always null on reuse.
                        reuseCallback(recycled, null, resourcePath, param);
                    }
                    return recycled;
                }
            }

            // The pool constructs T itself, which is why T needs a parameterless constructor.
            T instance = new T();
            instance.m_ResourcePrefabPath = resourcePath;
            instance.m_eState = InstanceObject.State.OnResourceLoading;
            instance.m_ResouceRefCallback = resourceRefCallback;
            instance.m_ResourceRefParam = resourceRefParam;

            List<PendingInstance> pending;
            if (!m_Pending.TryGetValue(resourcePath, out pending))
            {
                pending = new List<PendingInstance>();
                m_Pending.Add(resourcePath, pending);
            }
            // Queued before the prefab check, so a loaded resource goes through the same callback
            // as a finished load.
            pending.Add(new PendingInstance { m_Instance = instance, m_InitCallback = initCallback, m_Param = param });

            if (info.m_Prefab != null)
            {
                // The resource is already loaded, so the instance is made now through the same
                // path a finished load takes.
                _CreateInstanceCallback(info.m_Prefab, null, resourcePath, null);
            }
            else
            {
                _LoadResource(resourcePath, info, bSyncLoad);
            }
            // After a synchronous or already-finished load this is Instantiated; otherwise it is
            // still OnResourceLoading with no GameObject.
            return instance;
        }

        /// <summary>
        /// Makes the instances waiting for resourcePath; on a failed load they get the error and
        /// stay without a GameObject.
        /// </summary>
        private void _CreateInstanceCallback(Object resource, string error, string resourcePath, object customParam)
        {
            ResourceInfo info = _GetResourceInfo(resourcePath);
            info.m_bLoading = false;
            // Object here is UnityEngine.Object; a result of the wrong type counts as a failed
            // load.
            GameObject prefab = resource as GameObject;
            if (prefab != null)
            {
                info.m_Prefab = prefab;
                if (info.m_PrefetchRefCallback != null)
                {
                    info.m_PrefetchRefCallback(prefab, true, resourcePath, info.m_PrefetchRefParam);
                }
            }
            else if (error == null)
            {
                error = "Resource is not a GameObject: " + resourcePath;
            }

            List<PendingInstance> pending;
            if (!m_Pending.TryGetValue(resourcePath, out pending))
            {
                return;
            }
            // Removed before the loop, so callbacks that create more instances for this path start
            // a new list instead of changing the one being iterated.
            m_Pending.Remove(resourcePath);
            foreach (PendingInstance p in pending)
            {
                T instance = p.m_Instance;
                // Instances destroyed while loading are skipped; they never get a GameObject or
                // their init callback.
                if (instance.m_eState != InstanceObject.State.OnResourceLoading)
                {
                    continue;
                }
                if (prefab == null)
                {
                    instance.m_eState = InstanceObject.State.Destroyed;
                }
                else
                {
                    instance.m_GameObject = (GameObject)Object.Instantiate(prefab);
                    instance.m_eState = InstanceObject.State.Instantiated;
                    // The per-resource count and the pool total both rise by one per GameObject;
                    // _DestroyGameObject lowers both.
                    info.m_nInstanceCount++;
                    m_nInstanceCount++;
                    if (instance.m_ResouceRefCallback != null)
                    {
                        instance.m_ResouceRefCallback(instance.m_GameObject, true, resourcePath, instance.m_ResourceRefParam);
                    }
                }
                if (p.m_InitCallback != null)
                {
                    p.m_InitCallback(instance, prefab == null ? error : null, resourcePath, p.m_Param);
                }
            }
        }

        /// <summary>
        /// Hides the instance for reuse while the pool has room, else destroys it. An instance
        /// still loading is dropped when its resource arrives.
        /// </summary>
        public void DestroyInstance(T instance, RecycleInstanceCallback recycleCallback = null, object param = null)
        {
            // A null instance is ignored, and the recycle callback is not called.
            if (instance == null)
            {
                return;
            }
            if (instance.m_eState == InstanceObject.State.OnResourceLoading)
            {
                // Nothing was counted yet, so only the state changes; the load callback then skips
                // it.
                instance.m_eState = InstanceObject.State.Destroyed;
            }
            else if (instance.m_eState == InstanceObject.State.Instantiated)
            {
                // An Instantiated instance whose GameObject is already gone goes to
                // _DestroyGameObject so that the counts still drop.
                if (m_Recycled.Count < m_nPoolSize && instance.m_GameObject != null)
                {
                    if (m_RecycledRoot == null)
                    {
                        m_RecycledRoot = new GameObject(m_strName);
                        // The root survives scene loads, and so do the recycled children hidden
                        // under it.
                        Object.DontDestroyOnLoad(m_RecycledRoot);
                    }
                    instance.m_eState = InstanceObject.State.Recycled;
                    instance.m_GameObject.SetActive(false);
                    instance.m_GameObject.transform.parent = m_RecycledRoot.transform;
                    m_Recycled.Add(instance);
                    // Recycled instances still count toward the instance counts; only expiry or
                    // Clear destroys them.
                    m_RecycledTimes.Add(Time.realtimeSinceStartup);
                }
                else
                {
                    _DestroyGameObject(instance);
                }
            }
            // Called for every non-null instance, even one already Recycled or Destroyed, which
            // the pool otherwise leaves as it is.
            if (recycleCallback != null)
            {
                recycleCallback(instance, param);
            }
        }

        private void _DestroyGameObject(T instance)
        {
            ResourceInfo info;
            if (m_Resources.TryGetValue(instance.m_ResourcePrefabPath, out info))
            {
                info.m_nInstanceCount--;
                // Restarts the idle time, so the prefab is unloaded at least m_fResourceLifeTime
                // after its last instance goes.
                info.m_fLastUseTime = Time.realtimeSinceStartup;
            }
            m_nInstanceCount--;
            if (instance.m_GameObject != null)
            {
                if (instance.m_ResouceRefCallback != null)
                {
                    // Reported before Destroy, so the receiver still sees a live GameObject.
                    instance.m_ResouceRefCallback(instance.m_GameObject, false, instance.m_ResourcePrefabPath, instance.m_ResourceRefParam);
                }
                Object.Destroy(instance.m_GameObject);
                instance.m_GameObject = null;
            }
            instance.m_eState = InstanceObject.State.Destroyed;
        }

        /// <summary>
        /// The owner must call this every frame; with the default interval of 1 the checks run at
        /// most once a second.
        /// </summary>
        public void LateUpdate()
        {
            float now = Time.realtimeSinceStartup;
            if (now - m_fLastCheckTime < m_fCheckInterval)
            {
                return;
            }
            m_fLastCheckTime = now;
            // Walks backwards so RemoveAt does not skip an entry. Example: recycled at 100 s with
            // a life of 30 s, it is destroyed at the first check after 130 s.
            for (int i = m_Recycled.Count - 1; i >= 0; i--)
            {
                if (now - m_RecycledTimes[i] > m_fRecycledLifeTime)
                {
                    T instance = m_Recycled[i];
                    m_Recycled.RemoveAt(i);
                    m_RecycledTimes.RemoveAt(i);
                    _DestroyGameObject(instance);
                }
            }
            _UnloadResources(false, m_fResourceLifeTime);
        }

        /// <summary>
        /// Drops loaded resources no instance uses that have been idle longer than idleTime; those
        /// marked for manual unload only when bIncludeManual is set.
        /// </summary>
        private void _UnloadResources(bool bIncludeManual, float idleTime)
        {
            float now = Time.realtimeSinceStartup;
            // Collected first because removing from m_Resources inside its own foreach would
            // throw.
            List<string> unused = new List<string>();
            foreach (KeyValuePair<string, ResourceInfo> pair in m_Resources)
            {
                ResourceInfo info = pair.Value;
                // A resource still loading or with instances, recycled ones included, always
                // stays. With an idleTime of 0 every other entry qualifies.
                if (info.m_nInstanceCount <= 0 && !info.m_bLoading && (bIncludeManual || !info.m_bManuallyUnload)
                    && now - info.m_fLastUseTime >= idleTime)
                {
                    unused.Add(pair.Key);
                }
            }
            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            foreach (string path in unused)
            {
                ResourceInfo info = m_Resources[path];
                m_Resources.Remove(path);
                if (info.m_Prefab != null && info.m_PrefetchRefCallback != null)
                {
                    // The prefetch owner is told before UnloadAsset, while the prefab is still
                    // valid. Entries with no prefab, from failed loads, are only removed.
                    info.m_PrefetchRefCallback(info.m_Prefab, false, path, info.m_PrefetchRefParam);
                }
                if (info.m_Prefab != null && resMgr != null)
                {
                    resMgr.UnloadAsset(info.m_Prefab);
                }
            }
        }

        /// <summary>
        /// Destroys every recycled instance and drops every resource no instance uses.
        /// </summary>
        public void Clear(bool bClearManuallyUnloadResources)
        {
            // Recycled instances are destroyed first so their resources drop to zero instances and
            // can unload in this same call. Instances still in use, and their resources, stay.
            foreach (T instance in m_Recycled)
            {
                _DestroyGameObject(instance);
            }
            m_Recycled.Clear();
            m_RecycledTimes.Clear();
            _UnloadResources(bClearManuallyUnloadResources, 0f);
        }

        public void Release()
        {
            // Drops manual-unload resources too; the root is recreated if the pool is used again.
            Clear(true);
            if (m_RecycledRoot != null)
            {
                Object.Destroy(m_RecycledRoot);
                m_RecycledRoot = null;
            }
        }
    }
}
