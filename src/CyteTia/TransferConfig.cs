/*
 * Loads equipment-transfer rules from a binary table and finds the rule for a given star level and
 * transfer type. Initialize starts the load. On success the callback replaces the rule list; on an
 * error or null data the list keeps its previous contents. GetEquipTransfer scans in file order
 * and returns the first rule where both StarLv and Type match, or null if none does.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    class TransferConfig
    {
        //转移配置bin
        private const string m_equipTransferPath = "BinFile/item/c_equip_transfer.bin";
        
        //转移配置bin列表
        private List<pelnelix.EquipTransfer> m_lstEquipTransfer = new List<pelnelix.EquipTransfer>();
        public TransferConfig()
        {

        }

        public void Initialize()
        {
            BinFileLoader.LoadBinFileData<pelnelix.EquipTransfer>(m_equipTransferPath, OnEquipTransferBinLoaded);
        }
        private void OnEquipTransferBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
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

            m_lstEquipTransfer.Clear();

            for(int i= 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.EquipTransfer tmpEquipTransfer = listLoadedBinData[i] as pelnelix.EquipTransfer;

                m_lstEquipTransfer.Add(tmpEquipTransfer);
            }
        }

        public pelnelix.EquipTransfer GetEquipTransfer(int starLv,pelnelix.TransferType tType)
        {
            for (int i = 0; i < m_lstEquipTransfer.Count; i++)
            {
                // The enum is compared through its int value, so a star level of 5 matches only a
                // rule with StarLv 5 and that same Type number.
                if(m_lstEquipTransfer[i].StarLv == starLv && m_lstEquipTransfer[i].Type == (int)tType)
                {
                    return m_lstEquipTransfer[i];
                }
            }
            return null;
        }
    }
}
