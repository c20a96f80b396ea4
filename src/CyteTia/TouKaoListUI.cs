/*
 * Shows a list of family entries sorted so that permitted ones come first, and lets each
 * unpermitted row send a permit request for that family's GID. A caller finds the open panel
 * through GetTouKaoListUI and hands it a new list through UpdateTouKaoList, which sorts a private
 * copy and binds it to the scroll list. The scroll list then calls _SetTouKaoItem for each row,
 * which wires the row button to _OnClickAcceptButton with the row index. That index points into
 * the sorted copy, so binding and clicking depend on the same order.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;
using CyteTia.Framework;
using System.Collections.Generic;
using net;
using System;

namespace CyteTia
{
    public class TouKaoListUI : MonoBehaviour
    {
        /// <summary>
        /// Used only for the remaining-count label, which shows this minus the number of permitted
        /// entries. No permitted entries gives 1/1, and one gives 0/1.
        /// </summary>
        private const int MAX_ACCEPT_NUM = 1;

        [SerializeField]
        private Text AcceptNumText_ListUI;

        [SerializeField]
        private YLScrollList TouKaoScrollList;

        /// <summary>
        /// Sorted copy of the last list given to UpdateTouKaoList. Row indexes from the scroll list
        /// point into this list.
        /// </summary>
        private List<FamilyTouKaoInfo> m_lstTouKaoList = new List<FamilyTouKaoInfo>();

        /// <summary>
        /// Number of entries with bPermit set, recounted from zero on every update.
        /// </summary>
        private int m_iAcceptNum = 0;

        void Start()
        {
            if(TouKaoScrollList != null)
            {
                // The handler is added in Start and removed in OnDestroy, so callbacks stop once
                // the panel is destroyed.
                TouKaoScrollList.SetItemEvent += _SetTouKaoItem;
            }
        }

        void OnDestroy()
        {
            if(TouKaoScrollList != null)
            {
                TouKaoScrollList.SetItemEvent -= _SetTouKaoItem;
            }

            AcceptNumText_ListUI = null;
            TouKaoScrollList = null;
            m_lstTouKaoList.Clear();
        }

        /// <summary>
        /// Returns null when the UI service is missing, the panel is not open, or the object lacks
        /// this component.
        /// </summary>
        public static TouKaoListUI GetTouKaoListUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject uiGO = uiSys.GetUI(UIID.UIID_TouKaoListUI);
                if (uiGO != null)
                {
                    return uiGO.GetComponent<TouKaoListUI>();
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the list instead of merging into it. An empty list leaves no rows and sets the
        /// label to 1/1.
        /// </summary>
        public void UpdateTouKaoList(List<FamilyTouKaoInfo> list)
        {
            m_lstTouKaoList.Clear();
            m_iAcceptNum = 0;
            for (int i = 0; i < list.Count; i++)
            {
                FamilyTouKaoInfo info = list[i];
                m_lstTouKaoList.Add(info);
                if (info.bPermit)
                {
                    m_iAcceptNum++;
                }
            }

            // Sorting happens after counting and before binding, so the indexes that rows receive
            // match the displayed order.
            m_lstTouKaoList.Sort(_TouKaoListSortCompare);

            if(TouKaoScrollList != null)
            {
                TouKaoScrollList.UpdateScrollRectList<FamilyTouKaoInfo>(m_lstTouKaoList, _GetParas);
            }

            if(AcceptNumText_ListUI != null)
            {
                AcceptNumText_ListUI.text = "可接受" + (MAX_ACCEPT_NUM - m_iAcceptNum).ToString() + "/" + MAX_ACCEPT_NUM.ToString();
            }
        }

        /// <summary>
        /// Permitted entries come first, and each group is then ordered by prosperity, highest
        /// first. For example, unpermitted 300 and 500 give 500 then 300, and a permitted 100 comes
        /// before both.
        /// </summary>
        private int _TouKaoListSortCompare(FamilyTouKaoInfo m1, FamilyTouKaoInfo m2)
        {
            if (m1.bPermit && !m2.bPermit)
            {
                return -1;
            }
            else if(m2.bPermit && !m1.bPermit)
            {
                return 1;
            }
            else
            {
                return m2.iProsperity.CompareTo(m1.iProsperity);
            }
        }

        /// <summary>
        /// Builds the four text fields of a row. The fourth is a status label, set only for
        /// permitted entries and empty otherwise.
        /// </summary>
        private string[] _GetParas(FamilyTouKaoInfo info)
        {
            string[] paras = new string[4];

            paras[0] = info.szFamilyName;
            paras[1] = info.szMasterName;
            paras[2] = info.iProsperity.ToString();

            paras[3] = string.Empty;
            if(info.bPermit)
            {
                paras[3] = "已接受";
            }

            return paras;
        }

        private void _SetTouKaoItem(GameObject go, object obj, int index)
        {
            FamilyTouKaoInfo info = obj as FamilyTouKaoInfo;
            if(info != null && go != null)
            {
                // Only the first Button under the row is bound. It is hidden for permitted
                // entries, so only unpermitted rows can send a request.
                Button btn = go.GetComponentInChildren<Button>();
                if(btn != null)
                {
                    UI_Utl.SetButtonFunc(btn, index, _OnClickAcceptButton);
                    btn.gameObject.SetActive(!info.bPermit);
                }
            }
        }

        private void _OnClickAcceptButton(int index, Button btn)
        {
            // The index is checked against the current list because UpdateTouKaoList may have
            // replaced it since the row was bound.
            if(m_lstTouKaoList != null && index < m_lstTouKaoList.Count && m_lstTouKaoList[index] != null)
            {
                CityWarMsgSender.RequestCityWarPermitTouKao(m_lstTouKaoList[index].ullFamilyGID);
            }
        }

        public void OnCloseListPanel()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_TouKaoListUI);
            }
        }
    }
}
