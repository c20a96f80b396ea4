using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia.LuaInterface;
using CyteTia.Framework;
using System.Collections.Generic;
using CyteTia;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using System.Runtime.CompilerServices;

namespace CyteTia
{
    public class LuaHelper
    {
        static OnSpriteLoadedCallback m_Del_Lua_SpriteLoadedCallback;
        // The listener AddUGUICtrlEvent added to a control, by event, table and function, so that
        // RemoveUGUICtrlEvent takes that same one off; a control's entries go with the control.
        static ConditionalWeakTable<GameObject, Dictionary<object, object>> m_UGUICtrlListeners = new ConditionalWeakTable<GameObject, Dictionary<object, object>>();

        #region unity工具
        public static bool isLuaInstalled()
        {
            ULuaMgr luaMgr = GameKernel.Get<ULuaMgr>(EServiceType.ULuaMgr);
            if (luaMgr == null)
            {
                return false;
            }

            return true;
        }

        #region 日志
        public static int GetLogLevel()
        {
            return 2;
        }

        public static void Log(string str)
        {
#if (YLM_LOG_INFO_ON)
            Debug.Info(str);   
#endif
        }
        public static void LogWarning(string str)
        {
#if (YLM_LOG_WARNING_ON)
            Debug.Warn(str);   
#endif
        }
        public static void LogError(string str)
        {
#if (YLM_LOG_ERROR_ON)
            if (isLuaInstalled() && LuaScriptMgr.Instance != null)
            {
                string lua_debug_trace = LuaScriptMgr.Instance.InvokeFunc<string>("debug.traceback", false);
                str = str + "\n" + lua_debug_trace;
            }

            Debug.Error(str);   
#endif
        }
        public static void LogFlow(string str)
        {
#if (YLM_LOG_FLOW_ON)
            Debug.Flow(str);   
#endif
        }
        public static void LogNet(string str)
        {
#if (YLM_LOG_NET_ON)
            Debug.LogNet(str);   
#endif
        }
        #endregion

        [NoToLuaAttribute]
        public static void StartAdmin()
        {
            LuaHelper.StartLuaNoCache();

            IUISys ui_sys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (ui_sys != null)
            {
                ChatPanelUI chat = ui_sys.GetUI<ChatPanelUI>(UIID.UIID_ChatPanelUI);
                if (chat != null)
                {
                    InputField contentInput = chat.GetComponent<InputField>();
                    if (contentInput != null)
                    {
                        contentInput.characterLimit = 1000;
                    }
                }
            }

            LuaScriptMgr.Instance.DoString("Logger.Flow = Logger.Error");
            LuaScriptMgr.Instance.DoString("Logger.LogNet = Logger.Error");
        }

        [NoToLuaAttribute]
        public static void StartLuaNoCache()
        {
            LuaScriptMgr.bCacheMode = true;
        }


        [NoToLuaAttribute]
        public static string GetLuaPath()
        {
            return Application.dataPath + "/LuaScript/";
        }

        public static void SetTransformLocationPosition(Transform transform, float v1, float v2, float v3)
        {
            try
            {
                if (transform == null)
                {
                    throw new Exception("transform == null");
                }

                transform.localPosition = new Vector3(v1, v2, v3);
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void SetTransformLocationRotation(Transform transform, float v1, float v2, float v3)
        {
            try
            {
                if (transform == null)
                {
                    throw new Exception("transform == null");
                }

                transform.localRotation = Quaternion.Euler(v1, v2, v3);
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void SetRectTransformSize(RectTransform rectTran, float v1, float v2)
        {
            try
            {
                if (rectTran == null)
                {
                    throw new Exception("rectTran == null");
                }

                rectTran.sizeDelta = new Vector2(v1, v2);

            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void SetColor(UnityEngine.Object obj,
            float r, float g, float b, float a )
        {
            MaskableGraphic com = obj as MaskableGraphic;
            if (com != null)
            {
                com.color = new Color(r, g, b, a);
            }
        }

        public static void SetParent(Transform child, Transform father)
        {
            try
            {
                if (child == null)
                {
                    throw new Exception("child == null");
                }

                if (father == null)
                {
                    throw new Exception("father == null");
                }

                child.SetParent(father);
                child.localPosition = Vector3.zero;
                child.localScale = Vector3.one;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static Component Cast2Component(UnityEngine.Object obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("Cast2Component obj == null");
                }

                return obj as Component;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static UnityEngine.Object Cast2Object(UnityEngine.Object obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("Cast2Component obj == null");
                }

                return obj;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static Text Cast2Text(GameObject obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("Cast2Text obj == null");
                }

                return obj.GetComponent<Text>();
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static Button Cast2Button(GameObject obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("Cast2Button obj == null");
                }

                return obj.GetComponent<Button>();
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static Image Cast2Image(GameObject obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("Cast2Image obj == null");
                }

                return obj.GetComponent<Image>();
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static InputField Cast2InputField(GameObject obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("Cast2InputField obj == null");
                }

                return obj.GetComponent<InputField>();
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static Toggle Cast2Toggle(GameObject obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("Cast2Toggle obj == null");
                }

                return obj.GetComponent<Toggle>();
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static GameObject Cast2GameObject(UnityEngine.Object obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("Cast2Object obj == null");
                }

                return obj as GameObject;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static String GetName(UnityEngine.Object obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("GetName obj == null");
                }

                return obj.name;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static GameObject GetGameObject(UnityEngine.Object obj)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("GetGameObject obj == null");
                }
                Component com = obj as Component;
                if (com == null)
                {
                    throw new Exception("GetGameObject com == null");

                }

                return com.gameObject;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static void SetName(GameObject obj, String name)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("SetName obj == null");
                }

                obj.name = name;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void DestroyUI(int uID)
        {
            try
            {
                IUISys ui_sys = ((IUISys)GameKernel.Get(EServiceType.UISys));
                if (ui_sys != null)
                {
                    ui_sys.DestroyUI((UIID)uID);
                }
            }
            catch (Exception e)
            {
                Debug.Error(e.Message + e.StackTrace);
            }
        }

        public static bool isDebug()
        {
            return false;
        }

        public static void RegisterUI(int iID, string strPrefabFullName,
            UILayer eLayer,
            bool bIsWindowsUI,
            EUIReleaseResourcesType eReleaseType,
            EUIRenderType eRenderType,
            EUICloseType eCloseType, EUICacheType eUseCache)
        {
            IUISys ui_sys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (ui_sys != null)
            {
                ui_sys.RegisterUI((UIID)iID, strPrefabFullName, eLayer, bIsWindowsUI, eReleaseType, eRenderType, eCloseType, eUseCache);
            }
        }

        public static void OpenUIPanel(int iID, LuaTable tableCallBack, LuaFunction funcCallBack, LuaTable userData)
        {
            try
            {
                ((IUISys)GameKernel.Get(EServiceType.UISys)).ReqLoadUI((UIID)iID, (obj, go) =>
                {
                    if (go != null)
                    {
                        MonoBehaviour[] arrBehaviours = go.GetComponents<MonoBehaviour>();
                        LuaBehaviour luaBe = null;
                        for (int i = 0; i < arrBehaviours.Length; i++)
                        {
                            luaBe = arrBehaviours[i] as LuaBehaviour;
                            if (luaBe != null)
                            {
                                luaBe.SetUserData(userData);
                                break;
                            }
                        }
                        if (funcCallBack != null)
                        {
                            if (tableCallBack != null)
                            {
                                funcCallBack.InvokeFuncEx<LuaTable, GameObject, LuaTable>(tableCallBack, go, userData);
                            }
                            else
                            {
                                funcCallBack.InvokeFuncEx<GameObject, LuaTable>(go, userData);
                            }
                        }
                    }
                }, null, UILayer.UILayer_Illegal, null, null);
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static GameObject GetUIPanel(int iID)
        {
            IUISys ui_sys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (ui_sys != null)
            {
                return ui_sys.GetUI((UIID)iID);
            }

            return null;
        }

        public static void StopLuaSysMgr()
        {
            ULuaMgr luaMgr = GameKernel.Get<ULuaMgr>(EServiceType.ULuaMgr);
            luaMgr.stop();
        }

        public static void RunLuaSysMgr()
        {
            ULuaMgr luaMgr = GameKernel.Get<ULuaMgr>(EServiceType.ULuaMgr);
            luaMgr.run();
        }

        public static bool AddUGUICtrlEvent(enmLuaUGUICtrlEvent eEvent, GameObject ctrlObj, LuaTable selfTable, LuaFunction func)
        {
            try
            {
                if (ctrlObj == null)
                {
                    throw new Exception("ctrlObj == null");
                }

                if (ctrlObj.transform == null)
                {
                    throw new Exception("ctrlObj.transform == null");
                }

                if (selfTable == null)
                {
                    throw new Exception("selfTable == null");
                }

                if (func == null)
                {
                    throw new Exception("func == null");
                }

                object listener = null;
                switch (eEvent)
                {
                    case enmLuaUGUICtrlEvent.OnClick:
                        {
                            Button btn = ctrlObj.GetComponent<Button>();
                            if (btn == null)
                            {
                                throw new Exception("btn == null");
                            }

                            UnityAction onClick = () =>
                            {
                                func.InvokeFuncEx<LuaTable, GameObject>(selfTable, btn.gameObject);
                            };
                            btn.onClick.AddListener(onClick);
                            listener = onClick;

                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnValueChanged_Toggle:
                        {
                            Toggle toggle = ctrlObj.GetComponent<Toggle>();
                            if (toggle == null)
                            {
                                throw new Exception("toggle == null");
                            }

                            UnityAction<bool> onValueChanged = (isOn) =>
                            {
                                func.InvokeFuncEx<LuaTable, GameObject, bool>(selfTable, toggle.gameObject, isOn);
                            };
                            toggle.onValueChanged.AddListener(onValueChanged);
                            listener = onValueChanged;
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnClickComboBox:
                        {
                            ComboBox box = ctrlObj.GetComponent<ComboBox>();
                            if (box == null)
                            {
                                throw new Exception("box == null");
                            }

                            Action<int, string> onClick = (index, content) =>
                            {
                                func.InvokeFuncEx<LuaTable, GameObject, int, string>(selfTable, box.gameObject, index, content);
                            };
                            box.ComboBoxClickEvent += onClick;
                            listener = onClick;
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnClickComboBoxDownList:
                        {
                            ComboBox box = ctrlObj.GetComponent<ComboBox>();
                            if (box == null)
                            {
                                throw new Exception("box == null");
                            }

                            Action<bool> onShowHide = (bShow) =>
                            {
                                func.InvokeFuncEx<LuaTable, GameObject, bool>(selfTable, box.gameObject, bShow);
                            };
                            box.OnDownListShowHideEvent+= onShowHide;
                            listener = onShowHide;
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnValueChanged_InputField:
                        {
                            InputField inputfield = ctrlObj.GetComponent<InputField>();
                            if (inputfield == null)
                            {
                                throw new Exception("inputfield == null");
                            }

                            UnityAction<string> onValueChange = (str) =>
                            {
                                func.InvokeFuncEx<LuaTable, GameObject, string>(selfTable, inputfield.gameObject, str);
                            };
                            inputfield.onValueChange.AddListener(onValueChange);
                            listener = onValueChange;
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnPointerClick_EventTrigger:
                        {
                            EventTrigger trigger = ctrlObj.GetComponent<EventTrigger>();
                            EventTrigger.Entry entry = new EventTrigger.Entry();
                            entry.eventID = EventTriggerType.PointerClick;

                            if (trigger == null)
                            {
                                throw new Exception("trigger == null");
                            }

                            entry.callback.AddListener((data) =>
                            {
                                func.InvokeFuncEx<LuaTable, GameObject>(selfTable, trigger.gameObject);
                            });

                            trigger.delegates.Add(entry);
                            listener = entry;
                        }
                        break;
                    default:
                        return false;
                }

                m_UGUICtrlListeners.GetOrCreateValue(ctrlObj)[Tuple.Create(eEvent, selfTable, func)] = listener;
                return true;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return false;
            }
        }

        public static bool RemoveUGUICtrlEvent(enmLuaUGUICtrlEvent eEvent, GameObject ctrlObj, LuaTable selfTable, LuaFunction func)
        {
            try
            {
                if (ctrlObj == null)
                {
                    throw new Exception("ctrlObj == null");
                }

                if (ctrlObj.transform == null)
                {
                    throw new Exception("ctrlObj.transform == null");
                }

                if (selfTable == null)
                {
                    throw new Exception("selfTable == null");
                }

                if (func == null)
                {
                    throw new Exception("func == null");
                }

                Dictionary<object, object> listeners = m_UGUICtrlListeners.GetOrCreateValue(ctrlObj);
                object key = Tuple.Create(eEvent, selfTable, func);
                object listener;
                listeners.TryGetValue(key, out listener);
                listeners.Remove(key);
                switch (eEvent)
                {
                    case enmLuaUGUICtrlEvent.OnClick:
                        {
                            Button btn = ctrlObj.GetComponent<Button>();
                            if (btn == null)
                            {
                                throw new Exception("btn == null");
                            }

                            btn.onClick.RemoveListener(listener as UnityAction);
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnValueChanged_Toggle:
                        {
                            Toggle toggle = ctrlObj.GetComponent<Toggle>();
                            if (toggle == null)
                            {
                                throw new Exception("toggle == null");
                            }

                            toggle.onValueChanged.RemoveListener(listener as UnityAction<bool>);
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnClickComboBox:
                        {
                            ComboBox box = ctrlObj.GetComponent<ComboBox>();
                            if (box == null)
                            {
                                throw new Exception("box == null");
                            }

                            box.ComboBoxClickEvent -= listener as Action<int, string>;
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnClickComboBoxDownList:
                        {
                            ComboBox box = ctrlObj.GetComponent<ComboBox>();
                            if (box == null)
                            {
                                throw new Exception("box == null");
                            }

                            box.OnDownListShowHideEvent -= listener as Action<bool>;
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnValueChanged_InputField:
                        {
                            InputField inputfield = ctrlObj.GetComponent<InputField>();
                            if (inputfield == null)
                            {
                                throw new Exception("inputfield == null");
                            }

                            inputfield.onValueChange.RemoveListener(listener as UnityAction<string>);
                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnPointerClick_EventTrigger:
                        {
                            EventTrigger trigger = ctrlObj.GetComponent<EventTrigger>();
                            EventTrigger.Entry entry = listener as EventTrigger.Entry;

                            if (trigger == null)
                            {
                                throw new Exception("trigger == null");
                            }

                            trigger.delegates.Remove(entry);
                        }
                        break;
                    default:
                        return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return false;
            }
        }

        public static bool AddUGUICtrlEventWithIntParam(enmLuaUGUICtrlEvent eEvent, GameObject ctrlObj, LuaTable selfTable, LuaFunction func,int varInt)
        {
            try
            {
                if (ctrlObj == null)
                {
                    throw new Exception("ctrlObj == null");
                }

                if (ctrlObj.transform == null)
                {
                    throw new Exception("ctrlObj.transform == null");
                }

                if (selfTable == null)
                {
                    throw new Exception("selfTable == null");
                }

                if (func == null)
                {
                    throw new Exception("func == null");
                }

                switch (eEvent)
                {
                    case enmLuaUGUICtrlEvent.OnClick:
                        {
                            Button btn = ctrlObj.GetComponent<Button>();
                            if (btn == null)
                            {
                                throw new Exception("btn == null");
                            }

                            btn.onClick.AddListener(() =>
                            {
                                func.InvokeFuncEx<LuaTable, GameObject,int>(selfTable, btn.gameObject, varInt);
                            });

                        }
                        break;
                    case enmLuaUGUICtrlEvent.OnValueChanged_Toggle:
                        {
                            Toggle tog = ctrlObj.GetComponent<Toggle>();
                            if (tog == null)
                            {
                                throw new Exception("tog == null");
                            }

                            tog.onValueChanged.AddListener((isOn) =>
                            {
                                func.InvokeFuncEx<LuaTable, GameObject, bool, int>(selfTable, tog.gameObject, isOn, varInt);
                            });

                        }
                        break;
                    default:
                        return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return false;
            }
        }

        public static void InitYLComBox(GameObject go, LuaTable table)
        {
            try
            {
                if (go == null)
                {
                    throw new Exception("go == null");
                }

                if (table == null)
                {
                    throw new Exception("table == null");
                }

                ComboBox box = go.GetComponent<ComboBox>();
                if (box == null)
                {
                    throw new Exception("box == null");
                }

                List<string> list = new List<string>();
                foreach (string value in table.Values)
                {
                    list.Add(value);
                }

                box.InitComboBoxList(list);
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void InitComboBoxList(GameObject ctrlObj, LuaTable luaTable)
        {
            try
            {
                if (ctrlObj == null)
                {
                    throw new Exception("ctrlObj == null");
                }

                if (luaTable == null)
                {
                    throw new Exception("luaTable == null");
                }

                ComboBox box = ctrlObj.GetComponent<ComboBox>();
                if (box == null)
                {
                    throw new Exception("box == null");
                }

                List<string> list = new List<string>();
                foreach (LuaTable tb in luaTable.Values)
                {
                    list.Add(tb["szName"] as string);
                }

                box.InitComboBoxList(list);
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void PrintLuaTraceBack()
        {
        }

        public static UnityEngine.Object Cast_Objcect(GameObject sss)
        {
            return sss;
        }

        public static GameObject FindChild(GameObject father, string strPathName,bool bThrowErroIfNotFound = true)
        {
            try
            {
                if (father == null)
                {
                    throw new Exception("father == null");
                }
                Transform t = father.transform.FindChild(strPathName);
                if (t == null)
                {
                    if (bThrowErroIfNotFound)
                    {
                        throw new Exception("not found child" + strPathName + ", ");
                    }

                    return null;
                }

                return t.gameObject;
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// 让对象失效，画面变灰
        /// </summary>
        /// <param name="father"></param>
        /// <param name="strPathName"></param>
        public static void SetGameObjectGray(GameObject father, string strPathName)
        {
            try
            {
                if (father == null)
                {
                    throw new Exception("father == null");
                }

                Transform t = father.transform.FindChild(strPathName);
                if (t != null)
                {
                    GameObjectDisable graypen = t.GetComponent<GameObjectDisable>();
                    if (graypen == null)
                    {
                        t.gameObject.AddComponent<GameObjectDisable>();
                    }
                }
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// 通过key设置图片
        /// </summary>
        /// <param name="image"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static bool SetImageByResKey(UnityEngine.UI.Image image, string strKey)
        {
            try
            {

                if (strKey == string.Empty)
                {
                    throw new Exception("strKey == \"\"");
                }

                if (image == null)
                {
                    throw new Exception("image == null");
                }

                ISpriteManager spriteMgr = ((ISpriteManager)GameKernel.Get(EServiceType.SpriteManager));
                if (spriteMgr != null)
                {
                    // 异步加载图片
                    spriteMgr.LoadSpriteAsync(strKey, (sprite, error, resourcePath, customParam) =>
                    {
                        if (sprite == null)
                        {
                            Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
                            return;
                        }

                        Image img = customParam as Image;
                        if (img != null)
                        {
                            img.gameObject.SetActive(true);
                            img.sprite = sprite;
                        }

                    }, image);
                }
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
            return true;
        }

        public static void EnableCtrl(Selectable obj, bool bEnable)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("obj == null");
                }

                obj.interactable = bEnable;

            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void EnableInputField(GameObject obj, bool bEnable)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("obj == null");
                }

                InputField objSelectable = obj.GetComponent<InputField>();
                objSelectable.enabled = bEnable;

            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void ReqAddFriend(ulong _roleID, string _roleName)
        {
            IFriendSys fSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
            if (fSys != null)
            {
                fSys.OnAddFriend(_roleID, StringUtility.StringToUTF8Bytes(_roleName));
            }
        }

        public static void genFriendInfoSortedList()
        {
            try
            {
                FriendSys sys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
                if (sys == null)
                {
                    throw new Exception("genFriendInfoSortedList sys == null");
                }

                sys.genFriendInfoSortedList();

            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static int getFriendInfoSortedListCount()
        {
            try
            {
                FriendSys sys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
                if (sys == null)
                {
                    throw new Exception("getFriendInfoSortedListCount sys == null");
                }

                return sys.GetFriendInfoSortedListCount();

            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return 0;
            }
        }

        public static string UTF8BytesToString(ref byte[] str)
        {
            return StringUtility.UTF8BytesToString(ref str);
        }

        public static net.CSOneFriendInfo getFriendInfoByIndex(int iIndex)
        {
            try
            {
                FriendSys sys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
                if (sys == null)
                {
                    throw new Exception("getFriendInfoSortedListCount sys == null");
                }

                return sys.getFriendInfoByIndex(iIndex);

            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
                return null;
            }
        }

        public static void ShowGameText(int iStringID)
        {
            try
            {
                IGameTextManager kGameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

                if (kGameTextMgr == null)
                {
                    throw new Exception("kGameTextMgr == null");
                }

                kGameTextMgr.ShowGameText((ENMGameTextID)iStringID);
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void ShowGoldRechargeWindow(string tips)
        {
            MoneyManager.Instance.ShowGoldRechargeWindow(tips);
        }

        public static void ShowGameText(string strContent, enmGameTextShowAreaType eType, eGameTextColor eColor = eGameTextColor.White)
        {
            try
            {
                IGameTextManager kGameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

                if (kGameTextMgr == null)
                {
                    throw new Exception("kGameTextMgr == null");
                }

                kGameTextMgr.ShowGameText(strContent, eType, eColor);
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static bool IsFriend(string strName)
        {
            try
            {
                IFriendSys sys = GameKernel.Get<IFriendSys>(EServiceType.FriendSys);
                if (sys == null)
                {
                    throw new Exception("sys == null");
                }

                return sys.IsFriend(strName);
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }

            return false;
        }

        public static void OpenPrivateChatPanel(ulong roleId, string Name)
        {
            try
            {
                IFriendSys sys = GameKernel.Get<IFriendSys>(EServiceType.FriendSys);
                if (sys == null)
                {
                    throw new Exception("OpenPrivateChatPanel sys == null");
                }

                sys.OpenPrivateChatPanel(roleId, Name);

             }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void ActiveAllChildrenOfGameObject(GameObject gameObject, bool bActive)
        {
            try
            {
                if (gameObject == null)
                {
                    throw new Exception("gameObject == null");
                }

                for (int i = 0; i < gameObject.transform.childCount; i++)
                {
                    GameObject child = gameObject.transform.GetChild(i).gameObject;
                    child.SetActive(bActive);
                }
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static void RemoveAllChildrenOfGameObject(GameObject gameObject)
        {
            try
            {
                if (gameObject == null)
                {
                    throw new Exception("gameObject == null");
                }

                for (int i = 0; i < gameObject.transform.childCount; i++)
                {
                    GameObject child = gameObject.transform.GetChild(i).gameObject;
                    GameObject.Destroy(child);

                }
            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }

        public static string EnumToString(System.Enum eENM)
        {
            return eENM.ToString();
        }

        public static int EnumToInt(System.Enum eENM, string enumType)
        {
            string value = eENM.ToString();

            object ret = null;
            try
            {
                Type objType = Type.GetType(enumType);
                if (objType != null)
                {
                    ret = Enum.Parse(objType, value);
                }
            }
            catch (Exception e)
            {
                LogError(e.Message);
            }

            return (int)ret;
        }

        public static int UIIDToInt(UIID eENM)
        {
            return (int)eENM;

        }

        public static object IntToEnum(int i, string enumType)
        {
            object value = null;
            try
            {
                Type objType = Type.GetType(enumType);
                if (objType != null)
                {
                    value = Enum.Parse(objType, i.ToString());
                }
            }
            catch (Exception e)
            {
                LogError(e.Message);
            }
            return value;
        }

        /// <summary>
        /// 获得主角数据对象属性
        /// </summary>
        /// <param name="AttrID">属性类型</param>
        /// <returns></returns>
        public static ulong GetHeroUlongAttr(int AttrID)
        {
            ulong nAttrValue = 0;

            IActorManager kMgrActor = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (kMgrActor != null)
            {
                SceneActor kHero = kMgrActor.GetHero();
                if (kHero != null)
                {
                    nAttrValue = kHero.Attribute.GetUlongAttribute(AttrID);
                }
            }

            return nAttrValue;
        }

        /// <summary>
        /// 根据时间戳获取时间格式字符串
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        public static string GetFormatTimeString(int seconds)
        {
            return TextUtility.GetTimeString(seconds);
        }

        /// <summary>
        /// 点击头像
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="ullRoleID"></param>
        public static void ClickHeadUI(EnumHeadUIInteractionType eType, UInt64 ullRoleID)
        {
            ActorManager sys = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
            if (ullRoleID != 0 && sys != null)
            {
                sys.OnClickHeadUI(eType, ullRoleID);
            }
        }

        public static int GetUIIDByString(string strUIID)
        {
            try
            {
                return (int)(Enum.Parse(typeof(UIID), strUIID));
            }
            catch (Exception)
            {
                LuaTable table = LuaScriptMgr.Instance.GetLuaTable("CyteTia_UUID");
                if (table != null && table[strUIID] != null)
                {
                    return (int)table.GetNumber(strUIID);
                }

                return 0;
            }

            
        }

        /// <summary>
        /// 加载GameObject上的Image图标
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="strPathName"></param>
        public static void LoadSpriteAsync(GameObject obj, string strPathName)
        {
            try
            {
                if (obj == null)
                {
                    throw new Exception("gameObject == null");
                }

                ISpriteManager SpriteManagerService = ((ISpriteManager)GameKernel.Get(EServiceType.SpriteManager));
                if (SpriteManagerService != null)
                {
                    SpriteManagerService.LoadSpriteAsync(strPathName, (sprite, error, resourcePath, customParamt) =>
                    {
                        Image imageComponent = obj.GetComponent<Image>();
                        imageComponent.sprite = sprite;
                    }, 2);
                }

            }
            catch (Exception e)
            {
                LogError(e.Message + e.StackTrace);
            }
        }
        
        /// <summary>
        /// 以Tips的方式显示坐骑
        /// </summary>
        /// <param name="uRideId"></param>
        public static void ShowRideTips(UInt64 uRideId)
        {
            IRideSystem pRidesys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
            if (pRidesys==null)
            {
                Debug.Error("获取坐骑系统接口失败。");
                return;
            }

            RideInfo info = pRidesys.GetRideInfo(uRideId);
            if (info == null)
            {
                Debug.Error("找不到坐骑ID" + uRideId);
                return;
            }
            RideTipParam tipParam = new RideTipParam();
            tipParam.iTipType = 0;
            tipParam.kRideInfo = info;

            IUISys ui_sys = ((IUISys)GameKernel.Get(EServiceType.UISys));
            if (ui_sys == null)
            {
                return;
            }
            ui_sys.ReqLoadUI(UIID.UIID_RIDE_TIPS, new UILoadOKDelegate(OnRideTipsLoaded), tipParam, UILayer.UILayer_Illegal, null, null);
        }

        /// <summary>
        /// 坐骑信息Tip
        /// </summary>
        /// <param name="para"></param>
        /// <param name="go"></param>
        private static void OnRideTipsLoaded(object para, GameObject go)
        {
            if (go == null || para == null)
            {
                return;
            }
            RideTipParam paras = (RideTipParam)para;
            RideTips rideTip = go.GetComponentInChildren<RideTips>();
            if (rideTip != null)
            {
                rideTip.SetTipsParam(paras);
            }
        }

        #endregion

    }
}
