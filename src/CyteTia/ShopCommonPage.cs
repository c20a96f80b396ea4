using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// The common layout of a shop page: a paged scroll view and one item cell per goods slot.
    /// </summary>
    public class ShopCommonPage : MonoBehaviour
    {
        public YLScrollView m_CommonYLScrollView;
        public ShopCommonItem[] m_Items;
        public GameObject m_LocateMark;

        private ShopPage m_ShopPage;

        /// <summary>
        /// Shows page nPage of nTotalPage; cells past the page's item count, or every cell when
        /// shopPage is null, are hidden.
        /// </summary>
        public void SetTable(int nPage, int nTotalPage, ShopPage shopPage)
        {
            // Resets only when the page count changed, so switching pages within the same total
            // keeps the scroll view's data.
            if (m_CommonYLScrollView != null && m_CommonYLScrollView.ItemCount != nTotalPage)
            {
                m_CommonYLScrollView.ResetData(nTotalPage);
            }
            // Scrolls only when the index differs, so the page already shown is not scrolled to
            // again.
            if (m_CommonYLScrollView != null && m_CommonYLScrollView.m_iCurScrollIndex != nPage)
            {
                m_CommonYLScrollView.ScrollToPage(nPage);
            }
            m_ShopPage = shopPage;
            for (int i = 0; m_Items != null && i < m_Items.Length; i++)
            {
                bool bShow = shopPage != null && i < shopPage.m_ItemInfos.Count;
                m_Items[i].gameObject.SetActive(bShow);
                if (bShow)
                {
                    m_Items[i].SetItem(shopPage.m_ItemInfos[i]);
                }
            }
        }

        /// <summary>
        /// After this LocateItem does nothing until SetTable sets a page again.
        /// </summary>
        public void ResetTable()
        {
            m_ShopPage = null;
            if (m_CommonYLScrollView != null)
            {
                m_CommonYLScrollView.ResetData(0);
            }
            for (int i = 0; m_Items != null && i < m_Items.Length; i++)
            {
                m_Items[i].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Puts the locate mark on the cell of the product, if the page holds it.
        /// </summary>
        public void LocateItem(int iProductID)
        {
            if (m_ShopPage == null || m_LocateMark == null || m_Items == null)
            {
                return;
            }
            // Stops at the shorter of items and cells, so an item without a cell is never marked.
            for (int i = 0; i < m_ShopPage.m_ItemInfos.Count && i < m_Items.Length; i++)
            {
                if (m_ShopPage.m_ItemInfos[i].iProductID == iProductID)
                {
                    // worldPositionStays false keeps the mark's local placement relative to the
                    // new cell.
                    m_LocateMark.transform.SetParent(m_Items[i].transform, false);
                    m_LocateMark.SetActive(true);
                    return;
                }
            }
        }
    }
}
