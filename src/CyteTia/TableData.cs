using System;
using System.Collections.Generic;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    /// <summary>
    /// One loaded bin table. Rows are keyed by the key delegate: a single uint key for dictionary
    /// tables, a MultiKey for list tables. The loaded delegate runs once every file has arrived.
    /// </summary>
    public class TableData
    {
        public bool m_bIsList;

        private GetKeyHandler m_GetKey;
        private NoParaDelegate m_OnLoaded;
        private Dictionary<uint, object> m_dictData = new Dictionary<uint, object>();
        private List<object> m_listData = new List<object>();
        private List<MultiKey> m_listKeys = new List<MultiKey>();
        private BinStringTable m_StringTable;
        /// <summary>
        /// Files still to arrive; the loaded delegate runs when this reaches zero.
        /// </summary>
        private int m_nPendingFiles;

        public void SetDelegateFunc(GetKeyHandler getKey)
        {
            m_GetKey = getKey;
        }

        public void SetDelegateFunc(NoParaDelegate onLoaded)
        {
            m_OnLoaded = onLoaded;
        }

        /// <summary>
        /// With bMultiFile the path is a comma-separated list of files that make up one table.
        /// </summary>
        public void Init<T>(string path, bool bMultiFile, bool bIsList) where T : tsf4g_csharp_interface, new()
        {
            m_bIsList = bIsList;
            // For example, "a.bin, b.bin" gives two trimmed paths, both loaded into this one
            // table.
            string[] paths = bMultiFile ? path.Split(',') : new string[] { path };
            // Set before any load starts, so a load that completes at once still counts against
            // the full total.
            m_nPendingFiles = paths.Length;
            for (int i = 0; i < paths.Length; i++)
            {
                BinFileLoader.LoadBinFileData<T>(paths[i].Trim(), _OnBinFileLoaded);
            }
        }

        private void _OnBinFileLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // A failed file still counts down, so the loaded delegate runs even when a file fails.
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                if (binStringTable != null)
                {
                    // Only the last string table received is kept.
                    m_StringTable = binStringTable;
                }
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    object row = listLoadedBinData[i];
                    // Without a key delegate every key is null and no row is stored.
                    object key = m_GetKey == null ? null : m_GetKey(row);
                    if (m_bIsList)
                    {
                        // In list tables a row whose key is not a MultiKey is dropped.
                        MultiKey multiKey = key as MultiKey;
                        if (multiKey != null)
                        {
                            m_listData.Add(row);
                            m_listKeys.Add(multiKey);
                        }
                    }
                    else if (key != null)
                    {
                        // A later row with the same key overwrites the earlier one;
                        // Convert.ToUInt32 throws on negative or unconvertible keys.
                        m_dictData[Convert.ToUInt32(key)] = row;
                    }
                }
            }
            if (--m_nPendingFiles == 0 && m_OnLoaded != null)
            {
                m_OnLoaded();
            }
        }

        /// <summary>
        /// List tables search linearly for the first row matching both keys; dictionary tables
        /// ignore key2.
        /// </summary>
        public object GetData(uint key, uint key2 = 0)
        {
            object data = null;
            if (m_bIsList)
            {
                for (int i = 0; i < m_listKeys.Count; i++)
                {
                    if (m_listKeys[i].key1 == key && m_listKeys[i].key2 == key2)
                    {
                        return m_listData[i];
                    }
                }
                return null;
            }
            m_dictData.TryGetValue(key, out data);
            return data;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy; it stays empty for list tables.
        /// </summary>
        public Dictionary<uint, object> GetDataDictionary()
        {
            return m_dictData;
        }

        public int GetSize()
        {
            return m_bIsList ? m_listData.Count : m_dictData.Count;
        }

        public List<uint> GetAllDictionaryKeys()
        {
            return new List<uint>(m_dictData.Keys);
        }

        /// <summary>
        /// The distinct first (or second) keys of a list table, in row order.
        /// </summary>
        public List<uint> GetAllListKeys(bool bIsKey1)
        {
            List<uint> keys = new List<uint>();
            for (int i = 0; i < m_listKeys.Count; i++)
            {
                uint key = bIsKey1 ? m_listKeys[i].key1 : m_listKeys[i].key2;
                // Contains makes this quadratic in the number of rows.
                if (!keys.Contains(key))
                {
                    keys.Add(key);
                }
            }
            return keys;
        }

        /// <summary>
        /// The rows of a list table whose first (or second) key equals key.
        /// </summary>
        public List<object> GetListData(uint key, bool bIsKey1)
        {
            List<object> rows = new List<object>();
            for (int i = 0; i < m_listKeys.Count; i++)
            {
                if ((bIsKey1 ? m_listKeys[i].key1 : m_listKeys[i].key2) == key)
                {
                    rows.Add(m_listData[i]);
                }
            }
            return rows;
        }

        public BinStringTable GetBinstringTable()
        {
            return m_StringTable;
        }

        /// <summary>
        /// Delegates, m_bIsList and the pending count are kept.
        /// </summary>
        public void ReleaseData()
        {
            m_dictData.Clear();
            m_listData.Clear();
            m_listKeys.Clear();
            m_StringTable = null;
        }
    }
}
