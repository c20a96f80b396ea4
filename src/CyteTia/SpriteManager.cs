/*
 * Loads sprites through the resource manager and keeps two caches of them that expire after a set
 * idle time: single sprites taken from the SpriteRenderer of a prefab under Resources/Sprite/, and
 * named sprites grouped by atlas path. Initialize registers for low-memory events and requests the
 * fallback sprite. LateUpdate ages every cache entry by the frame time and evicts entries idle for
 * m_fMaxCachedTime seconds, while each cache hit resets the age to zero. Prefab loads finish in
 * _OnSpriteResourceLoaded, which fills the cache and passes the sprite to the caller's callback.
 * UnInitialize and the low-memory handler empty both caches.
 */
#define CALRINOR_LOG_ERROR_ON
using CyteTia.Framework;
using CyteTia;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

using ISpriteMgr = CyteTia.ISpriteManager;

/// <summary>
/// 图集大体上需要两种不同的用户，策划人员和编程人员。
/// 美术由策划人员制作，并且提交到镜像目录（比如/Assets/Arts/sprites/），之后，我们需要加载使用
/// 
/// 1.通过程序，将镜像目录下所有的图集文件输出到一个目录（比如/Assets/Resources/sprites/），下面称之镜像目录
/// 2.在待发布的情况下，需要对镜像目录下的目录进行清理，去除一些无用的图集目录
/// 3.加载图集
/// </summary>
namespace CyteTia
{
    public class SpriteManager : IInitializeable, ILateUpdateable, ISpriteMgr
    {
        /// <summary>
        /// Added by _LoadSpritesByPath to the front of atlas paths that do not already contain it
        /// anywhere.
        /// </summary>
        private const string RESOURCE_PREFIX = "Resources/";
        /// <summary>
        /// Added by _LoadSpritesByPath to the end of an atlas path that has no dot at all.
        /// </summary>
        public const string ATLAS_POSTFIX = ".png";

        protected eServiceState m_eServiceState;
        /// <summary>
        /// Handed to callers when a prefab load returns no GameObject; it stays null until the load
        /// started in Initialize finishes.
        /// </summary>
        protected Sprite m_DefaultSprite;
        /// <summary>
        /// Seconds an entry may go without a cache hit before LateUpdate evicts it.
        /// </summary>
        protected float m_fMaxCachedTime = 600f;

        /// <summary>
        /// Keyed by the full prefab path, which _OnSpriteResourceLoaded also writes into the
        /// sprite's name so that LateUpdate can recover the key from the entry.
        /// </summary>
        protected Dictionary<string, SpriteResource> m_DictSpriteCache = new Dictionary<string, SpriteResource>();
        /// <summary>
        /// Scratch list reused every frame, so entries are removed only after enumeration ends;
        /// removing from the dictionary while enumerating it would throw.
        /// </summary>
        protected List<SpriteResource> m_ToUnloadSpriteList = new List<SpriteResource>();

        protected List<MultipleSpriteRes> m_lstToUnloadMultiple = new List<MultipleSpriteRes>();
        /// <summary>
        /// Keyed by the atlas path exactly as passed to LoadSingleSpriteInMultipleSprite, before
        /// any prefix or extension is added.
        /// </summary>
        private Dictionary<string, MultipleSpriteRes> m_dicMultipleSpriteCache = new Dictionary<string, MultipleSpriteRes>();
        
        public uint uiServiceLevel
        {
            get;
            set;
        }

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initialized;

            //低内存事件
            Singleton<PerformanceDetector>.Instance.OnLowMemoryStateEvent.RegisterHandler(LowMemoryEvent);
            //加载默认图片
            LoadSpriteAsync("UI_icon_unknown", _OnDefaultSpriteLoaded);
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            Singleton<PerformanceDetector>.Instance.OnLowMemoryStateEvent.UnregisterHandler(LowMemoryEvent);
            UnloadAllSprites();
            UnloadAllMultipleSprites();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void LateUpdate()
        {
            // Ages every entry by the frame time; with the default limit of 600, an entry with no
            // hit for 600 seconds of frames is collected for removal here.
            m_ToUnloadSpriteList.Clear();
            var enumerator = m_DictSpriteCache.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var sprRes = enumerator.Current.Value;
                sprRes.m_fUnusedTime += Time.deltaTime;
                if (sprRes.m_fUnusedTime >= m_fMaxCachedTime)
                {
                    m_ToUnloadSpriteList.Add(sprRes);
                }
            }

            for (int i = 0; i < m_ToUnloadSpriteList.Count; i++)
            {
                var sprRes = m_ToUnloadSpriteList[i];
                // The sprite's name was set to its cache key when it was loaded, so it serves as
                // the key to remove.
                var strPath = sprRes.m_Sprite.name;
                sprRes.m_Sprite = null;
                sprRes.m_fUnusedTime = 0f;
                m_DictSpriteCache.Remove(strPath);
            }

            m_lstToUnloadMultiple.Clear();
            var enumerator2 = m_dicMultipleSpriteCache.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                var sprRes = enumerator2.Current.Value;
                sprRes.m_fUnusedTime += Time.deltaTime;
                if (sprRes.m_fUnusedTime >= m_fMaxCachedTime)
                {
                    m_lstToUnloadMultiple.Add(sprRes);
                }
            }

            for (int i = 0; i < m_lstToUnloadMultiple.Count; i++)
            {
                var sprRes = m_lstToUnloadMultiple[i];
                sprRes.m_fUnusedTime = 0f;
                // Atlas entries carry their own path, so removal does not depend on sprite names.
                sprRes.m_dicSprite.Clear();
                m_dicMultipleSpriteCache.Remove(sprRes.m_strPath);
            }
        }

        /// <summary>
        /// 异步加载图片
        /// </summary>
        public void LoadSpriteAsync(string strSpriteName, OnSpriteLoadedCallback loadedCallback = null, object loadedParam = null)
        {
            // Builds the cache key and load path, so "UI_icon_unknown" becomes
            // "Resources/Sprite/UI_icon_unknown.prefab".
            StringBuilder builder = new StringBuilder("Resources/Sprite/");
            builder.Append(strSpriteName);
            builder.Append(".prefab");
            var strPath = builder.ToString();
            SpriteResource sprRes;

            // A hit resets the entry's idle time and runs the callback at once, before this method
            // returns, with a null error.
            if (m_DictSpriteCache.TryGetValue(strPath, out sprRes))
            {
                sprRes.m_fUnusedTime = 0f;

                if (loadedCallback != null)
                {
                    loadedCallback(sprRes.m_Sprite, null, strPath, loadedParam);
                }
            }
            else
            {
                // The caller's callback and parameter travel in a wrapper, so
                // _OnSpriteResourceLoaded can both cache the result and pass it on.
                var spriteParam = new SpriteLoadedParam();
                spriteParam.m_Callback = loadedCallback;
                spriteParam.m_Param = loadedParam;

                var resourceMgr = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
                // If the resource manager service cannot be obtained, nothing is loaded and the
                // callback is not called.
                if (resourceMgr != null)
                {
                    resourceMgr.LoadResource(strPath, typeof(GameObject), _OnSpriteResourceLoaded, spriteParam, true, false);
                }
            }
        }
        #region UnLoadSprite
        /// <summary>
        /// Drops the sprite references and empties the cache; used on shutdown and on low memory.
        /// </summary>
        private void UnloadAllSprites()
        {
            var enumerator = m_DictSpriteCache.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var sprRes = enumerator.Current.Value;
                sprRes.m_Sprite = null;
                sprRes.m_fUnusedTime = 0f;
            }
            m_DictSpriteCache.Clear();
        }
        #endregion

        /// <summary>
        /// 图片资源加载完毕回调，未缓存图片加载完，会先缓存图片资源
        /// </summary>
        public void _OnSpriteResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            // Work happens only for loads started by LoadSpriteAsync with a callback; without one,
            // the result is neither cached nor reported.
            SpriteLoadedParam param = customParam as SpriteLoadedParam;
            if (param != null)
            {
                if (param.m_Callback != null)
                {
                    Sprite sprite = null;
                    var gameObj = resource as GameObject;
                    if(gameObj != null)
                    {
                        var spriteRenderer = gameObj.GetComponent<SpriteRenderer>();
                        if (spriteRenderer != null)
                        {
                            sprite = spriteRenderer.sprite;
                            if (sprite != null)
                            {
                                // Renaming the sprite to its path ties it to its cache key for
                                // eviction in LateUpdate.
                                sprite.name = resourcePath;
                                // Two loads of the same path can be in flight at once; the first
                                // to finish is cached, and the second still reaches its own
                                // callback.
                                if (!m_DictSpriteCache.ContainsKey(resourcePath))
                                {
                                    var spriteRes = new SpriteResource();
                                    spriteRes.m_Sprite = sprite;
                                    spriteRes.m_fUnusedTime = 0f;
                                    m_DictSpriteCache.Add(resourcePath, spriteRes);
                                }
                            }
                            else
                            {
                                //打一个清晰的错误日志，方便排查问题
                                Debug.Error("圖集有錯,找不到:" + resourcePath);
                            }
                        }
                        else
                        {
                            // Replaces any error from the loader; the callback then receives a
                            // null sprite.
                            error = string.Format("無法獲取精靈 {0} GameObject 的 SpriteRenderer 對象。", resourcePath);
                        }
                    }
                    else
                    {
                        // When the load yields no GameObject, the caller gets the fallback sprite,
                        // which may still be null.
                        sprite = m_DefaultSprite;
                    }

                    param.m_Callback(sprite, error, resourcePath, param.m_Param);
                }
            }
        }

        /// <summary>
        /// 加载图片资源回调
        /// </summary>
        public static void OnSpriteLoaded(Sprite sprite, string error, string resourcePath, object customParam)
        {
            // Meant as the callback for LoadSpriteAsync with a UI Image as the parameter; a null
            // sprite is logged only when an error text came with it, and the Image is then left
            // unchanged.
            if (sprite == null)
            {
                //加载失败
                if (error != null) 
                {
                    Debug.Error(error);
                }
                return;
            }

            Image image = customParam as Image;
            if (image != null)
            {
                image.sprite = sprite;
            }
        }

        /// <summary>
        /// 默认图片资源回调
        /// </summary>
        public void _OnDefaultSpriteLoaded(Sprite sprite, string error, string resourcePath, object customParam)
        {
            // Stores the result as given, so a failed load leaves the fallback null.
            m_DefaultSprite = sprite;
        }

        /// <summary>
        /// 低内存事件
        /// </summary>
        void LowMemoryEvent()
        {
            UnloadAllSprites();
            UnloadAllMultipleSprites();
        }

        private void UnloadAllMultipleSprites()
        {
            // Clears each atlas entry's sprite map before dropping the entries themselves.
            var enumerator = m_dicMultipleSpriteCache.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var sprRes = enumerator.Current.Value;
                sprRes.m_dicSprite.Clear();
            }
            m_dicMultipleSpriteCache.Clear();
        }


        /// <summary>
        /// 精灵资源缓存对象
        /// </summary>
        protected class SpriteResource
        {
            /// <summary>
            /// 精灵对象
            /// </summary>
            public Sprite m_Sprite;
            /// <summary>
            /// 图集文件在未使用状态下存在的时间，有使用状态就会置为 0
            /// </summary>
            public float m_fUnusedTime;
        }
        /// <summary>
        /// Cache entry for one atlas: its path, its idle time and the sprites already taken from
        /// it, by name.
        /// </summary>
        protected class MultipleSpriteRes
        {
            public float m_fUnusedTime;
            public string m_strPath = string.Empty;
            public Dictionary<string, Sprite> m_dicSprite = new Dictionary<string, Sprite>();
        }

        #region 新版图集加载使用（策划自动打小图）
        /// <summary>
        /// 根据小图片名字与大图集路径加载小图片，此方法可使用缓存（本方法执行的时候会加载大图集，大图集内存占用大）
        /// </summary>
        /// <param name="strMultiplePath">图集路径</param>
        /// <param name="strSingleName">小图集名</param>
        /// <returns>小图片文件</returns>
        public Sprite LoadSingleSpriteInMultipleSprite(string strMultiplePath, string strSingleName, bool bUseCache = true)
        {
            // Stays null for a null or empty atlas path, or when the sprite cannot be found.
            Sprite sptSinglePic = null;

            string strFullPath = strMultiplePath;
            if (!string.IsNullOrEmpty(strFullPath))
            {
                if (bUseCache)
                {
                    MultipleSpriteRes multipleInfo = null;
                    // A new entry is built on a miss, but it is stored in the cache only further
                    // down.
                    if (!m_dicMultipleSpriteCache.TryGetValue(strFullPath, out multipleInfo))
                    {
                        multipleInfo = new MultipleSpriteRes();
                        multipleInfo.m_strPath = strFullPath;
                    }
                    multipleInfo.m_fUnusedTime = 0f;

                    // On a miss only the requested sprite is loaded, and _LoadSpritesByPath
                    // renames it to strSingleName, so each miss adds at most one name to the
                    // entry.
                    if (!multipleInfo.m_dicSprite.TryGetValue(strSingleName, out sptSinglePic)) //大图集资源信息中没找到图片 或板块发生变换从新取
                    {
                        //大图集资源信息中没找到图片则从资源图集中重新加载
                        Sprite[] sptArray = _LoadSpritesByPath(strSingleName, strFullPath);
                        if (sptArray != null && sptArray.Length > 0)
                        {
                            for (int i = 0; i < sptArray.Length; i++)
                            {
                                Sprite sprite = sptArray[i];
                                if (multipleInfo.m_dicSprite.ContainsKey(sprite.name) == false)
                                {
                                    multipleInfo.m_dicSprite.Add(sprite.name, sprite);
                                }
                                else
                                {
                                    Debug.Error("Try To Find {0} From Path: {1}, But Got In There:{2}" + sprite.name + ", where SptArrayLen: " + sptArray.Length);
                                }
                            }
                        }
                        else
                        {
                            Debug.Error("{0}这个路径下没有小图", strMultiplePath);
                        }
                    }

                    // Stores the entry whether it is new or already cached, then looks the name up
                    // again so that a freshly loaded sprite is returned.
                    if (!m_dicMultipleSpriteCache.ContainsKey(strFullPath))
                    {
                        m_dicMultipleSpriteCache.Add(strFullPath, multipleInfo);
                    }
                    else
                    {
                        m_dicMultipleSpriteCache[strFullPath] = multipleInfo;
                    }

                    if (m_dicMultipleSpriteCache[strFullPath].m_dicSprite.TryGetValue(strSingleName, out sptSinglePic) == false)
                    {
                        Debug.Error("从图集{0}中加载小图{1}失败！", strMultiplePath, strSingleName);
                    }
                }
                else
                {
                    // Without the cache, the loaded array is scanned for a sprite whose name
                    // matches exactly.
                    Sprite[] sptArray = _LoadSpritesByPath(strSingleName, strFullPath);
                    if (sptArray != null && sptArray.Length > 0)
                    {
                        for (int i = 0; i < sptArray.Length; i++)
                        {
                            Sprite sprite = sptArray[i];
                            if (sprite.name == strSingleName)
                            {
                                sptSinglePic = sprite;
                                break;
                            }
                        }
                    }
                    else
                    {
                        Debug.Error("{0}这个路径下没有小图", strMultiplePath);
                    }
                }
            }
            
            return sptSinglePic;
        }

        private Sprite[] _LoadSpritesByPath(string strSingleName, string strMultiplePath)
        {
            Sprite[] sptArray = null;

            // The prefix test searches the whole path and the extension test looks for any dot, so
            // "UI/Atlas" becomes "Resources/UI/Atlas.png" while "Resources/UI/Atlas.v2" is left
            // unchanged.
            if (strMultiplePath.IndexOf(RESOURCE_PREFIX) < 0)
            {
                strMultiplePath = RESOURCE_PREFIX + strMultiplePath;
            }
            var strTargetName = strSingleName;
            var strTargetPath = strMultiplePath;
            
            if (strTargetPath.LastIndexOf(".") == -1)
            {
                strTargetPath = strTargetPath + ATLAS_POSTFIX;
            }
            // No callback is passed; a sprite comes back only if the request is already done when
            // this call returns, and otherwise the result is null.
            IResourceRequest asset = Singleton<ResourceManager>.Instance.LoadResource(strTargetPath, typeof(Sprite), null, strTargetName, true, false);
            if (asset != null && asset.isDone && (asset.resource as Sprite) != null)
            {
                sptArray = new Sprite[1];
                sptArray[0] = asset.resource as Sprite;
                // Renaming the sprite to the requested name makes it match the lookup keys used by
                // LoadSingleSpriteInMultipleSprite.
                sptArray[0].name = strTargetName;
            }

            return sptArray;
        }
        #endregion  
    }
}
