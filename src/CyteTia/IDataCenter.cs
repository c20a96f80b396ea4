/*
 * Declares the access point for role data managers keyed by System.Type and for generic table
 * data. Every table row type must implement tsf4g_csharp_interface and have a public parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    public interface IDataCenter
    {
        RoleDataManager GetRoleDataManager(Type roleDataType);

        TableDataManager GetTableManager();

        RoleData GetRoleData(int key, Type roleDataType);

        /// <summary>
        /// GetTableData returns object, so the caller casts. GetTableDataEx adds a class constraint
        /// so it can return TData itself. In both, key2 defaults to 0.
        /// </summary>
        object GetTableData<TData>(uint key, uint key2 = 0) where TData : tsf4g_csharp_interface, new();
        TData GetTableDataEx<TData>(uint key, uint key2 = 0) where TData : class, tsf4g_csharp_interface, new();

        /// <summary>
        /// Returns List&lt;object&gt;, so each element must be cast by the caller.
        /// </summary>
        List<object> GetListTableData<TData>(uint key, bool isKey1 = true) where TData : tsf4g_csharp_interface, new();

        BinStringTable GetBinStringTable<TData>() where TData : tsf4g_csharp_interface, new();

        string GetBinStringByStringID<TData>(int iStringID) where TData : tsf4g_csharp_interface, new();

        List<uint> GetTableKeys<TData>(bool bisKey1 = true) where TData : tsf4g_csharp_interface, new();

        void ReleaseTableData<T>() where T : tsf4g_csharp_interface, new();

    }
}
