/*
 * Static helpers for Unity UI screens. They grey buttons out and back, bind toggle and button
 * callbacks that also pass a caller-supplied index, and load prefabs through the resource manager
 * service. They also fetch NPC portrait and quality-frame sprites, manage red-dot indicators, and
 * do colour, visibility and viewport math. Asynchronous loads return through private static
 * callbacks that unpack the caller's delegate or target from the loader's customParam object.
 * Services are looked up from GameKernel on each call rather than cached. The only shared state is
 * two static dictionaries that remember the last handler bound to each toggle or button
 * GameObject.
 */
#define YLM_LOG_ERROR_ON

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    public class UI_Utl{
        #region 公用UI控件静态函数
        //---私有完全变灰 不受父控件影响
        public static void SetButtonGrey(GameObject go, bool bIfGrey = true, Material greyMat = null)
        {
            // A null object is ignored. The YLGreyBtnSetter component on the object holds the
            // isGrey flag, so repeated calls in the same direction do nothing.
            if (go == null)
            {
                return;
            }
            var uibtn = go.GetComponent<YLGreyBtnSetter>();
            // The setter component is added only when greying. Un-greying an object that never got
            // a setter is a no-op.
            if (bIfGrey)
            {
                if (uibtn == null)
                {
                    uibtn = go.AddComponent<YLGreyBtnSetter>();
                }
                if (!uibtn.isGrey)
                {
                    // The grey material comes from the first available source: the argument, then
                    // the UIGreyMaterial of the PublicResource on the UI system's root, then the
                    // same on an object named UIRoot_YL. If none is found, the setter receives a
                    // null material.
                    if (greyMat == null)
                    {
                        GameObject uiroot = (GameKernel.Get(EServiceType.UISys) as IUISys).GetUIRoot();
                        if (uiroot == null)
                        {
                            uiroot = GameObject.Find("UIRoot_YL");
                        }
                        if (uiroot != null)
                        {
                            var pr = uiroot.GetComponent<PublicResource>();
                            if (pr != null)
                            {
                                greyMat = pr.UIGreyMaterial;
                            }
                        }
                    }

                    uibtn.GreyMaterial = greyMat;
                    uibtn.SetGreyRecursively(go.transform, true);
                    // The flag is set after the recursive pass, so the next grey call skips the
                    // whole block.
                    uibtn.isGrey = true;
                }
            }
            else
            {
                if (uibtn != null && uibtn.isGrey)
                {
                    uibtn.SetGreyRecursively(go.transform, false);
                    uibtn.isGrey = false;
                }
            }
        }

        /// <summary>
        /// Unlike SetButtonGrey, this blocks clicks through interactable and greys only the
        /// button's own Image via the UI system. If that service is missing, the button still
        /// becomes non-interactable.
        /// </summary>
        public static void SetButtonToGrey(Button button, bool isGrey)
        {
            button.interactable = !isGrey;
            var uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            uiSys?.SetImageGrey(button.GetComponent<Image>(), isGrey);
        }

        public delegate void OnToggleValueChangedDelegate(bool check, int index, Toggle tog);
        /// <summary>
        /// Maps a toggle GameObject's instance ID to the last listener this class added to it. This
        /// lets a later call remove exactly that listener.
        /// </summary>
        private static Dictionary<int, UnityAction<bool>> m_dicToggleFuncDic = new Dictionary<int, UnityAction<bool>>();
        /// <summary>
        /// Re-binding the same toggle replaces the previous handler instead of stacking a second
        /// one. Listeners added by other code are left untouched. Nothing happens if the toggle or
        /// the delegate is null.
        /// </summary>
        public static void SetToggleFunc(Toggle tog, int index, OnToggleValueChangedDelegate onToggleValChangeDelegate)
        {
            if (tog != null && onToggleValChangeDelegate != null)
            {
                // The closure captures index and tog, so the callback can tell which list entry
                // fired. For example, binding index 3 makes a check call the delegate with (true,
                // 3, tog).
                UnityAction<bool> onClickHandler = (check) =>
                {
                    onToggleValChangeDelegate(check, index, tog);
                };

                UnityAction<bool> handler;
                if (m_dicToggleFuncDic.TryGetValue(tog.gameObject.GetInstanceID(), out handler))
                {
                    // Removal needs the exact delegate instance that was added earlier, which is
                    // why it is kept in the dictionary.
                    tog.onValueChanged.RemoveListener(handler);
                    m_dicToggleFuncDic[tog.gameObject.GetInstanceID()] = onClickHandler;
                }
                else
                {
                    m_dicToggleFuncDic.Add(tog.gameObject.GetInstanceID(), onClickHandler);
                }
                tog.onValueChanged.AddListener(onClickHandler);
            }
        }

        public delegate void OnButtonClickDelegate(int index, Button btn);
        /// <summary>
        /// Same bookkeeping as the toggle dictionary, keyed by the button GameObject's instance ID.
        /// </summary>
        private static Dictionary<int, UnityAction> m_dicButtonFuncDic = new Dictionary<int, UnityAction>();
        /// <summary>
        /// Works like SetToggleFunc. Calling it twice on one button leaves only the newest handler
        /// from this method on onClick.
        /// </summary>
        public static void SetButtonFunc(Button btn, int index, OnButtonClickDelegate onButtonClickDelegate)
        {
            if (btn != null && onButtonClickDelegate != null)
            {
                UnityAction onClickHandler = () =>
                {
                    onButtonClickDelegate(index, btn);
                };

                UnityAction handler;
                if (m_dicButtonFuncDic.TryGetValue(btn.gameObject.GetInstanceID(), out handler))
                {
                    btn.onClick.RemoveListener(handler);
                    m_dicButtonFuncDic[btn.gameObject.GetInstanceID()] = onClickHandler;
                }
                else
                {
                    m_dicButtonFuncDic.Add(btn.gameObject.GetInstanceID(), onClickHandler);
                }
                btn.onClick.AddListener(onClickHandler);
            }
        }

        /// <summary>
        /// Maps a quality enum to a text colour stored on the UI root's PublicResource. Unknown
        /// qualities use the white entry. If the root has no PublicResource, the result is
        /// Color.white.
        /// </summary>
        public static Color GetColorByEnm(net.EnmColorQuality eColor)
        {
            PublicResource pr = (GameKernel.Get(EServiceType.UISys) as IUISys).GetUIRoot().GetComponent<PublicResource>();
            if (pr != null)
            {
                switch (eColor)
                {
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                        return pr.TextWhiteColor;
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                        return pr.TextBlueColor;
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                        return pr.TextYellowColor;
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                        return pr.TextGreenColor;
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                        return pr.TextPurpleColor;
                    default:
                        return pr.TextWhiteColor;
                }
            }
            return Color.white;
        }
        #endregion

        #region 将一个prefab加到UI上或容器中
        #region 全局载入prefab
        //main func
        public static void LoadPrefab(string strPrefabPath, OnPrefabUILoadedDelegate handler)
        {
            // An empty path or a missing resource manager returns silently, and the handler is
            // never called.
            if (string.IsNullOrEmpty(strPrefabPath))
            {
                return;
            }
            IResourceManager resouceMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resouceMgr != null)
            {
                // The handler travels as the loader's customParam and is cast back in
                // OnPrefabLoaded. The prefab asset itself is passed on without being instantiated.
                resouceMgr.LoadResource(
                    strPrefabPath,
                    typeof(GameObject),
                    OnPrefabLoaded,
                    handler);
            }
        }
        #endregion
        #region 载入prefab成为另一GameObject的子节点
        /// <summary>
        /// Bundles the parent object and the optional callback into the single customParam object
        /// the loader carries to OnAttachedPrefabLoaded.
        /// </summary>
        private class AttachPrefabParam
        {
            public GameObject attachObj = null;
            public OnPrefabUIAttachedDelegate OnPrefabUIAttachedHandler = null;
        }

        /// <summary>
        /// Loads the prefab asynchronously, then instantiates it under attachObj. Nothing happens
        /// for an empty path or a null parent.
        /// </summary>
        public static void AttachPrefabToUIObj(string strPrefabPath, GameObject attachObj, OnPrefabUIAttachedDelegate handler = null)
        {
            if (string.IsNullOrEmpty(strPrefabPath) || attachObj == null)
            {
                return;
            }
            IResourceManager resouceMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resouceMgr != null)
            {
                AttachPrefabParam param = new AttachPrefabParam();
                param.attachObj = attachObj;
                param.OnPrefabUIAttachedHandler = handler;

                resouceMgr.LoadResource(
                    strPrefabPath,
                    typeof(GameObject),
                    OnAttachedPrefabLoaded,
                    param);
            }
        }
        #endregion
        /// <summary>
        /// A failed load is logged with its path. A non-GameObject result, or a customParam that is
        /// not an OnPrefabUILoadedDelegate, ends silently.
        /// </summary>
        private static void OnPrefabLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (resource == null)
            {
                Debug.Error("加载{0}资源失败!", resourcePath);
                return;
            }
            GameObject prefab = resource as GameObject;
            if (prefab == null)
            {
                return;
            }
            OnPrefabUILoadedDelegate OnPrefabUILoadedHandler = customParam as OnPrefabUILoadedDelegate;
            if (OnPrefabUILoadedHandler != null)
            {
                OnPrefabUILoadedHandler(prefab);
            }
        }

        /// <summary>
        /// attachObj is checked again here because it may have been destroyed while the load was
        /// pending.
        /// </summary>
        private static void OnAttachedPrefabLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (resource == null)
            {
                Debug.Error("加载{0}资源失败!", resourcePath);
                return;
            }
            GameObject prefab = resource as GameObject;
            if (prefab == null)
            {
                return;
            }
            AttachPrefabParam param = customParam as AttachPrefabParam;
            if (param == null || param.attachObj == null)
            {
                return;
            }
            GameObject newobj = GameObject.Instantiate(prefab) as GameObject;
            if (newobj == null)
            {
                return;
            }
            var t = newobj.transform;
            // Passing false keeps local values rather than world placement. The next three lines
            // then pin the instance to the parent's origin at unit scale with no rotation.
            t.SetParent(param.attachObj.transform, false);
            t.localScale = Vector3.one;
            t.localRotation = Quaternion.identity;
            t.localPosition = Vector3.zero;
            // The callback runs only after the instance is parented and reset, so it can adjust
            // the final layout.
            if (param.OnPrefabUIAttachedHandler != null)
            {
                param.OnPrefabUIAttachedHandler(newobj);
            }
        }

        #region 通用添加prefab到容器函数
        /// <summary>
        /// Instantiates the prefab under group and returns it inactive, so the caller must call
        /// SetActive(true) after filling it. If group is null, the error is logged and the
        /// unparented, still active instance is returned.
        /// </summary>
        public static GameObject AddPrefabToGrid(GameObject group, GameObject prefab)
        {
            GameObject go = GameObject.Instantiate(prefab) as GameObject;
            if (go != null && group != null)
            {
                // SetParent without a second argument keeps world placement. That is why local
                // position and scale are reset right after it.
                go.transform.SetParent(group.transform);
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                go.SetActive(false);
            }
            else
            {
                Debug.Error("AddToGrid 失败");
            }

            return go;
        }
        #endregion
        #endregion

        #region NPC特定
        /// <summary>
        /// Failure is detected through the error string rather than a null resource. The portrait
        /// prefab is used only as a source of an Image's sprite and material and is never
        /// instantiated.
        /// </summary>
        private static void _OnNPCPortraitLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            GameObject prefab = resource as GameObject;
            if (prefab == null)
            {
                return;
            }
            Image imgParam = customParam as Image;
            if (imgParam == null)
            {
                return;
            }
            Image prefabImg = prefab.GetComponent<Image>();
            if (prefabImg != null)
            {
                // The target Image is activated only when a sprite source was found, so a failed
                // lookup leaves its visibility as it was.
                imgParam.gameObject.SetActive(true);
                imgParam.sprite = prefabImg.sprite;
                imgParam.material = prefabImg.material;
            }
            else
            {
                Debug.Error("找不到{0}的头像资源", resource);
            }
        }

        /// <summary>
        /// Resolves the portrait through a chain: NPC ID to property info, ResID to art resource
        /// info, DialogPortrait to a resource string, then the string with ".prefab" appended. A
        /// null at any step stops without a callback or a log.
        /// </summary>
        public static void LoadNpcPortrait(uint uiNpcID, Image showImg)
        {
            INPCManager npcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            if (npcMgr != null)
            {
                var npcInfo = npcMgr.GetNpcPropertyInfo(uiNpcID);
                var resInfo = npcInfo == null ? null : npcMgr.GetClientArtResInfo((uint)npcInfo.ResID);
                if (resInfo != null)
                {
                    string strPortait = npcMgr.GetNpcResourceString(resInfo.DialogPortrait);
                    if (!string.IsNullOrEmpty(strPortait))
                    {
                        IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                        if (resMgr != null)
                        {
                            string prefabPath = strPortait + ".prefab";
                            resMgr.LoadResource(prefabPath,
                                typeof(GameObject),
                                _OnNPCPortraitLoaded, showImg);
                        }
                    }
                }
            }
        }

        #endregion

        #region 物品发光边框特定
        /// <summary>
        /// Sprite names in the Common permanent atlas, one per quality colour.
        /// GetFrameSpriteByColor picks among them.
        /// </summary>
        public const string FRAME_COLOR_WHITE = "ui_frame_white_RGB";
        public const string FRAME_COLOR_BLUE = "ui_frame_blue_RGB";
        public const string FRAME_COLOR_YELLOW = "ui_frame_yellow_RGB";
        public const string FRAME_COLOR_GREEN = "ui_frame_green_RGB";
        public const string FRAME_COLOR_PURPLE = "ui_frame_purple_RGB";

        /// <summary>
        /// Returns null when no ResourceManager service is registered. Otherwise the sprite comes
        /// from PublicResource.data, and unknown qualities get the white frame.
        /// </summary>
        public static Sprite GetFrameSpriteByColor(net.EnmColorQuality color)
        {
            Sprite spt = null;
            var resMgr = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
            if (resMgr != null)
            {
                switch (color)
                {
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                        spt = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, FRAME_COLOR_WHITE);
                        break;
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                        spt = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, FRAME_COLOR_BLUE);
                        break;
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                        spt = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, FRAME_COLOR_YELLOW);
                        break;
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                        spt = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, FRAME_COLOR_GREEN);
                        break;
                    case net.EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                        spt = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, FRAME_COLOR_PURPLE);
                        break;
                    default:
                        spt = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, FRAME_COLOR_WHITE);
                        break;
                }
            }
            return spt;
        }
        #endregion

        #region 协同程序 让按钮变灰一段时间，然后变亮。
        /// <summary>
        /// A coroutine that must be started by the caller. It greys the button, waits fWaitTime
        /// seconds of scaled time, then removes the grey. A null button finishes after one yield
        /// without changing anything.
        /// </summary>
        public static IEnumerator WaitForButtonEnable(Button btn, float fWaitTime, Material mat, Material grayMat)
        {
            if (btn != null)
            {
                SetButtonGrey(btn.gameObject, true, grayMat);
                yield return new WaitForSeconds(fWaitTime);
                SetButtonGrey(btn.gameObject, false, mat);
            }
            yield return null;
        }
        #endregion

        #region 解析Atlas中的导出的路径
        /// <summary>
        /// Returns true only when tablePath contains a '/'. In that case materialName becomes the
        /// last folder name. For "ui/atlas/common/icon", materialName is "common". texturePath
        /// always ends as tablePath with ".prefab" appended, e.g. "ui/atlas/common/icon.prefab".
        /// </summary>
        public static bool GetSpriteImagePath(string tablePath, ref string texturePath, ref string materialName)
        {
            bool result = false;
            // A null path returns false and leaves both ref arguments unchanged.
            if (tablePath == null)
            {
                return result;
            }
            var lastSplitIndex = tablePath.LastIndexOf('/');
            if (lastSplitIndex != -1)
            {
                texturePath = tablePath.Substring(0, lastSplitIndex);
                lastSplitIndex = texturePath.LastIndexOf('/');
                if (lastSplitIndex != -1)
                {
                    // A path with only one '/' leaves materialName unchanged, because the trimmed
                    // folder part has no further separator.
                    materialName = texturePath.Substring(lastSplitIndex + 1);
                }
                result = true;
            }
            // This runs after the folder parsing and replaces the trimmed folder path stored
            // above.
            texturePath = tablePath + ".prefab";
            return result;
        }
        #endregion




        #region 红点
        /// <summary>
        /// Shows or hides a red dot through a YLRedPointSetter component on go. It then forwards
        /// the change to SetPageSwitchRedPoint, so a dot on an off-screen function-list page also
        /// lights the page-switch button.
        /// </summary>
        public static void ShowRedPoint(GameObject go, bool bShow, float fDistFromRight = 10f, float fDistFromTop = 13f)
        {
            if (go == null)
            {
                return;
            }
            if (bShow)
            {
                YLRedPointSetter redPointSetter = go.GetComponent<YLRedPointSetter>();
                // A freshly added setter is not sent ShowRedPoint(true) here. Only an existing
                // setter is told to show again.
                if (redPointSetter == null)
                {
                    redPointSetter = go.AddComponent<YLRedPointSetter>();
                }

                else
                {
                    redPointSetter.ShowRedPoint(true);
                }

                // The defaults 10 and 13 act as a sentinel. Explicitly passing exactly those
                // values leaves an earlier custom position in place.
                if (fDistFromRight != 10f || fDistFromTop != 13f)
                {
                    redPointSetter.SetPointPos(fDistFromRight, fDistFromTop);
                }
            }
            else
            {
                // Hiding never adds a component, and it only calls the setter when its isOn flag
                // says a dot is showing.
                YLRedPointSetter redPointSetter = go.GetComponent<YLRedPointSetter>();
                if (redPointSetter != null && redPointSetter.isOn)
                {
                    redPointSetter.ShowRedPoint(false);
                }
            }
            // This runs for both show and hide, so the page-switch indicator is re-evaluated on
            // every change.
            UI_Utl.SetPageSwitchRedPoint(go, bShow);
        }

        /// <summary>
        /// Applies only when the function-list UI is open and has a FunclistUI_Stable component.
        /// Otherwise it returns without effect.
        /// </summary>
        public static void SetPageSwitchRedPoint(GameObject go, bool bShow)
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys == null)
            {
                return;
            }
            GameObject Objfunclist = uiSys.GetUI(UIID.UIID_FuncListUI);
            if (Objfunclist == null)
            {
                return;
            }
            FunclistUI_Stable kfunclist = Objfunclist.GetComponent<FunclistUI_Stable>();
            if (kfunclist == null)
            {
                return;
            }
            // The expected shape is go, then its parent, then a page group, then m_objFunclist.
            // The chain is checked for nulls before the parents are compared below.
            if (go != null                                                                          // 如果红点挂点不在FunclistUI上，则不响应翻页显示
                && go.transform != null
                && go.transform.parent != null
                && go.transform.parent.parent != null
                && go.transform.parent.parent.parent != null
                && kfunclist.m_objFunclist != null
                && kfunclist.m_pageGroups[kfunclist.CurActivePage] != null
                )
            {
                if (go.transform.parent.parent.parent == kfunclist.m_objFunclist.transform)
                {
                    // Only dots on a page other than the active one matter, because the active
                    // page's dots are already visible.
                    if (go.transform.parent.parent != kfunclist.m_pageGroups[kfunclist.CurActivePage].transform)
                    {
                        if (bShow)
                        {
                            if (go.activeSelf)
                            {
                                // Lighting the hide button goes back through ShowRedPoint, which
                                // calls this method again with the hide button as go.
                                UI_Utl.ShowRedPoint(kfunclist.m_objHideBtn, true);
                            }
                        }
                        else
                        {
                            // Hiding is deferred by a coroutine rather than done at once. The
                            // reason is given in the comment on HideRedPointLater.
                            GameKernel.StartMonoCoroutine(HideRedPointLater());
                        }
                    }
                }
            }
            else
            {
                // These are diagnostics only. The last checks also end the call early, though
                // nothing else remains to run in this branch.
                if (kfunclist.m_objFunclist == null)
                {
                    UnityEngine.Debug.Log("kfunclist.m_objFunclist null");
                }
                if (kfunclist.m_pageGroups[kfunclist.CurActivePage] == null)
                {
                    UnityEngine.Debug.Log("kfunclist.CurActivePage null");
                }
                if (go == null)
                {
                    UnityEngine.Debug.Log("go null");
                    return;
                }
                if (go.transform == null)
                {
                    UnityEngine.Debug.Log("go transform null");
                    return;
                }
                if (go.transform.parent == null)
                {
                    UnityEngine.Debug.Log("go transform .parent null");
                    return;
                }
                if (go.transform.parent.parent == null)
                {
                    UnityEngine.Debug.Log("go transform parent.parent null");
                    return;
                }
            }
        }

        private static IEnumerator HideRedPointLater() // 因为开启下一页后，被检查的那些GO可能还没有SetActive（true）(红点挂点一般都自动隐藏了)
        {
            // Waits exactly one frame before re-reading the function-list state.
            yield return null;
            IUISys kUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (kUISys != null)
            {
                GameObject Objfunclist = kUISys.GetUI(UIID.UIID_FuncListUI);
                if (Objfunclist != null)
                {
                    FunclistUI_Stable kfunclist = Objfunclist.GetComponent<FunclistUI_Stable>();
                    if (kfunclist != null)
                    {
                        // The hide-button dot is cleared only when no page other than the current
                        // one still reports a red point. Otherwise it stays lit.
                        bool bRed = kfunclist.IsOtherPageHasRedPoint(kfunclist.CurActivePage);
                        if (!bRed)
                        {
                            UI_Utl.ShowRedPoint(kfunclist.m_objHideBtn, false);
                        }
                    }
                }
            }
        }

        #endregion


        // UGUI颜色转换16进制
        public static string GetColorString(Color color)
        {
            //由于支持自定义颜色所以颜色不会一一对应所以不使用switch case
            Color32 colorNode = (Color32)color;
            // The Color32 cast maps each 0..1 channel to 0..255, and alpha is dropped. For
            // example, Color(1, 0.2, 0) gives "#FF3300".
            string strColor = "#" + colorNode.r.ToString("X2") + colorNode.g.ToString("X2") + colorNode.b.ToString("X2");
            return strColor;
        }

        /// <summary>
        /// Only the local z changes: -100000 when moving out, 0 when bringing back. Any earlier z
        /// value is not restored.
        /// </summary>
        public static void MoveUIPrefabOutOfCullingArea(GameObject objUI, bool bOut)   // 该函数可以将对象位移至看不见的位置，推荐使用
        {
            if (objUI != null)
            {
                Transform tran = objUI.transform;
                int z = 0;
                if (bOut)
                {
                    z = -100000;
                }
                tran.localPosition = new Vector3(tran.localPosition.x, tran.localPosition.y, z);
            }
        }

        // 判断该Rect在该Rect是否能看到，判断该UIItem是否在Scrollview的viewport中
        public static bool IsItemInViewPort(RectTransform ItemRectTrans, RectTransform ViewPortRectTrans)
        {
            Vector3[] itemCorner = new Vector3[4];
            Vector3[] viewPortCorner = new Vector3[4];
            // Unity's GetWorldCorners returns bottom-left, top-left, top-right, bottom-right.
            // Corners 0 and 2 therefore give the rect's minimum point and its extent.
            ViewPortRectTrans.GetWorldCorners(viewPortCorner);
            Rect viewPortWorldRect = new Rect(viewPortCorner[0].x,
                                              viewPortCorner[0].y,
                                              viewPortCorner[2].x - viewPortCorner[0].x,
                                              viewPortCorner[2].y - viewPortCorner[0].y);
            ItemRectTrans.GetWorldCorners(itemCorner);
            Rect itemWorldRect = new Rect(itemCorner[0].x,
                                          itemCorner[0].y,
                                          itemCorner[2].x - itemCorner[0].x,
                                          itemCorner[2].y - itemCorner[0].y);

            // Rect.Overlaps uses strict comparisons, so an item that only touches the viewport
            // edge counts as not visible. Both rects are axis-aligned in world space, so rotation
            // of either transform is not taken into account.
            bool value = viewPortWorldRect.Overlaps(itemWorldRect);
            return value;
        }

        //---优化头像渲染
        // 将形象头像RawImage与形象头像的RenderTexture绑定。
        public static void SetAvatarRenderTexture(RawImage avatarRawImage, Camera avatarCamera)
        {
            if (avatarRawImage == null || avatarCamera == null)
            {
                Debug.Error("SetAvatarRenderTexture 传入参数不合法~~~");
                return;
            }

            // The image and the camera share the single RenderTexture owned by UISys, so binding
            // another avatar here redirects the same texture.
            RenderTexture avatarRenderTexture = UISys.Instance.AvatarRenderTexture;
            avatarRawImage.texture = avatarRenderTexture;
            avatarCamera.targetTexture = avatarRenderTexture;

            // 动态确定正交相机的OrthographicSize参数
            float CurrentScreenRatio = 0.9577465f;
            float currentScreenWidth = Screen.width;
            float currentScreenHeight = Screen.height;
            // The orthographic size works out to imageWidth * (width / height * 0.9577465) / 490.
            // On a 1920x1080 screen with a 200-wide image this gives about 200 * 1.7027 / 490, or
            // 0.695.
            float currentScreenRatio = currentScreenWidth / currentScreenHeight * CurrentScreenRatio;
            float fScaleFactor = 490f / currentScreenRatio;
            float imageWidth = avatarRawImage.rectTransform.sizeDelta.x;
            // The image width is read from sizeDelta. That equals the real width only when the
            // RawImage's anchors do not stretch.
            float OrthographicSize = imageWidth / fScaleFactor;             // 根据界面图片的宽度来决定形象头像相机的OrthographicSize
            avatarCamera.orthographicSize = OrthographicSize;

        }
    }

}
