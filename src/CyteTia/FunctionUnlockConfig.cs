/*
 * Loads three binary guide tables and answers lookups on them: function entry unlock rules, tab
 * unlock rules with their string table, and the auto-switch timeout. Initialize hands each path to
 * BinFileLoader together with a callback. Each callback logs and stops on error, keeps only
 * records of the expected type, and replaces the stored list and string table. The tab callback
 * also builds a map from task id to tab rule, so task-based lookups only work after that load has
 * succeeded. The text getters dereference the stored string tables, so they need the matching load
 * to have succeeded first.
 */
using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using tsf4g_tdr_csharp;
using pelnelix;


//功能入口解锁配置文件
namespace CyteTia
{
    public class FunctionUnlockConfig
    {
        /// <summary>
        /// Tab ids are scanned from TAB_UNLOCK_FIRST up to, but not including, TAB_UNLOCK_END, so
        /// ids 1 through 28 are covered.
        /// </summary>
        private const int TAB_UNLOCK_FIRST = 1;
        private const int TAB_UNLOCK_END = 29;

        /// <summary>
        /// Static, so it is shared by all instances; it stays at the int default of 0 until the
        /// auto_switch load sets it from the first record.
        /// </summary>
        public static int AutoSwitchTimeout;
        #region 数据成员
        //功能入口解锁配置文件
        List<pelnelix.FunctionUnlock> m_lstFunctionUnlock = new List<pelnelix.FunctionUnlock>();
        private string    FunctionUnlockPath = "BinFile/guide/function_unlock.bytes";

        //Tab入口解锁配置文件
        List<pelnelix.TabUnlock> m_lstTabUnlock = new List<pelnelix.TabUnlock>();
        /// <summary>
        /// Null until OnFunctionUnlockBinLoaded succeeds; GetFunctionUnlockText dereferences it, so
        /// text lookups need that load to have finished.
        /// </summary>
        BinStringTable m_entryStringTable;
        BinStringTable m_tabStringTable;
        private string TabUnlockPath = "BinFile/guide/tab_unlock.bin";

        /// <summary>
        /// Key is the task id from a tab rule's task-type condition; only the first tab claiming a
        /// given task is kept.
        /// </summary>
        Dictionary<int, pelnelix.TabUnlock> tabUnlockTaskMap = new Dictionary<int, pelnelix.TabUnlock>();


        //英雄切换后自动切换超时时间 配置在相应路径下的 auto_switch中
        #endregion

        #region 函数
        //构 析
        public FunctionUnlockConfig()
        {

        }
        //初始化
        public void Initialize()
        {
            // The three loads are independent, and each callback fills its own fields.
            BinFileLoader.LoadBinFileData<pelnelix.FunctionUnlock>(FunctionUnlockPath, OnFunctionUnlockBinLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.TabUnlock>(TabUnlockPath, OnTabUnlockBinLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.SwitchTimeout>("BinFile/guide/auto_switch.bytes", OnSwitchTimeOutBinLoaded);
        }
        //加载FunctionUnlock
        private void OnFunctionUnlockBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On error or a null list, the previous list and string table are left as they were.
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
                return;

            // The list is cleared before refilling, so a reload replaces the data instead of
            // appending to it; records that do not cast to FunctionUnlock are skipped.
            m_lstFunctionUnlock.Clear();
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.FunctionUnlock tab = listLoadedBinData[i] as pelnelix.FunctionUnlock;
                if(null== tab)
                    continue;

                m_lstFunctionUnlock.Add(tab);
            }
            m_entryStringTable = binStringTable;
        }
        //获取功能UNLock
        public pelnelix.FunctionUnlock GetFunctionUnlock(int id)
        {
            // Linear scan in file order; the first record with a matching ID wins, and null means
            // the id is not configured.
            for (int i = 0; i < m_lstFunctionUnlock.Count; i++ )
            {
                if(id == m_lstFunctionUnlock[i].ID)
                {
                    return m_lstFunctionUnlock[i];
                }
            }

            return null;
        }
        //获取字符串
        public string GetFunctionUnlockText(int id)
        {
            return m_entryStringTable.GetStringByID(id);
        }
        //获取Tab字符串
        public string GetTabUnlockText(int id)
        {
            // Needs OnTabUnlockBinLoaded to have stored m_tabStringTable; the id is a string id,
            // such as a tab rule's szFunctionName.
            return m_tabStringTable.GetStringByID(id);            
     }
     private void OnTabUnlockBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
     {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
                return;

            // As with the function list, the list is cleared and then refilled with only the
            // records that cast to TabUnlock.
            m_lstTabUnlock.Clear();
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.TabUnlock tab = listLoadedBinData[i] as pelnelix.TabUnlock;
                if (null == tab)
                    continue;

                m_lstTabUnlock.Add(tab);
            }
            m_tabStringTable = binStringTable;

            // Must run after m_lstTabUnlock is filled, because the map is built through
            // GetTabUnlock.
            TabUnlockTaskMapInit();
        }

        private void OnSwitchTimeOutBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
                return;

            // Only the first record is read; any further records in the file are ignored.
            if(listLoadedBinData.Count > 0)
            {
                if(listLoadedBinData[0] == null)
                {
                    return;
                }

                pelnelix.SwitchTimeout timeoutData = listLoadedBinData[0] as pelnelix.SwitchTimeout;
                if(null != timeoutData)
                {
                    AutoSwitchTimeout = timeoutData.TimeOut;
                }
            }
        }

     //获取Tab解锁方式
     public pelnelix.TabUnlock GetTabUnlock(int id)
     {
            for (int i = 0; i < m_lstTabUnlock.Count; i++)
            {
                if (id == m_lstTabUnlock[i].ID)
                {
                    return m_lstTabUnlock[i];
                }
            }

            return null;
        }
        //建立任务id与TabUnlock的映射
        private void TabUnlockTaskMapInit()
        {
            // Only ids 1 to 28 are mapped, so a tab rule with an id outside that range never gets
            // a task entry.
            for(int index=TAB_UNLOCK_FIRST;index!=TAB_UNLOCK_END;index++)
            {
                pelnelix.TabUnlock tabUnlock = GetTabUnlock(index);
                if (null == tabUnlock)
                    continue;

                for (int condIndex = 0; condIndex < tabUnlock.Conditions.Length; condIndex++)
                {
                    // Only task-type conditions are mapped; the condition's Value is used as the
                    // task id.
                    if(tabUnlock.Conditions[condIndex].Type == (int)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_TASK)
                    {
                        pelnelix.TabUnlock value;
                        // If a task already belongs to an earlier tab, the error is logged and the
                        // earlier mapping is kept. For example, if tabs 3 and 7 both require task
                        // 100, task 100 stays mapped to tab 3.
                        if(tabUnlockTaskMap.TryGetValue(tabUnlock.Conditions[condIndex].Value, out value))
                        {
                            Debug.Error("there are two tablocks in one task!!!");
                            continue;
                        }
                        tabUnlockTaskMap.Add(tabUnlock.Conditions[condIndex].Value, tabUnlock);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no tab rule depends on the task or the tab table has not loaded yet.
        /// </summary>
        public pelnelix.TabUnlock GetTabUnlockInfoByTaskID(int taskId)
        {
            pelnelix.TabUnlock tabUnlock;
            tabUnlockTaskMap.TryGetValue(taskId, out tabUnlock);
            return tabUnlock;
        }
        #endregion
            }
}
