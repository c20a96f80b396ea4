/*
 * Binds a Unity object to a Lua panel object and relays Unity lifecycle callbacks to it. Awake
 * turns the object's name into a script path under logic/Panel and loads that script. It then
 * creates a per-instance panel table through NewPanel and hands it the GameObject through
 * InitializeMono. The table InitializeMono returns picks which callbacks are forwarded through
 * Library.CallTableFunc, and only once loading has happened. OnDestroy tears the panel down in Lua
 * and drops the Lua references.
 */
using UnityEngine;
using System;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class LuaBehaviour : MonoBehaviour
    {
        private string m_strHashCode = string.Empty;
        private string m_strPrefabName = string.Empty;
        private string m_strModuleName;
        /// <summary>
        /// Shared by all instances and only ever increased, so each BindLua call yields a new
        /// suffix for the module name.
        /// </summary>
        private static long s_nInstanceSeq;
        protected LuaTable m_tbPanel;
        protected bool m_bLuaLoaded;
        protected LuaTable m_userDataTable;
        /// <summary>
        /// Holds the lifecycle opt-in flags; a flag keeps its initial value for any key the Lua
        /// side leaves out.
        /// </summary>
        private LuaBehaviourParam m_stLuaBehaviourParam = new LuaBehaviourParam();

        public void SetUserData(LuaTable table)
        {
            m_userDataTable = table;
            // Forwards the table to the panel's SetUserData; m_tbPanel is only set once BindLua
            // has run.
            LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string, LuaTable>("Library.CallTableFunc", false, m_tbPanel, "SetUserData", m_userDataTable);
        }

        public LuaTable GetUserData()
        {
            return m_userDataTable;
        }

        /// <summary>
        /// Returns false without changing any state when the Lua manager is missing or the path is
        /// empty; otherwise it returns true even if later Lua steps yield nil.
        /// </summary>
        protected bool BindLua(string luaPath)
        {
            if(LuaScriptMgr.Instance == null)
            {
                return false;
            }
            if(string.IsNullOrEmpty(luaPath))
            {
                return false;
            }

            // The prefab name is the last path segment, e.g. logic/Panel/BagPanel gives BagPanel;
            // a path with no slash is used whole.
            int nIdx = luaPath.LastIndexOf('/');
            if(nIdx != -1)
            {
                m_strPrefabName = luaPath.Substring(nIdx + 1);
            }
            else
            {
                m_strPrefabName = luaPath;
            }
            // A running sequence number makes the module name distinct per instance, so two copies of one prefab
            // get separate panel entries, e.g. "BagPanel" plus the sequence digits.
            m_strHashCode = (++s_nInstanceSeq).ToString();
            m_strModuleName = m_strPrefabName + m_strHashCode;
            // The global class table named after the prefab is created from UIPanel before the
            // script file runs, so the file runs with that global already defined; each bind
            // recreates it and reruns the file.
            LuaScriptMgr.Instance.DoString(m_strPrefabName + " = Library:NewClass(UIPanel);");
            LuaScriptMgr.Instance.DoFile(luaPath);
            // Set before the panel is created, so the lifecycle guards pass even if NewPanel or
            // InitializeMono return nil.
            m_bLuaLoaded = true;

            // Create New Panel
            LuaTable luaType = LuaScriptMgr.Instance.GetLuaTable(m_strPrefabName);
            // NewPanel gets the class table as its first argument plus the per-instance module
            // name, e.g. BagPanel3.
            m_tbPanel = LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>(m_strPrefabName + ".NewPanel", false, luaType, m_strModuleName);

            LuaTable tbInvoker = LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string, GameObject>("Library.CallTableFunc", false, m_tbPanel, "InitializeMono", gameObject);

            // Each flag is copied only when its key is present; a present value that is not a
            // boolean makes the unboxing cast throw.
            if (tbInvoker != null)
            {
                object objEnable = tbInvoker["bAwake"];
                if (objEnable != null)
                    m_stLuaBehaviourParam.m_bAwake = (bool)objEnable;
                object objStart = tbInvoker["bStart"];
                if (objStart != null)
                    m_stLuaBehaviourParam.m_bStart = (bool)objStart;
                
                object objUpdate = tbInvoker["bUpdate"];
                if (objUpdate != null)
                    m_stLuaBehaviourParam.m_bUpdate = (bool)objUpdate;

                object objLateUpdate = tbInvoker["bLateUpdate"];
                if (objLateUpdate != null)
                    m_stLuaBehaviourParam.m_bLateUpdate = (bool)objLateUpdate;

                object objFixedUpdate = tbInvoker["bFixedUpdate"];
                if (objFixedUpdate != null)
                    m_stLuaBehaviourParam.m_bFixedUpdate = (bool)objFixedUpdate;

                object objOnEnable = tbInvoker["bOnEnable"];
                if (objOnEnable != null)
                    m_stLuaBehaviourParam.m_bOnEnable = (bool)objOnEnable;

                object objOnDisable = tbInvoker["bOnDisable"];
                if (objOnDisable != null)
                    m_stLuaBehaviourParam.m_bOnDisable = (bool)objOnDisable;

                object objOnDestroy = tbInvoker["bOnDestroy"];
                if (objOnDestroy != null)
                    m_stLuaBehaviourParam.m_bOnDestroy = (bool)objOnDestroy;
            }
                
            return true;
        }

        protected void Initialize()
        {
            // The script path comes from the object name: Bag(Clone) becomes BagPanel and loads
            // logic/Panel/BagPanel, while BagPanel(Clone) keeps its name.
            string prefabnName = this.gameObject.name;
            prefabnName = prefabnName.Replace("(Clone)", string.Empty);
            int nIdx = prefabnName.LastIndexOf("Panel");
            // The suffix counts only when Panel ends the name: for PanelBag the match is at 0 and
            // 8 - 0 = 3, so Panel is appended, giving PanelBagPanel.
            if(nIdx == -1 || prefabnName.Length - nIdx != 5)
            {
                prefabnName += "Panel";
            }
            string prefabPath = "logic/Panel/" + prefabnName;
            BindLua(prefabPath);
        }

        protected void Awake()
        {
            // Binding happens here, before Unity calls OnEnable and Start, so their flags have
            // been read by the time those run.
            Initialize();
            if(m_stLuaBehaviourParam.m_bAwake && m_bLuaLoaded)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "Awake");
            }
        }

        protected void Start()
        {
            if(m_stLuaBehaviourParam.m_bStart && m_bLuaLoaded)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "Start");
                // Event procedures are registered after the Lua Start, and OnDestroy unregisters
                // them before the Lua OnDestroy.
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "RegistEventProc");
            }
        }

        protected void Update()
        {
            if(m_stLuaBehaviourParam.m_bUpdate && m_bLuaLoaded)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "Update");
            }
        }

        protected void LateUpdate()
        {
            if (m_stLuaBehaviourParam.m_bLateUpdate && m_bLuaLoaded)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "LateUpdate");
            }
        }

        protected void FixedUpdate()
        {
            if (m_stLuaBehaviourParam.m_bFixedUpdate && m_bLuaLoaded)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "FixedUpdate");
            }
        }

        protected void OnEnable()
        {
            if (m_stLuaBehaviourParam.m_bOnEnable && m_bLuaLoaded)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "OnEnable");
            }
        }

        protected void OnDisable()
        {
            if (m_stLuaBehaviourParam.m_bOnDisable && m_bLuaLoaded)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "OnDisable");
            }
        }

        protected void OnDestroy()
        {
            // The flag is forced on, so teardown runs whenever Lua was loaded and the manager
            // still exists, whatever InitializeMono reported.
            m_stLuaBehaviourParam.m_bOnDestroy = true;
            if (m_stLuaBehaviourParam.m_bOnDestroy && m_bLuaLoaded && LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "UnRegistEventProc");
                LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, "OnDestroy");
                // DelPanel is keyed by the per-instance module name, so only this copy's panel
                // entry is removed; a Lua garbage collection follows.
                LuaScriptMgr.Instance.InvokeFuncEx<string>("DelPanel", false, m_strModuleName);
                LuaScriptMgr.Instance.LuaGC();
            }
            m_tbPanel = null;
            m_stLuaBehaviourParam = null;
            m_userDataTable = null;
        }

        /// <summary>
        /// 调用Lua脚本
        /// </summary>
        public void InvokeLuaFunc(string func)
        {
            // Calls the named function on the panel table with no further arguments and discards
            // any result; nothing happens before loading.
            if (m_bLuaLoaded)
            {
                LuaScriptMgr.Instance.InvokeFuncEx<LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, func);
            }
        }

        /// <summary>
        /// 调用Lua脚本，并返回结果
        /// </summary>
        public UnityEngine.Object InvokeLuaFuncWithReturn(string func)
        {
            if (m_bLuaLoaded)
            {
                // Returns null without calling Lua when nothing has been loaded; otherwise the Lua
                // result is converted to a Unity object.
                return LuaScriptMgr.Instance.InvokeFunc<UnityEngine.Object, LuaTable, string>("Library.CallTableFunc", false, m_tbPanel, func);
            }
            return null;
        }

        /// <summary>
        /// 调用Lua脚本，并返回结果
        /// </summary>
        public object InvokeLuaFuncWithReturn(string func, int index)
        {
            if (m_bLuaLoaded)
            {
                // The int arguments follow the function name as extra arguments to
                // Library.CallTableFunc.
                return LuaScriptMgr.Instance.InvokeFunc<object, LuaTable, string, int>("Library.CallTableFunc", false, m_tbPanel, func, index);
            }
            return null;
        }

        public object InvokeLuaFuncWithReturn(string func, int index, int index2)
        {
            if (m_bLuaLoaded)
            {
                return LuaScriptMgr.Instance.InvokeFunc<object, LuaTable, string, int, int>("Library.CallTableFunc", false, m_tbPanel, func, index, index2);
            }
            return null;
        }
    }
}
