/*
 * Wraps a GameObject loaded through ResourceManager, creating an instantiated copy of the loaded
 * prefab in the load callback. CreateSync and CreateAsync differ in the boolean they pass to
 * LoadResource, and only CreateAsync stores an initialize callback. The ref callback reports the
 * copy as true after it is instantiated and as false on Destroy. The ref callback and its param
 * are stored only when UnloadableAssetsManager's UnloadAssetConfig is set, so otherwise nothing is
 * reported.
 */
namespace CyteTia
{
    using UnityEngine;
    using CyteTia.Framework;

    internal class UnloadableGameObject
    {
        public delegate void InitializeCallback(UnloadableGameObject unloadableGO, string error, string resourcePath, object param);

        private GameObject m_GameObject;
        private InitializeCallback m_InstantiateCallback;
        private object m_InitParam;
        private ResourceRefCallback m_ResourceRefCallback;
        private string m_ResourcePath;
        private object m_RefParam;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public static UnloadableGameObject CreateSync(string resourcePath, ResourceRefCallback resourceRefCallback = null, object refParam = null)
        {
            UnloadableGameObject instance = new UnloadableGameObject();
            if (UnloadableAssetsManager.Instance.UnloadAssetConfig)
            {
                instance.m_ResourceRefCallback = resourceRefCallback;
                instance.m_RefParam = refParam;
            }
            // Whatever the load outcome, the wrapper is returned; gameObject stays null if the
            // result was not a GameObject.
            Singleton<ResourceManager>.Instance.LoadResource(resourcePath, typeof(GameObject), instance._ResourceLoadedCallback, null, true, false);
            return instance;
        }

        /// <summary>
        /// initializeCallback is invoked with initParam once the load completes or fails.
        /// </summary>
        public static UnloadableGameObject CreateAsync(string resourcePath, InitializeCallback initializeCallback, object initParam, ResourceRefCallback resourceRefCallback = null, object refParam = null)
        {
            UnloadableGameObject instance = new UnloadableGameObject();
            instance.m_InstantiateCallback = initializeCallback;
            instance.m_InitParam = initParam;
            if (UnloadableAssetsManager.Instance.UnloadAssetConfig)
            {
                instance.m_ResourceRefCallback = resourceRefCallback;
                instance.m_RefParam = refParam;
            }
            Singleton<ResourceManager>.Instance.LoadResource(resourcePath, typeof(GameObject), instance._ResourceLoadedCallback, null, false, false);
            return instance;
        }

        public static void Destroy(UnloadableGameObject unloadableGO)
        {
            // A null argument is ignored.
            if(unloadableGO != null)
                unloadableGO.Destroy();
        }

        /// <summary>
        /// Reports release only if an instance was created, matching the single true report from
        /// load, then destroys that instance.
        /// </summary>
        private void Destroy()
        {
            if (m_GameObject != null && m_ResourceRefCallback != null)
            {
                m_ResourceRefCallback(m_GameObject, false, m_ResourcePath, m_RefParam);
            }
            Object.Destroy(m_GameObject);

            // Clearing these releases the caller's callbacks and params held by this wrapper.
            m_InstantiateCallback = null;
            m_InitParam = null;
            m_ResourceRefCallback = null;
            m_RefParam = null;
        }

        private void _ResourceLoadedCallback(Object resource, string error, string resourcePath, object customParam)
        {
            var resourceGO = resource as GameObject;
            // A null or non-GameObject result skips instantiation and the acquire report, but the
            // initialize callback below still runs.
            if (resourceGO != null && this != null)
            {
                m_ResourcePath = resourcePath;
                m_GameObject = Object.Instantiate(resourceGO) as GameObject;

                if (m_ResourceRefCallback != null)
                {
                    // The param passed here is m_RefParam, matching the release report.
                    m_ResourceRefCallback(m_GameObject, true, resourcePath, m_RefParam);
                }
            }

            // Runs on both success and failure, after any acquire report, passing the loader's
            // error string through.
            if (m_InstantiateCallback != null)
            {
                m_InstantiateCallback(this, error, resourcePath, m_InitParam);
            }
        }
    }
}
