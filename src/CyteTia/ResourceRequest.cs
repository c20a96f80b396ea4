/*
 * Holds the runtime objects behind ResourceManager's loads: a Bundle wraps either a WWW download
 * or a file-opened AssetBundle, ResourceBundle adds a name and reference count, and
 * ResourceBundleSet groups a main bundle with its dependencies. ResourceRequest is what
 * LoadResource returns. Its three constructors cover a finished synchronous load, an asset-bundle
 * load and a Resources.LoadAsync load. Its isDone, error and resource properties report on
 * whichever kind it is. For bundle loads, isDone starts the asset load itself once every bundle is
 * ready, so a caller must poll isDone before error or resource mean anything. ResourceKey is a
 * value-equal pair of path and type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



namespace CyteTia
{
    /// <summary>
    /// _LoadAssetBundleCallback sets exactly one of these two fields. A null m_AssetBundle with a
    /// null m_WWW means the file could not be opened.
    /// </summary>
    public class Bundle
    {
        public WWW m_WWW;
        public AssetBundle m_AssetBundle;
    }


    /// <summary>
    /// An instance of asset bundle in the runtime.
    /// </summary>
    public class ResourceBundle
    {
        public string m_Name;
        public Bundle m_Bundle;
        /// <summary>
        /// Raised by ResourceManager._LoadAssetBundle and lowered by _UnloadAssetBundle; the Bundle
        /// is returned to the pool when this reaches zero.
        /// </summary>
        public int m_nRefCount;
    }


    /// <summary>
    /// A set of main asset bundle and all its dependent asset bundles.
    /// </summary>
    public class ResourceBundleSet
    {
        public ResourceBundle m_MainAssetBundle;
        /// <summary>
        /// Released together with the main bundle through ResourceManager._UnloadResourceBundleSet.
        /// </summary>
        public ResourceBundle[] m_ArrayDependentAssetBundles;
    }


    /// <summary>
    /// A resource key object comprising resource path and type.
    /// </summary>
    public class ResourceKey : IEquatable<ResourceKey>
    {
        public readonly string m_ResourcePath;
        public readonly Type m_ResourceType;

        public ResourceKey(string resourcePath, Type resourceType)
        {
            m_ResourcePath = resourcePath;
            m_ResourceType = resourceType;
        }

        public bool Equals(ResourceKey other)
        {
            // Two keys are equal only when both the path string and the exact Type match.
            return m_ResourcePath == other.m_ResourcePath && m_ResourceType == other.m_ResourceType;
        }

        public override int GetHashCode()
        {
            // Equal keys combine the same two hashes, so their hash codes also match.
            return m_ResourcePath.GetHashCode() ^ m_ResourceType.GetHashCode();
        }
    }


    /// <summary>
    /// A request when loading resource by ResourceManager.LoadResource, to check whether the asynchronous loading of resource is finished.
    /// </summary>
    public class ResourceRequest : IResourceRequest
    {
        /// <summary>
        /// False only for the constructor that takes an already loaded object.
        /// </summary>
        public readonly bool m_bAsyncLoad;
        public readonly string m_ResourcePath;
        public readonly Type m_ResourceType;
        protected UnityEngine.Object m_LoadedObject;
        /// <summary>
        /// For bundle loads this is the trimmed asset name, such as "Hero"; for Resources loads it
        /// is the path without prefix or extension.
        /// </summary>
        protected string m_ResourceLoadPath;
        public readonly ResourceBundleSet m_ResourceBundles;
        /// <summary>
        /// Stays null until isDone finds every bundle ready and starts the asset load.
        /// </summary>
        protected AssetBundleRequest m_AssetBundleRequest;
        protected UnityEngine.ResourceRequest m_ResourceRequest;

        /// <summary>
        /// A finished synchronous load; isDone is always true and no bundles are held.
        /// </summary>
        public ResourceRequest(string resourcePath, Type resourceType, UnityEngine.Object loadedObject)
        {
            m_bAsyncLoad = false;

            m_ResourcePath = resourcePath;
            m_ResourceType = resourceType;
            m_LoadedObject = loadedObject;
            m_ResourceLoadPath = null;
            m_ResourceBundles = null;
            m_ResourceRequest = null;
        }

        /// <summary>
        /// An asynchronous bundle load. The set's reference counts stay raised until whoever polls
        /// this request releases them.
        /// </summary>
        public ResourceRequest(string resourcePath, Type resourceType, string resourceLoadPath, ResourceBundleSet resourceBundle)
        {
            m_bAsyncLoad = true;

            m_ResourcePath = resourcePath;
            m_ResourceType = resourceType;
            m_LoadedObject = null;
            m_ResourceLoadPath = resourceLoadPath;
            m_ResourceBundles = resourceBundle;
            m_ResourceRequest = null;
        }

        /// <summary>
        /// An asynchronous Resources load; no bundle set is involved.
        /// </summary>
        public ResourceRequest(string resourcePath, Type resourceType, string resourceLoadPath, UnityEngine.ResourceRequest resourceRequest)
        {
            m_bAsyncLoad = true;

            m_ResourcePath = resourcePath;
            m_ResourceType = resourceType;
            m_LoadedObject = null;
            m_ResourceLoadPath = resourceLoadPath;
            m_ResourceBundles = null;
            m_ResourceRequest = resourceRequest;
        }

        /// <summary>
        /// Not a pure read: on the first call that finds every bundle ready, it starts LoadAsync on
        /// the main bundle. It returns true early when any bundle failed, so pollers stop waiting
        /// and can read error.
        /// </summary>
        public bool isDone
        {
            get
            {
                // not load resource asynchronously
                if (!m_bAsyncLoad)
                {
                    return true;
                }

                // load resource synchronously
                if (m_LoadedObject != null)
                {
                    return true;
                }

                if (m_ResourceBundles != null) // from asset bundle
                {
                    // check whether all asset bundle is finished, if yes, call AssetBundle.LoadAsset
                    if (m_AssetBundleRequest == null)
                    {
                        bool bAnyError = false;
                        // A dependency still downloading keeps the result false. A finished
                        // download with an error marks the failure, and a finished one without an
                        // error has its assetBundle read so it is available before the main asset
                        // loads.
                        for (int i = 0; i < m_ResourceBundles.m_ArrayDependentAssetBundles.Length; ++i)
                        {
                            Bundle assetBundle = m_ResourceBundles.m_ArrayDependentAssetBundles[i].m_Bundle;
                            if (assetBundle.m_WWW != null)
                            {
                                // wait until download is done for this asset bundle
                                if (!assetBundle.m_WWW.isDone)
                                {
                                    return false;
                                }                               

                                // error happened when downloading this asset bundle
                                if (assetBundle.m_WWW.error != null)
                                {
                                    bAnyError = true;
                                } 
                                else
                                {
                                    // load this asset bundle
                                    AssetBundle ab = assetBundle.m_WWW.assetBundle;
                                }
                            }								          
							else if (assetBundle.m_AssetBundle == null)
                            {
                                bAnyError = true;
                            }
                        }

                        // The main bundle is checked after the dependencies. It supplies ab1
                        // either from a finished download or from the file-opened bundle.
                        Bundle mainAssetBundle = m_ResourceBundles.m_MainAssetBundle.m_Bundle;
                        AssetBundle ab1 = null;
                        if (mainAssetBundle.m_WWW != null)
                        {
                            // wait until download is done for this asset bundle
                            if (!mainAssetBundle.m_WWW.isDone)
                            {
                                return false;
                            }

                            // error happened when downloading this asset bundle
                            if (mainAssetBundle.m_WWW.error != null)
                            {
                                bAnyError = true;
                            }
                            else
                            {
                                // load this asset bundle
                                ab1 = mainAssetBundle.m_WWW.assetBundle;
                            }
                        }
                        else if (mainAssetBundle.m_AssetBundle == null)
                        {
                            bAnyError = true;
                        }
                        else
                        {
                            ab1 = mainAssetBundle.m_AssetBundle;
                        }

                        if (!bAnyError && ab1 != null)
                        {
                            // Started at most once, because later calls skip this block when
                            // m_AssetBundleRequest is set.
                            m_AssetBundleRequest = ab1.LoadAsync(m_ResourceLoadPath, m_ResourceType);
                        }
                        else
                        {
                            // Failure counts as done, so polling ends and the error text explains
                            // why.
                            return true;
                        }
                    }

                    // wait until the asynchronously loading asset is finished
                    return m_AssetBundleRequest != null && m_AssetBundleRequest.isDone;
                }
                else                                // from resources
                {
                    // wait until the asynchronously loading asset is finished
                    return m_ResourceRequest.isDone;
                }
            }
        }

        /// <summary>
        /// Meaningful only after isDone is true. Before the asset load starts, it returns a failure
        /// message even when bundles are merely still downloading, because every path in that block
        /// builds one.
        /// </summary>
        public string error
        {
            get
            {
                // load sychronously
                if (m_LoadedObject != null)
                {
                    return null;
                }

                if (m_ResourceBundles != null) // from asset bundle
                {
                    if (m_AssetBundleRequest == null)
                    {
                        // Collects one message per failed dependency and then one for the main
                        // bundle, in that order.
                        List<string> listErrors = new List<string>();
                        for (int i = 0; i < m_ResourceBundles.m_ArrayDependentAssetBundles.Length; ++i)
                        {
                            ResourceBundle dependentAssetBundle = m_ResourceBundles.m_ArrayDependentAssetBundles[i];
                            Bundle bundle = dependentAssetBundle.m_Bundle;
                            if (bundle.m_WWW != null)
                            {
                                if (bundle.m_WWW.isDone && bundle.m_WWW.error != null)
                                {
                                    listErrors.Add(bundle.m_WWW.error);
                                }
                            }
                            else if (bundle.m_AssetBundle == null)
                            {
                                ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                                ResourceManager.m_StringBuilder.Append("Failed to load dependent asset bundle '");
                                ResourceManager.m_StringBuilder.Append(dependentAssetBundle.m_Name);
                                ResourceManager.m_StringBuilder.Append("' by AssetBundle.CreateFromFile.");
                                listErrors.Add(ResourceManager.m_StringBuilder.ToString());
                                ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                            }
                        }

                        Bundle mainAssetBundle = m_ResourceBundles.m_MainAssetBundle.m_Bundle;
                        if (mainAssetBundle.m_WWW != null)
                        {
                            if (mainAssetBundle.m_WWW.isDone && mainAssetBundle.m_WWW.error != null)
                            {
                                listErrors.Add(mainAssetBundle.m_WWW.error);
                            }
                        }
                        else if (mainAssetBundle.m_AssetBundle == null)
                        {
                            ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                            ResourceManager.m_StringBuilder.Append("Failed to load main asset bundle '");
                            ResourceManager.m_StringBuilder.Append(m_ResourceBundles.m_MainAssetBundle.m_Name);
                            ResourceManager.m_StringBuilder.Append("' by AssetBundle.CreateFromFile.");
                            listErrors.Add(ResourceManager.m_StringBuilder.ToString());
                            ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                        }

                        if (listErrors.Count > 0)
                        {
                            // For example, two failed bundles give the header line followed by
                            // each error on its own line.
                            ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                            ResourceManager.m_StringBuilder.Append("Failed to load asset bundles for resource '");
                            ResourceManager.m_StringBuilder.Append(m_ResourcePath);
                            ResourceManager.m_StringBuilder.Append("' because of the errors listed below:");
                            for (int i = 0; i < listErrors.Count; ++i)
                            {
                                ResourceManager.m_StringBuilder.Append(Environment.NewLine);
                                ResourceManager.m_StringBuilder.Append(listErrors[i]);
                            }
                        }
                        else
                        {
                            // Reached when no bundle reported a failure, yet the asset load was
                            // never started.
                            ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                            ResourceManager.m_StringBuilder.Append("Failed to load asset bundles for resource '");
                            ResourceManager.m_StringBuilder.Append(m_ResourcePath);
                            ResourceManager.m_StringBuilder.Append("' because of unknown error.");
                        }
                        string strError = ResourceManager.m_StringBuilder.ToString();
                        ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);

                        return strError;
                    }
                    else
                    {
                        // A finished bundle load with a null asset means the name or type did not
                        // match anything in the bundle.
                        if (m_AssetBundleRequest.isDone && m_AssetBundleRequest.asset == null)
                        {
                            ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                            ResourceManager.m_StringBuilder.Append("Failed to load resource '");
                            ResourceManager.m_StringBuilder.Append(m_ResourcePath);
                            ResourceManager.m_StringBuilder.Append("' by AssetBundleRequest object.");
                            string strError = ResourceManager.m_StringBuilder.ToString();
                            ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);

                            return strError;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                else                                // from resources
                {
                    if (m_ResourceRequest == null)
                    {
                        ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                        ResourceManager.m_StringBuilder.Append("Failed to load resource '");
                        ResourceManager.m_StringBuilder.Append(m_ResourcePath);
                        ResourceManager.m_StringBuilder.Append("' by Resources.LoadAsync, the ResourceRequest object is null.");
                        string strError = ResourceManager.m_StringBuilder.ToString();
                        ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);

                        return strError;
                    }
                    else
                    {
                        // Reports an error only once the Unity request is done and its asset is
                        // null.
                        if (m_ResourceRequest.isDone && m_ResourceRequest.asset == null)
                        {
                            ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);
                            ResourceManager.m_StringBuilder.Append("Failed to load resource '");
                            ResourceManager.m_StringBuilder.Append(m_ResourcePath);
                            ResourceManager.m_StringBuilder.Append("' by Resources.LoadAsync, ResourceRequest.asset is null when ResourceRequest.isDone is true.");
                            string strError = ResourceManager.m_StringBuilder.ToString();
                            ResourceManager.m_StringBuilder.Remove(0, ResourceManager.m_StringBuilder.Length);

                            return strError;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the synchronously loaded object, or the asset of whichever asynchronous request
        /// exists. It returns null before a bundle asset load has started, including when bundles
        /// failed.
        /// </summary>
        public UnityEngine.Object resource
        {
            get
            {
                // load synchronously
                if (m_LoadedObject != null)
                {
                    return m_LoadedObject;
                }

                if (m_ResourceBundles != null) // from asset bundle
                {
                    if (m_AssetBundleRequest != null)
                    {
                        return m_AssetBundleRequest.asset;
                    }
                }
                else                                // from resources
                {
                    if (m_ResourceRequest != null)
                    {
                        return m_ResourceRequest.asset;
                    }
                }

                return null;
            }
        }
    }
}
