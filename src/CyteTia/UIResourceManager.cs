/*
 * Creates UI windows from prefabs and attaches each one under the layer root that UIManager
 * returns for layerType. After attaching, it resets the window's RectTransform so the window
 * stretches over that root. NewGameObj loads the prefab synchronously from Resources and returns
 * the new instance. AsyncNewGameObj loads through ResourceManager and passes the instance to a
 * UILoadOKDelegate, together with the caller's parameter. After the first asynchronous request on
 * an instance, later requests go through RequireAsyncGameObj, which keeps loaded windows in a list
 * looked up by name and hands back an existing window when the same path is requested again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using Object = UnityEngine.Object;
using Type = System.Type;
using DG.Tweening;
namespace CyteTia
{
        #region UIResourceManager

    /// <summary>
    /// UI资源加载器
    /// </summary>
    public class UIResourceManager
    {
        /// <summary>
        /// Read whenever a window is parented, including inside asynchronous completion callbacks,
        /// so the value at the moment a load finishes decides which layer that window lands in.
        /// </summary>
        public UILayer layerType = UILayer.UILayer_UnderStable;
        /// <summary>
        /// 新建一个对象，并将其挂到相应的Canvans下面
        /// </summary>
        /// <param name="gameObjPath"></param>
        /// <returns></returns>
        public GameObject NewGameObj(string gameObjPath)
        {
            GameObject targetObj;
            try
            {
                GameObject prefabObj = Resources.Load(gameObjPath) as GameObject;
                targetObj = MonoBehaviour.Instantiate(prefabObj) as GameObject;

                if (targetObj != null)
                {
                    // Instantiate adds a clone suffix to the name, so copying the prefab's name
                    // back keeps the instance named like its prefab.
                    targetObj.name = prefabObj.name;
                    Transform subRoot = UIManager.UISubLayerRoot(this.layerType).transform;
                    Image rootImage = subRoot.GetComponent<Image>();
                    // The layer root gets an Image component if it lacks one, before any window is
                    // attached to it.
                    if (null == rootImage)
                    {
                        subRoot.gameObject.AddComponent<Image>();
                    }

                    //设置父窗口
                    targetObj.transform.SetParent(subRoot, false);

                    //设置完了调整方向长宽，否则会受到prefab中的数据影响
                    RectTransform w_rect = targetObj.transform.GetComponent<RectTransform>();
                    if (w_rect != null)
                    {
                        // SetParent with false keeps the prefab's local values, so they are
                        // overwritten here. Zero offsets with anchors from 0 to 1 leave a zero
                        // size delta, so the window covers its layer root exactly, centred on a
                        // middle pivot.
                        w_rect.localRotation = Quaternion.identity;
                        w_rect.localScale = Vector3.one;
                        w_rect.localPosition = Vector3.zero;
                        w_rect.offsetMax = Vector2.zero;
                        w_rect.offsetMin = Vector2.zero;
                        w_rect.anchoredPosition = Vector2.zero;
                        w_rect.anchoredPosition3D = Vector3.zero;
                        w_rect.anchorMax = Vector2.one;
                        w_rect.anchorMin = Vector2.zero;
                        w_rect.pivot = new Vector2(0.5f, 0.5f);
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                // Only an out-of-memory failure is caught. It logs a warning, forces a collection
                // and returns an empty new GameObject that is not under any layer root; other
                // exceptions reach the caller.
                Debug.LogWarning("内存不足！");
                GC.Collect();
                return new GameObject();
            }
            return targetObj;
        }

        /// <summary>
        /// Windows created by RequireAsyncGameObj, found again by name, which is set to the
        /// requested path.
        /// </summary>
        private List<GameObject> m_AsyncLoadGameObjList = new List<GameObject>();
        /// <summary>
        /// Set by the first AsyncNewGameObj call on this instance and not cleared anywhere in this
        /// class, so only that first call takes the branch below.
        /// </summary>
        private bool bInit = false;

        public void AsyncNewGameObj(string gameObjPath, UILoadOKDelegate callback, object para)
        {
            if (!bInit)
            {
                bInit = !bInit;
                // This first load adds a reference count for the path in ResourceManager but does
                // not put the instance into m_AsyncLoadGameObjList, so a later request for the
                // same path loads a new instance.
                ResourceManager.Instance.AsyncLoadResource(gameObjPath, (UnityEngine.Object res, int resCnt, int resMaxCnt, object param)=> //completeFun
                {
                    GameObject targetObj = MonoBehaviour.Instantiate(res) as GameObject;
                    if (targetObj != null)
                    {
                        // Named after the full path rather than the prefab, matching the name that
                        // RequireAsyncGameObj searches for.
                        targetObj.name = gameObjPath;
                        //设置是否缓存
                        ResourceManager.Instance.AddAsyncResRefCount(gameObjPath);

                        Transform subRoot = UIManager.UISubLayerRoot(this.layerType).transform;
                        Image rootImage = subRoot.GetComponent<Image>();
                        if (null == rootImage)
                        {
                            subRoot.gameObject.AddComponent<Image>();
                        }

                        //设置父窗口
                        targetObj.transform.SetParent(subRoot, false);

                        //设置完了调整方向长宽，否则会受到prefab中的数据影响
                        RectTransform w_rect = targetObj.transform.GetComponent<RectTransform>();
                        if (w_rect != null)
                        {
                            w_rect.localRotation = Quaternion.identity;
                            w_rect.localScale = Vector3.one;
                            w_rect.localPosition = Vector3.zero;
                            w_rect.offsetMax = Vector2.zero;
                            w_rect.offsetMin = Vector2.zero;
                            w_rect.anchoredPosition = Vector2.zero;
                            w_rect.anchoredPosition3D = Vector3.zero;
                            w_rect.anchorMax = Vector2.one;
                            w_rect.anchorMin = Vector2.zero;
                            w_rect.pivot = new Vector2(0.5f, 0.5f);
                        }

                        // The callback is invoked only if instantiation produced a GameObject;
                        // otherwise the caller receives no call at all.
                        callback(param, targetObj);
                    }

                    return false;
                }, para);
                return;
            }
            // Every call after the first is served through the name lookup in RequireAsyncGameObj.
            RequireAsyncGameObj(gameObjPath , callback, para);
        }

        /// <summary>
        /// On a miss, loads the prefab asynchronously, parents and resets the new window, calls
        /// back, and then stores the window in the list. On a hit, it calls back at once and
        /// synchronously with the same stored object, not a new copy.
        /// </summary>
        void RequireAsyncGameObj(string gameObjPath, UILoadOKDelegate callback, object para)
        {
            if (m_AsyncLoadGameObjList.Equals(null))
                return;

            // Matches stored names against the full path, which is the name each loaded screen is
            // given.
            GameObject uiWindow =
                m_AsyncLoadGameObjList.FirstOrDefault(go => { return go.name == gameObjPath; });

            if (uiWindow == null)
            {
                ResourceManager.Instance.AsyncLoadResource(gameObjPath, (UnityEngine.Object res, int resCnt, int resMaxCnt, object param) => //completeFun
                {
                    GameObject targetObj = MonoBehaviour.Instantiate(res) as GameObject;
                    if (targetObj != null)
                    {
                        targetObj.name = gameObjPath;

                        // Unlike the first-load branch, this branch neither adds an Image to the
                        // layer root nor adds a reference count.
                        Transform subRoot = UIManager.UISubLayerRoot(this.layerType).transform;

                        //设置父窗口
                        targetObj.transform.SetParent(subRoot, false);

                        //设置完了调整方向长宽，否则会受到prefab中的数据影响
                        RectTransform w_rect = targetObj.transform.GetComponent<RectTransform>();
                        if (w_rect != null)
                        {
                            w_rect.localRotation = Quaternion.identity;
                            w_rect.localScale = Vector3.one;
                            w_rect.localPosition = Vector3.zero;
                            w_rect.offsetMax = Vector2.zero;
                            w_rect.offsetMin = Vector2.zero;
                            w_rect.anchoredPosition = Vector2.zero;
                            w_rect.anchoredPosition3D = Vector3.zero;
                            w_rect.anchorMax = Vector2.one;
                            w_rect.anchorMin = Vector2.zero;
                            w_rect.pivot = new Vector2(0.5f, 0.5f);
                        }

                        callback(param, targetObj);
                        // Stored only after the callback returns, and only when instantiation
                        // succeeded.
                        m_AsyncLoadGameObjList.Add(targetObj);
                    }

                    return false;
                }, para);
            }
            else
            {
                callback(para, uiWindow);
            }
        }
    }
    #endregion
} 
