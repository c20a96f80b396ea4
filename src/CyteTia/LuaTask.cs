/*
 * Forwards each activity query to a Lua table named "LuaTask" followed by the activity ID, loaded
 * from logic/Panel on first use. Every query calls BindLua first. If the table is not loaded, the
 * query returns a neutral default: empty text, 0, false, the given name or TimeTipCfg.Empty.
 * Otherwise it calls the table's function of the same name through Library.CallTableFunc. Attach
 * must run before the first query for the Lua Initialize to receive the target GameObject.
 * OnDestroy calls the table's OnDestroy and runs a Lua GC.
 */
using UnityEngine;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class LuaTask : IActivity
    {
        public override bool AsynRefresh
        {
            get
            {
                return false;
            }
        }
        public override bool bNeedShowRedPoint
        {
            get
            {
                return false;
            }
        }

        private string m_strHashCode = string.Empty;

        private string m_strModuleName;
        private LuaTable m_tLuaTable;
        /// <summary>
        /// Becomes true only after the table is found and its Initialize has been called.
        /// </summary>
        private bool m_bLuaLoaded;
        /// <summary>
        /// Set on the first bind attempt, so a failed load is never retried for this instance.
        /// </summary>
        private bool m_bInvokeBind;
        /// <summary>
        /// Passed to the Lua Initialize during the first bind.
        /// </summary>
        private GameObject m_Target;

        public override void Attach( GameObject obj )
        {
            m_Target = obj;
        }

        private void Start()
        {
        }

        public override void Invole()
        {
            BindLua();

            if (m_tLuaTable == null || !m_bLuaLoaded) return;

            LuaScriptMgr.Instance.InvokeFuncEx<LuaTable,string>("Library.CallTableFunc", false, m_tLuaTable, "Invole");
        }

        public override string GetInvoleText()
        {
            BindLua();
 
            if (m_tLuaTable == null || !m_bLuaLoaded) return string.Empty;

            return LuaScriptMgr.Instance.InvokeFunc<string,LuaTable, string>("Library.CallTableFunc", false, m_tLuaTable, "GetInvoleText");
        }

        public override void Initialize()
        {
        }

        public override int GetLimitTimes()
        {
            BindLua();
            if (m_tLuaTable == null || !m_bLuaLoaded) return 0;

            // Lua numbers come back as double and are truncated to int, so 2.0 becomes 2.
            int times = (int)LuaScriptMgr.Instance.InvokeFunc<double,LuaTable, string>("Library.CallTableFunc", false, m_tLuaTable, "GetLimitTimes");
            return times;
        }

        public override string GetCondition()
        {
            BindLua();

            if (m_tLuaTable == null || !m_bLuaLoaded) return string.Empty;

            return LuaScriptMgr.Instance.InvokeFunc<string,LuaTable, string>("Library.CallTableFunc", false, m_tLuaTable, "GetCondition"); 
        }

        /// <summary>
        /// Builds the config from five fields of the table returned by Lua. If the table or any one
        /// of those fields is missing, the whole result is TimeTipCfg.Empty rather than a partly
        /// filled config.
        /// </summary>
        public override TimeTipCfg GetTimeTips()
        {
            BindLua();
            if (m_tLuaTable == null || !m_bLuaLoaded) return TimeTipCfg.Empty;


            TimeTipCfg cfg = new TimeTipCfg();
            LuaTable tb = LuaScriptMgr.Instance.InvokeFunc<LuaTable,LuaTable, string>("Library.CallTableFunc", false, m_tLuaTable, "GetTimeTips");

            if (tb == null) return TimeTipCfg.Empty;

            object tp = tb["iTimeType"];
            if (tp == null) return TimeTipCfg.Empty;
            // The casts assume the table holds numbers and strings; a value of another type
            // throws here.
            cfg.iTimeType = (TimeTipsType)((int)System.Convert.ToDouble(tp));

            object timeValue = tb["iTimeValue"];
            if (timeValue == null) return TimeTipCfg.Empty;
            cfg.iTimeValue = (int)System.Convert.ToDouble(timeValue);


            object timeValue2 = tb["iTimeValue2"];
            if (timeValue2 == null) return TimeTipCfg.Empty;
            cfg.iTimeValue2 = (int)System.Convert.ToDouble(timeValue2);


            object f = tb["strCountDownFormat"];
            if (f == null) return TimeTipCfg.Empty;
            cfg.strCountDownFormat = (string)f;

            object c = tb["strFixedTime"];
            if (c == null) return TimeTipCfg.Empty;
            cfg.strFixedTime = (string)c;

            return cfg;
        }

        public override bool NeedCloseActivityUI()
        {
            BindLua();

            if (m_tLuaTable == null || !m_bLuaLoaded) return false;

            return LuaScriptMgr.Instance.InvokeFunc<bool, LuaTable, string>("Library.CallTableFunc", false, m_tLuaTable, "NeedCloseActivityUI");
        }

        public override string GetActivityName(string name)
        {
            BindLua();
            if (m_tLuaTable == null || !m_bLuaLoaded) return name;

            // The incoming name is passed to Lua as an extra argument. When the table is not
            // loaded, the name is returned unchanged.
            return LuaScriptMgr.Instance.InvokeFunc<string,LuaTable, string, string>("Library.CallTableFunc", false, m_tLuaTable, "GetActivityName", name);
        }

        public override void RequestData()
        {
        }

        protected void OnDestroy()
        {
            // The Lua-side cleanup runs only when the script manager still exists. The table
            // reference is dropped in either case.
            if (m_tLuaTable != null && LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.InvokeFunc<LuaTable,LuaTable, string>("Library.CallTableFunc", false, m_tLuaTable, "OnDestroy");
                LuaScriptMgr.Instance.LuaGC();
            }
            m_tLuaTable = null;
        }

        protected bool BindLua()
        {
            // Returns true once loaded. After one failed attempt it returns false without loading
            // the file again.
            if (m_bLuaLoaded) return true;
            if (m_bInvokeBind) return m_bLuaLoaded;

            m_bInvokeBind = true;
            // For example, activity 12 runs logic/Panel/LuaTask12 and then looks up the table
            // named LuaTask12.
            string strLua = "LuaTask" + m_ActivityID;
            LuaScriptMgr.Instance.DoFile("logic/Panel/" + strLua);
            m_tLuaTable = LuaScriptMgr.Instance.GetLuaTable(strLua);
            if (m_tLuaTable == null)
            {
                Debug.Error("Lua腳本加載失敗：" + strLua);
                return false;
            }
            // Initialize is called once, with the attached GameObject, before the task counts as
            // loaded.
            LuaTable onInit = LuaScriptMgr.Instance.InvokeFunc<LuaTable, LuaTable, string, GameObject>("Library.CallTableFunc", false, m_tLuaTable, "Initialize", m_Target);
            m_bLuaLoaded = true;
            return true;
        }
    }

}
