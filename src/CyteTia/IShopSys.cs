/*
 * Declares an internal hub that returns an IShop for a ShopType and opens a shop at a category
 * with an optional item.
 */
namespace CyteTia
{
    internal interface IShopSys
    {
        IShop GetShop(ShopType shopType);
        void ShowShopAndActivePage(int iCategoryID, int iItemID = 0);
    }
}
