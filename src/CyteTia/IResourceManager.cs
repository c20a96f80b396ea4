/*
 * Declares asset loading and release. LoadResource returns an IResourceRequest whose isDone, error
 * and resource members can be polled, and it can also take a callback with a custom parameter.
 * Scene loading, bundle cache clearing and unused resource cleanup sit alongside it.
 */
using System;
using UnityEngine;

namespace CyteTia
{
    public interface IResourceManager
    {
        /// <summary>
        /// bLoadSync defaults to true, so a caller that wants a non-synchronous load must pass
        /// false. bOutOfOrderCallback defaults to false.
        /// </summary>
        IResourceRequest LoadResource(string resourcePath, Type resourceType, ResourceLoadedCallback resourceLoadedCallback = null, object callbackCustomParam = null, bool bLoadSync = true, bool bOutOfOrderCallback = false);
        void UnloadAsset(UnityEngine.Object asset);
        bool LoadSceneAsync(string sceneName, SceneLoadingCallback sceneLoadingCallback);
        void ClearAssetBundleCache(bool bUnloadResources);
        void ClearUnusedResources(bool bForceClear = false);
        CoroutineJobQueue GetResourceLoadingCoroutineJobQueue();
    }

    public interface IResourceRequest
    {
        bool isDone { get; }
        string error { get; }
        UnityEngine.Object resource { get; }
    }
}
