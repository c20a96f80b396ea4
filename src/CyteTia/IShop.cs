/*
 * Declares one shop: show and close, the current category table and page, page and price requests,
 * purchase, item location, money and category queries. Listeners attach through three
 * System.Action events, a FastEvent for buy results, and explicit Register and UnRegister pairs
 * for page and page data changes.
 */
using System.Collections.Generic;
using net;

namespace CyteTia
{
    public interface IShop
    {
        event System.Action<int, byte, int> eventOnResGetItemPrice;
        event System.Action<int, int, int> eventOnResBuy;
        event System.Action<int, int, int> eventLocateItem;
        FastEvent<OnResBuyResult> onNotifyBuyResult { get; }

        /// <summary>
        /// eventClose is an Action with no arguments and defaults to null.
        /// </summary>
        void ShowShop(System.Action eventClose = null);
        void CloseShop();
        int GetCurrentTable();
        int GetCurrentPage();
        int GetCurrentTotalPage();
        /// <summary>
        /// Both SetCurrentTableAndPage and ReqGetShopPage take a category ID and a page number.
        /// Only the request takes bForceRefresh.
        /// </summary>
        void SetCurrentTableAndPage(int iCategoryID, int nPage);
        void RegisterOnPageChanged(OnShopPageChanged onShopPageChanged);
        void UnRegisterOnPageChanged(OnShopPageChanged onShopPageChanged);
        void RegisterOnPageDataChanged(OnShopPageDataChanged onShopPageChanged);
        void UnRegisterOnPageDataChanged(OnShopPageDataChanged onShopPageChanged);
        void RequestPurchaseItem(ShopItemInfo itemInfo, int nPurchaseCount);
        void ReqItemPrice(int itemId);
        void ReqGetShopPage(int iCategoryID, int nPage, bool bForceRefresh);
        /// <summary>
        /// iItemID defaults to 0, the same signature as on IShopSys.
        /// </summary>
        void ShowShopAndActivePage(int iCategoryID, int iItemID = 0);
        void TryLocateItem(int itemId);

        long GetMoney(EnmMoneyType bMoneyType);
        List<int> GetCategory();
        /// <summary>
        /// iCategory defaults to -1.
        /// </summary>
        ShopTable GetPages(int iCategory = -1);
        void UpdateDataAsyn();
    }
}
