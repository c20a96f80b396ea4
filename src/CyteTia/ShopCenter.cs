using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// The shop center page of the mall: category menus on the left, the goods of the chosen
    /// sub menu in the central grid, and on the right either the tips or the chosen goods' info.
    /// </summary>
    public class ShopCenter : MonoBehaviour
    {
        public ToggleGroup m_CentralAreaGrid;
        public Toggle m_SubToggle;
        public Toggle m_SaleToggle;
        public GameObject m_InfoPanel;
        public GameObject m_TipsPanel;
        public Text m_InfoName;
        public Text m_InfoPrice;
        public Text m_InfoText;

        private readonly List<GoodsItem> m_CurShowingGoods = new List<GoodsItem>();
        private GoodsItem.GoodsItemInfo m_SelectedGoods;

        public List<GoodsItem> CurShowingGoodsItem
        {
            get { return m_CurShowingGoods; }
        }

        public void OnClickToggle(Toggle toggle)
        {
            m_SelectedGoods = null;
            SwitchInfoOrTips(false);
        }

        public void OnClickGoods(bool isOn, int siblingIndex, GoodsItem.GoodsItemInfo info)
        {
            m_SelectedGoods = isOn ? info : null;
            if (m_SelectedGoods != null)
            {
                if (m_InfoName != null)
                {
                    m_InfoName.text = info.Name;
                }
                if (m_InfoPrice != null)
                {
                    m_InfoPrice.text = info.Price.ToString();
                }
                if (m_InfoText != null)
                {
                    m_InfoText.text = info.GoodsInfo;
                }
            }
            SwitchInfoOrTips(m_SelectedGoods != null);
        }

        /// <summary>
        /// Shows the goods info panel, or the tips when no goods is chosen.
        /// </summary>
        public void SwitchInfoOrTips(bool bInfo)
        {
            if (m_InfoPanel != null)
            {
                m_InfoPanel.SetActive(bInfo);
            }
            if (m_TipsPanel != null)
            {
                m_TipsPanel.SetActive(!bInfo);
            }
        }

        /// <summary>
        /// Opens the sale menu with the item chosen.
        /// </summary>
        public void ShowSaleUIWithId(int itemId)
        {
            if (m_SaleToggle != null)
            {
                m_SaleToggle.isOn = true;
            }
            IShopCenterSys shopCenterSys = (IShopCenterSys)GameKernel.Get(EServiceType.ShopCenterSys);
            List<GoodsItem.GoodsItemInfo> saleGoods = shopCenterSys != null ? shopCenterSys.GetSaleGoods() : null;
            for (int i = 0; saleGoods != null && i < saleGoods.Count; i++)
            {
                if (saleGoods[i].ItemId == itemId)
                {
                    OnClickGoods(true, i, saleGoods[i]);
                    return;
                }
            }
        }
    }
}
