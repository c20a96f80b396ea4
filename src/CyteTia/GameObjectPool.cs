/*
 * Wraps an InstancePool of InstanceObject as a game service that pools prefab instances and their
 * loaded resources. Initialize sizes the pool from the machine's highest graphic quality settings
 * and hooks low-memory and debug-info events. UnInitialize unhooks the low-memory handler and
 * releases the pool. Every prefetch and every instance creation passes _ResourceRefCallback to the
 * pool, so each add or remove of a pooled GameObject is reported to UnloadableAssetsManager. That
 * report uses the same component list given to the pool's unloadable-assets manager in Initialize.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class GameObjectPool : Singleton<GameObjectPool>, IInitializeable, ILateUpdateable, IGameObjectPool
    {
        /// <summary>
        /// Shared by InitUnloadableAssetsManager and both branches of _ResourceRefCallback, so
        /// changing it changes which components are tracked in all three places at once.
        /// </summary>
        public static UnloadableComponentType[] m_GOPoolUnloadableComponentTypes = new UnloadableComponentType[]
        {
            UnloadableComponentType.MeshFilter,
            UnloadableComponentType.MeshRenderer,
            UnloadableComponentType.SkinnedMeshRenderer,
            UnloadableComponentType.Projector,
            UnloadableComponentType.Animator
        };

        protected eServiceState m_eServiceState;
        protected InstancePool<InstanceObject> m_InstancePool = new InstancePool<InstanceObject>();

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            GraphicQualitySettings highestSettings = Singleton<PerformanceDetector>.Instance.GetHighestGraphicQualitySettingsOnMachine();
            // If the performance detector returns no settings, the pool falls back to 30 slots.
            // For example, settings with m_nGameObjPoolSize of 50 give a pool of 50.
            int poolSize = highestSettings == null ? 30 : highestSettings.m_nGameObjPoolSize;
            m_InstancePool.Initialize("Recycled GameObjects", poolSize, 30f, 1f, 30f);
            // The matching UnregisterHandler is in UnInitialize, so these two calls must stay
            // paired.
            Singleton<PerformanceDetector>.Instance.OnLowMemoryStateEvent.RegisterHandler(_OnLowMemoryState);
            m_InstancePool.InitUnloadableAssetsManager(m_GOPoolUnloadableComponentTypes, true);

            // The debug service may be absent, so the handler is attached only when the lookup
            // returns an instance.
            IYLDebugInfo debugInfo = (IYLDebugInfo)GameKernel.Get(EServiceType.YLDebugInfo);
            if (debugInfo != null)
            {
                debugInfo.GenerateDebugString += GenerateDebugInfo;
            }
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            Singleton<PerformanceDetector>.Instance.OnLowMemoryStateEvent.UnregisterHandler(_OnLowMemoryState);
            // The pool is released before Clear(true) runs on it, and the state is set to Shutdown
            // between the two calls.
            m_InstancePool.Release();
            m_eServiceState = eServiceState.Shutdown;
            Clear(true);
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void GenerateDebugInfo(List<string> InfoList)
        {
            // Appends three "label:count" lines to the caller's list, read live from the pool each
            // time the debug string is generated.
            InfoList.Add("GameObjInstCount:" + m_InstancePool.GetInstanceCount().ToString());
            InfoList.Add("GameObjRecycledCount:" + m_InstancePool.GetRecycledInstanceCount().ToString());
            InfoList.Add("GameObjResourceCount:" + m_InstancePool.GetResourceCount().ToString());
        }

        public void LateUpdate()
        {
            // Forwards the frame's late update so the pool can run its per-frame work.
            m_InstancePool.LateUpdate();
        }

        public void PrefetchResource(string prefabPath, bool bManuallyUnload = false, bool bSyncLoad = false)
        {
            // The resource-ref callback is passed here, so GameObjects created by a prefetch are
            // also reported to UnloadableAssetsManager.
            m_InstancePool.PrefetchResource(prefabPath, bManuallyUnload, bSyncLoad, _ResourceRefCallback, null);
        }

        public bool IsResourceLoaded(string prefabPath)
        {
            // Appends ".prefab" to the given path before querying the pool. PrefetchResource and
            // CreateInstance pass their path unchanged.
            prefabPath += ".prefab";
            bool bLoaded = m_InstancePool.IsResourceLoaded(prefabPath);
            return bLoaded;
        }

        public void SetResourceManuallyUnload(string prefabPath, bool bIsManuallyUnload)
        {
            // Adds the same suffix as IsResourceLoaded before the path reaches the pool.
            prefabPath += ".prefab";
            m_InstancePool.SetResourceManuallyUnload(prefabPath, bIsManuallyUnload);
        }

        public InstanceObject CreateInstance(string prefabPath, InitializeInstanceCallback initCallback, ReuseInstanceCallback reuseCallback, object param, bool bSyncLoad = true)
        {
            InstanceObject instance = m_InstancePool.CreateInstance(prefabPath, initCallback, reuseCallback, param, bSyncLoad, _ResourceRefCallback, null);
            return instance;
        }

        public void DestroyInstance(InstanceObject instanceObject, RecycleInstanceCallback recycleCallback = null, object param = null)
        {
            m_InstancePool.DestroyInstance(instanceObject, recycleCallback, param);
        }

        public void Clear(bool bClearManuallyUnloadResources)
        {
            m_InstancePool.Clear(bClearManuallyUnloadResources);
        }

        public void _OnLowMemoryState()
        {
            // Reacts to the performance detector's low-memory event. It passes false for the flag,
            // whereas UnInitialize passes true.
            m_InstancePool.Clear(false);
        }

        public void _ResourceRefCallback(GameObject gameObject, bool bAdd, string prefabPath, object param)
        {
            // The pool invokes this with bAdd true after it instantiates a GameObject and false
            // when it destroys one, so each instantiate notification has a matching destroy
            // notification.
            if (bAdd)
            {
                UnloadableAssetsManager.Instance.OnGameObjectInstantiate(gameObject, m_GOPoolUnloadableComponentTypes, true);
            }
            else
            {
                UnloadableAssetsManager.Instance.OnGameObjectDestroy(gameObject, m_GOPoolUnloadableComponentTypes, true);
            }
        }
    }
}
