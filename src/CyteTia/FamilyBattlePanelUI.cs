/*
 * Builds the family screen's battle list by cloning one hidden template row for each battle config
 * entry and initialising each clone with that entry and the shared string table. The config list
 * comes from the family system when it has one; otherwise it is read from a binary file and the
 * list is built when the load callback fires. Any change of FamilyPk info triggers a full rebuild,
 * and single rows can be found by battle type and refreshed.
 */
using System.Collections.Generic;
using UnityEngine;
using tsf4g_tdr_csharp;
using CyteTia.Framework;

namespace CyteTia 
{
    public class FamilyBattlePanelUI : MonoBehaviour
    {

        /// <summary>
        /// Template row, kept inactive. Its parent transform is the container that InitUI clears
        /// and refills.
        /// </summary>
        [SerializeField]
        GameObject OrigBattleItem;

        /// <summary>
        /// Config entries, one per row, in display order.
        /// </summary>
        List<bralevan.FamilyBattleUIConf> m_lstFamilyBattleConfList;
        /// <summary>
        /// String table used to resolve the text ids in each config entry.
        /// </summary>
        BinStringTable m_binStringTable;

        public FamilyBattlePanelUI()
        {
        }

        //获取家族主界面上玩法对象FamilyBattlePanelUI
        public static FamilyBattlePanelUI GetFamilyBattlePanelUI()
        {
            FamilyMainUI ui_familymain = FamilyMainUI.GetFamilyMainUI();
            if (ui_familymain != null && ui_familymain.BattleGO != null)
            {
                return ui_familymain.BattleGO.GetComponent<FamilyBattlePanelUI>();
            }
            return null;
        }

        /// <summary>
        /// Subscribed in Awake so that PK info changes rebuild the list, and unsubscribed in
        /// OnDestroy.
        /// </summary>
        void Awake()
        {
            IFamilyPKSys ifamilypk = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
            if (ifamilypk != null)
            {
                ifamilypk.onFamilyPKInfoChanged.RegisterHandler(UpdateUI);
            }
        }

        // Use this for initialization
        void Start()
        {
            // On a fresh panel the config list is still null here, so this call returns without
            // building anything.
            InitUI();

            if (OrigBattleItem != null)
            {
                OrigBattleItem.SetActive(false);
            }

            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                m_lstFamilyBattleConfList = familySys.lstFamilyBattleConfList;
                m_binStringTable = familySys.familyBattleBinStringTable;
                // Builds right away if the family system already holds both the list and the
                // table.
                InitUI();
            }
          
            // Falls back to reading the binary config when either piece is missing. The new empty
            // list is filled later by _OnFamilyBattleBinLoaded.
            if(m_lstFamilyBattleConfList == null || m_binStringTable == null)
            {
                m_lstFamilyBattleConfList = new List<bralevan.FamilyBattleUIConf>();
                BinFileLoader.LoadBinFileData<bralevan.FamilyBattleUIConf>(
                    strFilePath: "BinFile/family/c_family_Battle_ui_conf.bytes",
                    loadedCallback: _OnFamilyBattleBinLoaded
                );
            }
        }

        void OnDestroy()
        {
            IFamilyPKSys ifamilypk = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
            if (ifamilypk != null)
            {
                ifamilypk.onFamilyPKInfoChanged.UnregisterHandler(UpdateUI);
            }
        }

        /// <summary>
        /// On error, it logs the error and returns without building, leaving the list empty.
        /// Entries that are not FamilyBattleUIConf are added as null by the as-cast, and
        /// InitBattleItemUI skips them.
        /// </summary>
        void _OnFamilyBattleBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            int loadedBinDataCount = listLoadedBinData.Count;
            for (int i = 0; i < loadedBinDataCount; ++i)
            {
                bralevan.FamilyBattleUIConf familyBattleConf = listLoadedBinData[i] as bralevan.FamilyBattleUIConf;
                m_lstFamilyBattleConfList.Add(familyBattleConf);
            }
            m_binStringTable = binStringTable;
            InitUI();
        }

        /// <summary>
        /// Rebuilds the whole list. It removes earlier clones named ItemN and then clones the
        /// template once per config entry. It does nothing without a template or with a null or
        /// empty list.
        /// </summary>
        public void InitUI()
        {
            if (OrigBattleItem == null)
            {
                return;
            }

            // 创建之前先将可能的玩法项都隐藏
            if (m_lstFamilyBattleConfList == null ||
                m_lstFamilyBattleConfList.Count == 0)
            {
                return;
            }

            Transform transPanel = OrigBattleItem.transform.parent;
            int battleCount = m_lstFamilyBattleConfList.Count;
            int childCount = -1;
            int nIndex = 0;
            // The bound is computed once from the child count minus one for the template. Example:
            // template plus 3 rows gives childCount 4, so Item0 to Item2 are searched and
            // destroyed. DestroyImmediate removes them at once so the new clones can reuse those
            // names.
            for (childCount = transPanel.childCount - 1; nIndex < childCount; ++nIndex)
            {
                Transform transItem = transPanel.Find("Item" + nIndex);
                if (transItem != null)
                {
                    GameObject.DestroyImmediate(transItem.gameObject);
                }
            }

            // 创建活动预览块
            int nRound = 0;
            int itemIndex = 0;
            for (; nRound < battleCount; ++nRound)
            {
                bralevan.FamilyBattleUIConf data = m_lstFamilyBattleConfList[nRound];

                GameObject battleObj = (GameObject)GameObject.Instantiate(OrigBattleItem);
                if (battleObj != null)
                {
                    battleObj.SetActive(true);
                    battleObj.transform.SetParent(transPanel);
                    battleObj.transform.localPosition = Vector3.zero;
                    battleObj.transform.localScale = Vector3.one;
                    // Clones are named Item0, Item1 and so on, which the removal loop above relies
                    // on when the list is rebuilt.
                    battleObj.name = "Item" + itemIndex++;
                    FamilyBattleItemUI bui = battleObj.GetComponent<FamilyBattleItemUI>();
                    if (bui != null)
                    {
                        // This call comes before the clone's Start, so its battle type is set when
                        // Start picks its event subscriptions.
                        bui.InitBattleItemUI(data, m_binStringTable);
                    }
                }
            }
        }

        public void UpdateUI()
        {
            InitUI();
        }

       /// <summary>
       /// Returns the first non-template row with the given type, or null. GetComponentsInChildren
       /// without arguments also skips inactive objects, such as the hidden template.
       /// </summary>
       public FamilyBattleItemUI GetItemUI(enmFamilyBattle type)
        {
           Transform transPanel = OrigBattleItem.transform.parent;
           FamilyBattleItemUI[] itemUiArray = transPanel.GetComponentsInChildren<FamilyBattleItemUI>();
           int len = itemUiArray.Length;
           for (int i = 0; i < len; ++i)
           {
               if (itemUiArray[i].gameObject != OrigBattleItem && itemUiArray[i].familyBattleType == type)
               {
                   return (itemUiArray[i]);
               }
           }

           return null;
       }

        /// <summary>
        /// Refreshes a single row in place without rebuilding the list. Does nothing if no row has
        /// that type.
        /// </summary>
        public void UpdateItemUI(enmFamilyBattle type)
        {
           FamilyBattleItemUI itemUI_temp = GetItemUI(type);
            if (itemUI_temp != null)
            {
                 itemUI_temp.UpdateUI();
            }
        }
    }
}
