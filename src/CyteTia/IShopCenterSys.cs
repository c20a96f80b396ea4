/*
 * Declares the shop center. It provides goods lists by category name or by default category ID,
 * sale goods with per-item price, price range and money type, menu and sub-category name lookups,
 * a jump to the sale UI, and date string refresh. Info, buy and sale success are raised as
 * System.Action events with int arguments.
 */
using System.Collections.Generic;
namespace CyteTia
{
    public interface IShopCenterSys
    {
        event System.Action<int> eventOnReqInfoSucceed;
        event System.Action<int, int> eventOnBuySucceed;
        event System.Action<int, int> eventOnSaleSucceed;

        /// <summary>
        /// GetGoods takes category names as strings, whereas GetDefaultGoods takes int IDs.
        /// </summary>
        List<GoodsItem.GoodsItemInfo> GetGoods(string category, string subCategary);
        List<GoodsItem.GoodsItemInfo> GetDefaultGoods(int categoty, int subCategoty);
        string GetSubNameByItemId(int itemId);
        string GetMenuNameById(int id);
        List<string> GetSubNamesByCategoryId(int categotyId);
        List<GoodsItem.GoodsItemInfo> GetSaleGoods();
        int GetSalePrice(int itemId);
        float GetSaleFPriceRange(int itemId);
        byte GetSaleMoneyType(int itemId);
        void JumpToSaleUI(int itemId);
        void ShowShopCenter();
        void UpdateDateStr();
    }
}
