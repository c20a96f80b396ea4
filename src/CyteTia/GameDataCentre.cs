/*
 * Holds one manager per key in a type-keyed dictionary. A single TableDataManager, stored under
 * its own type, answers all configuration-table queries, and RoleDataManager instances, stored
 * under a role data type, hold role entries. Initialize must run first because it creates these
 * managers; before that, and again after UnInitialize clears them, every lookup method finds
 * nothing and returns null. The generic table methods all follow one path: fetch the table
 * manager, ask it for the table of TData, then read from that table. The service state becomes
 * Initialized through CheckInit and Shutdown through UnInitialize.
 */
using System;
using tsf4g_tdr_csharp;
using CyteTia.Framework;
using System.Collections.Generic;
namespace CyteTia
{
    /// <summary>
    /// GameDataCentre 只存放配置表数据，角色数据， 玩家数据不在此存储
    /// </summary>
    public class GameDataCentre : Singleton<GameDataCentre>, IInitializeable, IDataCenter
    {
        /// <summary>
        /// Only CheckInit sets Initialized and only UnInitialize sets Shutdown; GetServiceState
        /// reports the current value.
        /// </summary>
        protected eServiceState m_eServiceState;

        /// <summary>
        /// Public preload counter read by CheckInit; while it is above zero the service is not
        /// marked Initialized.
        /// </summary>
        public int m_preLoadTableCount = 0;

        /// <summary>
        /// The key is the TableDataManager type for the table manager, or a role data type such as
        /// HeroCreateData for each role manager, so one map serves both kinds of lookup.
        /// </summary>
        private Dictionary<System.Type, BaseDataManager>_dictDataManagers = new Dictionary<System.Type, BaseDataManager>();

        private void CreateRoleManager(Type roleDataType)
        {
            // The guard keeps the first manager for a type, so a repeated call with the same type
            // does nothing instead of throwing from Add.
            if (!_dictDataManagers.ContainsKey(roleDataType))
            {
                RoleDataManager roleDataManager = new RoleDataManager();
                _dictDataManagers.Add(roleDataType, roleDataManager);
            }
        }

        /// <summary>
        /// Returns null when no manager is registered for the type, or when the stored manager is
        /// not a RoleDataManager.
        /// </summary>
        public RoleDataManager GetRoleDataManager(Type roleDataType)
        {
            RoleDataManager roleDataManager = null;
            if (_dictDataManagers.ContainsKey(roleDataType))
            {
                roleDataManager = _dictDataManagers[roleDataType] as RoleDataManager;
            }

            return roleDataManager;
        }

        /// <summary>
        /// Returns null if the table manager is absent, if it has no table for TData, or if the
        /// table has no entry; key2 defaults to 0 for tables read with a single key.
        /// </summary>
        public object GetTableData<TData>(uint key, uint key2 = 0)
            where TData : tsf4g_csharp_interface, new()
        {
            object obj = null;
            Type dataType = typeof(TableDataManager);
            if (_dictDataManagers.ContainsKey(dataType))
            {
                TableDataManager manager = _dictDataManagers[dataType] as TableDataManager;
                TableData tableData = manager.GetTable<TData>();
                if (tableData != null)
                {
                    obj = tableData.GetData(key,key2);
                }
            }
            return obj;
        }

        public TData GetTableDataEx<TData>(uint key, uint key2 = 0)
            where TData : class,tsf4g_csharp_interface, new()
        {
            // A found object of another type also becomes null through the as cast below, so a
            // caller cannot tell a missing row from a type mismatch.
            object obj = GetTableData<TData>(key, key2);
            if (obj == null)
            {
                return null;
            }

            return obj as TData;
        }

        /// <summary>
        /// Returns the string table attached to the TData table, or null when the table manager or
        /// the table is missing.
        /// </summary>
        public BinStringTable GetBinStringTable<TData>()
            where TData : tsf4g_csharp_interface, new()
        {
            BinStringTable stringTable = null;
            Type dataType = typeof(TableDataManager);
            if (_dictDataManagers.ContainsKey(dataType))
            {
                TableDataManager manager = _dictDataManagers[dataType] as TableDataManager;
                TableData tableData = manager.GetTable<TData>();
                if (tableData != null)
                {
                    stringTable = tableData.GetBinstringTable();
                }
            }

            return stringTable;
        }

        public string GetBinStringByStringID<TData>(int iStringID)
            where TData : tsf4g_csharp_interface, new()
        {
            // Null here covers both a missing table and a missing string table; an unknown ID is
            // left to GetStringByID.
            BinStringTable stringTable = GetBinStringTable<TData>();
            if (stringTable != null)
            {
                return stringTable.GetStringByID(iStringID);
            }
            return null;
        }

        /// <summary>
        /// isKey1 is passed unchanged to the table's list lookup; the result is null when the
        /// manager or the table is absent.
        /// </summary>
        public List<object> GetListTableData<TData>(uint key, bool isKey1 = true)
            where TData : tsf4g_csharp_interface, new()
        {
            List<object> dataList = null;
            Type dataType = typeof(TableDataManager);
            if (_dictDataManagers.ContainsKey(dataType))
            {
                TableDataManager manager = _dictDataManagers[dataType] as TableDataManager;
                TableData tableData = manager.GetTable<TData>();
                if (tableData != null)
                {
                    dataList = tableData.GetListData(key, isKey1);
                }
            }

            return dataList;
        }

        public List<uint> GetTableKeys<TData>(bool bisKey1 = true)
            where TData : tsf4g_csharp_interface, new()
        {
            List<uint> resKeys = null;
            Type dataType = typeof(TableDataManager);

            if (_dictDataManagers.ContainsKey(dataType))
            {
                TableDataManager manager = _dictDataManagers[dataType] as TableDataManager;
                TableData data = manager.GetTable<TData>();
                if (data != null)
                {
                    // List tables return their list keys with bisKey1 passed on; other tables
                    // return their dictionary keys, and bisKey1 is ignored for them.
                    if (data.m_bIsList)
                    {
                        resKeys = data.GetAllListKeys(bisKey1);
                    }
                    else
                    {
                        resKeys = data.GetAllDictionaryKeys();
                    }
                }
            }
            return resKeys;
        }

        /// <summary>
        /// Reads entry key from the manager registered for roleDataType; returns null when no
        /// manager is registered for it.
        /// </summary>
        public RoleData GetRoleData(int key, Type roleDataType)
        {
            RoleData roleData = null;
            if (_dictDataManagers.ContainsKey(roleDataType))
            {
                RoleDataManager roleManager = _dictDataManagers[roleDataType] as RoleDataManager;
                roleData = roleManager.GetData(key);
            }

            return roleData;
        }

        /// <summary>
        /// Does nothing before Initialize has run; otherwise asks the table manager to drop the
        /// table stored for T.
        /// </summary>
        public void ReleaseTableData<T>() where T : tsf4g_csharp_interface, new()
        {
            Type key = typeof(TableDataManager);
            if (_dictDataManagers.ContainsKey(typeof(TableDataManager)))
            {
                TableDataManager mgr = _dictDataManagers[key] as TableDataManager;
                if (mgr != null)
                {
                    mgr.ReleaseTableData(typeof(T));
                }
            }
        }

        public TableDataManager GetTableManager()
        {
            TableDataManager data = null;
            Type dataType = typeof(TableDataManager);
            if (_dictDataManagers.ContainsKey(dataType))
            {
                data = _dictDataManagers[dataType] as TableDataManager;
            }

            return data;
        }
        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            Type tableDataType = typeof(TableDataManager);
            if (!_dictDataManagers.ContainsKey(tableDataType))
            {
                // The manager goes into the map before Init receives this centre, so anything Init
                // reaches through GetTableManager or the table getters can already find it. The
                // guard also keeps a repeated Initialize from creating a second manager.
                TableDataManager tableDataManager = new TableDataManager();
                _dictDataManagers.Add(tableDataType, tableDataManager);
                tableDataManager.Init(this);
            }

            // Both role managers must exist before InitCreateRoleData runs, because it looks up
            // the HeroCreateData manager.
            CreateRoleManager(typeof(HeroCreateData));
            CreateRoleManager(typeof(SkillDescriptorData));

            InitCreateRoleData();
            // Runs last, so the preload counter is checked after the table manager's Init.
            CheckInit();
        }

        /// <summary>
        /// When m_preLoadTableCount is still positive the state is left unchanged, so this must be
        /// called again once the counter is zero or below.
        /// </summary>
        public void CheckInit()
        {
            if (m_preLoadTableCount <= 0)
            {
                m_eServiceState = eServiceState.Initialized;
            }
        }

        public void UnInitialize()
        {
            // The state becomes Shutdown before anything is released. Each non-null manager is
            // then released and the map cleared, so later lookups return null until Initialize
            // runs again.
            m_eServiceState = eServiceState.Shutdown;
            var dataMgrEumerator = _dictDataManagers.GetEnumerator();
            while (dataMgrEumerator.MoveNext())
            {
                var kvp = dataMgrEumerator.Current;
                if (kvp.Value != null)
                {
                    dataMgrEumerator.Current.Value.Release();
                }
            }
            _dictDataManagers.Clear();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #region Init Create Table
        /// <summary>
        /// Seeds the hero role manager with a default HeroCreateData under key 0, so GetRoleData(0,
        /// typeof(HeroCreateData)) returns it; nothing is added if that manager is missing.
        /// </summary>
        private void InitCreateRoleData()
        {
            RoleDataManager heroDataManager = GetRoleDataManager(typeof(HeroCreateData));
            HeroCreateData heroData = new HeroCreateData();
            if (heroDataManager != null)
                heroDataManager.AddData(0, heroData);
        }

        #endregion
    }

}
