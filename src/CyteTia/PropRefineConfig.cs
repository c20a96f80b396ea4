/*
 * Loads prop-material records and their string table from a binary file and serves lookups over
 * them. Initialize starts the load. When the callback gets no error and non-null data, it keeps
 * the string table and replaces the record list. GetPropMaterialMeta with a byte argument returns
 * the first record whose propBias equals that argument, or null. The parameterless overload
 * returns the live list itself.
 */
using System.Collections.Generic;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class PropRefineConfig
    {
        // 新的道具信息
        private BinStringTable m_newPropMaterialMetaBinStringTable = null;
        // 新的道具信息列表
        private List<pelnelix.PropMaterialMeta> m_lstPropMaterialMeta = new List<pelnelix.PropMaterialMeta>();

        private string PropMaterialMetaPath = "BinFile/item/c_PropMaterial.bin";

        public PropRefineConfig()
        {

        }

        public void Initialize()
        {
            BinFileLoader.LoadBinFileData<pelnelix.PropMaterialMeta>(PropMaterialMetaPath, OnPropMaterialMetaBinLoaded);
        }

        /// <summary>
        /// 增加新的道具回调
        /// </summary>
        private void OnPropMaterialMetaBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            // The string table is stored only on a successful load; until then it stays null, and
            // GetTextInPropMaterialMetaBin depends on it.
            m_newPropMaterialMetaBinStringTable = binStringTable;

            m_lstPropMaterialMeta.Clear();

            for(int i=0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.PropMaterialMeta item = listLoadedBinData[i] as pelnelix.PropMaterialMeta;

                m_lstPropMaterialMeta.Add(item);
            }

        }

        /// <summary>
        /// 获取新的道具信息
        /// </summary>
        public pelnelix.PropMaterialMeta GetPropMaterialMeta(byte id)
        {
            for (int i = 0; i < m_lstPropMaterialMeta.Count; i++)
            {
                // Compared by propBias, not by position, so the first record with that value is
                // returned.
                if(id == m_lstPropMaterialMeta[i].propBias)
                {
                    return m_lstPropMaterialMeta[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the live list, so a later reload clears and refills the same list the caller
        /// holds.
        /// </summary>
        public List<pelnelix.PropMaterialMeta> GetPropMaterialMeta()
        {
            return m_lstPropMaterialMeta;
        }


        /// <summary>
        /// 获取文本信息
        /// </summary>
        public string GetTextInPropMaterialMetaBin(int id)
        {
            // Requires a completed load, because the table is assigned only in the load callback.
            return m_newPropMaterialMetaBinStringTable.GetStringByID(id);
        }

    }
}
