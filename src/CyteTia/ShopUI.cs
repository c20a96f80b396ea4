using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// Shop window (UIID_ShopUI, and UIID_SmallShopUI through SmallShopUI). Its tabs are the
    /// shop's categories; a category shows the shop page the shop reports for it on the common
    /// page, unless a special page (the fashion page) registered for it. The balance line shows
    /// the player's money of each type in m_MoneyTypes.
    /// </summary>
    public class ShopUI : MonoBehaviour
    {
        public ShopType m_DataSource = ShopType.eMall;
        public ShopTabIndex[] m_Tabs;
        public ShopCommonPage m_CommonPage;
        public EnmMoneyType[] m_MoneyTypes;
        public Text[] m_MoneyTexts;

        private IShop m_shop;
        private Action m_eventClose;
        private int m_iLocateItemID;
        private readonly Dictionary<int, SpecialPage> m_dicSpecialPage = new Dictionary<int, SpecialPage>();

        /// <summary>
        /// eventClose travels as the load parameter; OnLoaded stores it on the window, and it runs
        /// when the window is destroyed.
        /// </summary>
        public static void Show(UIID uID, Action eventClose)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(uID, OnLoaded, eventClose);
            }
        }

        static void OnLoaded(object para, GameObject go)
        {
            ShopUI ui = go != null ? go.GetComponent<ShopUI>() : null;
            if (ui != null)
            {
                // A parameter that is not an Action leaves m_eventClose null, so no close callback
                // runs.
                ui.m_eventClose = para as Action;
            }
        }

        public static void Close(UIID uID)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(uID);
            }
        }

        public static ShopUI GetShopUI(UIID uID)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys == null)
            {
                return null;
            }
            GameObject go = uiSys.GetUI(uID);
            return go != null ? go.GetComponent<ShopUI>() : null;
        }

        void Awake()
        {
            IShopSys shopSys = GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
            // The shop is chosen by m_DataSource as set on the prefab, before Start uses it.
            m_shop = shopSys != null ? shopSys.GetShop(m_DataSource) : null;
        }

        void Start()
        {
            // Without a shop, no tabs are set up and no page callback is registered.
            if (m_shop == null)
            {
                return;
            }
            // Unregistered in OnDestroy, so the callback does not outlive the window.
            m_shop.RegisterOnPageChanged(OnShopPageChanged);
            List<int> lstCategory = m_shop.GetCategory();
            for (int i = 0; m_Tabs != null && i < m_Tabs.Length; i++)
            {
                // The tab at index i takes category i; tabs past the category count are hidden.
                m_Tabs[i].gameObject.SetActive(lstCategory != null && i < lstCategory.Count);
                if (lstCategory != null && i < lstCategory.Count)
                {
                    m_Tabs[i].m_iCategoryID = lstCategory[i];
                }
            }
            // Special pages stay hidden until ActiveTable picks their category.
            foreach (SpecialPage page in m_dicSpecialPage.Values)
            {
                page.gameObject.SetActive(false);
            }
            _SyncAccountBalance();
        }

        void OnDestroy()
        {
            if (m_shop != null)
            {
                m_shop.UnRegisterOnPageChanged(OnShopPageChanged);
            }
            // The close callback fires however the window is destroyed, including through Close.
            if (m_eventClose != null)
            {
                m_eventClose();
            }
        }

        public void AddSpecialPage(int iCategoryID, SpecialPage page)
        {
            // A second page for the same category replaces the first.
            m_dicSpecialPage[iCategoryID] = page;
        }

        /// <summary>
        /// Turns the category's tab on and shows its page: the special page registered for it, or
        /// the common page with the category's first shop page.
        /// </summary>
        public void ActiveTable(int iCategoryID)
        {
            for (int i = 0; m_Tabs != null && i < m_Tabs.Length; i++)
            {
                Toggle tog = m_Tabs[i].GetComponent<Toggle>();
                if (tog != null && m_Tabs[i].m_iCategoryID == iCategoryID)
                {
                    // Tabs of other categories are not turned off here.
                    tog.isOn = true;
                }
            }
            SpecialPage special;
            // special stays null when the category has no special page.
            m_dicSpecialPage.TryGetValue(iCategoryID, out special);
            foreach (SpecialPage page in m_dicSpecialPage.Values)
            {
                page.gameObject.SetActive(page == special);
            }
            if (m_CommonPage != null)
            {
                m_CommonPage.gameObject.SetActive(special == null);
            }
            if (special != null)
            {
                special.UpdateSpecialCategory(iCategoryID);
            }
            else if (m_shop != null)
            {
                // Page 0 is the first; the common page is filled in OnShopPageChanged, not here.
                m_shop.SetCurrentTableAndPage(iCategoryID, 0);
            }
        }

        /// <summary>
        /// Opens the category at the page that holds the product, which the page then marks.
        /// </summary>
        public void SetLocateItem(int iCategoryID, int iProductID, int iPageNo)
        {
            // A product ID of 0 means nothing to locate, since OnShopPageChanged skips it.
            m_iLocateItemID = iProductID;
            if (m_shop != null)
            {
                m_shop.SetCurrentTableAndPage(iCategoryID, iPageNo);
            }
        }

        void OnShopPageChanged(int iCategoryID, int nPage, int nTotalPage, ShopPage shopPage)
        {
            // Changes for categories with a special page are ignored, as the common page is hidden
            // for them.
            if (m_CommonPage == null || m_dicSpecialPage.ContainsKey(iCategoryID))
            {
                return;
            }
            m_CommonPage.SetTable(nPage, nTotalPage, shopPage);
            // The mark is placed once, on the first page change after SetLocateItem, and then
            // cleared.
            if (m_iLocateItemID != 0)
            {
                m_CommonPage.LocateItem(m_iLocateItemID);
                m_iLocateItemID = 0;
            }
            _SyncAccountBalance();
        }

        void _SyncAccountBalance()
        {
            // Money types and texts pair by index; extra entries in the longer array are ignored.
            for (int i = 0; m_shop != null && m_MoneyTypes != null && m_MoneyTexts != null && i < m_MoneyTypes.Length && i < m_MoneyTexts.Length; i++)
            {
                m_MoneyTexts[i].text = m_shop.GetMoney(m_MoneyTypes[i]).ToString();
            }
        }
    }
}
