/*
 * Shows the family PK history list. Awake asks the PK service for history and registers
 * UpdateHistoryUI for the reply, and OnDestroy removes that handler. Each reply grows the grid
 * with copies of m_goTemplate until it has enough children, hides spare children and binds the
 * rest to history entries in reverse order. With no entries, the tips text shows a message from
 * the game text service instead.
 */
using System.Collections.Generic;



using pelnelix;

using net;



using UnityEngine;

using CyteTia;

using UnityEngine.UI;



namespace CyteTia

{
    public class familyPKHistoryUI : MonoBehaviour

    {

        /// <summary>
        /// HistoryInfoItem预制
        /// </summary>

        public GameObject  m_goTemplate;

        /// <summary>
        /// Parent of the item copies. Its children are reused across updates and never destroyed,
        /// only hidden.
        /// </summary>
        public GameObject  m_goGrid;

        public Text  m_texTips;

        /// <summary>
        /// Latest list read from the PK service, replaced each time UpdateHistoryUI runs.
        /// </summary>
        List<FamilyCupOneHistoryDetialForClient> m_listData;



        void Awake()

        {

            IFamilyPKSys sys = CyteTia.Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);

            if (sys != null)

            {

                sys.ReqGetFamilyPkHistoryInfo();

                sys.onGetFamilyPkHistoryInfo.RegisterHandler(UpdateHistoryUI);

            }

        }

        void UpdateHistoryUI()

        {

            IFamilyPKSys sys = CyteTia.Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);

            if (sys != null)

            {

                m_listData = sys.GetFamilyPkHistoryInfo();

            }

            if (m_listData.Count > 0)

            {

                m_texTips.text = string.Empty;

                // Starts at the current child count so only the shortfall is created: with 2
                // children and 5 entries, 3 new items are made.
                for (int i = m_goGrid.transform.childCount; i < m_listData.Count; i++)

                {

                    GameObject itemObj = null;

                    itemObj = Instantiate(m_goTemplate) as GameObject;

                    if (itemObj == null)

                    {

                        // A failed copy ends the whole update, so the remaining items are neither
                        // created nor bound.
                        return;

                    }

                    itemObj.transform.SetParent(m_goGrid.transform);

                    itemObj.SetActive(true);

                    // The local transform is reset after parenting so each copy sits at the grid
                    // origin with unit scale and no rotation.
                    itemObj.transform.localPosition = Vector3.zero;

                    itemObj.transform.localScale = Vector3.one;

                    itemObj.transform.localRotation = Quaternion.identity;

                }

                for (int i = 0; i < m_goGrid.transform.childCount; i++)

                {

                    GameObject obj = m_goGrid.transform.GetChild(i).gameObject;

                    if (obj != null)
                    {
                        // Children past the list length are hidden, so a shorter list after a
                        // longer one shows no leftover rows.
                        obj.SetActive(i < m_listData.Count);
                    }

                    if (obj != null && i < m_listData.Count)

                    {

                        HistoryInfoItem item = obj.GetComponent<HistoryInfoItem>();

                        if (item == null)

                        {

                            // Children without a HistoryInfoItem get one added so every visible
                            // row can be bound.
                            obj.AddComponent<HistoryInfoItem>();

                            item = obj.GetComponent<HistoryInfoItem>();

                        }

                        if (item != null)

                        {

                            // Binds in reverse: with 3 entries, child 0 shows entry 2 and child 2
                            // shows entry 0, so the last list entry appears first.
                            item.kInfo = m_listData[m_listData.Count - 1 - i];

                            item.UpdateItem();

                        }

                    }

                }

            }

            else

            {

                IGameTextManager textSys = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

                if (textSys != null && m_texTips != null)

                {

                    m_texTips.text = textSys.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_HISTORY_INFO_TIPS);

                }

            }

        }

        void OnDestroy()

        {

            IFamilyPKSys sys = CyteTia.Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);

            if (sys != null)

            {

                sys.onGetFamilyPkHistoryInfo.UnregisterHandler(UpdateHistoryUI);

            }

            m_goTemplate = null;

            m_goGrid = null;

        }

    }

}
