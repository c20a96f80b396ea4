namespace CyteTia
{
    /// <summary>
    /// The small shop's window (UIID_SmallShopUI): the shop window over the small shop's data.
    /// </summary>
    public class SmallShopUI : ShopUI
    {
    }
}
