/*
 * Shows the other consignment listings for the current sell tab, switching between a list view and
 * an empty placeholder. Either of two responses, one for items and one for money, is cached and
 * triggers a refresh. The refresh reads the tab from ConsignSellTab.CurSellTabID each time, so the
 * tab must already be set when a response arrives. The panel is found and destroyed through the UI
 * system service under one fixed UI id.
 */
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using net;

namespace CyteTia 
{
    public class ConsignmentTipsUI : MonoBehaviour
    {
        [FormerlySerializedAs("OthersItemListObject")]
        public GameObject othersItemListObject;
        [FormerlySerializedAs("OthersItemListView")]
        public ConsignorItemListView othersItemListView;
        [FormerlySerializedAs("NoOthersItemListObject")]
        public GameObject noOthersItemListObject;
        [FormerlySerializedAs("ItemDetailObject")]
        public GameObject itemDetailObject;

        /// <summary>
        /// Each cache keeps its value until replaced, so a refresh can still read the response that
        /// was not just updated.
        /// </summary>
        private CSResGetConsignmentAddInfo m_consignmentAddInfo = null;
        private CSRspGetMoneyConsignmentAddInfo m_consignmentAddMoneyInfo = null;
        private ulong m_consignmentGid=0; 
        /// <summary>
        /// Overwritten at the start of every refresh, before the view checks.
        /// </summary>
        EN_ConsignSell tipType;

        //寄售id
        public ulong ConsignmentGid
        {
            get { return m_consignmentGid; }
            set { m_consignmentGid = value; }
        }

        void OnDestroy()
        {
            othersItemListObject =null;
            othersItemListView =null;
            noOthersItemListObject =null;
            itemDetailObject =null;
            m_consignmentAddInfo =null;
            m_consignmentAddMoneyInfo =null;
        }
        /// <summary>
        /// A null argument clears the cache and returns before refreshing, so the list already on
        /// screen stays as it was.
        /// </summary>
        public void UpdateConsignmentAddInfo(CSResGetConsignmentAddInfo info)
        {
            m_consignmentAddInfo = info;
            if (m_consignmentAddInfo == null)
            {
                return;
            }
            UpdateOthersItemList();
        }
        /// <summary>
        /// Replacing the money cache leaves any cached item response untouched.
        /// </summary>
        public void UpdateConsignmentAddInfo(CSRspGetMoneyConsignmentAddInfo info)
        {
            m_consignmentAddMoneyInfo = info;
            if (m_consignmentAddMoneyInfo == null)
            {
                return;
            }
            UpdateOthersItemList();
        }
        /// <summary>
        /// Non-ITEM tabs read the money response. The list is filled only for ITEM, GOLD and
        /// SILVER; any other non-ITEM tab with money data shows the list view without refilling it.
        /// </summary>
        private void UpdateOthersItemList()
        {
            tipType = ConsignSellTab.CurSellTabID;
            // With no placeholder or list view there is nothing to toggle, so the refresh stops;
            // the cached data waits for the next call.
            if (noOthersItemListObject == null || othersItemListView == null || othersItemListView.gameObject == null)
            {
                return;
            }
            //显示其他寄售的物品
            if (tipType == EN_ConsignSell.ITEM)
            {
                // Only the item info is read here; if the money info arrived first, the item info
                // is still null and the "none" view shows.
                if (m_consignmentAddInfo == null || m_consignmentAddInfo.bOthersItemNum <= 0
                    || m_consignmentAddInfo.astOthersItemList == null
                    || m_consignmentAddInfo.astOthersItemList.Length <= 0)
                {
                    noOthersItemListObject.SetActive(true);
                    othersItemListView.gameObject.SetActive(false);
                    return;
                }
            }
            if (tipType != EN_ConsignSell.ITEM)
            {
                
                // Empty means a missing response, a zero count, or a missing or empty array;
                // bOthersNum 3 with a zero-length array still shows the placeholder.
                if (m_consignmentAddMoneyInfo == null || m_consignmentAddMoneyInfo.bOthersNum <= 0
                    || m_consignmentAddMoneyInfo.astOthersList == null
                    || m_consignmentAddMoneyInfo.astOthersList.Length <= 0)
                {
                    noOthersItemListObject.SetActive(true);
                    othersItemListView.gameObject.SetActive(false);
                    return;
                }
            }


            noOthersItemListObject.SetActive(false);
            othersItemListView.gameObject.SetActive(true);
            //装备道具
            if (tipType == EN_ConsignSell.ITEM && m_consignmentAddInfo != null)
            {
                // The earlier checks guarantee a positive count and a non-empty array by this
                // point.
                othersItemListView.UpdateSimpleItemList(m_consignmentAddInfo.astOthersItemList, m_consignmentAddInfo.bOthersItemNum);
            }
            //金子
            if (tipType == EN_ConsignSell.GOLD && m_consignmentAddMoneyInfo != null)
            {
                // Gold and silver hand the same money list to the view; the tab only decides that
                // it is drawn.
                othersItemListView.UpdateSimpleMoneyList(m_consignmentAddMoneyInfo.astOthersList, m_consignmentAddMoneyInfo.bOthersNum);
            }
            //银子
            if (tipType == EN_ConsignSell.SILVER && m_consignmentAddMoneyInfo != null)
            {
                othersItemListView.UpdateSimpleMoneyList(m_consignmentAddMoneyInfo.astOthersList, m_consignmentAddMoneyInfo.bOthersNum);
            }
        }
        public void OnClickCloseBtn()
        {
        CloseConsignmentTips();
        }

        /// <summary>
        /// If the service does not resolve to IUISys, nothing is destroyed.
        /// </summary>
        public void CloseConsignmentTips()
        {
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_ConsignmentTips_UI, false);
        }
        }
        /// <summary>
        /// Returns null when the panel is not open. The direct cast throws if the service is a
        /// different type, and a null service fails on the GetUI call.
        /// </summary>
        public static ConsignmentTipsUI GetConsignmentTipsUI()
        {
        GameObject uiObj = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_ConsignmentTips_UI);
        if (uiObj != null)
        {
            return uiObj.GetComponent<ConsignmentTipsUI>();
        }
        return null;
        }
    }
}
