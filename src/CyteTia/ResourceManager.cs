/*
 * Loads resources and scenes either from asset bundles named in a ResourceDatabase or, when no
 * bundle is mapped, from Unity's Resources folder. Initialize starts the job queue and the
 * watcher, loads the database from a bundle under persistentDataPath and sets up a bundle pool.
 * LoadResource and LoadSceneAsync must only run after Initialize. They acquire a main bundle and
 * its dependencies through _LoadAssetBundle, which reference-counts one ResourceBundle per name in
 * m_MapAssetBundle. Asynchronous requests are pushed onto the CoroutineJobQueue or the
 * ResourceWatcher, which poll until the request is done, invoke the callback and then release the
 * bundle set. A static StringBuilder, also used by ResourceRequest, builds every error message and
 * path.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using CyteTia.Framework;

namespace CyteTia
{
    public class ResourceManager : Singleton<ResourceManager>, IInitializeable, ILateUpdateable, IResourceManager
    {
        /// <summary>
        /// Used only for paths that are not mapped to a bundle; for example,
        /// "Resources/UI/Icon.png" is loaded with Resources.Load("UI/Icon").
        /// </summary>
        private const string RESOURCE_PREFIX = "Resources/";
        private const string ATLAS_RES_EXTENSION = ".png";

		/// <summary>
		/// A pair of caller class name and method name.
		/// </summary>
		private class AllowedLoadResourceCall
		{
			public AllowedLoadResourceCall( string className, string methodName )
			{
				m_ClassName = className;
				m_MethodName = methodName;
			}

			public string m_ClassName;
			public string m_MethodName;
		}

		/// <summary>
		/// A table of caller class and method names. Three of the class names are taken from
		/// typeof(...).Name, so they follow those types' runtime names.
		/// </summary>
		private AllowedLoadResourceCall[] m_AllowedLoadResourceCalls = new AllowedLoadResourceCall[]
		{
			new AllowedLoadResourceCall( "PlayerPort", "ChangeClothPrefab" ),
			new AllowedLoadResourceCall( "PlayerPort", "ChangeRidePrefab" ),
			new AllowedLoadResourceCall( typeof( InstancePool<ActorInstance> ).Name, "CreateInstance" ),
			new AllowedLoadResourceCall( typeof( InstancePool<ActorInstance> ).Name, "PrefetchResource" ),
			new AllowedLoadResourceCall( typeof( InstancePool<ActorInstance> ).Name, "_CreateInstanceCallback" ),
			new AllowedLoadResourceCall( typeof( UnloadableGameObject ).Name, "CreateSync" ),
			new AllowedLoadResourceCall( typeof( UnloadableGameObject ).Name, "CreateAsync" ),
		};
        
        public ResourceManager()
        {
        }

        public uint uiServiceLevel
        {
            get;
            set;
        }

        public void Initialize()
        {
            // Both coroutines are started before anything else, so jobs pushed later have a
            // running queue.
            m_CoroutineJobQueue.StartJobCoroutine();
            m_ResourceWatcher.StartCoroutine();

            // load resource database
            m_ResourceDatabase = new ResourceDatabase();
            // Resolves to persistentDataPath + "/Bundles/ResourceDatabase.unity3d".
            string resourceDatabasePath = _GetAssetBundlePath( "ResourceDatabase.unity3d", false );
            AssetBundle resourceDatabaseBundle = AssetBundle.CreateFromFile( resourceDatabasePath );
            // When the file is missing, the error is logged and setup continues with an empty
            // database, so every LoadResource call takes the Resources-prefix branch.
            if( resourceDatabaseBundle == null )
            {
                Debug.Error( "Failed to load resource database asset bundle '{0}'.", resourceDatabasePath );
            }
            else
            {
                SerializableResourceDatabase resourceDatabase = resourceDatabaseBundle.mainAsset as SerializableResourceDatabase;
                if( resourceDatabase == null )
                {
                    Debug.Error( "Failed to load resource database from asset bundle '{0}'.", resourceDatabasePath );
                    resourceDatabaseBundle.Unload( false );
                    // Returns before the pool is set up and before the state becomes Initialized.
                    return;
                }
                else
                {
                    m_ResourceDatabase.FromSerializableData( resourceDatabase );
                    // The contents were already copied into the database's dictionaries, so the
                    // bundle and the objects loaded from it can be unloaded completely.
                    resourceDatabaseBundle.Unload( true );
                }
            }

            // initialize assetbundle pool
            m_AssetBundlePool.Initialize( 64,
                _LoadAssetBundleCallback,
                _UnloadAssetBundleCallback,
                null,
                null );

            // Reached only after the pool has been given _LoadAssetBundleCallback and
            // _UnloadAssetBundleCallback as its load and unload callbacks.
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // The state is marked Shutdown before the coroutines stop and the cache is cleared.
            m_eServiceState = eServiceState.Shutdown;

            CoroutineJobQueue.EJobCoroutineState jobCoroutineState = m_CoroutineJobQueue.GetJobCoroutineState();
            if( jobCoroutineState == CoroutineJobQueue.EJobCoroutineState.Running )
            {
                m_CoroutineJobQueue.StopJobCoroutine();
            }

            if( m_ResourceWatcher.GetCoroutineState() == ResourceWatcher.ECoroutineState.Running )
			{
				m_ResourceWatcher.StopCoroutine();
			}

            // Passing true makes the unload callback also unload the objects loaded from each
            // bundle.
            ClearAssetBundleCache( true );

            // Dropping the database means LoadResource and LoadSceneAsync would dereference null
            // until Initialize runs again.
            m_ResourceDatabase = null;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void LateUpdate()
        {
        }

        /// <summary>
        /// Returns a request, or null on early failures. A synchronous load reports through the
        /// callback before returning. An asynchronous load returns a request that is not yet done
        /// and is queued for polling, and its callback fires later. Without a callback, a
        /// synchronous load still reaches the queueing step at the end. For a Sprite,
        /// callbackCustomParam is treated as the sprite's name.
        /// </summary>
        public IResourceRequest LoadResource( string resourcePath, System.Type resourceType, ResourceLoadedCallback resourceLoadedCallback = null, object callbackCustomParam = null, bool bLoadSync = true, bool bOutOfOrderCallback = false )
        {
            if( resourcePath == null )
            {
                if( resourceLoadedCallback != null )
                {
                    resourceLoadedCallback( null, "Empty ResourcePath", resourcePath, callbackCustomParam );        
                    return null;
                }
                return null;
            }

            // exclude extension from last '.' index
            string resourceName = resourcePath.Substring( resourcePath.LastIndexOf( "/" ) + 1 );
            // The part after the last '/' must contain a dot; "Textures/icon" is rejected with
            // null, and the callback is not invoked.
            if( resourceName.IndexOf( "." ) < 0 )
            {
				string strError = null;
                // resource name isn't allow to missing extension
                // if you really want load resource without extension, 
                // please be aware that load extensionless resource in Android environment fail
                // because they are invisible in jar file
                m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                m_StringBuilder.Append( "Load Resource failed without extension! ResourcePath : " );
                m_StringBuilder.Append( resourcePath );
                strError = m_StringBuilder.ToString();
                m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                return null;
            }

            string strLoadError = null;
            ResourceRequest resourceRequest = null;
            Object resource = null;
            // An exact, case-sensitive lookup on the full path.
            string assetBundleName = _GetResourceAssetBundleName( resourcePath );
            if( string.IsNullOrEmpty( assetBundleName ) )
            {
                // The prefix comparison ignores case, so "resources/..." is also accepted.
                if( resourcePath.StartsWith( RESOURCE_PREFIX, System.StringComparison.OrdinalIgnoreCase ) )
                {
                    string resourceLoadPath = resourcePath.Remove( 0, RESOURCE_PREFIX.Length );

                    // remove extension, because unity auto add extension when load resource
                    int dotIndex = resourceLoadPath.LastIndexOf( '.' );
                    // Strips from the last dot onwards; "UI/Icon.png" becomes "UI/Icon". A leading
                    // dot at index 0 is kept.
                    if( dotIndex > 0 )
                    {
                        resourceLoadPath = resourceLoadPath.Remove( dotIndex );
                    }

                    if( bLoadSync )
                    {
                        // Sprite-sheet case: every sprite at the path is loaded, and the first one
                        // whose name equals the param's string is picked. With no match, resource
                        // stays null and is reported as an error.
                        if ( resourceType == typeof( Sprite ) && callbackCustomParam != null && callbackCustomParam.ToString() != string.Empty )
                        {
                            Sprite[] SpriteList = Resources.LoadAll<Sprite>( resourceLoadPath );
                            for ( int nOutIndex = 0; nOutIndex < SpriteList.Length; nOutIndex++ )
                            {
                                if ( SpriteList[nOutIndex].name == callbackCustomParam.ToString() )
                                {
                                    resource = SpriteList[nOutIndex];
                                    break;
                                }
                            }

                        }
                        else
                        {
                            resource = Resources.Load( resourceLoadPath, resourceType );
                        }

                        
                        if( resource == null )
                        {
                            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                            m_StringBuilder.Append( "Failed to load resource '" );
                            m_StringBuilder.Append( resourcePath );
                            m_StringBuilder.Append( "', Resources.Load() return null." );
                            strLoadError = m_StringBuilder.ToString();
                            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        }
                        else
                        {
                            resourceRequest = new ResourceRequest( resourcePath, resourceType, resource );
                        }

                        if( resourceLoadedCallback != null )
                        {
                            resourceLoadedCallback( resource, strLoadError, resourcePath, callbackCustomParam );        
                        }
                        // The synchronous Resources branch always returns here and is never
                        // queued.
                        return resourceRequest;
                    }
                    else
                    {
                        // Resources.Load() auto find the extension file 
                        UnityEngine.ResourceRequest unityResourceRequest = Resources.LoadAsync( resourceLoadPath, resourceType );
                        // A null Unity request is reported through the callback right away, and
                        // null is returned.
                        if( unityResourceRequest == null )
                        {
                            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                            m_StringBuilder.Append( "Failed to load resource '" );
                            m_StringBuilder.Append( resourcePath );
                            m_StringBuilder.Append( "', Resources.LoadAsync() return null." );
                            strLoadError = m_StringBuilder.ToString();
                            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                            if( resourceLoadedCallback != null )
                            {
                                resourceLoadedCallback( resource, strLoadError, resourcePath, callbackCustomParam );        
                            }
                            return resourceRequest;
                        }
                        // Falls through to the queueing step below, where polling waits on the
                        // Unity request.
                        resourceRequest = new ResourceRequest( resourcePath, resourceType, resourceLoadPath, unityResourceRequest );
                    }
                }
                else 
                {
                    // The path is neither mapped to a bundle nor under the Resources prefix.
                    m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                    m_StringBuilder.Append( "Couldn't find the resource '" );
                    m_StringBuilder.Append( resourcePath );
                    m_StringBuilder.Append( "' in asset bundle." );
                    strLoadError = m_StringBuilder.ToString();
                    m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                    if( resourceLoadedCallback != null )
                    {
                        resourceLoadedCallback( resource, strLoadError, resourcePath, callbackCustomParam );        
                    }
                    return resourceRequest;
                }
            }
            else
            {
                // The bundle asset is addressed by file name without extension;
                // "Prefabs/Hero.prefab" gives "Hero", and a path without '/' gives null.
                string trimmedResourceName = _TrimResourceNameFromPath( resourcePath );
                if( string.IsNullOrEmpty( trimmedResourceName ) )
                {
                    m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                    m_StringBuilder.Append( "Failed to retrieve resource name from path '" );
                    m_StringBuilder.Append( resourcePath );
                    m_StringBuilder.Append( "'." );
                    strLoadError = m_StringBuilder.ToString();
                    m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                    if( resourceLoadedCallback != null )
                    {
                        resourceLoadedCallback( resource, strLoadError, resourcePath, callbackCustomParam );        
                    }
                    return null;
                }

                // Every dependency and the main bundle are reference-counted even on the error
                // paths below. The sync error return for a compressed bundle never releases them,
                // so those counts stay raised.
                bool bInvalidAssetBundle = false;
                ResourceBundleSet resourceBundles = new ResourceBundleSet();

                // get and load all dependent bundles
                var dependencies = m_ResourceDatabase.m_MapBundleDependencies[assetBundleName];
                // The indexer throws KeyNotFoundException when the bundle has no dependency entry
                // in the database.
                resourceBundles.m_ArrayDependentAssetBundles = new ResourceBundle[dependencies.Count];
                int nDependentBundle = 0;
                foreach ( var dependency in dependencies )
                {
                    // Dependencies are acquired before the main bundle, each with bUsingWWW false.
                    // A bundle that is already held just gains one more reference.
                    resourceBundles.m_ArrayDependentAssetBundles[nDependentBundle] = _LoadAssetBundle( dependency, false );
                    // A bundle still delivered through WWW cannot be read synchronously, so one
                    // such bundle anywhere in the set fails a synchronous load.
                    if ( resourceBundles.m_ArrayDependentAssetBundles[nDependentBundle] != null && resourceBundles.m_ArrayDependentAssetBundles[nDependentBundle].m_Bundle.m_WWW != null )
                    {
                        bInvalidAssetBundle = true;
                    }
                        
                    nDependentBundle++;
                }

                // get and load main bundle 
                resourceBundles.m_MainAssetBundle = _LoadAssetBundle( assetBundleName, false );
                if ( resourceBundles.m_MainAssetBundle.m_Bundle.m_WWW != null )
                {
                    bInvalidAssetBundle = true;
                }
                    

                if( bLoadSync == true )
                {
                    if ( bInvalidAssetBundle == true )
                    {
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        m_StringBuilder.Append( "Couldn't load resource '" );
                        m_StringBuilder.Append( resourcePath );
                        m_StringBuilder.Append( "' from compressed asset bundle synchronously." );
                        strLoadError = m_StringBuilder.ToString();
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );

                        if( resourceLoadedCallback != null )
                        {
                            resourceLoadedCallback( null, strLoadError, resourcePath, callbackCustomParam );        
                            return null;
                        }
                        return null;
                    }

                    Object resourceObject = null;
                    // A failed AssetBundle.CreateFromFile leaves this null, and the load falls to
                    // the failure message below.
                    if ( resourceBundles.m_MainAssetBundle.m_Bundle.m_AssetBundle == null )
                    {
                        // the bundle file couldn't be opened, reported below as a load failure
                    }
                    else if ( resourceType == typeof ( Sprite ) && callbackCustomParam != null && callbackCustomParam.ToString() != string.Empty )
                    {
                        string strCustomParam = callbackCustomParam.ToString();
                        // For a sprite, the asset name is PathUtility.GetFileNameInPathWithoutExt
                        // of the path, then "_", then the param's string.
                        string strSpriteName = PathUtility.GetFileNameInPathWithoutExt( resourcePath ) + "_" + strCustomParam;
                        resourceObject = resourceBundles.m_MainAssetBundle.m_Bundle.m_AssetBundle.Load( strSpriteName );
                    }
                    else
                    {
                        // Loaded by the trimmed file name and the requested type.
                        resourceObject = resourceBundles.m_MainAssetBundle.m_Bundle.m_AssetBundle.Load( trimmedResourceName, resourceType );
                    }
                    
                    if( resourceObject == null )
                    {
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        m_StringBuilder.Append( "Failed to load resource synchronously from '" );
                        m_StringBuilder.Append( resourcePath );
                        m_StringBuilder.Append( "' from asset bundle '" );
                        m_StringBuilder.Append( resourceBundles.m_MainAssetBundle.m_Name );
                        m_StringBuilder.Append( "' custom param '" );
                        if ( callbackCustomParam != null )
                        {
                            m_StringBuilder.Append( callbackCustomParam.ToString() );
                        }
                        else
                        {
                            m_StringBuilder.Append( "NULL" );
                        }
                        m_StringBuilder.Append( "'." );
                        strLoadError = m_StringBuilder.ToString();
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        // The set's reference counts are dropped before the callback hears of the
                        // failure.
                        _UnloadResourceBundleSet( resourceBundles );

                        if( resourceLoadedCallback != null )
                        {
                            resourceLoadedCallback( resourceObject, strLoadError, resourcePath, callbackCustomParam );        
                            return null;
                        }
                        return null;
                    }
                    else
                    {
                        resourceRequest = new ResourceRequest( resourcePath, resourceType, resourceObject );
                    }
                    // The object is already loaded, so the set is released before the callback
                    // runs.
                    _UnloadResourceBundleSet( resourceBundles );

                    if( resourceLoadedCallback != null )
                    {
                        resourceLoadedCallback( resourceObject, strLoadError, resourcePath, callbackCustomParam );        
                        // Without a callback, execution falls through to the queue. isDone is true
                        // at once and the request's bundle set is null, so the later release does
                        // nothing.
                        return resourceRequest;
                    }
                }
                else
                {
                    // The asynchronous bundle path keeps the set's references until polling
                    // finishes and releases them after the callback.
                    resourceRequest = new ResourceRequest( resourcePath, resourceType, trimmedResourceName, resourceBundles );
                }
            }

            CheckResourceLoadingStatusParam param = new CheckResourceLoadingStatusParam();
            param.m_ResourceRequest = resourceRequest;
            param.m_ResourceLoadedCallback = resourceLoadedCallback;
            param.m_CallbackCustomParam = callbackCustomParam;

            // The out-of-order path hands the request to the ResourceWatcher with
            // OutOfOrderResourceLoadedCallback. Otherwise the request becomes a job on the shared
            // coroutine queue.
            if ( bOutOfOrderCallback )
            {
                m_ResourceWatcher.Register( resourceRequest, OutOfOrderResourceLoadedCallback, param );
            }
            else
            {
                m_CoroutineJobQueue.PushJob( _JobCheckResourceLoadingStatus, param );
            }
            // For asynchronous loads the request is returned before loading finishes; callers read
            // resource once isDone is true.
            return resourceRequest;
        }

        /// <summary>
        /// Loads a resource asynchronously and hands it to onComplete with a count of 1 of 1 and the
        /// caller's param. A failed load is not reported.
        /// </summary>
        public void AsyncLoadResource( string resourcePath, System.Func<Object, int, int, object, bool> onComplete, object param )
        {
            // Always asynchronous and typed as UnityEngine.Object. The wrapped callback drops the
            // error and forwards only a non-null result, with 1 and 1 as the counts.
            LoadResource( resourcePath, typeof( Object ), ( res, error, path, customParam ) =>
            {
                if( res != null && onComplete != null )
                {
                    onComplete( res, 1, 1, customParam );
                }
            }, param, false );
        }

        /// <summary>
        /// Counts the instances made from an asynchronously loaded resource, by path.
        /// </summary>
        public void AddAsyncResRefCount( string resourcePath )
        {
            int count;
            // A missing key leaves count at 0, so the first call stores 1 and the second stores 2.
            m_AsyncResRefCount.TryGetValue( resourcePath, out count );
            m_AsyncResRefCount[resourcePath] = count + 1;
        }

        private Dictionary<string, int> m_AsyncResRefCount = new Dictionary<string, int>();

        public void UnloadAsset( Object asset )
        {
            Resources.UnloadAsset( asset );
        }

        public class CheckResourceLoadingStatusParam
        {
            public ResourceRequest m_ResourceRequest;
            public ResourceLoadedCallback m_ResourceLoadedCallback;
            public object m_CallbackCustomParam;
        }

        /// <summary>
        /// The resource, error and path arguments are ignored, and the values are read from the
        /// request kept in jobParam. The bundle set is released only after the callback.
        /// </summary>
        private void OutOfOrderResourceLoadedCallback( Object resource, string error, string resourcePath, CheckResourceLoadingStatusParam jobParam )
        {
            if( jobParam.m_ResourceLoadedCallback != null )
            {
                jobParam.m_ResourceLoadedCallback( jobParam.m_ResourceRequest.resource, jobParam.m_ResourceRequest.error, jobParam.m_ResourceRequest.m_ResourcePath, jobParam.m_CallbackCustomParam );        
            }

            _UnloadResourceBundleSet( jobParam.m_ResourceRequest.m_ResourceBundles );
        }

        public IEnumerator _JobCheckResourceLoadingStatus( object jobParam )
        {
            CheckResourceLoadingStatusParam param = jobParam as CheckResourceLoadingStatusParam;
            // Adapts the untyped job parameter to the typed coroutine and forwards each yielded
            // value, so the job queue steps through the same frames.
            IEnumerator coroutine = _CheckResourceLoadingStatus( param.m_ResourceRequest, param.m_ResourceLoadedCallback, param.m_CallbackCustomParam );
            while( coroutine.MoveNext() )
            {
                yield return coroutine.Current;
            }

        }
        public IEnumerator _CheckResourceLoadingStatus( ResourceRequest resourceRequest, ResourceLoadedCallback resourceLoadedCallback, object callbackCustomParam )
        {
            // Polling once per frame is what drives the load, because isDone starts the bundle's
            // LoadAsync the first time all bundles are ready.
            while( resourceRequest.isDone == false )
            {
                yield return null;
            }

            if( resourceLoadedCallback != null )
            {
                resourceLoadedCallback( resourceRequest.resource, resourceRequest.error, resourceRequest.m_ResourcePath, callbackCustomParam );        
            }

            // Released after the callback so the bundles stay held while the callback uses the
            // asset. The Resources and synchronous paths carry a null set, which is ignored.
            _UnloadResourceBundleSet( resourceRequest.m_ResourceBundles );
        }

        public class LoadSceneCoroutineParam
        {
            public ResourceBundleSet m_ResourceBundles;
            public string m_AssetBundleName;
            public string m_SceneName;
            public SceneLoadingCallback m_SceneLoadingCallback;
        }

        public IEnumerator _JobLoadSceneCoroutine( object jobParam )
        {
            LoadSceneCoroutineParam param = jobParam as LoadSceneCoroutineParam;
            // Same adapter pattern as _JobCheckResourceLoadingStatus, for scene loads.
            IEnumerator coroutine = _LoadSceneCoroutine( param.m_ResourceBundles, param.m_AssetBundleName, param.m_SceneName, param.m_SceneLoadingCallback );
            while( coroutine.MoveNext() )
            {
                yield return coroutine.Current;
            }
        }
        /// <summary>
        /// Waits for every dependency and then the main bundle to be readable, then loads the scene
        /// by name with LoadLevelAsync. Progress is reported each frame with done false, and the
        /// final call has done true. Each bundle failure releases the set, makes one callback with
        /// progress 0 and stops. resourceBundles is null when the scene has no bundle, and the
        /// scene is then loaded directly.
        /// </summary>
        public IEnumerator _LoadSceneCoroutine( ResourceBundleSet resourceBundles,
            string assetBundleName,
            string sceneName,
            SceneLoadingCallback sceneLoadingCallback )
        {
            if( resourceBundles != null )
            {
                // load all dependent bundles synchronously
                for( int nDependentBundle = 0; nDependentBundle < resourceBundles.m_ArrayDependentAssetBundles.Length; nDependentBundle++ )
                {
                    Bundle dependentBundle = resourceBundles.m_ArrayDependentAssetBundles[nDependentBundle].m_Bundle;
                    if( dependentBundle.m_WWW != null )
                    {
                        // Yielding the WWW suspends the coroutine until that download finishes.
                        yield return dependentBundle.m_WWW;
                        if( dependentBundle.m_WWW.isDone == false )
                        {
                            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                            m_StringBuilder.Append( "Failed to load scene '" );
                            m_StringBuilder.Append( sceneName );
                            m_StringBuilder.Append( "', because couldn't load its dependent asset bundle '" );
                            m_StringBuilder.Append( assetBundleName );
                            m_StringBuilder.Append( "'. Asset bundle error : " );
                            m_StringBuilder.Append( dependentBundle.m_WWW.error );
                            string error = m_StringBuilder.ToString();
                            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                            _UnloadResourceBundleSet( resourceBundles );
                            sceneLoadingCallback( sceneName, error, 0f, false );
                            yield break;
                        }
                        // Reading assetBundle makes the downloaded bundle available to the scene
                        // load; null means the download held no usable bundle.
                        AssetBundle forceToLoadAssetBundle = dependentBundle.m_WWW.assetBundle;
                        if( forceToLoadAssetBundle == null )
                        {
                            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                            m_StringBuilder.Append( "Failed to load scene '" );
                            m_StringBuilder.Append( sceneName );
                            m_StringBuilder.Append( "', because couldn't load its dependent asset bundle '" );
                            m_StringBuilder.Append( assetBundleName );
                            m_StringBuilder.Append( "'." );
                            string error = m_StringBuilder.ToString();
                            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                            _UnloadResourceBundleSet( resourceBundles );
                            sceneLoadingCallback( sceneName, error, 0f, false );
                            yield break;
                        }
                    }
                    else if( dependentBundle.m_AssetBundle == null )
                    {
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        m_StringBuilder.Append( "Failed to load scene '" );
                        m_StringBuilder.Append( sceneName );
                        m_StringBuilder.Append( "', because couldn't load its dependent asset bundle '" );
                        m_StringBuilder.Append( assetBundleName );
                        m_StringBuilder.Append( "'." );
                        string error = m_StringBuilder.ToString();
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        _UnloadResourceBundleSet( resourceBundles );
                        sceneLoadingCallback( sceneName, error, 0f, false );
                        yield break;
                    }
                }

                // load main bundle for AB streaming asynchronously
                Bundle mainBundle = resourceBundles.m_MainAssetBundle.m_Bundle;
                // The main bundle goes through the same checks as the dependencies, after all of
                // them have passed.
                if( mainBundle.m_WWW != null )
                {
                    yield return mainBundle.m_WWW;
                    if( mainBundle.m_WWW.isDone == false )
                    {
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        m_StringBuilder.Append( "Failed to load scene '" );
                        m_StringBuilder.Append( sceneName );
                        m_StringBuilder.Append( "' from asset bundle '" );
                        m_StringBuilder.Append( assetBundleName );
                        m_StringBuilder.Append( "'. Asset bundle error : " );
                        m_StringBuilder.Append( mainBundle.m_WWW.error );
                        string error = m_StringBuilder.ToString();
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        _UnloadResourceBundleSet( resourceBundles );
                        sceneLoadingCallback( sceneName, error, 0f, false );
                        yield break;
                    }
                    AssetBundle forceToLoadAssetBundle = mainBundle.m_WWW.assetBundle;
                    if( forceToLoadAssetBundle == null )
                    {
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        m_StringBuilder.Append( "Failed to load scene '" );
                        m_StringBuilder.Append( sceneName );
                        m_StringBuilder.Append( "' from asset bundle '" );
                        m_StringBuilder.Append( assetBundleName );
                        m_StringBuilder.Append( "'." );
                        string error = m_StringBuilder.ToString();
                        m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                        _UnloadResourceBundleSet( resourceBundles );
                        sceneLoadingCallback( sceneName, error, 0f, false );
                        yield break;
                    }
                }
                else if( mainBundle.m_AssetBundle == null )
                {
                    m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                    m_StringBuilder.Append( "Failed to load scene '" );
                    m_StringBuilder.Append( sceneName );
                    m_StringBuilder.Append( "' from asset bundle '" );
                    m_StringBuilder.Append( assetBundleName );
                    m_StringBuilder.Append( "'." );
                    string error = m_StringBuilder.ToString();
                    m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                    _UnloadResourceBundleSet( resourceBundles );
                    sceneLoadingCallback( sceneName, error, 0f, false );
                    yield break;
                }
            }

            AsyncOperation loadSceneAsyncOperation = Application.LoadLevelAsync( sceneName );
            if( loadSceneAsyncOperation == null )
            {
                m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                m_StringBuilder.Append( "Failed to load scene '" );
                m_StringBuilder.Append( sceneName );
                m_StringBuilder.Append( "' by Application.LoadLevelAsync() function." );
                string error = m_StringBuilder.ToString();
                m_StringBuilder.Remove( 0, m_StringBuilder.Length );
                sceneLoadingCallback( sceneName, error, 0f, false );
                yield break;
            }
            while( loadSceneAsyncOperation.isDone == false )
            {
                // Reports the in-progress value every frame until the operation finishes.
                sceneLoadingCallback( sceneName, null, loadSceneAsyncOperation.progress, false );
                yield return null;
            }
            // Waits at least one end of frame, and keeps waiting until the active level's name
            // matches the requested scene.
            do
            {
                yield return new WaitForEndOfFrame();
            } while( Application.loadedLevelName != sceneName );
            // The bundles are released only once the new scene is active, before the final
            // callback.
            _UnloadResourceBundleSet( resourceBundles );
            sceneLoadingCallback( sceneName, null, loadSceneAsyncOperation.progress, true );
        }

        /// <summary>
        /// Bundles are acquired right away, but all loading and every error report happen later in
        /// the queued job, so this always returns true.
        /// </summary>
        public bool LoadSceneAsync( string sceneName, SceneLoadingCallback sceneLoadingCallback )
        {
            string assetBundleName = null;
            ResourceBundleSet resourceBundles = null;
            assetBundleName = _GetSceneAssetBundleName( sceneName );
            if( assetBundleName != null )
            {
                resourceBundles = new ResourceBundleSet();

                // get and load all dependent bundles
                var dependencies = m_ResourceDatabase.m_MapBundleDependencies[assetBundleName];
                // Throws KeyNotFoundException when the scene's bundle has no dependency entry.
                resourceBundles.m_ArrayDependentAssetBundles = new ResourceBundle[dependencies.Count];
                int nDependentBundle = 0;
                foreach ( var dependency in dependencies )
                {
                    resourceBundles.m_ArrayDependentAssetBundles[nDependentBundle] = _LoadAssetBundle( dependency, false );
                    nDependentBundle++;
                }

                // get and load main bundle 
                resourceBundles.m_MainAssetBundle = _LoadAssetBundle( assetBundleName, false );
            }
            LoadSceneCoroutineParam param = new LoadSceneCoroutineParam();
            param.m_ResourceBundles = resourceBundles;
            param.m_AssetBundleName = assetBundleName;
            param.m_SceneName = sceneName;
            param.m_SceneLoadingCallback = sceneLoadingCallback;
            m_CoroutineJobQueue.PushJob( _JobLoadSceneCoroutine, param );
            return true;
        }

        public void ClearAssetBundleCache( bool bUnloadResources )
        {
            // Any unload callback the pool runs during Clear reads this flag and passes it to
            // AssetBundle.Unload. The flag is reset to false afterwards, so later single-bundle
            // unloads keep their loaded objects.
            m_bUnloadResourcesInBundle = bUnloadResources;
            m_AssetBundlePool.Clear();
            m_bUnloadResourcesInBundle = false;
        }

        public void ClearUnusedResources( bool bForceClear )
        {
            int androidAvailableMemory = Singleton<PerformanceDetector>.Instance.GetAndroidAvailableMemory();
            int androidThresholdMemory = Singleton<PerformanceDetector>.Instance.GetAndroidThresholdMemory();
            // Skips the unload while memory is above the threshold; for example, 300 available
            // against a threshold of 200 returns early unless bForceClear is set.
            if ( androidAvailableMemory >= androidThresholdMemory && !bForceClear )
            {                
                return;                
            }

            Resources.UnloadUnusedAssets();
        }

        public CoroutineJobQueue GetResourceLoadingCoroutineJobQueue()
        {
            return m_CoroutineJobQueue;
        }

        /// <summary>
        /// Returns the shared ResourceBundle for the name and raises its count by one. A name not
        /// yet held gets a new entry with count 1, and its Bundle comes from the pool. bUsingWWW
        /// reaches _LoadAssetBundleCallback as its param.
        /// </summary>
        protected ResourceBundle _LoadAssetBundle( string assetBundleName, bool bUsingWWW )
        {
            ResourceBundle bundle = null;
            if( m_MapAssetBundle.TryGetValue( assetBundleName, out bundle ) )
            {
                bundle.m_nRefCount++;
                return bundle;
            }
            bundle = new ResourceBundle();
            bundle.m_Name = assetBundleName;
            bundle.m_Bundle = m_AssetBundlePool.LoadObject( assetBundleName, bUsingWWW );
            bundle.m_nRefCount = 1;
            m_MapAssetBundle.Add( assetBundleName, bundle );
            return bundle;
        }

        protected void _UnloadAssetBundle( ResourceBundle bundle )
        {
            // A release at count 0 is logged and ignored rather than driving the count negative.
            if( bundle.m_nRefCount <= 0 )
            {
                Debug.Error( "Call Bundle.Release() of asset bundle '{0}' with reference count 0.", bundle.m_Name );
                return;
            }
            bundle.m_nRefCount--;
            // At zero the Bundle goes back to the pool and the entry is removed, so the next load
            // of that name starts a new entry with count 1.
            if( bundle.m_nRefCount == 0 )
            {
                if( bundle.m_Bundle != null )
                {
                    m_AssetBundlePool.UnloadObject( bundle.m_Name, bundle.m_Bundle, null );
                    bundle.m_Bundle = null;
                }
                m_MapAssetBundle.Remove( bundle.m_Name );
            }
        }

        protected void _UnloadResourceBundleSet( ResourceBundleSet resourceBundleSet )
        {
            if( resourceBundleSet != null )
            {
                // The main bundle is released first, then each dependency. This undoes one
                // _LoadAssetBundle call per member of the set.
                _UnloadAssetBundle( resourceBundleSet.m_MainAssetBundle );
                for( int i = 0; i < resourceBundleSet.m_ArrayDependentAssetBundles.Length; i++ )
                {
                    _UnloadAssetBundle( resourceBundleSet.m_ArrayDependentAssetBundles[i] );
                }
            }
        }

        protected string _GetResourceAssetBundleName( string resourcePath )
        {
            string assetBundleName = null;
            // Returns null for a path with no entry. LoadResource then tries the Resources prefix.
            if( m_ResourceDatabase.m_MapAssetToBundle.TryGetValue( resourcePath, out assetBundleName ) == false )
            {
                return null;
            }
            return assetBundleName;
        }

        protected string _GetSceneAssetBundleName( string sceneName )
        {
            string assetBundleName = null;
            // Returns null for an unmapped scene, which LoadSceneAsync treats as a scene loaded
            // without a bundle.
            if( m_ResourceDatabase.m_MapSceneToBundle.TryGetValue( sceneName, out assetBundleName ) == false )
            {
                return null;
            }
            return assetBundleName;
        }

        protected string _GetAssetBundlePath( string assetBundleName, bool bForWWW )
        {
            // For example, "ui.unity3d" becomes persistentDataPath + "/Bundles/ui.unity3d", with
            // no scheme prefix.
            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
            m_StringBuilder.Append( Application.persistentDataPath );
            m_StringBuilder.Append( "/Bundles/" );
            m_StringBuilder.Append( assetBundleName );
            string path = m_StringBuilder.ToString();
            m_StringBuilder.Remove( 0, m_StringBuilder.Length );
            return path;
        }

        public static string GetInnerAssetPath( string assetBundleName, bool bForWWW = false )
        {
            string path = string.Empty;
            m_StringBuilder.Remove(0, m_StringBuilder.Length);
            if (bForWWW) m_StringBuilder.Append("file://");
            m_StringBuilder.Append(Application.dataPath);
            m_StringBuilder.Append("/Raw/Bundles/");
            m_StringBuilder.Append(assetBundleName);
            path = m_StringBuilder.ToString();
            m_StringBuilder.Remove(0, m_StringBuilder.Length);
            return path;
        }

        public static string GetOuterAssetPath( string assetBundleName, bool bForWWW = false )
        {
            string path = string.Empty;
            m_StringBuilder.Remove(0, m_StringBuilder.Length);
            // Same shape as GetInnerAssetPath, but rooted at persistentDataPath + "/Bundles/".
            if (bForWWW) m_StringBuilder.Append("file://");
            m_StringBuilder.Append(Application.persistentDataPath);
            m_StringBuilder.Append("/Bundles/");
            m_StringBuilder.Append(assetBundleName);
            path = m_StringBuilder.ToString();
            m_StringBuilder.Remove(0, m_StringBuilder.Length);
            return path;
        }

        // asset bundle object pool callback for ObjectPool<string, Bundle>
        protected Bundle _LoadAssetBundleCallback( string assetBundleName, object param )
        {
            Bundle bundle = new Bundle();
            
            // The param must be a boxed bool, or this cast throws.
            bool bUsingWWW = ( bool )param;

            string assetBundlePath = _GetAssetBundlePath( assetBundleName, bUsingWWW );
            // A WWW path starts a download and leaves m_AssetBundle null, and readers take the
            // bundle from m_WWW once it is done. The file path opens the bundle synchronously.
            if( bUsingWWW )
            {
                bundle.m_WWW = new WWW( assetBundlePath );
                bundle.m_AssetBundle = null;
            }
            else
            {
                bundle.m_WWW = null;
                // Null when the file is missing or cannot be opened. Later checks treat a null
                // bundle as a failed load.
                bundle.m_AssetBundle = AssetBundle.CreateFromFile( assetBundlePath );
            }
            return bundle;
        }

        // asset bundle object pool callback for ObjectPool<string, Bundle>
        protected void _UnloadAssetBundleCallback( Bundle bundle )
        {
            if( bundle.m_WWW != null )
            {
                // The bundle is unloaded through the WWW object, and the WWW is then disposed.
                bundle.m_WWW.assetBundle.Unload( m_bUnloadResourcesInBundle );
                bundle.m_WWW.Dispose();
            }
            else if( bundle.m_AssetBundle != null )
            {
                bundle.m_AssetBundle.Unload( m_bUnloadResourcesInBundle );
            }
        }

        protected static string _TrimResourceNameFromPath( string resourcePath )
        {
            // "Prefabs/Hero.prefab" gives "Hero", "Prefabs/a.b.prefab" gives "a.b", "Hero.prefab"
            // gives null and "Prefabs/" gives an empty string.
            int slashIndex = resourcePath.LastIndexOf( '/' );
            if( slashIndex < 0 )
            {
                return null;
            }
            //'/' not included
            string resourceName = resourcePath.Remove( 0, slashIndex + 1 );
            // trim file name extension with '.'
            int dotIndex = resourceName.LastIndexOf( '.' );
            if( dotIndex >= 0 )
            {
                resourceName = resourceName.Remove( dotIndex );
            }
            return resourceName;
        }

        protected CyteTia.Framework.eServiceState m_eServiceState;
        /// <summary>
        /// True only while ClearAssetBundleCache is running; the unload callback passes it to
        /// AssetBundle.Unload.
        /// </summary>
        protected bool m_bUnloadResourcesInBundle;

        /// <summary>
        /// Set in Initialize and cleared in UnInitialize.
        /// </summary>
        protected ResourceDatabase m_ResourceDatabase;

        protected ObjectPool<string, Bundle> m_AssetBundlePool = new ObjectPool<string, Bundle>();
        /// <summary>
        /// One entry per bundle name currently held by at least one caller, each carrying its
        /// reference count.
        /// </summary>
        protected Dictionary<string, ResourceBundle> m_MapAssetBundle = new Dictionary<string, ResourceBundle>();

        /// <summary>
        /// Shared by all callers, including ResourceRequest. Each user clears it before and after
        /// building a string, so it holds nothing between calls.
        /// </summary>
        public static StringBuilder m_StringBuilder = new StringBuilder( 512 );

        protected ResourceWatcher m_ResourceWatcher = new ResourceWatcher();
        /// <summary>
        /// Runs the queued status checks and scene loads pushed by LoadResource and LoadSceneAsync.
        /// </summary>
        protected CoroutineJobQueue m_CoroutineJobQueue = new CoroutineJobQueue();        
    }
}
