/*
 * Loads item-composition records from a binary table and answers two linear lookups over them.
 * Initialize starts the load through BinFileLoader. The callback replaces the list only when there
 * is no error and the data is not null, so lookups made before the callback or after a failed load
 * find nothing. GetClientItemComposition matches a record by its main material, and
 * GetItemCompositionByComposeId matches by compose ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    class ItemCompositionConfig
    {
        private List<pelnelix.ClientItemComposition> m_lstClientItemComposition = new List<pelnelix.ClientItemComposition>();
        private string ClientItemCompositionPath = "BinFile/item/c_item_Composition.bin";
        public ItemCompositionConfig()
        {

        }

        public void Initialize()
        {
            BinFileLoader.LoadBinFileData<pelnelix.ClientItemComposition>(ClientItemCompositionPath, OnClientItemCompositionBinLoaded);
        }
        private void OnClientItemCompositionBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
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

            // Clearing before refilling means a repeat load replaces the records instead of
            // appending to them.
            m_lstClientItemComposition.Clear();

            for(int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.ClientItemComposition ClientItemComp = listLoadedBinData[i] as pelnelix.ClientItemComposition;

                m_lstClientItemComposition.Add(ClientItemComp);
            }

        }

        public pelnelix.ClientItemComposition GetClientItemComposition(uint cfgId)
        {
            for(int i=0; i<m_lstClientItemComposition.Count; i++)
            {
                for (int j = 0; j < m_lstClientItemComposition[i].Materials.Length; j++)
                {
                    // Only a material with MainFlag 1 counts, so a recipe that uses cfgId only as
                    // a secondary material is not returned; the first match in file order wins.
                    if(m_lstClientItemComposition[i].Materials[j].CfgId == cfgId && m_lstClientItemComposition[i].Materials[j].MainFlag == 1)
                    {
                        return m_lstClientItemComposition[i];
                    }
                }
            }
            return null;
        }
        public pelnelix.ClientItemComposition GetItemCompositionByComposeId(UInt32 composeId)
        {
            for (int i = 0; i < m_lstClientItemComposition.Count; i++)
            {
                // Returns the first record with an equal ComposeID, or null if none matches.
                if(m_lstClientItemComposition[i].ComposeID == composeId)
                {
                    return m_lstClientItemComposition[i];
                }
            }
            return null;
        }
    }
}
