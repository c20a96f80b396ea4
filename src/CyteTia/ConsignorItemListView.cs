using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using net;

namespace CyteTia
{
    /// <summary>
    /// A scrolling list of consignment rows: the market's items or money lots, the player's own
    /// listings, or the short lists of other sellers' offers. consignListViewState tells which
    /// market list the consignment system asks for again on a refresh.
    /// </summary>
    public class ConsignorItemListView : MonoBehaviour
    {
        public static ConsignListViewState consignListViewState = ConsignListViewState.NORMAL;

        public ConsignmentItem m_ItemTemplate;
        public Transform m_Content;
        public ScrollRect m_ScrollRect;
        public Text m_PageCountText;
        public GameObject m_EmptyTip;

        private readonly List<ConsignmentItem> m_Items = new List<ConsignmentItem>();

        public void UpdateItemList(ClientConsignmentItemInfo[] list, int num)
        {
            Fill(num, (item, i) => item.UpdateInfo(list[i]));
        }

        public void UpdateItemList(ClientConsignmentMoneyInfo[] list, int num)
        {
            Fill(num, (item, i) => item.UpdateInfo(list[i]));
        }

        public void UpdateSimpleItemList(ClientConsignmentItemInfo[] list, int num)
        {
            Fill(num, (item, i) => item.UpdateSimpleItemInfo(list[i]));
        }

        public void UpdateSimpleMoneyList(ClientConsignmentMoneyInfo[] list, int num)
        {
            Fill(num, (item, i) => item.UpdateSimpleMoneyInfo(list[i]));
        }

        /// <summary>
        /// The player's listings: the money lots first, then the items.
        /// </summary>
        public void UpdateRoleConsignmentItemList(ClientConsignmentMoneyInfo[] moneyList, int moneyNum, ClientConsignmentItemInfo[] itemList, int itemNum)
        {
            Fill(moneyNum + itemNum, (item, i) =>
            {
                if (i < moneyNum)
                {
                    item.UpdateInfo(moneyList[i]);
                }
                else
                {
                    item.UpdateInfo(itemList[i - moneyNum]);
                }
            });
        }

        public void UpdateTotalCount(int iTotalPage)
        {
            if (m_PageCountText != null)
            {
                m_PageCountText.text = iTotalPage.ToString();
            }
        }

        public void ResetScrollView()
        {
            if (m_ScrollRect != null)
            {
                m_ScrollRect.verticalNormalizedPosition = 1f;
            }
        }

        /// <summary>
        /// Shows num rows, making rows from the template as needed (a row's buy shows its listing in the
        /// market's buy detail), and fills row i with fill.
        /// </summary>
        private void Fill(int num, Action<ConsignmentItem, int> fill)
        {
            if (m_ItemTemplate == null)
            {
                return;
            }
            while (m_Items.Count < num)
            {
                ConsignmentItem item = Instantiate(m_ItemTemplate) as ConsignmentItem;
                item.transform.SetParent(m_Content != null ? m_Content : transform, false);
                ConsignmentUI ui = GetComponentInParent<ConsignmentUI>();
                if (ui != null)
                {
                    item.OnClickConsignmentItem = ui.UpdateSelectedConsignmentItemDetail;
                    item.OnClickConsignmentMoney = ui.UpdateSelectedConsignmentMoneyDetail;
                }
                m_Items.Add(item);
            }
            for (int i = 0; i < m_Items.Count; i++)
            {
                bool bShow = i < num;
                m_Items[i].gameObject.SetActive(bShow);
                if (bShow)
                {
                    fill(m_Items[i], i);
                }
            }
            if (m_EmptyTip != null)
            {
                m_EmptyTip.SetActive(num == 0);
            }
        }
    }
}
