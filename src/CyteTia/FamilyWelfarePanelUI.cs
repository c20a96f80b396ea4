/*
 * Builds and maintains the family welfare list by cloning a hidden template row for each config
 * entry the hero's level has unlocked. The config list and string table come from the family
 * system when it already holds both; otherwise they come from a binary file loaded asynchronously,
 * and either path ends in InitUI. InitUI destroys the previously built rows and recreates them
 * all, while UpdateItemUI refreshes one row found by welfare type. Subscriptions made in Awake
 * route family data and up-star events to the matching row and are removed in OnDestroy.
 */
using tsf4g_tdr_csharp;
using CyteTia.Framework;
using bralevan;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
    public class FamilyWelfarePanelUI : MonoBehaviour
    {
        /// <summary>
        /// Template row. Its parent is the container for every clone, and Start deactivates it.
        /// </summary>
        [SerializeField] GameObject OrigWelfareItem;
        private List<FamilyWelfareUIConf> m_lstFamilyWelfareConfList;
        private BinStringTable m_binStringTable;

        /// <summary>
        /// Reaches the panel through the family main UI's welfare object. Returns null when the
        /// main UI or that object is missing, or when the object lacks this component.
        /// </summary>
        public static FamilyWelfarePanelUI GetFamilyWelfarePanelUI()
        {
            FamilyMainUI famUI = FamilyMainUI.GetFamilyMainUI();
            if (famUI != null)
            {
                if (famUI.WelfareGO != null)
                    return famUI.WelfareGO.GetComponent<FamilyWelfarePanelUI>();
            }

            return null;
        }

        void Awake()
        {
            IFamilySys famSys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (famSys != null)
            {
                famSys.onFamilyDataChanged += _OnFamilyDataChanged;
                famSys.eventFamilyStarInfoUpdate += OnUpdateFamilyStarRedPoint;
            }
        }

        // Use this for initialization
        void Start()
        {           
            // On a first Start the list is still null, so this call returns early. The rows are
            // built by the calls that follow.
            InitUI();            
            if (OrigWelfareItem != null)
            {
                OrigWelfareItem.SetActive(false);
            }
            IFamilySys famSys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (famSys != null)
            {
                m_lstFamilyWelfareConfList = famSys.lstFamilyWelfareConfList;
                m_binStringTable = famSys.familyWelfareBinStringTable;
                InitUI();
            }


            // Falls back to the binary config when the family system supplied no list or no string
            // table. The list is replaced by an empty one, which _OnFamilyWelfareBinLoaded appends
            // to.
            if(m_lstFamilyWelfareConfList == null || m_binStringTable == null)
            {
                m_lstFamilyWelfareConfList = new List<FamilyWelfareUIConf>();
                BinFileLoader.LoadBinFileData<FamilyWelfareUIConf>("BinFile/family/c_family_welfare_ui_conf.bytes", _OnFamilyWelfareBinLoaded);
            }            
        }

        void OnDestroy()
        {
            IFamilySys famSys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (famSys != null)
            {
                famSys.onFamilyDataChanged -= _OnFamilyDataChanged;
                famSys.eventFamilyStarInfoUpdate -= OnUpdateFamilyStarRedPoint;
            }

            OrigWelfareItem = null;
            m_lstFamilyWelfareConfList = null;
        }

        private void OnUpdateFamilyStarRedPoint()
        {
            UpdateItemUI(enmFamilyWelfare.FamilyEquipUpStar);
        }

        /// <summary>
        /// On error this only logs, leaving the list empty. Otherwise it appends every loaded
        /// entry, stores the table and rebuilds the rows.
        /// </summary>
        private void _OnFamilyWelfareBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if(error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0, count = listLoadedBinData.Count; i < count; ++i)
            {
                FamilyWelfareUIConf itemData = listLoadedBinData[i] as FamilyWelfareUIConf;
                m_lstFamilyWelfareConfList.Add(itemData);
            }
            m_binStringTable = binStringTable;
            InitUI();
        }

        /// <summary>
        /// Only two data types affect a row: a rank change refreshes the ranking row, and an
        /// occupied-map change refreshes the fund allocation row. Every other type is ignored.
        /// </summary>
        void _OnFamilyDataChanged(int iType, net.FamilyBaseAttrValue stValue)
        {
            ENM_FAMILY_DATA_DEFINE eType = (ENM_FAMILY_DATA_DEFINE)iType;
            switch(eType)
            {
                case ENM_FAMILY_DATA_DEFINE.ENM_FAMILY_DATA_DEFINE_RANK:
                    UpdateItemUI(enmFamilyWelfare.FamilyRanking);
                    break;
                case ENM_FAMILY_DATA_DEFINE.ENM_FAMILY_DATA_DEFINE_OCCUPY_MAP:
                    UpdateItemUI(enmFamilyWelfare.FundAlloc);
                    break;
                default:
                    break;
            }
        }

        public void InitUI()
        {
            if (OrigWelfareItem == null)
                return;

            if (m_lstFamilyWelfareConfList == null || m_lstFamilyWelfareConfList.Count == 0)
                return;
           
            Transform itemParent = OrigWelfareItem.transform.parent;
            int itemNum = m_lstFamilyWelfareConfList.Count;

            // Clones are named Item0, Item1 and so on. The bound of childCount minus one leaves
            // out the template, which is also a child. DestroyImmediate removes the rows at once,
            // so the new clones and a GetItemUI search in the same frame never meet old rows.
            for (int i = 0, count = itemParent.childCount - 1; i < count; ++i)
            {
                Transform itemTF = itemParent.Find("Item" + i);
                if (itemTF != null)
                {
                    UnityEngine.Object.DestroyImmediate(itemTF.gameObject);
                }
            }

            int index = 0;
            for (int i = 0; i < itemNum; ++i)
            {
                FamilyWelfareUIConf itemData = m_lstFamilyWelfareConfList[i];

                // Entries whose open level exceeds the hero's level are skipped, and index counts
                // only created rows, so names stay contiguous. With four entries and the second
                // locked, the rows are Item0, Item1 and Item2.
                if (ActorUtility.GetHeroLevel() >= itemData.iOpenLevel)
                {
                    GameObject go = UnityEngine.Object.Instantiate(OrigWelfareItem) as GameObject;
                    if (go != null)
                    {
                        go.SetActive(true);
                        go.transform.SetParent(itemParent);
                        // SetParent keeps the world position by default, so local position and
                        // scale are reset to put the clone at the container's origin at unit
                        // scale.
                        go.transform.localPosition = Vector3.zero;
                        go.transform.localScale = Vector3.one;
                        go.name = "Item" + (index++);

                        FamilyWelfareItemUI item = go.GetComponent<FamilyWelfareItemUI>();
                        if (item != null)
                        {
                            item.InitWelfareItemUI(itemData, m_binStringTable);
                        }
                    }
                }
            }
        }

        public void UpdateUI()
        {
            InitUI();
        }

        /// <summary>
        /// Returns the first row in the template's container whose welfare type matches, or null if
        /// none does. OrigWelfareItem must be assigned, and the template itself is skipped so it is
        /// never returned.
        /// </summary>
        public FamilyWelfareItemUI GetItemUI(enmFamilyWelfare type)
        {
            Transform itemParent = OrigWelfareItem.transform.parent;
            FamilyWelfareItemUI[] itemAllComps = itemParent.GetComponentsInChildren<FamilyWelfareItemUI>();
            for (int i = 0, count = itemAllComps.Length; i < count; ++i)
            {
                if (itemAllComps[i].gameObject == OrigWelfareItem)
                    continue;

                if (itemAllComps[i].familyWelfareType == type)
                    return itemAllComps[i];
            }

            return null;
        }

        /// <summary>
        /// Refreshes only the matching row. If no row of that type exists, for example because it
        /// is level-locked, nothing happens.
        /// </summary>
        public void UpdateItemUI(enmFamilyWelfare type)
        {
            FamilyWelfareItemUI compItem = GetItemUI(type);
            if (compItem != null)
            {
                compItem.UpdateUI();
            }
        }
    }
}
