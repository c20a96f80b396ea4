/*
 * Keeps reusable pools of UI GameObjects (icon boxes, images, texts and two colours of effect
 * holders) under one root that survives scene loads, so UI code can borrow and return them instead
 * of creating and destroying them. Initialize builds the root, prefills the icon box, image and
 * text pools, and starts loading the two effect prefabs. Their load callbacks store each prefab
 * and fill the matching effect pool once it arrives. Each Get*FromPool call removes the first idle
 * object, or builds a new one when that pool is empty, and each Destory* call reparents the object
 * under the root and puts it back in its list. Effect holders are sorted back into pools by the
 * name of their child effect, so the names written in GetNewUIEffect and searched for in
 * DestoryUIEffect must agree. UnInitialize destroys the root and empties every list, after which
 * returned objects are no longer pooled.
 */
using UnityEngine;
using System.Collections.Generic;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class IconBoxManager : Singleton<IconBoxManager>,IInitializeable,IIconBoxManager
    {
        /// <summary>
        /// Parent of every idle pooled object. It is null before Initialize and after UnInitialize,
        /// and while it is null every Destory* method returns without pooling anything.
        /// </summary>
        private GameObject m_objPoolRoot = null;
        /// <summary>
        /// Holds idle objects only. An object is removed when handed out and added back when
        /// returned, so Count is the number ready for reuse.
        /// </summary>
        private List<GameObject> m_lstIconBoxPool = new List<GameObject>();
        private List<GameObject> m_lstImagePool = new List<GameObject>();
        private List<GameObject> m_lstTextPool = new List<GameObject>();
        private List<GameObject> m_lstUIEffectGreenPool = new List<GameObject>();
        private List<GameObject> m_lstUIEffecPurplePool = new List<GameObject>();

        /// <summary>
        /// Prefill counts used by Initialize. Requests beyond these numbers still succeed, because
        /// the Get methods build new objects when a pool is empty.
        /// </summary>
        private int m_iconboxPoolDefaultSize = 160;
        private int m_imagePoolDefaultSize = 250;
        private int m_textPoolDefaultSize = 100;
        /// <summary>
        /// Number of effect holders each load callback adds to its pool once its prefab has loaded.
        /// </summary>
        private int m_uieffectPoolDefaultSize;

        /// <summary>
        /// Set by the load callbacks. While a prefab is still null, GetNewUIEffect builds a holder
        /// for that colour with no effect child.
        /// </summary>
        private UnityEngine.Object m_resUIEffectGreen = null;
        private UnityEngine.Object m_resUIEffectPurple = null;

        /// <summary>
        /// 特效名字,用来区分当前特效的颜色
        /// </summary>
        public string m_strGreenEffectName = "Green";
        /// <summary>
        /// GetNewUIEffect writes these names onto the effect child, and DestoryUIEffect searches
        /// for them. Changing either name after holders exist means those holders are no longer
        /// recognised when they are returned.
        /// </summary>
        public string m_strPurpleEffectName = "Purple";

        /// <summary>
        /// Moves from None to Initialized at the end of Initialize, and to Shutdown at the start of
        /// UnInitialize.
        /// </summary>
        protected eServiceState m_eServiceState = eServiceState.None;

		#region iLRular
		public uint uiServiceLevel { get; set; }
		#endregion

        /// <summary>
        /// Must run before objects are returned to any pool, because the Destory* methods need the
        /// root. The root is created first because the prefill loops and the load callbacks parent
        /// objects under it.
        /// </summary>
        public void Initialize()
        {
            m_objPoolRoot = new GameObject("TelvoVexPool");
            m_objPoolRoot.AddComponent<RectTransform>();
            m_objPoolRoot.layer = LayerMask.NameToLayer("UI");
            m_objPoolRoot.transform.localScale = Vector3.one;
            m_objPoolRoot.transform.localRotation = Quaternion.identity;
            // Requires the UI camera to exist already. The root's local z is the camera's minus
            // 10, so a camera at z -100 puts the root at z -110.
            GameObject uiCamera = Singleton<UISys>.Instance.GetUICamera();
            m_objPoolRoot.transform.localPosition = new Vector3(0, 0, uiCamera.transform.localPosition.z - 10.0f);
            
            // Keeps the root, and every idle object parented under it, alive across scene changes.
            GameObject.DontDestroyOnLoad(m_objPoolRoot);
            IResourceManager iResManager = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);

            //加载图标底框特效
            if (iResManager != null)
            {
                // The callbacks may run later than this method. Until they do, effect pools start
                // empty, and early requests build holders from whatever prefab is loaded at that
                // moment.
                iResManager.LoadResource("Resources/Effect/ui/D_UIK_001.prefab", typeof(GameObject), OnUIEffectPurpleResourceLoaded, null, true, false);
                iResManager.LoadResource("Resources/Effect/ui/D_UIK_002.prefab", typeof(GameObject), OnUIEffectGreenResourceLoaded, null, true, false);
            }

            // Prefills 160 icon boxes, 250 images and 100 texts under the root. Because SetParent
            // is called with false, each object keeps its local scale, rotation and position.
            for (int i = 0; i < m_iconboxPoolDefaultSize; ++i)
            {
                GameObject iconBoxObj = GetNewIconBox();
                iconBoxObj.transform.SetParent(m_objPoolRoot.transform , false);
                m_lstIconBoxPool.Add(iconBoxObj);
            }

            for (int i = 0; i < m_imagePoolDefaultSize; ++i)
            {
                GameObject imageObj = GetNewImage();
                imageObj.transform.SetParent(m_objPoolRoot.transform, false);
                m_lstImagePool.Add(imageObj);
            }

            for (int i = 0; i < m_textPoolDefaultSize; ++i)
            {
                GameObject textObj = GetNewText();
                textObj.transform.SetParent(m_objPoolRoot.transform, false);
                m_lstTextPool.Add(textObj);
            }

            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Objects that are currently handed out are not destroyed here. After this runs, their
        /// Destory* calls return early because the root is null, so those objects stay wherever the
        /// caller left them.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            if (m_objPoolRoot != null)
            {
                GameObject.Destroy(m_objPoolRoot);
                m_objPoolRoot = null;
            }

            m_lstIconBoxPool.Clear();
            m_lstImagePool.Clear();
            m_lstTextPool.Clear();
            m_lstUIEffectGreenPool.Clear();
            m_lstUIEffecPurplePool.Clear();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }


        /// <summary>
        /// On a failed load this logs the path and error and leaves the purple prefab null, so
        /// later purple holders get no effect child.
        /// </summary>
        private void OnUIEffectPurpleResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, System.Object customParam)
        {
            if (resource == null)
            {
                Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
                return;
            }

            // Stored before the loop because GetNewUIEffect reads this field to instantiate each
            // child.
            m_resUIEffectPurple = resource;

            for (int i = 0; i < m_uieffectPoolDefaultSize; ++i)
            {
                GameObject effectObj = GetNewUIEffect((int)EnmItemColor.IC_PURPLE);
                effectObj.transform.SetParent(m_objPoolRoot.transform, false);
                m_lstUIEffecPurplePool.Add(effectObj);
            }
        }

        /// <summary>
        /// Same flow as the purple callback, using the green prefab, the green name and the green
        /// pool.
        /// </summary>
        private void OnUIEffectGreenResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, System.Object customParam)
        {
            if (resource == null)
            {
                Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
                return;
            }

            m_resUIEffectGreen = resource;

            for (int i = 0; i < m_uieffectPoolDefaultSize; ++i)
            {
                GameObject effectObj = GetNewUIEffect((int)EnmItemColor.IC_GREEN);
                effectObj.transform.SetParent(m_objPoolRoot.transform, false);
                m_lstUIEffectGreenPool.Add(effectObj);
            }
        }

        /// <summary>
        /// Takes the front entry and removes it, so the pool shrinks by one. When the pool is
        /// empty, it returns a fresh object that has no parent. A pooled object is still parented
        /// under the root until the caller reparents it.
        /// </summary>
        public GameObject GetIconBoxFromPool()
        {
            if (m_lstIconBoxPool.Count > 0)
            {
                GameObject resultObj = m_lstIconBoxPool[0];
                m_lstIconBoxPool.Remove(resultObj);
                // Returned objects are pooled without being deactivated, but any that arrive
                // inactive are switched back on here before reuse.
                if (!resultObj.activeSelf)
                {
                    resultObj.SetActive(true);
                }
                return resultObj;
            }

            return GetNewIconBox();
        }

        /// <summary>
        /// Builds an object with an IconBox component on the UI layer, at identity local transform
        /// and without a parent. Initialize or the caller sets the parent.
        /// </summary>
        private GameObject GetNewIconBox()
        {
            GameObject resultObj = new GameObject("TelvoVex");
            resultObj.AddComponent<IconBox>();
            resultObj.transform.localScale = Vector3.one;
            resultObj.transform.localRotation = Quaternion.identity;
            resultObj.transform.localPosition = Vector3.zero;
            resultObj.AddComponent<RectTransform>();
            resultObj.layer = LayerMask.NameToLayer("UI");
            return resultObj;
        }

        /// <summary>
        /// Same take-or-build flow as GetIconBoxFromPool, using the image pool.
        /// </summary>
        public GameObject GetImageFromPool()
        {
            if (m_lstImagePool.Count > 0)
            {
                GameObject resultObj = m_lstImagePool[0];
                m_lstImagePool.Remove(resultObj);
                if (!resultObj.activeSelf)
                {
                    resultObj.SetActive(true);
                }
                return resultObj;
            }

            return GetNewImage();
        }

        private GameObject GetNewImage()
        {
            GameObject resultObj = new GameObject("Image");
            resultObj.AddComponent<RectTransform>();
            resultObj.layer = LayerMask.NameToLayer("UI");
            resultObj.AddComponent<UnityEngine.UI.Image>();
            resultObj.transform.localScale = Vector3.one;
            resultObj.transform.localRotation = Quaternion.identity;
            resultObj.transform.localPosition = Vector3.zero;
            return resultObj;
        }

        /// <summary>
        /// Same take-or-build flow as GetIconBoxFromPool, using the text pool.
        /// </summary>
        public GameObject GetTextFromPool()
        {
            if (m_lstTextPool.Count > 0)
            {
                GameObject resultObj = m_lstTextPool[0];
                m_lstTextPool.Remove(resultObj);
                if (!resultObj.activeSelf)
                {
                    resultObj.SetActive(true);
                }
                return resultObj;
            }

            return GetNewText();
        }

        /// <summary>
        /// The font comes from UINameLabelManager, so that manager must be available whenever texts
        /// are built, including during Initialize's prefill.
        /// </summary>
        private GameObject GetNewText()
        {
            GameObject resultObj = new GameObject("Text");
            resultObj.AddComponent<RectTransform>();
            resultObj.layer = LayerMask.NameToLayer("UI");

            UnityEngine.UI.Text resultText = resultObj.AddComponent<UnityEngine.UI.Text>();
			resultText.font = UINameLabelManager.GetInstance().GetFonts(2);

            resultObj.transform.localScale = Vector3.one;
            resultObj.transform.localRotation = Quaternion.identity;
            resultObj.transform.localPosition = Vector3.zero;
            return resultObj;
        }

        /// <summary>
        /// Only purple and green have pools. Any other colour value, or an empty pool, falls
        /// through to GetNewUIEffect. For other colours, that method returns a holder with no
        /// effect child.
        /// </summary>
        public GameObject GetUIEffectFromPool(int iColor)
        {
            if (iColor == (int)EnmItemColor.IC_PURPLE)
            {
                if (m_lstUIEffecPurplePool.Count > 0)
                {
                    GameObject resultObj = m_lstUIEffecPurplePool[0];
                    m_lstUIEffecPurplePool.Remove(resultObj);

                    if (!resultObj.activeSelf)
                    {
                        resultObj.SetActive(true);
                    }

                    return resultObj;
                }
            }
            else if (iColor == (int)EnmItemColor.IC_GREEN)
            {
                if (m_lstUIEffectGreenPool.Count > 0)
                {
                    GameObject resultObj = m_lstUIEffectGreenPool[0];
                    m_lstUIEffectGreenPool.Remove(resultObj);

                    if (!resultObj.activeSelf)
                    {
                        resultObj.SetActive(true);
                    }
                    return resultObj;
                }
            }

            return GetNewUIEffect(iColor);
        }

        /// <summary>
        /// Builds an empty holder on the UI layer. If the colour's prefab is loaded, it adds an
        /// instance as a child named after the colour, and that child name is how DestoryUIEffect
        /// later picks the pool.
        /// </summary>
        private GameObject GetNewUIEffect(int iColor)
        {
            GameObject resultObj = new GameObject("UIEffect");
            resultObj.transform.localScale = Vector3.one;
            resultObj.transform.localRotation = Quaternion.identity;
            resultObj.transform.localPosition = Vector3.zero;
            resultObj.AddComponent<RectTransform>();
            resultObj.layer = LayerMask.NameToLayer("UI");

            UnityEngine.Object uieffectRes = null;
            string strEffectName = string.Empty;
            if (iColor == (int)EnmItemColor.IC_PURPLE)
            {
                uieffectRes = m_resUIEffectPurple;
                strEffectName = m_strPurpleEffectName;
            }
            else if (iColor == (int)EnmItemColor.IC_GREEN)
            {
                uieffectRes = m_resUIEffectGreen;
                strEffectName = m_strGreenEffectName;
            }

            if (uieffectRes != null)
            {
                GameObject uieffectObj = UnityEngine.Object.Instantiate(uieffectRes) as GameObject;
                uieffectObj.name = strEffectName;
                // The prefab's own local scale is saved and restored around reparenting so the
                // effect keeps its authored size. Rotation and position are reset so the effect
                // sits on the holder.
                Vector3 vecScale = uieffectObj.transform.localScale;
                uieffectObj.transform.SetParent(resultObj.transform , false);
                uieffectObj.transform.localScale = vecScale;
          
				uieffectObj.transform.localRotation = Quaternion.identity;
                uieffectObj.transform.localPosition = Vector3.zero;
            }

            return resultObj;
        }
        /// <summary>
        /// Ignores a null object or a missing root. Otherwise the object is reparented under the
        /// root and appended without being deactivated. The list does not check for duplicates, so
        /// each object should be returned only once.
        /// </summary>
        public void DestoryIconBox(GameObject obj)
        {
            if (obj == null)
            {
                return;
            }

            if (m_objPoolRoot == null)
            {
                return;
            }

            // An inactive object is logged as an error but still pooled, and GetIconBoxFromPool
            // reactivates it on reuse.
            if (!obj.activeSelf)
            {
                Debug.Error("坑啊，谁把这个子节点设置active 为 false了？？看到这条error请截图堆栈给zhangsan");
            }

            obj.transform.SetParent(m_objPoolRoot.transform, false);
            m_lstIconBoxPool.Add(obj);
        }

        /// <summary>
        /// Same as DestoryIconBox, except that a null argument is also logged.
        /// </summary>
        public void DestoryImage(GameObject obj)
        {
            if (obj == null)
            {
                Debug.Error("DestoryImage null???");
                return;
            }

            if (m_objPoolRoot == null)
            {
                return;
            }

            if (!obj.activeSelf)
            {
                Debug.Error("坑啊，谁把这个子节点设置active 为 false了？？看到这条error请截图堆栈给zhangsan");
            }

            obj.transform.SetParent(m_objPoolRoot.transform, false);
            m_lstImagePool.Add(obj);
        }

        /// <summary>
        /// Same as DestoryIconBox, but returns texts to the text pool.
        /// </summary>
        public void DestoryText(GameObject obj)
        {
            if (obj == null)
                return;

            if (m_objPoolRoot == null)
                return;

            if (!obj.activeSelf)
            {
                Debug.Error("坑啊，谁把这个子节点设置active 为 false了？？看到这条error请截图堆栈给zhangsan");
            }

            obj.transform.SetParent(m_objPoolRoot.transform, false);
            m_lstTextPool.Add(obj);
        }

        /// <summary>
        /// Unlike the other return methods, this does not check the active state.
        /// </summary>
        public void DestoryUIEffect(GameObject obj)
        {
            if (obj == null)
            {
                return;
            }

            if (m_objPoolRoot == null)
            {
                return;
            }


            obj.transform.SetParent(m_objPoolRoot.transform, false);

            // The green child name is checked first, then the purple one. A holder with neither
            // child, such as one built before its prefab loaded, is reparented under the root but
            // added to no pool.
            Transform uieffectChild = obj.transform.FindChild(m_strGreenEffectName);

            if (uieffectChild != null)
            {
                m_lstUIEffectGreenPool.Add(obj);
            }
            else
            {
                uieffectChild = obj.transform.FindChild(m_strPurpleEffectName);
                if (uieffectChild != null)
                {
                    m_lstUIEffecPurplePool.Add(obj);
                }
            }

        }

        /// <summary>
        /// These counts cover idle objects only. They drop as objects are handed out and can exceed
        /// the prefill sizes as extra objects are returned.
        /// </summary>
        public int GetIconBoxPoolSize()
        {
            return m_lstIconBoxPool.Count;
        }

        public int GetImagePoolSize()
        {
            return m_lstImagePool.Count;
        }

        public int GetTextPoolSize()
        {
            return m_lstTextPool.Count;
        }

        public int GetUIEffectGreenPoolSize()
        {
            return m_lstUIEffectGreenPool.Count;
        }

        public int GetUIEffecPurplePoolSize()
        {
            return m_lstUIEffecPurplePool.Count;
        }
    }
}
